/*
 * Tests the list order that FileItemComparer produces and the renaming done by
 * FileItem.ChangeExtention. The comparer takes its column and direction from static fields on
 * FileItem, so Sorted sets both fields before every sort. The extension test works in a fresh temp
 * folder that is deleted in finally.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.IO;
using FM6000_Listview;
using Xunit;

public class FileItemTests
{
    /// <summary>
    /// Files get Ext from Path.GetExtension, which keeps the leading dot; folders get an empty Ext;
    /// day is the day of January 2020 used for LastTime.
    /// </summary>
    private static FileItem Item(string name, bool dir, long size, int day)
    {
        FileItem fi = new FileItem(dir);
        fi.Fullname = name;
        fi.Filename = name;
        fi.Ext = dir ? "" : Path.GetExtension(name);
        fi.Size = size;
        fi.LastTime = new DateTime(2020, 1, day);
        return fi;
    }

    /// <summary>
    /// Mixes files, folders and the top-directory entry, then returns the sorted names joined by
    /// single spaces.
    /// </summary>
    private static string Sorted(FileItem.FileinfoTyp typ, ListSortDirection direction)
    {
        ArrayList list = new ArrayList {
            Item("b.txt", false, 30, 2), Item("Zdir", true, 0, 1), Item("a.doc", false, 10, 3),
            Item(Konstanten.C_TOP_DIR, true, 0, 1), Item("c.bmp", false, 20, 1), Item("Adir", true, 0, 2) };
        // These are static fields, so the settings stay in effect for any later sort until they
        // are set again.
        FileItem.sortType = typ;
        FileItem.direction = direction;
        list.Sort(new FileItemComparer());
        string erg = "";
        foreach (FileItem fi in list) erg += fi.Filename + " ";
        return erg.Trim();
    }

    [Fact]
    public void SortsTopDirAndFoldersFirstThenByColumn()
    {
        // The top-directory entry comes first in both directions, then the folders, then the
        // files; descending reverses the order inside the folder group and inside the file group
        // only.
        Assert.Equal("< .. Adir Zdir a.doc b.txt c.bmp", Sorted(FileItem.FileinfoTyp.Name, ListSortDirection.Ascending));
        Assert.Equal("< .. Zdir Adir c.bmp b.txt a.doc", Sorted(FileItem.FileinfoTyp.Name, ListSortDirection.Descending));
        Assert.EndsWith("c.bmp a.doc b.txt", Sorted(FileItem.FileinfoTyp.Ext, ListSortDirection.Ascending));
        // By date descending: a.doc (3rd), b.txt (2nd), c.bmp (1st); among folders, Adir (2nd)
        // comes before Zdir (1st).
        Assert.Equal("< .. Adir Zdir a.doc b.txt c.bmp", Sorted(FileItem.FileinfoTyp.LastTime, ListSortDirection.Descending));
        // By size ascending: a.doc 10, c.bmp 20, b.txt 30.
        Assert.EndsWith("a.doc c.bmp b.txt", Sorted(FileItem.FileinfoTyp.Size, ListSortDirection.Ascending));
    }

    [Fact]
    public void ChangesTheExtensionOfAFile()
    {
        string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
        Directory.CreateDirectory(dir);
        try
        {
            string file = Path.Combine(dir, "bericht.txt");
            File.WriteAllText(file, "x");
            FileItem fi = new FileItem(false);
            fi.Fullname = file;

            // The file is renamed on disk, so only the new name remains.
            fi.ChangeExtention("md");

            Assert.False(File.Exists(file));
            Assert.True(File.Exists(Path.Combine(dir, "bericht.md")));

            // ohne Endung in einem Ordner mit Punkt: der Punkt des Ordners ist keine Endung
            Directory.CreateDirectory(Path.Combine(dir, "v1.0"));
            string noext = Path.Combine(dir, "v1.0", "readme");
            File.WriteAllText(noext, "x");
            fi.Fullname = noext;

            fi.ChangeExtention("md");

            Assert.True(File.Exists(noext));
        }
        finally
        {
            // Recursive delete removes both test files even when an assertion has failed.
            Directory.Delete(dir, true);
        }
    }
}
