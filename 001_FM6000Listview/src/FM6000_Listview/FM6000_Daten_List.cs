/*
 * FileItem holds one file-system entry, with its full path, name, extension, times, size,
 * directory flag and icon. Its computed properties give display text such as an upper-case
 * extension, a formatted size and a "Dir" marker. The static sortType and direction are one sort
 * setting shared by every instance. Two methods rename the file on disk, but they leave the item's
 * own fields unchanged.
 */
using System;
using System.ComponentModel;
using System.Windows.Media;
using System.Windows.Interop;
using System.Windows;

namespace FM6000_Listview
{
    public class FileItem
    {
        public enum FileinfoTyp
        { Name, Ext, LastTime, Size }

        /// <summary>
        /// Static, so every FileItem shares one sort key and one sort direction.
        /// </summary>
        public static FileinfoTyp sortType;
        public static ListSortDirection direction;

        private string fullname = "";
        private string filename = "";
        private string ext = "";
        private DateTime createTime;
        private DateTime lastTime;
        private long size;
        private bool directory;
        private ImageSource iconUri;

        /// <summary>
        /// Fields are copied one by one. The ImageSource is a reference copy, so both items share
        /// the same icon object.
        /// </summary>
        public FileItem(FileItem fileItem)  // C O P Y    C O N S T R U C T O R
        {
            fullname = fileItem.Fullname;
            filename = fileItem.Filename;
            ext = fileItem.ext;
            createTime = fileItem.CreateTime;
             lastTime = fileItem.LastTime;
           size = fileItem.Size;
            directory = fileItem.Directory;
            iconUri = fileItem.IconUri;
        }
        /// <summary>
        /// Strings start empty, dates start at their default and size starts at 0 until the
        /// properties are set.
        /// </summary>
        public FileItem(bool directory)
        {
            this.directory = directory;
        }
        public string Fullname
        {
            get { return fullname; }
            set { fullname = value; }
        }
        public string Filename
        {
            get { return filename; }
            set { filename = value; }
        }
        public string Ext
        {
            // ext is expected to include its leading dot. For example, ".txt" is shown as "TXT",
            // and an empty ext is shown as empty.
            get { if (ext.Length == 0) { return ""; } else { return ext.Substring(1).ToUpper(); } }
            set { ext = value; }
        }
        public string StringSize
        {
            // A size of 0 shows as an empty cell rather than "0".
            get { if (size == 0) { return "";} else { return Basis.Long_Str_Komma(size); } }
        }
        public long Size
        {
            get { return size; }
            set { size = value; }
        }
        public DateTime CreateTime
        {
            get { return createTime; }
            set { createTime = value; }
        }
        public DateTime LastTime
        {
            get { return lastTime; }
            set { lastTime = value; }
        }
        public bool Directory
        {
            get { return directory; }
            set { directory = value; }
        }
        public string DirectoryAsString
        {
            get { if (directory) { return "Dir"; } else { return ""; } }
        }
        public ImageSource IconUri
        {
            get { return iconUri; }
            set { iconUri = value; }
        }

        /// <summary>
        /// A missing dot is added, so "bak" becomes ".bak" and "C:\d\a.txt" is moved to
        /// "C:\d\a.bak". The rename happens only when the last dot comes after the last separator,
        /// so a dot that is only in a folder name, or no dot at all, leaves the file alone.
        /// </summary>
        public void ChangeExtention(string newExtention)
        {
            if (!newExtention.StartsWith("."))
            {
                newExtention = "." + newExtention;
            }
            int pos = fullname.LastIndexOf('.');
            if (pos > fullname.LastIndexOf(System.IO.Path.DirectorySeparatorChar))
            {
                string newName = fullname.Substring(0, pos) + newExtention;
                System.IO.File.Move(fullname, newName);
            }
        }
        /// <summary>
        /// The new path is the folder from Basis.getPath, plus the prefix, the number string and
        /// the stored ext. For example, prefix "img_", numbers "007" and ext ".jpg" give
        /// "img_007.jpg" in the same folder. Nothing is renamed unless the full path contains a
        /// dot.
        /// </summary>
        public void RenameWithNumbers(string prefix, string sNumbers)
        {
            int pos = fullname.LastIndexOf('.');
            if (pos >= 0)
            {
                string newName = Basis.getPath(fullname) + prefix + sNumbers + ext;
                System.IO.File.Move(fullname, newName);
            }
        }

        }
}
