/*
 * A non-generic IComparer for FileItem objects. Directories always come before files, and among
 * directories the C_TOP_DIR entry comes first. Remaining ties are ordered by the static
 * FileItem.sortType field, with the result negated when FileItem.direction is Descending. Because
 * those settings are static, every sort uses whatever values are current, so they must be set
 * before sorting starts.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace FM6000_Listview
{
    public class FileItemComparer : IComparer
        {
            public int Compare(object obj1, object obj2)
            {
                // Casts throw if the list holds anything other than FileItem.
                FileItem f1 = (FileItem)obj1;
                FileItem f2 = (FileItem)obj2;
                int res = 0;
                // Vergleiche Ordner und Files
                if (f1.Directory == true && f2.Directory == false)
                {
                    // Ordner vor Files 
                    return -1; 
                }
                if (f1.Directory == false && f2.Directory == true)
                {
                    // Files nach Ordnern 
                    return 1;
                }
                if (f1.Directory == true && f2.Directory == true)
                {
                    // Wenn beide Dateien Ordner sind, dann muss der Sprung Ordner zum TOP_DIR immer Ganz oben stehen
                    if (f1.Filename.Equals(Konstanten.C_TOP_DIR)) return -1;
                    // If both entries are C_TOP_DIR, the f1 check above returns -1 first.
                    if (f2.Filename.Equals(Konstanten.C_TOP_DIR)) return 1;

                    switch (FileItem.sortType)
                    {
                        case FileItem.FileinfoTyp.Name: res =    f1.Filename.CompareTo(f2.Filename); break;
                        case FileItem.FileinfoTyp.Ext:  res =    f1.Ext     .CompareTo(f2.Ext     ); break;
                        case FileItem.FileinfoTyp.LastTime: res= f1.LastTime.CompareTo(f2.LastTime); break;
                        // Sorting directories by Size gives 0, so folders keep no defined order
                        // among themselves under that sort.
                        case FileItem.FileinfoTyp.Size: res = 0; break; // Bei einem Ordner macht Size keinen Sinn
                    }
                }
                else
                {
                    switch (FileItem.sortType)
                    {
                        // For example, with LastTime and Ascending, the older file sorts first.
                        case FileItem.FileinfoTyp.Name:     res   = f1.Filename .CompareTo(f2.Filename ); break;
                        case FileItem.FileinfoTyp.Ext:      res   = f1.Ext      .CompareTo(f2.Ext      ); break;
                        case FileItem.FileinfoTyp.LastTime: res   = f1.LastTime .CompareTo(f2.LastTime ); break;
                        case FileItem.FileinfoTyp.Size:     res   = f1.Size     .CompareTo(f2.Size     ); break;
                    }
                }

                // Sorierung ausdrehen
                if (FileItem.direction == System.ComponentModel.ListSortDirection.Descending) res = -res;
                // The early returns above skip the negation, so folders stay above files and
                // C_TOP_DIR stays first in both directions.
                return res;
            }
       }
}
