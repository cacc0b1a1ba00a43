/*
 * Entry for a file list: it keeps a name and two flags, displays as its name, and sorts
 * directories ahead of files.
 */
using System;

namespace HtmlWpf
{
    // Eintrag der Dateiliste: Ordner vor Dateien, dann nach Namen
    public class FileObject : IComparable<FileObject>
    {
        public string name;
        public bool isDir;
        public bool isParent;

        public FileObject(string name, bool isDir, bool isParent)
        {
            this.name = name;
            this.isDir = isDir;
            this.isParent = isParent;
        }

        public int CompareTo(FileObject other)
        {
            // Kind outranks name, so a directory "z" sorts before a file "a"; only entries of the
            // same kind reach the culture-sensitive string comparison below.
            if (isDir != other.isDir)
                return isDir ? -1 : 1;
            return name.CompareTo(other.name);
        }

        public override string ToString()
        {
            return name;
        }
    }
}
