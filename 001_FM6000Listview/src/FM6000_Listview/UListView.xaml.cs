/*
 * Shows the contents of one folder in a list view inside a tab and handles navigation, the drive
 * picker, the favourites and program menus, keyboard shortcuts and file operations for that
 * folder. Setting ActualPath is the central step: it reloads the list through showFilesInListView,
 * points the FileSystemWatcher at the folder, retitles the tab and reports this control as active
 * to the parent. Watcher events only raise a flag, and a 500 ms DispatcherTimer polls that flag,
 * reloads the list on the UI thread and rescans the drives. init must run once after construction,
 * because it creates the watcher (through setGUI), stores the parent references and builds the
 * context menu that the other members rely on. Copy and cut hand the selection to the Middleware
 * singleton and Paste reads it back, while delete and paste run the actual work on background
 * ThreadCopyDeleteMove threads.
 */
using Microsoft.Win32;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Windows.Data;
using System.Windows.Threading;
using System.Threading;

namespace FM6000_Listview
{
    public partial class UListView : UserControl
    {
        /// <summary>
        /// Set by every watcher event handler and cleared by dispatcherTimer_Tick, so a burst of
        /// file system events within one 500 ms tick causes a single reload instead of one per
        /// event.
        /// </summary>
        private bool isfswMessage;

        /// <summary>
        /// Shared singleton: Copy and Cut pass it the selected paths together with the operation
        /// type, and Paste later reads them back from it. It also supplies the file masks used when
        /// listing files.
        /// </summary>
        private Middleware _middleware = Middleware.getInstance();
        /// <summary>
        /// Bound as listView1.ItemsSource in init; showFilesInListView clears and refills this same
        /// instance, so the binding never has to be replaced.
        /// </summary>
        private ObservableCollection<FileItem> _fileliste = new ObservableCollection<FileItem>();
        public ObservableCollection<FileItem> Fileliste
        {
            get { return _fileliste; }
        }
        private Window _parent;
        private IFileManager _parentClass;
        /// <summary>
        /// Letter of the last type-ahead search; ' ' means no search is in progress, so the next
        /// letter starts at the top of the list.
        /// </summary>
        private char _abc = ' ';
        /// <summary>
        /// True only while Suche changes the selection itself, so fileTable_SelectionChanged knows
        /// not to reset _abc.
        /// </summary>
        private bool _abcChange = false;
        /// <summary>
        /// Index at which the next search for the same letter continues; Suche sets it to one past
        /// the last match.
        /// </summary>
        private int _abcIndex = -1;
        /// <summary>
        /// Assigning a non-empty path is the navigation step. It uses the tab item, the watcher and
        /// the parent callbacks, so it only works once init has stored them and setGUI has created
        /// the watcher.
        /// </summary>
        public String ActualPath
        {
            get
            {
                return _actualPath;
            }
            set
            {
                // An empty string leaves the current path and list unchanged and only stops the
                // watcher from raising events.
                if (value.Length > 0)
                { 
                    _actualPath = value;
                    // The parent-folder marker is shown as an empty path box instead of its own
                    // text.
                    if (_actualPath.Equals(Konstanten.C_TOP_DIR))
                        listViewPath.Text = "";
                    else
                        listViewPath.Text = _actualPath;
                    showFilesInListView(_actualPath);
                    // Reads _actualPath after the reload, because showFilesInListView replaces it
                    // with the program folder when the requested folder does not exist; the
                    // watcher and the tab title then follow the folder that is actually listed.
                    setFileWatcher(_actualPath);
                    _tabitem.Title = Basis.HeaderFolder(_actualPath);
                    // Pushes this control and its current mask to the parent so the parent treats
                    // this tab as the active one.
                    TabItemIsActiv();
                }
                else
                    _fsw.EnableRaisingEvents = false;
            }
        }

        /// <summary>
        /// Backing field of ActualPath; showFilesInListView also writes it directly, without
        /// running the setter's side effects.
        /// </summary>
        private string _actualPath = "";

        /// <summary>
        /// User-defined mask text; it is passed with _aktmask to Middleware.getMasks and to the
        /// parent's setActualMask.
        /// </summary>
        public string OwnerDefined
        {
            set { _OwnerDefined = value; }
        }

        public string _OwnerDefined = "";
        /// <summary>
        /// True only for the duration of the single reload started by systemhidden_Click, so hidden
        /// and system entries disappear again on the next reload.
        /// </summary>
        private bool systemhidden = false;

        private FileSystemWatcher _fsw;

        /// <summary>
        /// Started in init with a 500 ms interval and stopped in stopWatching; every tick refreshes
        /// command states, applies pending watcher changes and rescans the drives.
        /// </summary>
        private DispatcherTimer dispatcherTimer = new DispatcherTimer();

        /// <summary>
        /// Which side of the two-panel view this list is on; Xcopy uses the opposite side as target
        /// and the value is passed on when reporting the active tab.
        /// </summary>
        private bool _left;
        private TabControl _tabControl;
        private ITabControlManager _parentTabcontrol;
        private MyTabItem _tabitem;

        private MenuItem _mnMainProg;

        private MenuItem _mnMainFavoriten;

        private ContextMenu _fileTable_ctm;
        /// <summary>
        /// Parent callback that receives side, tab control, tab item and this control whenever this
        /// list becomes active.
        /// </summary>
        private DelegateManager.setActiveRegister _setActiveReg;

		/// <summary>
		/// Current file mask; together with _OwnerDefined it decides which files
		/// showFilesInListView lists.
		/// </summary>
		public Middleware.Masken _aktmask; 

        private BindingListCollectionView blcv;
        /// <summary>
        /// Header and direction of the last applied sort; a second click on the same header
        /// reverses the direction.
        /// </summary>
        private GridViewColumnHeader _lastHeaderClicked;
        private ListSortDirection _lastDirection;

        public UListView()
        {
            this.InitializeComponent();
        }

        private delegate void showFilesInListViewCallback(string actualPath);
        
        /// <summary>
        /// UListView wird angezeigt und alle wichtigen Initialisierungen.
        /// </summary>
        /// <param name="parent"></param>
        /// <param name="parentTabcontrol">Pointer ITabControlManager</param>
        /// <param name="left"></param>
        /// <param name="tabControl"></param>
        /// <param name="tabitem"></param>
        /// <param name="path"></param>
        public void init(Window parent, ITabControlManager parentTabcontrol, Boolean left, TabControl tabControl, MyTabItem tabitem, String path, DelegateManager.setActiveRegister sFP)
        {
            // Must run first: it creates the watcher and hooks the list events that the ActualPath
            // assignment below depends on.
            this.setGUI();
            this._setActiveReg = sFP;
            this._parent = parent;
            // The parent window must implement IFileManager, otherwise this cast throws
            // InvalidCastException.
            this._parentClass = (IFileManager)parent;
            this._tabControl = tabControl;
            this._parentTabcontrol = parentTabcontrol;
            this._tabitem = tabitem;
            this._left = left;
            // Placed after all the fields above are set, because the setter lists the folder and
            // calls TabItemIsActiv, which uses _setActiveReg, _parentClass and _tabitem.
            this.ActualPath = path;

            // Builds the context menu in fixed order: the program and favourites submenus, the
            // clipboard actions, drive info, the hidden/system reload and the properties entry,
            // separated by separators.
            this._fileTable_ctm = new ContextMenu();
            this.ContextMenu = this._fileTable_ctm;

            this._mnMainProg = new MenuItem();
            this._mnMainProg.Header = "Eigene Programme";
            // The submenu headers carry no Tag; the entries that setContextMenu loads below them
            // carry the program path or folder in their Tag.
            this._mnMainProg.Tag = null;
            this._fileTable_ctm.Items.Add(this._mnMainProg);

			Separator sep = new Separator();
			this._fileTable_ctm.Items.Add(sep);

            this._mnMainFavoriten = new MenuItem();
            this._mnMainFavoriten.Header = "Wechsel zu Favoriten";
            this._mnMainFavoriten.Tag = null;
            this._fileTable_ctm.Items.Add(this._mnMainFavoriten);

            sep = new Separator();
			this._fileTable_ctm.Items.Add(sep);

			MenuItem ctmcut = new MenuItem();
			ctmcut.Header = "Ausschneiden";
			ctmcut.Tag = null;
			this._fileTable_ctm.Items.Add(ctmcut);
			ctmcut.Click += new System.Windows.RoutedEventHandler(this.cut_Click);

			MenuItem ctminsert = new MenuItem();
			ctminsert.Header = "Kopieren";
			ctminsert.Tag = null;
			this._fileTable_ctm.Items.Add(ctminsert);
			ctminsert.Click += new System.Windows.RoutedEventHandler(this.copy_Click);

			MenuItem ctmdelete = new MenuItem();
			ctmdelete.Header = "Löschen";
			ctmdelete.Tag = null;
			this._fileTable_ctm.Items.Add(ctmdelete);
			ctmdelete.Click += new System.Windows.RoutedEventHandler(this.delete_Click);

			MenuItem ctmpaste = new MenuItem();
			ctmpaste.Header = "Einfügen";
			ctmpaste.Tag = null;
			this._fileTable_ctm.Items.Add(ctmpaste);
			ctmpaste.Click += new System.Windows.RoutedEventHandler(this.paste_Click);

			sep = new Separator();
			this._fileTable_ctm.Items.Add(sep);

			MenuItem ctmlw = new MenuItem();
			ctmlw.Header = "Laufswerks-Informationen";
			ctmlw.Tag = null;
			this._fileTable_ctm.Items.Add(ctmlw);
			ctmlw.Click += new System.Windows.RoutedEventHandler(this.drive_info_Click);

			sep = new Separator();
			this._fileTable_ctm.Items.Add(sep);

			MenuItem ctmshs = new MenuItem();
			ctmshs.Header = "Read files with System, Hidden";
			ctmshs.Tag = null;
			this._fileTable_ctm.Items.Add(ctmshs);
			ctmshs.Click += new System.Windows.RoutedEventHandler(this.systemhidden_Click);

			sep = new Separator();
			this._fileTable_ctm.Items.Add(sep);

			MenuItem ctmproperty = new MenuItem();
			ctmproperty.Header = "Eigenschaften";
			ctmproperty.Tag = null;
			this._fileTable_ctm.Items.Add(ctmproperty);
			ctmproperty.Click += new System.Windows.RoutedEventHandler(this.property_Click);

			// Fills the two empty submenus created above from their list files.
			this.setContextMenu();

			// Mouse clicks and key presses on the whole control make it active and go to the
			// shortcut handling in Window_KeyDown.
			this.MouseLeftButtonDown += new System.Windows.Input.MouseButtonEventHandler(this.filelist_Click);
			this.KeyDown += new System.Windows.Input.KeyEventHandler(this.Window_KeyDown);

			// Keeps the collection view's current item in step with the selected row.
			listView1.IsSynchronizedWithCurrentItem = true;
            // The list has already been filled by the ActualPath assignment above; because the
            // source is an ObservableCollection, later refills show up without rebinding.
            listView1.ItemsSource = _fileliste;
            dispatcherTimer.Tick += new EventHandler(dispatcherTimer_Tick);
            // At 500 ms, file system changes reach the list with at most about half a second of
            // delay.
            dispatcherTimer.Interval = TimeSpan.FromMilliseconds(500);
            dispatcherTimer.Start();
        }

        /// <summary>
        /// Register wird geschlossen: Timer und Dateiüberwachung beenden.
        /// </summary>
        public void stopWatching()
        {
            // Called when the tab closes: stops the polling and disposes the watcher so no further
            // change events are raised for this tab.
            dispatcherTimer.Stop();
            _fsw.Dispose();
        }

        private void dispatcherTimer_Tick(object sender, EventArgs e)
        {
            // Makes WPF re-evaluate the CanExecute state of commands on every tick, so
            // command-bound buttons follow the current selection.
            CommandManager.InvalidateRequerySuggested();
            // Watcher events arrive on worker threads and only set the flag; the reload itself
            // happens here on the UI thread.
            if (this.isfswMessage)
            {
                this.filewatch();
                this.isfswMessage = false;
            }
            // Rescanning on every tick is how newly attached drives appear in the drive box.
            setDrives();
        }

        private void cbDrivelist_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (cbDrivelist.SelectedIndex >= 0)
            {
                // Entries are built in setDrives as the drive root followed by a label, e.g. "C:\
                // Festplatte", so the first three characters give the root "C:\".
                string s = ((string)cbDrivelist.SelectedItem).Substring(0, 3);
                if (Directory.Exists(s))
                {
                    ActualPath = s;
                }
                // Resetting to -1 lets the same drive be picked again next time; the
                // SelectionChanged this raises comes back here with -1 and does nothing.
                cbDrivelist.SelectedIndex = -1;
            }
        }

        /// <summary>
        /// Ermittle neue Laufwerke (angehängte neue USB-Laufwerke) und setze diese Liste.
        /// </summary>
        private void setDrives()
        {
            DriveInfo[] drives = DriveInfo.GetDrives();
            // Rebuilds only when the drive count differs from the entry count; e.g. three drives
            // and three entries leave the box untouched.
            if (drives.Length != cbDrivelist.Items.Count )
            {
                cbDrivelist.Items.Clear();
                foreach (DriveInfo drive in drives)
                {
                    // Each entry is the drive root plus a type label; types without a case here
                    // add no entry.
                    switch (drive.DriveType)
                    {
                        case DriveType.CDRom:
                            this.cbDrivelist.Items.Add(drive.Name + " CD/DVD");
                            break;
                        case DriveType.Fixed:
                            this.cbDrivelist.Items.Add(drive.Name + " Festplatte");
                            break;
                        case DriveType.Network:
                            this.cbDrivelist.Items.Add(drive.Name + " Netzwerk");
                            break;
                        case DriveType.Ram:
                            this.cbDrivelist.Items.Add(drive.Name + " RAM");
                            break;
                        case DriveType.Removable:
                            this.cbDrivelist.Items.Add(drive.Name + " USB");
                            break;
                        case DriveType.Unknown:
                            this.cbDrivelist.Items.Add(drive.Name + " ??");
                            break;
                        default:
                            break;
                    }
                }
            }
        }


        private void filelist_Click(object sender, RoutedEventArgs e)
        {
            // Takes keyboard focus so the shortcuts in Window_KeyDown reach this control, then
            // reports it as active.
            this.Focus();
            TabItemIsActiv();
        }

        /// <summary>
        /// Checks the live keyboard state instead of e.Key, so modifier combinations are recognised
        /// by which keys are currently held down; the first matching branch marks the event handled
        /// and returns.
        /// </summary>
        private void Window_KeyDown(object sender, KeyEventArgs e)
        {
            if (Keyboard.IsKeyDown(Key.Delete))
            {
                // Shift+Delete deletes permanently (no undo flag); Delete alone passes true, which
                // sends the files to the recycle bin.
                if (Keyboard.IsKeyDown(Key.LeftShift) || Keyboard.IsKeyDown(Key.RightShift))
                    this.DeleteFiles(false);
                else
                    this.DeleteFiles(true);
                e.Handled = true;
                return;
            }

            // Maps Alt+1 to Alt+9 onto drive indexes 0 to 8 in DriveInfo.GetDrives order; e.g.
            // Alt+2 opens the root of the second drive if it is ready.
            Key[] dn = { Key.D1, Key.D2, Key.D3, Key.D4, Key.D5, Key.D6, Key.D7, Key.D8, Key.D9 };

            // Only the left Alt key is checked here.
            if (Keyboard.IsKeyDown(Key.LeftAlt))
            {
                if (Keyboard.IsKeyDown(Key.Return))
                {
                    this.fileProperty();
                    e.Handled = true;
                    return;
                }
                // Any exception while reading the drives is swallowed, and the key then falls
                // through to the checks below.
                try
                {
                    DriveInfo[] drives = DriveInfo.GetDrives();

                    for (int i = 0; i < drives.Length; i++)
                    {
                        if (Keyboard.IsKeyDown(dn[i]))
                        {
                            if (drives[i].IsReady == true)
                            {
                                this.ActualPath = drives[i].RootDirectory.ToString();
                                e.Handled = true;
                                return;
                            }
                        }
                    }
                }
                catch (Exception )
                {
                }
            }

            // Enter does the same as a double click: it opens a folder or starts a file.
            if (Keyboard.IsKeyDown(Key.Return))
            {
                this.fileTable_MouseDoubleClick();
                e.Handled = true;
                return;
            }

            // Shift+Insert pastes and Ctrl+Insert copies.
            if (Keyboard.IsKeyDown(Key.Insert))
            {
                if (Keyboard.IsKeyDown(Key.LeftShift) || Keyboard.IsKeyDown(Key.RightShift))
                {
                    this.Paste();
                    e.Handled = true;
                    return;
                }
            }


            if (Keyboard.IsKeyDown(Key.Insert))
            {
                if (Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl))
                {
                    this.Copy();
                    e.Handled = true;
                    return;
                }
            }

            // Type-ahead only runs with no Shift, Ctrl or Alt held and Caps Lock not down, so
            // letter keys used in shortcuts do not move the selection.
            if (!Keyboard.IsKeyDown(Key.LeftShift) && !Keyboard.IsKeyDown(Key.RightShift) &&
                !Keyboard.IsKeyDown(Key.LeftCtrl) && !Keyboard.IsKeyDown(Key.RightCtrl) &&
                !Keyboard.IsKeyDown(Key.LeftAlt) && !Keyboard.IsKeyDown(Key.RightAlt) &&
                !Keyboard.IsKeyDown(Key.CapsLock))
            {
                // Windows virtual-key codes 65 to 90 are the letters A to Z, so the cast yields an
                // upper-case letter that matches the ToUpper comparison in Suche.
                int a = KeyInterop.VirtualKeyFromKey(e.Key);
                if (a >= 65 && a <= 90)
                    this.Suche((Char)a);
            }
        }

        /// <summary>
        /// Type-ahead selection: a new letter starts at index 0, repeating the same letter
        /// continues after the last match and wraps around. With items "..", "a1", "b", "a2",
        /// pressing A selects index 1; pressing it again skips "b" and selects index 3; a third
        /// press wraps to index 1. An empty list leaves the selection unchanged.
        /// </summary>
        public void Suche(char abc)
        {
            if (_abc != abc)
                _abcIndex = 0;
            for (int j = 0; j < listView1.Items.Count; j++)
            {
                // The modulo wraps the scan, so each of the Count items is tested exactly once
                // starting at _abcIndex.
                int i = (_abcIndex + j) % listView1.Items.Count;
                if (((FileItem)listView1.Items[i]).Filename.ToUpper()[0] == abc)
                {
                    // Guards the SelectionChanged raised by the next lines so that it keeps _abc
                    // and the search can continue with the same letter.
                    _abcChange = true;
                    listView1.SelectedIndex = i;
                    listView1.SelectedItem = listView1.Items.GetItemAt(i);
                    listView1.ScrollIntoView(listView1.SelectedItem);
                    _abcIndex = i + 1;
                    _abc = abc;
                    _abcChange = false;
                    break;
                }
            }
        }

        /// <summary>
        /// Reloads both submenus from their list files in the program folder; the first one starts
        /// programs, the second changes folders.
        /// </summary>
        public void setContextMenu()
        {
            this.setContextMenu(Basis.getProgPath() + Konstanten.C_PROGS, this._mnMainProg, true);
            this.setContextMenu(Basis.getProgPath() + Konstanten.C_FAVORITEN, this._mnMainFavoriten, false);

        }

        /// <summary>
        /// The list file holds pairs of lines, a menu caption followed by its value (program path
        /// or folder), which goes into the item's Tag. An empty caption line skips its pair; e.g.
        /// the lines "Editor", "C:\e.exe", "", "" give one entry.
        /// </summary>
        public void setContextMenu(String filename, MenuItem mnMain, bool prog)
        {
            // Clearing first lets the method be called again to reload the menu without duplicate
            // entries.
            mnMain.Items.Clear();
            if (File.Exists(filename))
            {
                String[] daten = File.ReadAllLines(filename);
                MenuItem sub;
                String s, ss;
                int i = 0;
                while (i < daten.Length)
                {
                    if (daten[i].Length > 0)
                    {
                        sub = new MenuItem();
                        s = daten[i];
                        i++;
                        ss = daten[i];
                        i++;
                        sub.Header = s;
                        sub.Tag = ss;
                        mnMain.Items.Add(sub);
                        // prog chooses the click handler: true starts the Tag as a program, false
                        // opens the Tag as a folder.
                        if (prog)
                            sub.Click += new System.Windows.RoutedEventHandler(this.prog_ctm_Click);
                        else
                            sub.Click += new System.Windows.RoutedEventHandler(this.favoriten_ctm_Click);
                    }
                    else
                    {
                        i++;
                        i++;
                    }
                }
            }
        }

        /// <summary>
        /// Navigates only if the stored folder still exists; otherwise the click does nothing.
        /// </summary>
        private void favoriten_ctm_Click(object sender, EventArgs e)
        {
            String folder = (String)((MenuItem)sender).Tag;
            if (Directory.Exists(folder))
            {
                this.ActualPath = folder;
            }
        }

        /// <summary>
        /// Starts the program stored in the Tag with the selected file as quoted argument and the
        /// current folder as working directory. Nothing happens if the program file is missing,
        /// nothing is selected or a folder is selected.
        /// </summary>
        private void prog_ctm_Click(object sender, RoutedEventArgs e)
        {
            String folder = (String)((MenuItem)sender).Tag;
            if (File.Exists(folder))
            {
                FileItem fileItem = (FileItem)listView1.SelectedItem;
                if (fileItem != null && fileItem.Directory == false)
                { 
                     Process pr = new Process
                    {
                        StartInfo =
                        {
                            FileName = "\"" + folder + "\"",
                            Arguments = "\"" + fileItem.Fullname + "\"",
                            WorkingDirectory = this.ActualPath
                        }
                    };
                    pr.Start();
                }
            }
        }

        private void cut_Click(object sender, RoutedEventArgs e)
        {
			this.Cut();
        }
        private void copy_Click(object sender, RoutedEventArgs e)
        {
			this.Copy();
        }

        private void bnCmdCopy_Click(object sender, RoutedEventArgs e)
        {
            this.Xcopy();
        }

        /// <summary>
        /// Copies everything in this folder, including subfolders, into the folder shown in the
        /// opposite panel, by starting XCOPY through the command interpreter without prompting. The
        /// process runs on its own and is not waited for; the target list updates through its
        /// watcher.
        /// </summary>
        public void Xcopy()
        {
            String targetPath = _parentTabcontrol.getActiveListView(!_left).ActualPath;
            String actualPath = _actualPath;
            // Ensures a separator so the pattern becomes e.g. "C:\Daten\*.*" instead of
            // "C:\Daten*.*".
            if (!actualPath.EndsWith("\\"))
                actualPath = actualPath + "\\";

            String cmd = "/c  XCOPY \"" + actualPath + "*.*\"  \"" + targetPath + "\"   /Y /s /I /V /C /E /J /R";
            Process p1 = new Process
			{
				StartInfo =
                {
                    FileName = "CMD.exe",
                    Arguments = cmd
                }
			};
            p1.Start();
        }

        private void delete_Click(object sender, RoutedEventArgs e)
        {
            this.DeleteFiles(true);
        }
        private void paste_Click(object sender, RoutedEventArgs e)
        {
            this.Paste();
        }

        private void drive_info_Click(object sender, RoutedEventArgs e)
        {
            // The first three characters give the drive root, e.g. "C:\" from "C:\Daten".
            _parentClass.showDriveInfo(this.ActualPath.Substring(0, 3));
        }

        /// <summary>
        /// Opens the properties dialog modally for the selected entry; nothing happens without a
        /// selection.
        /// </summary>
        private void fileProperty()
        {
            FileItem fileItem = (FileItem)listView1.SelectedItem;
            if (fileItem != null)
            {
                FProperty a = new FProperty(fileItem.Fullname);
                a.ShowDialog();
            }
        }

        private void property_Click(object sender, RoutedEventArgs e)
        {
            this.fileProperty();
        }

        /// <summary>
        /// Reloads once with hidden and system entries included, then resets the flag so later
        /// reloads hide them again.
        /// </summary>
        private void systemhidden_Click(object sender, RoutedEventArgs e)
        {
            this.systemhidden = true;
            this.showFilesInListView(_actualPath);
            this.systemhidden = false;
        }

        /// <summary>
        /// Reports this control as active before giving the list keyboard focus.
        /// </summary>
        public void mysetFocus()
        {
            this._setActiveReg(this._left, this._tabControl, this._tabitem, this);
            this.listView1.Focus();
        }
        /// <summary>
        /// Black text marks an inactive panel; DockPanel_GotFocus switches to blue when the panel
        /// becomes active.
        /// </summary>
        public void mylostFocus()
        {
            this.listView1.Background = Brushes.White;
            this.listView1.Foreground = Brushes.Black;
        }

        private void DockPanel_GotFocus(object sender, RoutedEventArgs e)
        {
            this.listView1.Background = Brushes.White;
            this.listView1.Foreground = Brushes.Blue;
            this._setActiveReg(this._left, _tabControl, this._tabitem, this);
        }

        /// <summary>
        /// Tells the parent both that this tab is active and which mask it uses, so the parent's
        /// mask display follows the active list.
        /// </summary>
        public void TabItemIsActiv()
        {
            this._setActiveReg(this._left, _tabControl, this._tabitem, this);
            _parentClass.setActualMask(this._aktmask, this._OwnerDefined);
        }

        private void listView1_MouseDown(object sender, MouseButtonEventArgs e)
        {
            this.listView1.Focus();
        }

        private void fileTable_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Any selection change not made by Suche ends the current type-ahead run, so the next
            // letter starts again from the top.
            if (_abcChange == false)
                _abc = ' ';
            FileItem fileItem = (FileItem)listView1.SelectedItem;
            if (fileItem != null)
            {
                this._setActiveReg(this._left, _tabControl, this._tabitem, this);
                // Refreshes the path box and shows the selected entry's full path in the filename
                // box.
                if (_actualPath.Equals(Konstanten.C_TOP_DIR))
                    listViewPath.Text = "";
                else
                    listViewPath.Text = _actualPath;
                listViewFilename.Text = fileItem.Fullname;
            }
        }

        /// <summary>
        /// Folders are opened (the parent marker moves up one level) and files are started as
        /// processes with the current folder as working directory; a start failure is reported in
        /// an error box.
        /// </summary>
        public void fileTable_MouseDoubleClick()
        {
            FileItem fileItem = (FileItem)listView1.SelectedItem;
            if (fileItem != null)
            {
                if (fileItem.Directory == true)
                {
                    // The parent marker entry: appending ".." and reading FullName normalises the
                    // path, e.g. "C:\a\b" becomes "C:\a\b\.." and then "C:\a".
                    if (fileItem.Fullname.Equals(Konstanten.C_TOP_DIR))
                    {
                        DirectoryInfo parentDir;
                        if (_actualPath.EndsWith("\\") == true)
                            parentDir = new DirectoryInfo(_actualPath + "..");
                        else
                            parentDir = new DirectoryInfo(_actualPath + "\\..");
                        this.ActualPath = parentDir.FullName;
                    }
                    else
                        this.ActualPath = fileItem.Fullname;
                    this.showFilesInListView(_actualPath);
					_tabitem.Title = Basis.HeaderFolder(_actualPath);
				}
                else
                {
                    // Only existing files are started; if the file vanished since the last reload,
                    // nothing happens.
                    if (File.Exists(fileItem.Fullname) == true)
                    {
                        try
                        {
                            Process pr = new Process
                            {
                                StartInfo =
                                {
                                    FileName = fileItem.Fullname,
                                    Arguments = "",
                                    WorkingDirectory = this._actualPath
                                }
                            };
                            pr.Start();
                        }
                        catch (Exception ex)
                        {
                            Basis.ErrorMsg("Fehler beim Starten\r\n" + ex, "Fehler");
                        }
                    }
                }
            }
        }

        private void fileTable_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            fileTable_MouseDoubleClick();
        }

        /// <summary>
        /// Hooked through AddHandler for every ButtonBase click inside the control, so the as-cast
        /// filters out clicks that did not come from a column header.
        /// </summary>
        private void ColumnHeader_Click(object sender, RoutedEventArgs e)
        {
            ListSortDirection direction;

            GridViewColumnHeader headerClicked = e.OriginalSource as GridViewColumnHeader;


            if (headerClicked != null)
			{ 
				ListCollectionView lcv = (ListCollectionView)CollectionViewSource.GetDefaultView(this.listView1.ItemsSource);

				// The padding header is the empty area to the right of the last column and does
				// not sort.
				if (headerClicked.Role != GridViewColumnHeaderRole.Padding)
                {
                    if (headerClicked != _lastHeaderClicked)
                    {
                        // A newly clicked column sorts ascending, except the last-write column,
                        // which starts descending so the newest entries come first.
                        if (headerClicked.Column.Header.Equals("Letztes Schreiben"))
                            direction = ListSortDirection.Descending;
                        else
                            direction = ListSortDirection.Ascending;
                    }
                    else
                    {
                        if (_lastDirection == ListSortDirection.Ascending)
                            direction = ListSortDirection.Descending;
                        else
                            direction = ListSortDirection.Ascending;
                    }

                    // Direction and sort type are static fields of FileItem that FileItemComparer
                    // reads, so they are shared by every list using that comparer.
                    FileItem.direction = direction;

                    // The column's DisplayMemberBinding must be a Binding; its property path
                    // chooses the sort type.
                    String ss = ((Binding)(headerClicked.Column.DisplayMemberBinding)).Path.Path;
                    switch (ss)
                    {
                        case "Filename":
                            FileItem.sortType = FileItem.FileinfoTyp.Name;
                            break;
                        case "Ext":
                            FileItem.sortType = FileItem.FileinfoTyp.Ext;
                            break;
                        case "StringSize":
                            FileItem.sortType = FileItem.FileinfoTyp.Size;
                            break;
                        case "LastTime":
                            FileItem.sortType = FileItem.FileinfoTyp.LastTime;
                            break;
                        default:
                            // Unknown columns leave the sort unchanged and are not stored as the
                            // last clicked header.
                            return;
                    }
                    
                    // A custom comparer on the default collection view replaces any earlier sort
                    // order.
                    lcv.CustomSort = new FileItemComparer();

                    listView1.Items.Refresh();
                    
                    // Stored only after a successful sort, so the next click on the same header
                    // reverses this direction.
                    _lastHeaderClicked = headerClicked;
                    _lastDirection = direction;
                }
            }
        }

        /// <summary>
        /// Sorts through SortDescriptions on blcv instead of the custom comparer used by
        /// ColumnHeader_Click.
        /// </summary>
        private void Sort(string sortBy, ListSortDirection direction)
        {
            blcv.SortDescriptions.Clear();
            SortDescription sd = new SortDescription(sortBy, direction);
            blcv.SortDescriptions.Add(sd);
            blcv.Refresh();
        }

        /// <summary>
        /// Points the watcher at the listed folder; if setting the path or enabling fails, e.g.
        /// because the folder does not exist, the watcher stays disabled instead of throwing.
        /// </summary>
        private void setFileWatcher(String actualPath)
        {
            if (actualPath.Length > 0)
            {
                try
                {
                    this._fsw.Path = actualPath;
                    this._fsw.Filter = "*.*";
                    this._fsw.EnableRaisingEvents = true;
                }
                catch (Exception)
                {
                    this._fsw.EnableRaisingEvents = false;
                }
            }
        }

		/// <summary>
		/// Hooks the list events and creates the watcher, disabled until setFileWatcher gives it a
		/// path; init calls this before the first ActualPath assignment, which needs _fsw.
		/// </summary>
		private void setGUI()
		{
			this.AddHandler(ButtonBase.ClickEvent, new RoutedEventHandler(this.ColumnHeader_Click));
			this.listView1.SelectionChanged += fileTable_SelectionChanged;
			this.listView1.MouseDoubleClick += fileTable_MouseDoubleClick;

			this._fsw = new System.IO.FileSystemWatcher();
			this._fsw.EnableRaisingEvents = false;

			this._fsw.Changed += new FileSystemEventHandler(FSW_Changed);
			this._fsw.Created += new FileSystemEventHandler(FSW_Created);
			this._fsw.Deleted += new FileSystemEventHandler(FSW_Deleted);
			this._fsw.Renamed += new RenamedEventHandler(FSW_Renamed);
			// Fills the favourites button menu at startup.
			this.setFavoriten();
		}

		/// <summary>
		/// Reads the same caption/folder line pairs as the favourites context menu but checks each
		/// folder now: a missing folder shows an error and its pair is skipped, and an empty
		/// caption line skips its pair as well.
		/// </summary>
		public void setFavoriten()
		{
			String path = Basis.getProgPath();
			if (File.Exists(path + Konstanten.C_FAVORITEN))
			{
				String[] alles = File.ReadAllLines(path + Konstanten.C_FAVORITEN);
				int i = 0;
				// Cleared only when the file exists, so a missing list file keeps whatever entries
				// are already there.
				this.bnFavoritenItems.Items.Clear();
				while (i < alles.Length)
				{
					if (alles[i].Length > 0)
					{
						if (!Directory.Exists(alles[i + 1]))
                        {
							Basis.ErrorMsg("Das Verzeichnis ist nicht vorhanden\r\n" + alles[i + 1], "Eintragen der Favoriten-Verzeichnisse");
							i = i + 2;
						}
                        else
                        { 
                            MenuItem mn = new MenuItem();
						    mn.Header = alles[i]; i++;
						    mn.Tag = alles[i]; i++;
						    mn.Click += mnlkSetFavoriten_Click;
						    this.bnFavoritenItems.Items.Add(mn);
                        }
					}
					else
					{ i++; i++; }
				}
			}
		}
		
		/// <summary>
		/// Checks the folder again at click time, because it may have been removed since the menu
		/// was loaded.
		/// </summary>
		private void mnlkSetFavoriten_Click(object sender, RoutedEventArgs e)
		{
            string erg = ((string)((MenuItem)sender).Tag);
            if (Directory.Exists(erg))
            { 
                this.ActualPath = erg;
            }
        }

       /// <summary>
       /// All four watcher handlers only set the flag; they run on a worker thread and must not
       /// touch the list, so the timer does the reload.
       /// </summary>
       private void FSW_Renamed(object sender, RenamedEventArgs e)
        {
            this.isfswMessage = true;
        }

        private void FSW_Deleted(object sender, FileSystemEventArgs e)
        {
            this.isfswMessage = true;
        }

        private void FSW_Created(object sender, FileSystemEventArgs e)
        {
            this.isfswMessage = true;
        }

        private void FSW_Changed(object sender, FileSystemEventArgs e)
        {
            this.isfswMessage = true;
        }

        /// <summary>
        /// Called from the timer tick, which already runs on the UI thread, so Invoke runs the
        /// reload synchronously on that thread.
        /// </summary>
        private void filewatch()
        {
            System.Windows.Application.Current.Dispatcher.Invoke(new System.Action(() =>
            {
                showFilesInListView(_actualPath);
            }));
        }

        /// <summary>
        /// Rebuilds the list: a parent marker entry unless the folder is a drive root, then the
        /// visible subfolders, then the files matching the current masks. A null path does nothing;
        /// a folder that does not exist is replaced by the program folder, which also becomes
        /// _actualPath.
        /// </summary>
        private void showFilesInListView(String path)
        {
            if (path == null)
                return;
            if (!Directory.Exists(path))
                path = Basis.getProgPath();
            // Remembers the selected index so the same row position can be selected again after
            // the reload.
            int sel = listView1.SelectedIndex;
            listViewFilename.Text = "";

            _fileliste.Clear();

            _actualPath = path;
			this.BeginInit();

            FileItem fi;

            // Drive roots like "C:\" are three characters long, so only deeper folders get the
            // entry for moving up.
            if (_actualPath.Length > 3)
            { 
                fi = new FileItem(true);
                fi.Fullname = Konstanten.C_TOP_DIR;
                fi.Filename = Konstanten.C_TOP_DIR;
                fi.Size = 0;
                fi.Ext = "";
                fi.IconUri = im_dir.Source;
                _fileliste.Add(fi);
            }

            DirectoryInfo d1;

            try
            {
				foreach (string directory in Directory.GetDirectories(path))
				{
					DirectoryInfo di = new DirectoryInfo(directory);
					FileAttributes fa = di.Attributes;
					// Hidden or system folders are skipped unless systemhidden is set for this
					// reload.
					if (this.systemhidden || ((fa & FileAttributes.Hidden) != FileAttributes.Hidden &&
					    (fa & FileAttributes.System) != FileAttributes.System))
					{
                        fi = new FileItem(true);
						fi.Fullname = di.FullName;
						fi.Filename = di.Name;
						fi.Size = 0;
						fi.Ext = "";
						fi.LastTime = di.LastWriteTime;
						fi.CreateTime = di.LastWriteTime;
						fi.IconUri = im_dir.Source;
						_fileliste.Add(fi);
					}
				}

				d1 = new DirectoryInfo(_actualPath);
                // Masks may overlap, e.g. "*.txt" and "*.*" both match a.txt; the set keeps each
                // file to a single entry.
                HashSet<string> added = new HashSet<string>();

                // Each mask is a separate GetFiles pattern on the top folder only; subfolders are
                // not searched.
                foreach (var item in Middleware.getMasks(_aktmask, _OwnerDefined))
                {
                    foreach (var file in d1.GetFiles(item, SearchOption.TopDirectoryOnly))
                    {
                        var fileattribut = file.Attributes;
                        if ((this.systemhidden || ((fileattribut & FileAttributes.Hidden) != FileAttributes.Hidden &&
                            (fileattribut & FileAttributes.System) != FileAttributes.System)) && added.Add(file.FullName))
                        {
                            fi = new FileItem(false);
                            fi.Fullname = file.FullName;
                            fi.Filename = file.Name;
                            fi.Ext = file.Extension;
                            fi.Size = file.Length;
                            fi.LastTime = file.LastWriteTime;
                            fi.CreateTime = file.LastWriteTime;
                            fi.IconUri = im_file.Source;
                            _fileliste.Add(fi);
                        }
                    }
                }
            }
            catch (UnauthorizedAccessException)
            {
                Basis.ErrorMsg("Kein Zugriff auf das Verzeichnis\r\n" + path, "Wechseln in ein Verzeichnis");
            }
            this.EndInit();
            this.Focus();
            listView1.Focus();
			// Restores the earlier row position where it still exists, otherwise selects the first
			// row; e.g. index 5 with only 3 rows left selects row 0. An earlier index of -1 stays
			// without selection.
			if (sel < listView1.Items.Count)
				listView1.SelectedIndex = sel;
			else if (listView1.Items.Count > 0)
				listView1.SelectedIndex = 0;

            // Each reload also reports this tab as active to the parent.
            this.TabItemIsActiv();
        }

		private void DeleteExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            this.DeleteFiles(true);
        }

        /// <summary>
        /// Deletes the selected entries on a new background thread; true allows undo, which sends
        /// them to the recycle bin, and false deletes without that flag. An empty selection, or one
        /// holding only the parent marker, starts nothing.
        /// </summary>
        public void DeleteFiles(bool recycleBin)
        {
            ThreadCopyDeleteMove.FileOperationType dt = ThreadCopyDeleteMove.FileOperationType.FO_DELETE;
            // The paths come as one string, each path followed by "\0".
            String delFiles = this.getSelectedFiles_Delete();
            if (delFiles.Length > 0)
            {
                ThreadCopyDeleteMove tds = null;
                if (recycleBin)
                    tds = new ThreadCopyDeleteMove(delFiles, _actualPath, dt, ThreadCopyDeleteMove.FileOperationFlags.FOF_ALLOWUNDO);
                else
                    tds = new ThreadCopyDeleteMove(delFiles, _actualPath, dt, 0);
                // The list is not reloaded here; the watcher reports the deletions and the timer
                // reloads.
                Thread thread = new Thread(new ThreadStart(tds.run));
                thread.Start();
             }
        }

		private void CopyExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            this.Copy();
        }

		public void Copy()
		{
			insertSelectedFiles(ThreadCopyDeleteMove.FileOperationType.FO_COPY);
		}

		private void PasteExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            this.Paste();
        }

		/// <summary>
		/// Takes the paths and operation stored by the last Copy or Cut and runs them into the
		/// current folder on a background thread, always with undo allowed. Any stored type other
		/// than move or copy, including nothing stored, returns without action.
		/// </summary>
		public void Paste()
		{
			String dirs;
			int retc = _middleware.getSelectedFilesFromRegistry(out dirs);
			ThreadCopyDeleteMove.FileOperationType dt;
			switch (retc)
			{
				case (int)ThreadCopyDeleteMove.FileOperationType.FO_MOVE:
					dt = ThreadCopyDeleteMove.FileOperationType.FO_MOVE;
					break;
				case (int)ThreadCopyDeleteMove.FileOperationType.FO_COPY:
					dt = ThreadCopyDeleteMove.FileOperationType.FO_COPY;
					break;
				default:
					return;
			}
			ThreadCopyDeleteMove tds = new ThreadCopyDeleteMove(dirs, _actualPath, dt, ThreadCopyDeleteMove.FileOperationFlags.FOF_ALLOWUNDO);
			Thread thread = new Thread(new ThreadStart(tds.run));
            thread.Start();
        }

        private void CutExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            this.Cut();
        }
		/// <summary>
		/// Only records the selection as a move; the files stay where they are until Paste runs in
		/// another folder. The reload afterwards refreshes this list.
		/// </summary>
		public void Cut()
		{
			this.insertSelectedFiles(ThreadCopyDeleteMove.FileOperationType.FO_MOVE);
			showFilesInListView(_actualPath);
		}

        private void bnCopyFileF8_Click(object sender, RoutedEventArgs e)
        {
            this.CopyF8();
        }
        private void CopyF8Executed(object sender, ExecutedRoutedEventArgs e)
        {
            this.CopyF8();
        }

        private void bnRenameF2_Click(object sender, RoutedEventArgs e)
        {
            this.RenameF2();
        }
        private void RenameF2Executed(object sender, ExecutedRoutedEventArgs e)
        {
            this.RenameF2();
        }

        /// <summary>
        /// Duplicates one selected file under a name from a dialog. A name without ":\" counts as
        /// relative to the file's own folder; e.g. "b.txt" becomes that folder plus "b.txt".
        /// Folders and an empty selection are ignored.
        /// </summary>
        public void CopyF8()
        {
            FileItem fileItem = (FileItem)listView1.SelectedItem;
            if (fileItem != null && fileItem.Directory == false)
            {
                String pfad, name;
                Basis.splitFilename(fileItem.Fullname, out pfad, out name);
                FCopyWindow b = new FCopyWindow(this._parent, name);
                b.ShowDialog();
                if (b.Retcode == true)
                {
                    String import = b.tBis.Text.Trim();
                    if (import.IndexOf(":\\") == -1)
                        import = pfad + import;
                    // An existing target is deleted first because File.Copy without the overwrite
                    // flag throws when the target exists.
                    if (File.Exists(import) == true)
                        File.Delete(import);
                    File.Copy(fileItem.Fullname, import);
                    this.showFilesInListView(_actualPath);
                 }
            }
        }

        /// <summary>
        /// Renames the selected file or folder. Input containing a backslash is taken as a full
        /// path, otherwise it is placed in the entry's folder; errors are shown in a message box
        /// instead of being thrown.
        /// </summary>
        public void RenameF2()
        {
            FileItem fileItem = (FileItem)listView1.SelectedItem;
            if (fileItem != null)
            {
                String pfad, name;
                Basis.splitFilename(fileItem.Fullname, out pfad, out name);
                FRenameWindow b = new FRenameWindow(this._parent, name, fileItem.Directory);
                b.ShowDialog();
                if (b.Retcode == true)
                {
                    try
                    {
                        String import = b.tBis.Text.Trim();
                        String sFile1;
                        if (import.IndexOf("\\") >= 0)
                            sFile1 = import;
                        else
                            sFile1 = pfad + import;
                        if (fileItem.Directory == true)
                        {
                            DirectoryInfo dest2 = new DirectoryInfo(fileItem.Fullname);
                            // A new name equal to the old one apart from letter case is carried
                            // out through a fixed intermediate name, so the rename becomes two
                            // moves between distinct names.
                            if (fileItem.Fullname.ToLower().Equals(sFile1.ToLower()))
                            { 
                                dest2.MoveTo(Path.Combine(dest2.Parent.FullName, "1234!!!!!!666"));
                                dest2.MoveTo(Path.Combine("1234!!!!!!666",  sFile1));
                            }
                            else

                                dest2.MoveTo(Path.Combine(dest2.Parent.FullName, sFile1));
                        }
                        else
                        if (fileItem.Fullname.ToLower().Equals(sFile1.ToLower()))
                        {
                            File.Move(fileItem.Fullname, pfad + "1234!!!!!!666");
                            File.Move(pfad + "1234!!!!!!666", sFile1);
                        }
                        else
                            File.Move(fileItem.Fullname, sFile1);
                        showFilesInListView(_actualPath);
                    }
                    catch (Exception er)
                    {
                        Basis.ErrorMsg(er.ToString(), "Fehler beim Umbenennen");
                    }
                }
            }
        }


        private void GoToTopFolderExecuted(object sender, ExecutedRoutedEventArgs e)
        {
			this.GoToTopFolder();
		}
		private void bnGoToTopFolder_Click(object sender, RoutedEventArgs e)
		{
			this.GoToTopFolder();
		}

		/// <summary>
		/// Moves up one folder unless the current folder is a drive root (three characters); e.g.
		/// "C:\Daten\Bilder" becomes "C:\Daten".
		/// </summary>
		public void GoToTopFolder()
		{
			if (_actualPath.Length > 3)
			{
				DirectoryInfo parentDir;
				if (_actualPath.EndsWith("\\") == true)
					parentDir = new DirectoryInfo(_actualPath + "..");
				else
					parentDir = new DirectoryInfo(_actualPath + "\\..");
				ActualPath = parentDir.FullName;
				this.showFilesInListView(_actualPath);
			}
		}


		private void bnToRoot_Click(object sender, RoutedEventArgs e)
		{
			this.GoToRoot();

		}
		private void GoToRootExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            this.GoToRoot();
        }

		/// <summary>
		/// Jumps to the drive root given by the first three characters, e.g. "C:\Daten\Bilder"
		/// becomes "C:\"; already at the root nothing happens.
		/// </summary>
		public void GoToRoot()
		{
			if (_actualPath.Length > 3)
			{
				this.ActualPath = _actualPath.Substring(0, 3);
				this.showFilesInListView(_actualPath);
			}
		}

		private void NewFolderExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            this.NewFolder();
        }

        /// <summary>
        /// Asks for a name and creates the folder inside the current one, then reloads; nothing
        /// happens while no path is set or when the dialog is cancelled.
        /// </summary>
        public void NewFolder()
        {
            if (!_actualPath.Equals(""))
            {
                String ss = _actualPath;
                if (!ss.EndsWith("\\"))
                    ss = ss + "\\";
				FReadString b = new FReadString(this._parent, "Neuer Ordner", "Ordnername");
				b.ShowDialog();
				if (b.Retcode)
				{
					new DirectoryInfo(ss + b.tInput.Text.Trim()).Create();
					this.showFilesInListView(_actualPath);
				}
			}
        }

		/// <summary>
		/// Changing the mask only takes effect through the reload, which lists the files again with
		/// the new patterns.
		/// </summary>
		public void setMask(Middleware.Masken mask)
		{
			this._aktmask = mask;
			this.showFilesInListView(ActualPath);
		}

		

		/// <summary>
		/// The menu item's caption is the mask text, stored as the user-defined mask.
		/// </summary>
		private void mnlkMasks_Click(object sender, RoutedEventArgs e)
		{
			MenuItem mn = (MenuItem)sender;

			_aktmask = Middleware.Masken.ownerdef;
			_OwnerDefined = (String)mn.Header;

			this.showFilesInListView(ActualPath);
		}

		private void bnMaskAll_Click(object sender, RoutedEventArgs e)
		{
			setMask(Middleware.Masken.Stern);
		}

		private void ShowAllFileExecuted(object sender, ExecutedRoutedEventArgs e)
        {
			setMask(Middleware.Masken.Stern);
        }

		private void bnF5_Click(object sender, RoutedEventArgs e)
		{
			LoadAgain();
		}

		private void LoadAgainExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            this.LoadAgain();
        }

        /// <summary>
        /// Reloads the current folder; skipped while no path has been set.
        /// </summary>
        public void LoadAgain()
        {
            if (!_actualPath.Equals(""))
                this.showFilesInListView(_actualPath);
        }

        /// <summary>
        /// Hands the selected full paths, without the parent marker, to the middleware together
        /// with the operation type for a later Paste. With nothing selected a hint box is shown
        /// instead.
        /// </summary>
        private void insertSelectedFiles(ThreadCopyDeleteMove.FileOperationType action)
        {
            if (listView1.SelectedItems.Count > 0)
            {
                ArrayList fileList = new ArrayList();
                foreach (FileItem fileItem in listView1.SelectedItems)
                {
                    if (!fileItem.Fullname.Equals(Konstanten.C_TOP_DIR))
                        fileList.Add(fileItem.Fullname);
                }
                _middleware.insertSelectedFiles(fileList, action);
            }
            else
                MessageBox.Show("Sie haben keine Dateien/Verzeichnisse ausgewählt", "Hinweis", MessageBoxButton.OK, MessageBoxImage.Asterisk);
        }

        /// <summary>
        /// Changes the extension of every selected file, skipping folders, to one value from a
        /// dialog. The list is not reloaded here; the renames reach it through the watcher.
        /// </summary>
        public void ChangeExtention()
        {
            if (listView1.SelectedItems.Count > 0)
            {
                ArrayList fileList = new ArrayList();
                foreach (FileItem fileItem in listView1.SelectedItems)
                {
                    if (fileItem.Directory == false)
                        fileList.Add(fileItem);
                }
                if (fileList.Count > 0)
                {
                    FReadString b = new FReadString(this._parent, "Umbennen von Dateierweiterungen", "Neue Erweiterung");
		            b.ShowDialog();
		            if (b.Retcode == true)
                    { 
		                var newExtention = b.Input;
                        foreach (var item in fileList)
                        {
                            ((FileItem)item).ChangeExtention(newExtention);
                        }
                    }
                }
                else
                  MessageBox.Show("Sie haben keine Dateien ausgewählt", "Hinweis", MessageBoxButton.OK, MessageBoxImage.Asterisk);
             }
            else
                MessageBox.Show("Sie haben keine Dateien ausgewählt", "Hinweis", MessageBoxButton.OK, MessageBoxImage.Asterisk);
        }

        /// <summary>
        /// Renames the selected files, skipping folders, to a prefix plus a running number padded
        /// to the chosen width.
        /// </summary>
        public void RenameWithNumbers()
        {
            if (listView1.SelectedItems.Count > 0)
            {
                ArrayList fileList = new ArrayList();
                foreach (FileItem fileItem in listView1.SelectedItems)
                {
                    if (fileItem.Directory == false)
                        fileList.Add(fileItem);
                }
                if (fileList.Count > 0)
                {
                    FReadRenameWithNumbers b = new FReadRenameWithNumbers(this._parent);
                    b.ShowDialog();
                    if (b.Retcode == true)
                    { 
                        var prefix = b.Prefix;
                        var count = b.CountNumbers;
                        var s = new StringBuilder();
                        // Builds a format of zeros as wide as the chosen count; e.g. count 3 gives
                        // "000", so the 7th file gets "007". Count 0 gives an empty format and
                        // unpadded numbers.
                        for (int a = 0; a < count; a++)
                        { s.Append("0"); }
                        String numb; 
                        for (int i = 0; i < fileList.Count; i++)
                        {
                            var item = fileList[i];
                            // Numbering starts at 1 and follows the order of the collected list.
                            numb = (i + 1).ToString(s.ToString());
                            ((FileItem)item).RenameWithNumbers(prefix, numb);
                        }
                    }
                }
                else
                  MessageBox.Show("Sie haben keine Dateien ausgewählt", "Hinweis", MessageBoxButton.OK, MessageBoxImage.Asterisk);
             }
            else
                MessageBox.Show("Sie haben keine Dateien ausgewählt", "Hinweis", MessageBoxButton.OK, MessageBoxImage.Asterisk);
        }


        /// <summary>
        /// put selected files in one string (DELETE)
        /// </summary>
        /// <returns></returns>
        private string getSelectedFiles_Delete()
        {
            StringBuilder sb = new StringBuilder();
            if (listView1.SelectedItems.Count > 0)
            {
                foreach (FileItem fileItem in listView1.SelectedItems)
                {
                    if (!fileItem.Fullname.Equals(Konstanten.C_TOP_DIR))
                        sb.Append(fileItem.Fullname).Append("\0");
                }
                return sb.ToString();
            }
            else
                MessageBox.Show("Sie haben keine Dateien/Verzeichnisse ausgewählt", "Hinweis", MessageBoxButton.OK, MessageBoxImage.Asterisk);
            return "";
        }

        /// <summary>
        /// Shows how many entries are selected, not counting the parent marker, and adds the summed
        /// size of the selected files; folders count but add no size.
        /// </summary>
        private void listView1_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            int count = 0;
            long size = 0;
            foreach (FileItem fileItem in listView1.SelectedItems)
            {
                if (!fileItem.Fullname.Equals(Konstanten.C_TOP_DIR))
                {
                    count++;
                    if (!fileItem.Directory)
                        size = size + fileItem.Size;
                }
            }
            // A size of 0 leaves out the sum, which also happens when only folders or empty files
            // are selected.
            if (size == 0)
                this.lMessage.Content = " Es wurden " + count + " Einträge markiert";
            else
                this.lMessage.Content = " Es wurden " + count + " Einträge markiert, Summe: " + Basis.Best_KB(size);
        }

        public void SelectAllItems()
        {
            this.listView1.SelectAll();
        }

        /// <summary>
        /// Opens the selected file in Notepad; folders and an empty selection are ignored.
        /// </summary>
        public void RunNotepad()
        {
            FileItem fileItem = (FileItem)listView1.SelectedItem;
            if (fileItem != null && fileItem.Directory == false)
            { 
                Process pr = new Process
                {
                    StartInfo =
                    {
                        FileName = "notepad.exe",
                        Arguments = "\"" + fileItem.Fullname + "\""
                    }
                };
                pr.Start();
            }
        }

        /// <summary>
        /// Opens the selected file with the hex editor from the program folder, or shows an error
        /// when that program is missing.
        /// </summary>
        public void RunHexEditor()
        {
            String e = Basis.getProgPath() + "Hexeditor.exe";
            FileItem fileItem = (FileItem)listView1.SelectedItem;
            if (fileItem != null && fileItem.Directory == false)
            {
                if (File.Exists(e))
                {
                    Process pr = new Process
                    {
                        StartInfo =
                        {
                        FileName = e,
                        Arguments = "\"" + fileItem.Fullname + "\""
                        }
                    };
                    pr.Start();
                }
                else
                    Basis.ErrorMsg("Der HexEditor ist nicht vorhanden\r\n" + e, "Fehler");

            }
        }

        /// <summary>
        /// Opens the selected file with the editor from the program folder; unlike RunHexEditor
        /// there is no existence check, so a missing program makes Start throw.
        /// </summary>
        public void RunEditor5000()
        {
            FileItem fileItem = (FileItem)listView1.SelectedItem;
            if (fileItem != null && fileItem.Directory == false)
            {
                Process pr = new Process
                {
                    StartInfo =
                    {
                        FileName = Basis.getProgPath() + "Editor5000.exe",
                        Arguments = "\"" + fileItem.Fullname + "\""
                    }
                };
                pr.Start();
            }
        }

        /// <summary>
        /// Opens a command prompt whose working directory is the current folder.
        /// </summary>
        public void DosEbene()
        {
            Process pr = new Process
            {
                StartInfo =
                {
                    FileName = "CMD.exe",
                    Arguments = "",
                    WorkingDirectory = this._actualPath
                }
            };
			pr.Start();
		}

        /// <summary>
        /// Copies the selected entry's full path as text to the clipboard.
        /// </summary>
        public void Path2Clipboard()
        {
            FileItem fileItem = (FileItem)listView1.SelectedItem;
            if (fileItem != null )
            {
                Clipboard.SetDataObject(fileItem.Fullname);
            }
        }

        /// <summary>
        /// Builds the recursive listing only when a folder is selected.
        /// </summary>
        public void ShowAllFiles()
        { 
            FileItem fileItem = (FileItem)listView1.SelectedItem;
            if (fileItem != null && fileItem.Directory == true)
                this.createFilesRekursiv(fileItem.Fullname);
        }

		/// <summary>
		/// Erzeuge einen String mit einer Ordnerstruktur aller Ordner darunter, inkl. aller Dateinamen und Größen. 
		/// </summary>
		/// <param name="dirFilename"></param>
		private void createFilesRekursiv(String dirFilename)
        {
            StringBuilder sb = new StringBuilder();
            long sum = 0;
            long sumdir = 0;
            String last = "";
            // Shows a wait cursor while listing; the finally block restores it even if reading a
            // file fails.
            Mouse.OverrideCursor = System.Windows.Input.Cursors.Wait;
            try
            { 
                foreach (string d in Basis.getFilesRekursiv(dirFilename))
                {
                    String dir = Basis.getPath(d);
                    if (last.Equals(""))
                        sb.Append(dir + "\r\n");
                    if (!last.Equals("") && !dir.Equals(last))
                    {
                        sb.Append("   Summe: " + Basis.Best_KB(sumdir) + ", " + Basis.Long_Str_Komma(sumdir) + " Bytes\r\n\r\n");
                        sumdir = 0;
                        sb.Append(dir + "\r\n");
                    }
                    FileInfo file = new FileInfo(d);
                    sumdir = sumdir + file.Length;
                    sum = sum + file.Length;
                    sb.Append("   " + Basis.getFilename(d) + ", " + Basis.Best_KB(file.Length) + "\r\n");
                    last = dir;
                }
                // Writes the sum of the last directory, which the loop itself never reaches.
                sb.Append("Summe: " + Basis.Best_KB(sumdir) + ", " + Basis.Long_Str_Komma(sumdir) + " Bytes\r\n\r\n");
                sb.Append("Gesamtsumme: " + Basis.Best_KB(sum) + ", " + Basis.Long_Str_Komma(sum) + " Bytes");
            }
            finally
            {
                Mouse.OverrideCursor = null;
            }
            FEditor a = new FEditor(sb.ToString());
            a.Show();
        }

        /// <summary>
        /// Compares this list with another list purely by filename and writes a report: names only
        /// here, names only there, different sizes, same size but different times, and identical
        /// entries. Each name is checked against every entry of the other list.
        /// </summary>
        public void CompareFolders(String actualPath, ObservableCollection<FileItem> fileliste2)
        {
            List<FileItem> iden = new List<FileItem>(); 

            List<FileItem> diffsize1 = new List<FileItem>(); 
            List<FileItem> diffsize2 = new List<FileItem>();

            List<FileItem> difftime = new List<FileItem>();

            List<FileItem> nur1 = new List<FileItem>();
            List<FileItem> nur2 = new List<FileItem>();

            Mouse.OverrideCursor = System.Windows.Input.Cursors.Wait;
            try
            {
                bool found;
                foreach (var fileitem1 in _fileliste)
                {
                    found = false;
                    foreach (var fileitem2 in fileliste2)
                    {
                        if (fileitem1.Filename.Equals(fileitem2.Filename))
                        {
                            found = true;
                            // Size is checked before time, so an entry with different size and
                            // time appears only under size; the parent marker is never reported as
                            // identical.
                            if (fileitem1.Size != fileitem2.Size)
                            {
                                // Both lists receive one entry per match, so index i in diffsize1
                                // and diffsize2 refers to the same name in both folders.
                                diffsize1.Add(fileitem1);
                                diffsize2.Add(fileitem2);
                            }
                            else
                              if (fileitem1.LastTime != fileitem2.LastTime)
                                difftime.Add(fileitem1);
                            else
                              if (!fileitem1.Filename.Equals(Konstanten.C_TOP_DIR))
                                iden.Add(fileitem1);
                        }
                    }
                    if (found == false)
                        nur1.Add(fileitem1);
                }
                foreach (var fileitem2 in fileliste2)
                {
                    found = false;
                    foreach (var fileitem1 in _fileliste)
                    {
                        if (fileitem2.Filename.Equals(fileitem1.Filename))
                            found = true;
                    }
                    if (found == false)
                        nur2.Add(fileitem2);
                }
            }
            finally
            {
                Mouse.OverrideCursor = null;
            }
            StringBuilder s = new StringBuilder();
            // This control's list is always labelled left and the other one right, whatever its
            // _left value.
            s.Append("Linke Liste:" + this._actualPath + "\r\n");
            s.Append("Rechte Liste:" + actualPath + "\r\n\r\n\r\n");

            if (nur1.Count > 0)
            { 
                s.Append("Dateien, die nur in linker Liste sind:\r\n");
                foreach (var item in nur1)
                {
                    s.Append("  " + item.Filename + "\r\n");
                }
            }
            else
                s.Append("Es gibt keine Dateien, die nur in linker Liste sind.\r\n\r\n\r\n");

            s.Append("\r\n\r\n");
            if (nur2.Count > 0)
            {
                s.Append("Dateien, die nur in rechter Liste sind:\r\n");
                foreach (var item in nur2)
                {
                    s.Append("  " + item.Filename + "\r\n");
                }
            }
            else
                s.Append("Es gibt keine Dateien, die nur in rechter Liste sind.\r\n\r\n\r\n");

            s.Append("\r\n\r\n");
            if (diffsize1.Count > 0)
            {
                s.Append("Dateien, deren Größe unterschiedlich ist:\r\n");
                for (int i = 0; i < diffsize1.Count; i++)
                {
                    FileItem f1 = diffsize1[i];
                    FileItem f2 = diffsize2[i];
                    // Each line shows the name followed by its size here and its size in the other
                    // folder.
                    s.Append("  " + f1.Filename + ", " + Basis.Best_KB(f1.Size) + ", " + Basis.Best_KB(f2.Size) + "\r\n");
                }
            }
            else
                s.Append("Es gibt keine Dateien, deren Größe unterschiedlich ist.\r\n\r\n\r\n");

            s.Append("\r\n\r\n");
            if (difftime.Count > 0)
            {
                s.Append("Dateien, deren Zeiten unterschiedlich sind:\r\n");
                foreach (var item in difftime)
                {
                    s.Append("  " + item.Filename + "\r\n");
                }
            }
            else
                s.Append("Es gibt keine Dateien, deren Zeiten unterschiedlich sind.\r\n\r\n\r\n");

            s.Append("\r\n\r\n");
            if (iden.Count > 0)
            {
                s.Append("Dateien, die in beiden Listen gleich sind:\r\n");
                foreach (var item in iden)
                {
                    s.Append("  " + item.Filename + "\r\n");
                }
            }
            else
                s.Append("Es gibt keine Dateien, die in beiden Listen gleich sind.\r\n\r\n\r\n");


            FEditor d1 = new FEditor(s.ToString());
            d1.Show();
        }
    }
}
