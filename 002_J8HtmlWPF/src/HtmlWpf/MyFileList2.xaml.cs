/*
 * Shows a folder's subfolders and its xhtml, html, php, js, jsp and css files in a list box. The
 * user can move up and down folders, switch to a drive or special folder, and create, rename or
 * delete entries by key. The current folder is held in path and mirrored into SingVar's LastPath,
 * where other code reads it. init must run first: it sets up the FileSystemWatcher, whose events
 * rebuild the list on the UI thread, then fills the list and the drive combo box. Double-clicking
 * a file passes its full path to the middleware, while setFile2Browser shows a file in the
 * embedded browser.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using FM6000_Listview;

namespace HtmlWpf
{
    /// <summary>
    /// Interaction logic for MyFileList2.xaml
    /// </summary>
    public partial class MyFileList2 : UserControl, IsetBrowser
    {
        /// <summary>
        /// Owner window for the modal input and rename dialogs.
        /// </summary>
        private Window parent;
        /// <summary>
        /// Shared settings; createFileList reads StartDirComplete from it, so init or updatePath
        /// must assign it before the list is first built.
        /// </summary>
        private SingVar singvar;
        /// <summary>
        /// Current folder with a trailing backslash, so names from the list can be appended
        /// directly, e.g. C:\Web\ plus index.html gives C:\Web\index.html.
        /// </summary>
        private string path;
        private IMiddleware middleware;
        /// <summary>
        /// Created once in init and re-pointed by setFileWatcher on each folder change.
        /// </summary>
        private System.IO.FileSystemWatcher fsw;
        /// <summary>
        /// When false, setFile2Browser skips navigation, so the collapsed browser row loads no
        /// page.
        /// </summary>
        private Boolean browserVisible = true;

        public MyFileList2()
        {
            InitializeComponent();
        }

        delegate void showFilesInListViewCallback(string actualPath);

        /**
         * Initialisierung
         * 
         */
        public void init(Window parent, IMiddleware middleware)
        {
            singvar = SingVar.getInstance();
            path = singvar.LastPath;
            // The trailing backslash lets later code build child paths by plain concatenation.
            if (!path.EndsWith("\\"))
            {
                path += "\\";
            }
            this.middleware = middleware;
            this.parent = parent;
            fsw = new System.IO.FileSystemWatcher();
            // Events stay off until setFileWatcher has assigned a usable Path.
            fsw.EnableRaisingEvents = false;
            // All four change kinds share one handler, because each one only means the list must
            // be rebuilt.
            fsw.Changed += new System.IO.FileSystemEventHandler(FSW_Changed);
            fsw.Created += new System.IO.FileSystemEventHandler(FSW_Changed);
            fsw.Deleted += new System.IO.FileSystemEventHandler(FSW_Changed);
            fsw.Renamed += new System.IO.RenamedEventHandler(FSW_Changed);
            setFileWatcher(path);
            lPath.Content = "Path";
            createFileList();
            insertLogicalDrives();
        }

        private void FSW_Changed(object sender, System.IO.FileSystemEventArgs e)
        {
            try
            {
                // Watcher events arrive on a worker thread, so the rebuild is marshalled to the UI
                // thread; Invoke waits until the list is rebuilt.
                Application.Current.Dispatcher.Invoke(new Action(() =>
                {
                    createFileList();
                }));
            }
            catch (Exception ex)
            {
                Basis.ErrorMsg("Fehler beim Aktualisieren der Dateienliste\r\n" + ex.ToString(), "Hinsweis");
            }
        }

        private void setFileWatcher(String actualPath)
        {
            // An empty path is skipped, and the watcher keeps its previous settings.
            if (actualPath.Length > 0)
            {
                try
                {
                    fsw.Path = actualPath;
                    fsw.Filter = "*.*";
                    fsw.EnableRaisingEvents = true;
                }
                catch (Exception)
                {
                    // Assigning a missing or invalid folder throws; switching events off then also
                    // stops events for the previous folder.
                    fsw.EnableRaisingEvents = false;
                }
            }
        }
        /**
         * Neues Verzeichnis wurde eingestellt - Liste aktualisieren
         */
        public void updatePath()
        {
            // Reloads path from LastPath, so callers must set LastPath first; the list is rebuilt
            // before the watcher is moved.
            singvar = SingVar.getInstance();
            path = singvar.LastPath;
            if (!path.EndsWith("\\"))
            {
                path += "\\";
            }
            createFileList();
            setFileWatcher(path);
        }
        /**
         * Liste aktualisieren
         */
        public void update()
        {
            createFileList();
        }
        /**
         * Message vom Middleware, den Dateinamen im Browser anzuzeigen
         */
        public void setFile2Browser(String filename)
        {
            if (System.IO.File.Exists(filename))
            {
                if (browserVisible)
                {
                    webbrowser.Navigate("file:///" + filename);
                }
            }
        }

        public void setFontsize(int size)
        {
            listbox.FontSize = size;
            comboBox1.FontSize = size;
            lPath.FontSize = size;
            laufwerk.FontSize = size;
        }

        public void setBrowserVisible(Boolean visible)
        {
            browserVisible = visible;
            if (visible)
            {
                // Row 3 holds the browser; a star height gives it the remaining space, and zero
                // hides it.
                grid.RowDefinitions[3].Height = new GridLength(1, GridUnitType.Star);
            }
            else
            {
                grid.RowDefinitions[3].Height = new GridLength(0);
            }
        }
        /**
         * Auf Ordner oder Datei klicken
         */
        private void listbox_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            FileObject fileObject = (FileObject)listbox.SelectedItem;
            if (fileObject != null)
            {
                if (fileObject.isParent)
                {
                    // GetParent of a path ending in a backslash returns that folder itself, so its
                    // Parent is one level up: C:\Web\Site\ gives C:\Web\Site, then C:\Web.
                    System.IO.DirectoryInfo dirInfo = System.IO.Directory.GetParent(path);
                    path = dirInfo.Parent.FullName;
                    // FullName of a non-root folder has no trailing backslash, so one is added
                    // back.
                    if (!path.EndsWith("\\"))
                    {
                        path += "\\";
                    }
                    SingVar.getInstance().LastPath = path;
                    updatePath();
                }
                else if (fileObject.isDir)
                {
                    path = path + fileObject.name + "\\";
                    SingVar.getInstance().LastPath = path;
                    updatePath();
                }
                else
                {
                    // Files are not opened here; the middleware receives the full path.
                    middleware.insertFile(path + fileObject.name);
                }
            }
        }

        private void listbox_KeyDown(object sender, KeyEventArgs e)
        {
            // Keyboard.IsKeyDown checks the live key state, not e.Key; each handled key marks the
            // event handled so the list box does not process it further.
            if (Keyboard.IsKeyDown(Key.Delete))
            {
                deleteFile();
                e.Handled = true;
                return;
            }
            if (Keyboard.IsKeyDown(Key.F2))
            {
                renameFileF2();
                e.Handled = true;
                return;
            }
            if (Keyboard.IsKeyDown(Key.Insert))
            {
                newFolder();
                e.Handled = true;
                return;
            }
        }

        private void newFolder()
        {
            if (!path.Equals(""))
            {
                if (!path.EndsWith("\\"))
                {
                    path += "\\";
                }
                FReadString read1 = new FReadString(parent, "Neuer Ordner", "Ordnername");
                read1.ShowDialog();
                // The folder is created only when Retcode reports a confirmed dialog; the
                // watcher's Created event then refreshes the list.
                if (read1.Retcode)
                {
                    System.IO.Directory.CreateDirectory(path + read1.tInput.Text.Trim());
                }
            }
        }


        private void deleteFile()
        {
            if (listbox.SelectedIndex >= 0)
            {
                FileObject sSelected = (FileObject)listbox.SelectedItem;
                if (Basis.readYesNoCancel("Do you really want to delete this file(s)?\r\n" + sSelected.name, "Delete") == MessageBoxResult.Yes)
                {
                    try
                    {
                        String filename = path + sSelected.name;
                        if (System.IO.File.Exists(filename))
                        {
                            System.IO.File.Delete(filename);
                            // Deleting a file also removes a css file with the same base name, if
                            // one exists.
                            filename = Basis.changeFilenameExt(path + sSelected.name, "css");
                            if (System.IO.File.Exists(filename))
                            {
                                System.IO.File.Delete(filename);
                            }
                        }
                        // For a selected folder, filename is still path plus name here;
                        // Directory.Delete without recursion throws on a non-empty folder, and the
                        // catch shows the message.
                        if (System.IO.Directory.Exists(filename))
                        {
                            System.IO.Directory.Delete(filename);
                        }
                    }
                    catch (Exception ex)
                    {
                        Basis.ErrorMsg(ex.Message, "Delete");
                    }
                }
            }
        }

        /**
          * Rename File
          */
        public void renameFileF2()
        {
            if (listbox.SelectedIndex >= 0)
            {
                FileObject sSelected = (FileObject)listbox.SelectedItem;
                String inputfile = path + sSelected.name;
                string filename;
                // splitFilename writes the folder part back into path and the bare name into
                // filename, which pre-fills the rename dialog.
                Basis.splitFilename(inputfile, out path, out filename);
                FRenameWindow renameFrame = new FRenameWindow(parent, filename, false);
                renameFrame.ShowDialog();
                if (renameFrame.Retcode)
                {
                    String outputfile = renameFrame.tBis.Text.Trim();
                    String destination;
                    // Input containing a backslash is taken as a full target path, so the entry
                    // can be moved elsewhere; a plain name such as new.html renames it within the
                    // current folder.
                    if (outputfile.IndexOf("\\") >= 0)
                    {
                        destination = outputfile;
                    }
                    else
                    {
                        destination = path + outputfile;
                    }
                    try
                    {
                        // Folders and files need different Move calls; both throw if the target
                        // already exists, and the catch reports it.
                        if (System.IO.Directory.Exists(inputfile))
                        {
                            System.IO.Directory.Move(inputfile, destination);
                        }
                        else
                        {
                            System.IO.File.Move(inputfile, destination);
                        }
                    }
                    catch (Exception ex)
                    {
                        Basis.ErrorMsg(ex.Message, "Rename");
                    }
                }
            }
        }

        /**
         * Erstelle Dateiliste
         */
        private void createFileList()
        {
            listbox.Items.Clear();
            List<FileObject> temp = new List<FileObject>();
            // The parent entry is added only below a drive root, since a root such as C:\ is
            // exactly three characters long.
            if (path.Length > 3)
            {
                listbox.Items.Add(new FileObject(Konstanten.C_TOP_DIR, false, true));
            }
            // Directory Path
            if (singvar.StartDirComplete)
            {
                this.lPath.Content = this.path;
                this.lPath.ToolTip = this.path;
            }
            else
            {
                this.lPath.Content = "Akt. Dir: " + Basis.getLastFolder(this.path);
                this.lPath.ToolTip = this.path;
            }
            try
            {
                // Folders are read first, then each extension in turn; if a read fails, entries
                // collected up to that point are still shown.
                string[] dirs = System.IO.Directory.GetDirectories(this.path);
                foreach (string s in dirs)
                {
                    temp.Add(new FileObject(Basis.getFilename(s), true, false));
                }
                string[] files = System.IO.Directory.GetFiles(this.path, "*.xhtml");
                foreach (string s in files)
                {
                    temp.Add(new FileObject(Basis.getFilename(s), false, false));
                }
                files = System.IO.Directory.GetFiles(this.path, "*.html");
                foreach (string s in files)
                {
                    temp.Add(new FileObject(Basis.getFilename(s), false, false));
                }
                files = System.IO.Directory.GetFiles(this.path, "*.php");
                foreach (string s in files)
                {
                    temp.Add(new FileObject(Basis.getFilename(s), false, false));
                }
                files = System.IO.Directory.GetFiles(this.path, "*.js");
                foreach (string s in files)
                {
                    temp.Add(new FileObject(Basis.getFilename(s), false, false));
                }
                files = System.IO.Directory.GetFiles(this.path, "*.jsp");
                foreach (string s in files)
                {
                    temp.Add(new FileObject(Basis.getFilename(s), false, false));
                }
                files = System.IO.Directory.GetFiles(this.path, "*.css");
                foreach (string s in files)
                {
                    temp.Add(new FileObject(Basis.getFilename(s), false, false));
                }
            }
            catch (Exception ex)
            {
                Basis.ErrorMsg("Fehler beim Lesen des Verzeichnisses\r\n" + ex.Message, "Hinweis");
            }
            // Sorting uses FileObject's own ordering; the parent entry was already added to the
            // list box, so it stays at the top.
            temp.Sort();
            foreach (FileObject o in temp)
            {
                listbox.Items.Add(o);
            }
            // Items get AlternationIndex 0 and 1 in turn, which item styles can use.
            listbox.AlternationCount = 2;
        }


        private void insertLogicalDrives()
        {
            try
            {
                comboBox1.Items.Clear();
                String[] s = System.IO.Directory.GetLogicalDrives();
                foreach (string s1 in s)
                {
                    comboBox1.Items.Add(s1);
                }
                // These three entries follow the drives; comboBox1_SelectionChanged maps them to
                // folders by these exact strings.
                comboBox1.Items.Add("Desktop");
                comboBox1.Items.Add("Meine Dokumente");
                comboBox1.Items.Add("Downloads");
            }
            catch (System.IO.IOException)
            {
                System.Console.WriteLine("An I/O error occurs.");
            }
            catch (System.Security.SecurityException)
            {
                System.Console.WriteLine("The caller does not have the required permission.");
            }
        }

        private void comboBox1_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            String drive = (String)comboBox1.SelectedItem;
            if (drive.Equals("Desktop"))
            {
                path = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
            }
            else if (drive.Equals("Meine Dokumente"))
            {
                path = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            }
            else if (drive.Equals("Downloads"))
            {
                // Downloads is derived from the desktop path, e.g. C:\Users\X\Desktop becomes
                // C:\Users\X\Downloads.
                path = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
                path = path.Replace("Desktop", "Downloads");
            }
            else
            {
                path = drive;
            }
            if (!path.EndsWith("\\"))
            {
                path += "\\";
            }
            // LastPath is set before updatePath, which reads it back.
            SingVar.getInstance().LastPath = path;
            updatePath();
        }

    }
}
