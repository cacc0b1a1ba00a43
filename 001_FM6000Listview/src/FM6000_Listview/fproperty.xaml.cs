/*
 * A WPF properties dialog for one file or folder path. On load it fills labels with the item's
 * type, size, cluster-rounded size and timestamps, sets the attribute checkboxes, and for files
 * lists version resource fields in two columns. Clicking the read-only, hidden, archive or system
 * checkbox enables the apply and OK buttons. Save re-reads the attributes from disk and writes
 * only the bits whose checkbox differs. For folders a button sums file sizes recursively, and two
 * buttons copy timestamps between the current path and static fields shared by every dialog
 * instance.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.IO;
using System.Security.Principal;
using System.Diagnostics;

namespace FM6000_Listview
{
    public partial class FProperty : System.Windows.Window
    {
        /// <summary>
        /// Static, so times stored in one dialog can be applied in another; until bnSaveTimes_Click
        /// runs they hold the moment the type was first initialized.
        /// </summary>
        private static DateTime creationTime=DateTime.Now;
        private static DateTime lastWriteTime = DateTime.Now;
        private static DateTime lastAccessTime = DateTime.Now;

        private string _filename;
        private bool _modify;
        /// <summary>
        /// Set only by setGUI1 and read by setGUI2, so setGUI1 must run first.
        /// </summary>
        private bool isFolder;

        /// <summary>
        /// Row object for the version list; the GridView columns bind to Property and Value by
        /// name, so renaming them breaks the display.
        /// </summary>
        private class VersionInfo
        {
            private string _property;
            private string _value;

            public VersionInfo(string property, string value)
            {
                Property = property;
                // A null string from the version resource shows as "-" rather than an empty cell.
                if (value != null)
                {
                    Value = value;
                }
                else
                {
                    Value = "-";
                }
            }
            /// <summary>
            /// Used for the integer version parts, which are converted to their decimal text.
            /// </summary>
            public VersionInfo(string property,int value)
            {
                Property = property;
                Value = value.ToString();
            }
                public string Property
            {
                get { return _property; }
                set { this._property = value; }
            }
            public string Value
            {
                get { return _value; }
                set { this._value= value; }
            }
        }

        /// <summary>
        /// Only stores the path; all reading of the file system waits for Window_Loaded.
        /// </summary>
        public FProperty(string filename)
        {
            InitializeComponent();
            _filename = filename;
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            this.Title = "Eigenschaften von " + Basis.getFilename(_filename);
            title2.Content=this.Title; 

            // setGUI1 runs before setGUI2 because it decides isFolder.
            setGUI1();
            setGUI2();
            // Both buttons stay disabled until a checkbox click handler enables them.
            bnUebernehmen.IsEnabled = false;
            bnOk.IsEnabled = false;
        }


        private void setGUI1()
        {
            System.IO.FileInfo file=new System.IO.FileInfo(_filename);
            System.IO.FileAttributes param=file.Attributes;

            // Passes the first three characters, e.g. "C:\" from "C:\data\a.txt"; a path shorter
            // than three characters makes Substring throw.
            long clustersize=Basis.GetCluster(_filename.Substring(0, 3));

            if ((param & System.IO.FileAttributes.Directory) == System.IO.FileAttributes.Directory)
            {
                lFiletyp2.Content = "Verzeichnis";
                lOpenWith2.Content = "-";
                lFolder2.Content = "-";
                lSize2.Content = "-";
                lSizeCluster2.Content = "-";
                bnGetFolderFileSize.Visibility = Visibility.Visible;
                isFolder = true;
            }
            else
            {
                lFiletyp2.Content="Datei";
                lOpenWith2.Content="";
                lFolder2.Content = Basis.getPath(_filename);
                lSize2.Content =Basis.Best_KB(file.Length) + "  (" + file.Length + ") Bytes";
                // Rounds the length up to whole clusters: 5000 bytes with 4096-byte clusters gives
                // 1 plus a remainder of 904, so s becomes 2 and then 8192; a zero-length file
                // gives 0.
                long s=(file.Length / clustersize);
                if (file.Length % clustersize > 0) s++;
                s = s * clustersize;
                lSizeCluster2.Content =Basis.Best_KB(s) + "  (" + s + ") Bytes";
                bnGetFolderFileSize.Visibility = Visibility.Hidden;
            }

            // Timestamps are shown for folders as well as files.
            lCreateTime2.Content = file.CreationTime;
            lChangeTime2.Content = file.LastWriteTime;
            lLastAccess2.Content = file.LastAccessTime;

            chkReadonly.IsChecked = file.IsReadOnly;
            chkHidden.IsChecked = (param & System.IO.FileAttributes.Hidden)==System.IO.FileAttributes.Hidden;
            chkArchiv.IsChecked = (param & System.IO.FileAttributes.Archive) == System.IO.FileAttributes.Archive;
            chkSystem.IsChecked = (param & System.IO.FileAttributes.System) == System.IO.FileAttributes.System;
            // Compressed and encrypted are only displayed; they have no click handler here and
            // Save does not write them.
            chkCompressed.IsChecked = (param & System.IO.FileAttributes.Compressed) == System.IO.FileAttributes.Compressed;
            chkEncrypted.IsChecked = (param & System.IO.FileAttributes.Encrypted) == System.IO.FileAttributes.Encrypted;
        }

        private void setGUI2()
        {
            //Liste für Zusatzinfos aufbauen
            GridView gridView = new GridView();
            // Each column's DisplayMemberBinding reads the matching property of the VersionInfo
            // items added below.
            GridViewColumn gvc1 = new GridViewColumn();
            gvc1.Header = "Eigenschaft";
            gvc1.DisplayMemberBinding = new Binding("Property");
            gvc1.Width = 140;
            gridView.Columns.Add(gvc1);

            gvc1 = new GridViewColumn();
            gvc1.Header = "Wert";
            gvc1.DisplayMemberBinding = new Binding("Value");
            gvc1.Width = 220;
            gridView.Columns.Add(gvc1);
            fileListe.View = gridView;

            // Folders keep the column headers but get no rows.
            if (isFolder==true) return;

            // Version fields missing from the file come back as null and show as "-" through the
            // string constructor.
            System.Diagnostics.FileVersionInfo info   = System.Diagnostics.FileVersionInfo.GetVersionInfo(_filename);
            fileListe.Items.Add(new VersionInfo("Firma", info.CompanyName));
            fileListe.Items.Add(new VersionInfo("Copyright", info.LegalCopyright));
            fileListe.Items.Add(new VersionInfo("Trademarks", info.LegalTrademarks));
            // Joins major and minor, e.g. 2 and 5 give "2.5".
            fileListe.Items.Add(new VersionInfo("Build-Nr", info.FileMajorPart.ToString() + "." + info.FileMinorPart.ToString()));
            fileListe.Items.Add(new VersionInfo("Einzelteilnr", info.FilePrivatePart));
            fileListe.Items.Add(new VersionInfo("Version", info.FileVersion));
            fileListe.Items.Add(new VersionInfo("Interner Name", info.InternalName));
            fileListe.Items.Add(new VersionInfo("Original-Dateiname", info.OriginalFilename));
            fileListe.Items.Add(new VersionInfo("Product-Build", info.ProductBuildPart));
            fileListe.Items.Add(new VersionInfo("Product-Name", info.ProductName));
            fileListe.Items.Add(new VersionInfo("ProductVersion", info.ProductVersion));
            fileListe.Items.Add(new VersionInfo("Sprache", info.Language));
            fileListe.Items.Add(new VersionInfo("Kommentar", info.Comments));
            fileListe.Items.Add(new VersionInfo("Dateibeschreibung", info.FileDescription));
       }


        /// <summary>
        /// These four handlers are identical; Save itself decides which attributes changed.
        /// </summary>
        private void chkReadonly_Click(object sender, RoutedEventArgs e)
        {
            _modify=true;
            bnUebernehmen.IsEnabled = true;
            bnOk.IsEnabled = true;
        }

        private void chkHidden_Click(object sender, RoutedEventArgs e)
        {
            _modify = true;
            bnUebernehmen.IsEnabled = true;
            bnOk.IsEnabled = true;
       }

        private void chkArchiv_Click(object sender, RoutedEventArgs e)
        {
            _modify = true;
            bnUebernehmen.IsEnabled = true;
            bnOk.IsEnabled = true;
        }

        private void chkSystem_Click(object sender, RoutedEventArgs e)
        {
            _modify = true;
            bnUebernehmen.IsEnabled = true;
            bnOk.IsEnabled = true;
        }

        private void bnGetFolderFileSize_Click(object sender, RoutedEventArgs e)
        {
            // Hidden first so the recursive count cannot be started again for this dialog.
            bnGetFolderFileSize.Visibility = Visibility.Hidden;
            long filecount;
            long filesize;
            long clusterfilesize;

            createFilesRekursiv(_filename, out filecount, out filesize,out clusterfilesize);
            // The two size rows are relabeled to show the file count and the byte total instead of
            // single-file sizes.
            lSize1.Content = "Anzahl der Dateien";
            lSize2.Content = filecount.ToString();
            lSizeCluster1.Content = "Summe in Bytes";
            lSizeCluster2.Content =Basis.Best_KB(filesize) + "  (mit Clustergröße:" +Basis.Best_KB(clusterfilesize) + ")";
        }

        /// <summary>
        /// Every file is rounded with the cluster size of the drive named by the first three
        /// characters of the root path, and the totals add up raw and rounded lengths.
        /// </summary>
        private void createFilesRekursiv(string dirFilename, out long filecount, out long filesize, out long clusterfilesize)
        {
            string[] files = Basis.getFilesRekursiv(dirFilename);
            filecount = files.Length;
            filesize = 0;
            clusterfilesize = 0;

            long clustercount;
            long clustersize = Basis.GetCluster(dirFilename.Substring(0, 3));

            foreach (string filename in files)
            {
                System.IO.FileInfo file = new System.IO.FileInfo(filename);
                filesize = filesize + file.Length;
                clustercount = (file.Length / clustersize);
                // Same round-up as for a single file: 10 bytes with 4096-byte clusters counts as
                // one cluster, 4096 bytes.
                if ((file.Length % clustersize) > 0) clustercount++;
                clusterfilesize = clusterfilesize + (clustercount * clustersize);
            }
        }


        private void Window_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            // Checks the live keyboard state rather than e.Key; Return saves and closes, Escape
            // closes without saving.
            if (System.Windows.Input.Keyboard.IsKeyDown(System.Windows.Input.Key.Return)) bnOk_Click(sender, e);
            if (System.Windows.Input.Keyboard.IsKeyDown(System.Windows.Input.Key.Escape)) bnEsc_Click(sender, e);
        }

        private void bnEsc_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void bnOk_Click(object sender, RoutedEventArgs e)
        {
            // Save runs even when no box was clicked; it writes nothing when every checkbox
            // matches the current bits.
            Save();
            this.Close();
        }

        private void bnUebernehmen_Click(object sender, RoutedEventArgs e)
        {
            Save();
        }

        /// <summary>
        /// ORs the flag into the attributes read again from disk, so bits changed by earlier calls
        /// in the same Save are kept; on any exception a message is shown and the attributes stay
        /// as they were.
        /// </summary>
        private void setAttrib(System.IO.FileAttributes attrib)
        {
            try
            {
                System.IO.File.SetAttributes(_filename,System.IO.File.GetAttributes(_filename)   | attrib);
            }
            catch (Exception)
            {
                Basis.ErrorMsg("Der Zugriff auf die Datei wurde verweigert","Hinweis");
                return;
            }
        }

        private void deleteAttrib(System.IO.FileAttributes attrib)
        {
            try
            {
                // AND NOT clears only the given flag and leaves all other bits untouched.
                System.IO.File.SetAttributes(_filename, System.IO.File.GetAttributes(_filename) & ~attrib);
            }
            catch (Exception)
            {
                Basis.ErrorMsg("Der Zugriff auf die Datei wurde verweigert","Hinweis");
                return;
            }
        }

        public static bool  IsAdministrator()
        {
            var identity = WindowsIdentity.GetCurrent();
            return identity != null && new WindowsPrincipal(identity).IsInRole(WindowsBuiltInRole.Administrator);
        }

         private void Save()
        {
            System.IO.FileInfo file = new System.IO.FileInfo(_filename);
            // Snapshot taken once; each comparison below uses it, while setAttrib and deleteAttrib
            // read the current state themselves.
            System.IO.FileAttributes oldattrib = file.Attributes;
            bool newReadonly;
            bool newHidden;
            bool newArchive;
            bool newSystem;

            // IsChecked is a nullable bool, so an indeterminate (null) state counts as false.
            if (chkReadonly.IsChecked==true) newReadonly=true; else newReadonly=false;
            if (chkHidden.IsChecked == true) newHidden = true; else newHidden = false;
            if (chkArchiv.IsChecked == true) newArchive = true; else newArchive = false;
            if (chkSystem.IsChecked == true) newSystem = true; else newSystem = false;


            // Example: a file that is read-only with the box now cleared gives false against true,
            // so the flag is removed; matching values skip the write.
            if (newReadonly != ((oldattrib & System.IO.FileAttributes.ReadOnly)
                == System.IO.FileAttributes.ReadOnly))
            {
                if (newReadonly==true) setAttrib(System.IO.FileAttributes.ReadOnly);
                else deleteAttrib(System.IO.FileAttributes.ReadOnly);
            }

            if (newHidden != ((oldattrib & System.IO.FileAttributes.Hidden)
                == System.IO.FileAttributes.Hidden))
            {
                if (newHidden==true) setAttrib(System.IO.FileAttributes.Hidden);
                else deleteAttrib(System.IO.FileAttributes.Hidden);
            }

            if (newArchive != ((oldattrib & System.IO.FileAttributes.Archive)
                == System.IO.FileAttributes.Archive))
            {
                if (newArchive==true) setAttrib(System.IO.FileAttributes.Archive);
                else deleteAttrib(System.IO.FileAttributes.Archive);
            }

            if (newSystem != ((oldattrib & System.IO.FileAttributes.System)
                == System.IO.FileAttributes.System))
            {
                if (newSystem==true) setAttrib(System.IO.FileAttributes.System);
                else deleteAttrib(System.IO.FileAttributes.System);
            }
        }

        /// <summary>
        /// Applies the three stored times to the current path; a failure at any of the three
        /// setters stops the rest and shows one message.
        /// </summary>
        private void bnSetTimes_Click(object sender, RoutedEventArgs e)
        {
            System.IO.FileInfo file = new System.IO.FileInfo(_filename);
            try
            {
                file.CreationTime = creationTime;
                file.LastWriteTime = lastWriteTime;
                file.LastAccessTime = lastAccessTime;
            }
            catch (Exception)
            {
                Basis.ErrorMsg("Der Zugriff auf die Datei wurde verweigert","Hinweis");
            }
        }

        /// <summary>
        /// Stores this item's times in the static fields so another dialog can apply them with
        /// bnSetTimes_Click.
        /// </summary>
        private void bnSaveTimes_Click(object sender, RoutedEventArgs e)
        {
            System.IO.FileInfo file = new System.IO.FileInfo(_filename);
            creationTime = file.CreationTime;
            lastWriteTime = file.LastWriteTime;
            lastAccessTime = file.LastAccessTime;
        }
    }
}
