/*
 * Runs the main window of a two-pane file manager. A tree holds user folders, favourites and
 * drives, and two tab controls hold list views of folder contents. Window_Loaded calls setGUI,
 * which builds the tree and menus, binds the commands and creates one list tab per side. It then
 * restores the window geometry from the registry and starts a two-second timer that refreshes
 * command states and rebuilds the drive nodes when the drive count changes. Most commands forward
 * to _focusfileTable, the list last reported through the setActiveRegister callback that every
 * list receives in init. Tree nodes keep their folder path in Tag and load subfolders lazily
 * behind a "?" placeholder child. Window_Closing writes geometry and both current folders back for
 * the next start.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Threading;
using static FM6000_Listview.Middleware;

namespace FM6000_Listview
{
    public partial class MainWindow : Window, IFileManager, ITabControlManager, IDeleteTabExecuted
    {
        /// <summary>
        /// Ticks on the UI thread every two seconds once Window_Loaded starts it. The tick handler
        /// reads _mainNodeDrives, so the timer must not start before setGUI has assigned that
        /// field.
        /// </summary>
        private DispatcherTimer dispatcherTimer = new DispatcherTimer();
        /// <summary>
        /// Starts true and is cleared as the very last step of setGUI, after both panes and their
        /// first tabs exist.
        /// </summary>
        private bool _start = true;
        /// <summary>
        /// Parent of one node per drive, each holding the drive root such as "C:\" in Tag.
        /// insertDrives rebuilds it. The timer compares its child count with the drive count.
        /// getFirstFolder and searchNode start their walks here, so it must be set before any of
        /// them runs.
        /// </summary>
        private TreeViewItem _mainNodeDrives = null;
        
        /// <summary>
        /// Node holding the favourite folders read from the favourites file. OptionsExecuted
        /// refills it after the options dialog is confirmed.
        /// </summary>
        private TreeViewItem _mainNodeFavoriten = null;
        /// <summary>
        /// Tab control and tab item of the list that last became active. setActiveRegister,
        /// NewRegisterExecuted and NewRegisterWithPath update them. DeleteTabExecuted and
        /// NewRegisterExecuted act on this tab control, so it decides which side gains or loses a
        /// tab.
        /// </summary>
        private TabControl _activeTabControl = null;
        private MyTabItem _activeTabItem = null;
        /// <summary>
        /// Target of nearly every command handler below. It is set at startup and whenever a list
        /// reports itself active or a new tab is opened.
        /// </summary>
        private UListView _focusfileTable = null; // aktuelle Dateitable
        /// <summary>
        /// Current list of each side. They are replaced when a tab on that side becomes active or
        /// is created. CompareFoldersExecuted always compares left against right, and
        /// Window_Closing saves their paths as Folder1 and Folder2.
        /// </summary>
        private UListView _fileTableLeft = null;  // links steht die erste Table
        private UListView _fileTableRight = null; // rechts steht die zweite Table
        /// <summary>
        /// When true, searchNode collapses every sibling on each level it walks and expands only
        /// the nodes on the path it follows, so the tree shows just the branch of the current
        /// folder.
        /// </summary>
        private bool _treeNodeFavoritVisible = false;
        /// <summary>
        /// True only around the searchNode call in insertSubDirsIntoTree(string, bool). While it is
        /// set, tree_click returns at once, so tree events raised during the walk do not redirect
        /// the active list.
        /// </summary>
        private bool _search = false;

        //------------------------------ Start -----------------------------------------------------------
        public MainWindow()
        {
            InitializeComponent();

        }

        //------------------------------ Load -----------------------------------------------------------
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // setGUI must run first. It creates _fileTableLeft and _fileTableRight and sets
            // _mainNodeDrives, and the steps below and the timer use all of these.
            setGUI();

            // Grösse des Fensters einstellen
            int top = Basis.ReadRegInt(Konstanten.C_REG_ADR, "iTop1");
            int left = Basis.ReadRegInt(Konstanten.C_REG_ADR, "iLeft1");
            int width = Basis.ReadRegInt(Konstanten.C_REG_ADR, "iWidth1");
            int height = Basis.ReadRegInt(Konstanten.C_REG_ADR, "iHeight1");

            // Primary screen size in device-independent units, cast to int. Only the width takes
            // part in the check below, and the height is not checked.
            int screenWidth = (int)SystemParameters.PrimaryScreenWidth;
            int screenHeight = (int)SystemParameters.PrimaryScreenHeight;

            // Saved geometry is reused only when the window would start inside the primary screen
            // horizontally: top and left positive, left below the screen width, width over 50.
            // Example: on a 1920-wide screen a saved left of 2500 from a second monitor fails, so
            // the fallback position is used.
            if (top > 0 && left > 0 && left < screenWidth && width > 50)
            {
                this.Top = top;
                this.Left = left;
                this.Width = width;
                this.Height = height;
            }
            else
            {
                // The fallback only moves the window near the top-left corner and keeps the width
                // and height from the XAML.
                this.Top = 100;
                this.Left = 20;
            }

            // Größe der Spaltenbreite einstellen
            int sw = Basis.ReadRegInt(Konstanten.C_REG_ADR, "splitterWidth1");
            // A stored splitter width is applied only if it lies in 51..999. Window_Closing stores
            // Width.Value, which for a star-sized column is the star factor, e.g. 1. That value
            // fails this range, so the XAML layout stays in that case.
            if (sw > 50 && sw < 1000)
            {
                MainGrid.ColumnDefinitions[0].Width = new GridLength(sw);
            }
            // The second column follows the same range rule, with its own stored value.
            sw = Basis.ReadRegInt(Konstanten.C_REG_ADR, "splitterWidth2");
            if (sw > 50 && sw < 1000)
            {
                MainGrid.ColumnDefinitions[1].Width = new GridLength(sw);
            }


            // den Zähler in der Registry is FileOp auf 0 stellen
            Basis.WriteRegInt(Konstanten.C_REG_ADR+"\\FileOp", "AnzFiles", 0);

            // Startup focus is the left pane. The left list is marked focused and the right one
            // unfocused, matching _focusfileTable, so the first commands act on the left list.
            _focusfileTable = _fileTableLeft;
            _fileTableLeft.Focus();
            _fileTableLeft.mysetFocus();
            _fileTableRight.mylostFocus();

            dispatcherTimer.Tick += new EventHandler(dispatcherTimer_Tick);

            // Two-second interval. Starting the timer here, after setGUI, ensures _mainNodeDrives
            // exists when the first tick arrives.
            dispatcherTimer.Interval = TimeSpan.FromMilliseconds(2000);
            dispatcherTimer.Start();

            // This is the second setFonts call. The one inside setGUI runs before any tab exists,
            // so only this call gives the list views in both tab controls MyRegistry.ListViewSize.
            setFonts();
        }


        //------------------------------ dispatcherTimer_Tick -----------------------------------------------------------
        private void dispatcherTimer_Tick(object sender, EventArgs e)
        {

            // Asks WPF to re-query CanExecute of all commands. Enabled states are therefore
            // refreshed at least every two seconds even when no input event triggers it.
            CommandManager.InvalidateRequerySuggested();
            // Drive changes are detected by count only. Plugging in a USB stick raises
            // GetDrives().Length above the child count of the drive node, and the nodes are
            // rebuilt. If one drive disappears and another appears between two ticks, the counts
            // stay equal and nothing changes until LoadDrivesAgain runs.
            if (System.IO.DriveInfo.GetDrives().Length != _mainNodeDrives.Items.Count)
                insertDrives(_mainNodeDrives);
        }
        //-------------------------- addNode ------------------------------------------
        private void addNode(TreeViewItem parent, string text, string tag, string pict)
        {

            // Builds a tree node whose header is an icon followed by text, the same header layout
            // that insertDrives and insertSubDirsIntoTree build inline. The tag argument becomes
            // the Tag that tree_click later reads as a path.
            StackPanel headerInfo = new StackPanel();
            headerInfo.Orientation = Orientation.Horizontal;

            TextBlock headerText = new TextBlock();
            headerText.Text = text;

            Image image = new Image();
            BitmapImage bi = new BitmapImage();
            // BitmapImage.UriSource must be in a BeginInit/EndInit block.
            bi.BeginInit();
            // pict may be a pack URI or a relative path. RelativeOrAbsolute accepts both forms
            // when the Uri is constructed.
            bi.UriSource = new Uri(pict, UriKind.RelativeOrAbsolute);
            bi.EndInit();

            image.Source = bi;

            headerInfo.Children.Add(image);
            headerInfo.Children.Add(headerText);

            TreeViewItem newNode = new TreeViewItem();
            newNode.IsTabStop = false;
            newNode.Tag = tag;
            newNode.Header = headerInfo;
            parent.Items.Add(newNode);
        }

        //-------------------------------- SetGUI ---------------------------------------------------------
        private void setGUI()
        {
            // Settings load first, because setFonts and the tab font sizes further down read their
            // values from MyRegistry.
            MyRegistry.loadMyRegistry();

            // Root group nodes come from the XAML. Their Tag is set to null, so tree_click ignores
            // them and NewRegisterWithPath does nothing for them.
            TreeViewItem mainNodeRoot = itemRoot;
            mainNodeRoot.Tag = null;
            mainNodeRoot.IsExpanded = true;
            mainNodeRoot.IsTabStop = false;

            // Fixed user-folder shortcuts. Each child's Tag is the absolute path that tree_click
            // hands to the active list, and the header is display text only. None of them gets a
            // "?" placeholder, so they show no expander.
            TreeViewItem mainNodeUser = itemUser;
            mainNodeUser.Tag = null;
            TreeViewItem t;
            t = new TreeViewItem();
            // CommonPictures is the shared public pictures folder, not the per-user one.
            t.Tag = Environment.GetFolderPath(Environment.SpecialFolder.CommonPictures);
            t.Header = "Bilder"; 
            t.IsTabStop = false;
            mainNodeUser.Items.Add(t);


            t = new TreeViewItem();
            t.Tag = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
            t.Header = "Desktop";
            t.IsTabStop = false;
            mainNodeUser.Items.Add(t);

           
            t = new TreeViewItem();
            // SpecialFolder.Personal resolves to the user's Documents folder.
            t.Tag = Environment.GetFolderPath(Environment.SpecialFolder.Personal);   
            t.Header = "Dokumente";
            t.IsTabStop = false;
            mainNodeUser.Items.Add(t);


            t = new TreeViewItem();
            // No SpecialFolder member is used for Downloads. The path is derived by replacing the
            // text "Desktop" in the desktop path, e.g. C:\Users\name\Desktop becomes
            // C:\Users\name\Downloads. String.Replace replaces every occurrence of that text in
            // the path.
            t.Tag = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory).Replace("Desktop","Downloads");
            t.Header = "Download";
            t.IsTabStop = false;
            mainNodeUser.Items.Add(t);

            
            t = new TreeViewItem();
            t.Tag = Environment.GetFolderPath(Environment.SpecialFolder.MyMusic);          
            t.Header = "Musik";
            t.IsTabStop = false;
            mainNodeUser.Items.Add(t);


            t = new TreeViewItem();
            // GetTempPath returns a path that ends with a backslash, unlike the other entries.
            t.Tag = System.IO.Path.GetTempPath();       
            t.Header = "Temp-Verz.";
            t.IsTabStop = false;
            mainNodeUser.Items.Add(t);


            t = new TreeViewItem();
            t.Tag = Environment.GetFolderPath(Environment.SpecialFolder.MyVideos);           
            t.Header = "Videos";
            t.IsTabStop = false;
            mainNodeUser.Items.Add(t);


            t = new TreeViewItem();
            t.Tag = Environment.GetFolderPath(Environment.SpecialFolder.Windows);       
            t.Header = "Windows-Verz.";
            t.IsTabStop = false;
            mainNodeUser.Items.Add(t);
            mainNodeUser.IsExpanded = false;


            // Favourites, the program menu and the link menu are each filled from a file in the
            // program folder. Each fill method clears its target first, so OptionsExecuted can
            // call them again without duplicates.
            _mainNodeFavoriten = itemFavoriten;
            itemFavoriten.Tag = null ;
            insertFavoriten(_mainNodeFavoriten);

            insertProgs(mainProgs);

            mainNodeUser.IsExpanded = false;
            insertLinks(mainLinks);

            // Drive nodes must exist before the tabs below are created, because getFirstFolder
            // walks them to pick a fallback folder.
            _mainNodeDrives = itemDrives;
            itemDrives.Tag = null;
            _mainNodeDrives.IsExpanded = true;
            insertDrives(_mainNodeDrives);

            // No tab exists yet at this point, so this call only sizes the menu and the tree.
            setFonts();

            // Each custom command is routed to a handler on the window. Most handlers forward to
            // _focusfileTable, so a command acts on whichever list is active when it is invoked,
            // whichever side that is.
            CommandBindings.Add(new CommandBinding(MyCommands.Copy, CopyExecuted));
            CommandBindings.Add(new CommandBinding(MyCommands.Paste, PasteExecuted));
            CommandBindings.Add(new CommandBinding(MyCommands.Cut, CutExecuted));
            CommandBindings.Add(new CommandBinding(MyCommands.Delete, DeleteExecuted));
            CommandBindings.Add(new CommandBinding(MyCommands.SelectAll, SelectAllExecuted));
            CommandBindings.Add(new CommandBinding(MyCommands.LoadAgain, LoadAgainExecuted));
            CommandBindings.Add(new CommandBinding(MyCommands.CopyF8, CopyF8Executed));
            CommandBindings.Add(new CommandBinding(MyCommands.RenameF2, RenameF2Executed));
            CommandBindings.Add(new CommandBinding(MyCommands.DeleteTab, DeleteTabExecuted));
            CommandBindings.Add(new CommandBinding(MyCommands.NewRegister, NewRegisterExecuted));
            CommandBindings.Add(new CommandBinding(MyCommands.NewRegisterWithPath, NewRegisterWithPathExecuted));
            CommandBindings.Add(new CommandBinding(MyCommands.GoToTopFolder, GoToTopFolderExecuted));
            CommandBindings.Add(new CommandBinding(MyCommands.GoToRoot, GoToRootExecuted));
            
            CommandBindings.Add(new CommandBinding(MyCommands.NewInstanz, NewInstanzExecuted));
            CommandBindings.Add(new CommandBinding(MyCommands.Close, CloseExecuted));
            CommandBindings.Add(new CommandBinding(MyCommands.Options, OptionsExecuted));
            CommandBindings.Add(new CommandBinding(MyCommands.ProgInfo, ProgInfoExecuted));
            CommandBindings.Add(new CommandBinding(MyCommands.DosEbene, DosEbeneExecuted));
            CommandBindings.Add(new CommandBinding(MyCommands.NewFolder, NewFolderExecuted));
            CommandBindings.Add(new CommandBinding(MyCommands.ShowAllFiles, ShowAllFilesExecuted));
            CommandBindings.Add(new CommandBinding(MyCommands.CompareFolders, CompareFoldersExecuted));
            CommandBindings.Add(new CommandBinding(MyCommands.Path2Clipboard, Path2ClipboardExecuted));
            CommandBindings.Add(new CommandBinding(MyCommands.OwnerDefinedMask, OwnerDefinedMaskExecuted));
            CommandBindings.Add(new CommandBinding(MyCommands.RunNotepad, RunNotepadExecuted));
            CommandBindings.Add(new CommandBinding(MyCommands.LoadDrivesAgain, LoadDrivesAgainExecuted));
            CommandBindings.Add(new CommandBinding(MyCommands.RunEditor5000, Editor5000Executed));
            CommandBindings.Add(new CommandBinding(MyCommands.RunHexEditor, RunHexEditorExecuted));

            // linke Tabellenspalte
            string erstesVerzeichnis = Basis.ReadRegString(Konstanten.C_REG_ADR, "Folder1");
            // The left pane starts in the folder saved as Folder1 at the last close. If that
            // folder is gone or was never saved, the first ready drive is used instead.
            if (!System.IO.Directory.Exists(erstesVerzeichnis))
                erstesVerzeichnis = getFirstFolder();

            MyTabItem listeTabItem1 = new MyTabItem(this, tabcontrol1);
            listeTabItem1.IsTabStop = false;
            UListView fileTable1 = new UListView();
            // The true argument marks this list as the left side. setActiveRegister is passed as
            // the callback through which the list reports itself, its tab control and its tab item
            // as active.
            fileTable1.init(this, this, true, tabcontrol1, listeTabItem1, erstesVerzeichnis, setActiveRegister);
            listeTabItem1.Content = fileTable1;
            tabcontrol1.Items.Add(listeTabItem1);

            // State is set as if the left tab were active, before the right tab exists.
            listeTabItem1.Focus();
            _focusfileTable = fileTable1;
            _activeTabControl = tabcontrol1;
            _activeTabItem = listeTabItem1;
            _focusfileTable = fileTable1;
            _fileTableLeft = fileTable1;

            // rechte Tabellenspalte
            string zweitesVerzeichnis = Basis.ReadRegString(Konstanten.C_REG_ADR, "Folder2");
            if (!System.IO.Directory.Exists(zweitesVerzeichnis))
                zweitesVerzeichnis = getFirstFolder();


            MyTabItem listeTabItem2 = new MyTabItem(this, tabcontrol2);
            listeTabItem2.IsTabStop = false;

            UListView fileTable2 = new UListView();
            // false marks the right side. Through the same callback, _fileTableRight follows
            // whichever right tab becomes active.
            fileTable2.init(this, this, false, tabcontrol2, listeTabItem2, zweitesVerzeichnis, setActiveRegister);
            listeTabItem2.Content = fileTable2;

            tabcontrol2.Items.Add(listeTabItem2);
            _fileTableRight = fileTable2;
            // Focusing the right tab and then the left leaves the left tab focused, and
            // _activeTabControl is set back to tabcontrol1 to match.
            listeTabItem2.Focus();
            listeTabItem1.Focus();
            _activeTabControl = tabcontrol1;
            _start = false;
        }

        public void activeUListView(UListView listview)
        {


        }

        //----------- setActiveRegister ---------------------------
        public void setActiveRegister(bool left, TabControl tb, MyTabItem tp, UListView lv)
        {
            // Callback given to each list in init. The reporting list becomes the command target
            // and replaces the stored list of its own side. The stored list of the other side is
            // told it lost focus, so only one pane appears focused. The null checks cover the time
            // in setGUI before the other side's list exists.
            _activeTabControl = tb;
            _activeTabItem = tp;
            _focusfileTable = lv;

            if (left)
            {
                _fileTableLeft = lv;
                if (_fileTableRight != null) _fileTableRight.mylostFocus();
            }
            else
            {
                _fileTableRight = lv;
                if (_fileTableLeft != null) _fileTableLeft.mylostFocus();
            }
        }

        //-------------------------------- getFirstFolder ---------------------------------------------------------
        private string getFirstFolder()
        {
            // Returns the root of the first drive node whose drive reports ready, in the order
            // insertDrives added them. Example: with an empty DVD drive D: listed before E:, D: is
            // skipped and "E:\" is returned. With no ready drive it falls back to c:\. It relies
            // on insertDrives having filled _mainNodeDrives.
            foreach (TreeViewItem t in _mainNodeDrives.Items)
            {
                string ss = (string)t.Tag;
                DriveInfo di = new DriveInfo(ss);
                if (di.IsReady)
                {
                    return ss;
                }
            }
            return "c:\\";
        }
        
        #region button triggred methods

        //---------------------------------------------------- Editor Executed ---------------------------------------------------------
        private void RunNotepadExecuted(object sender, ExecutedRoutedEventArgs e)
        {

            // Like most handlers in this region, this one only forwards to the active list, which
            // does the work.
            _focusfileTable.RunNotepad();
        }


        //---------------------------------------------------- LoadDrivesAgain Executed ---------------------------------------------------------
        private void LoadDrivesAgainExecuted(object sender, ExecutedRoutedEventArgs e)
        {

            // Manual rebuild of the drive nodes. It covers drive changes that the timer's count
            // comparison misses, and it collapses every expanded drive branch.
            insertDrives(_mainNodeDrives);
        }

        //---------------------------------------------------- Editor Executed ---------------------------------------------------------
        private void Editor5000Executed(object sender, ExecutedRoutedEventArgs e)
        {

            _focusfileTable.RunEditor5000();
        }

        //---------------------------------------------------- Editor Executed ---------------------------------------------------------
        private void RunHexEditorExecuted(object sender, ExecutedRoutedEventArgs e)
        {

            _focusfileTable.RunHexEditor();
        }



        //---------------------------------------------------- Close Executed ---------------------------------------------------------
        private void CloseExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            // Close raises Window_Closing, which saves geometry and folders before the window goes
            // away.
            Close();
        }

        #region "Menu-Programme/Links"
        //------------------------------------------------------ insertProgs ---------------------------------------------------------

        private void insertProgs(MenuItem main)
        {
            // Reads the program menu file as pairs of lines: the menu text, then the program path
            // that goes into Tag. An empty line is skipped together with the line after it, so
            // reading stays aligned on pairs. Example: the lines "Editor", "C:\Tools\ed.exe", "",
            // "x" yield one entry, Editor.
            MenuItem mn;
            string programmverz = Basis.getProgPath();
            // Cleared first, so repeated calls from OptionsExecuted do not duplicate entries.
            main.Items.Clear();

            if (System.IO.File.Exists(programmverz + Konstanten.C_PROGS))
            {
                string[] v = System.IO.File.ReadAllLines(programmverz + Konstanten.C_PROGS);
                string s, t;
                for (int i = 0; i < v.Length; )
                {
                    if (v[i].Length > 0)
                    {
                        mn = new MenuItem();
                        t = v[i++];
                        s = v[i++];
                        mn.Foreground = Brushes.Blue;
                        mn.Header = t;
                        mn.Tag = s;
                        main.Items.Add(mn);
                        // Program and link entries share mnProgs_Click, which starts whatever path
                        // is in the clicked item's Tag.
                        mn.Click += mnProgs_Click;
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
        /// Uses the same two-line format and empty-line skipping as insertProgs, read from the
        /// links file into the links menu.
        /// </summary>
        private void insertLinks(MenuItem main)
        {
            MenuItem mn;
            string programmverz = Basis.getProgPath();
            main.Items.Clear();

            if (System.IO.File.Exists(programmverz + Konstanten.C_LINKS))
            {

                string[] v = System.IO.File.ReadAllLines(programmverz + Konstanten.C_LINKS);
                string s, t;
                for (int i = 0; i < v.Length; )
                {
                    if (v[i].Length > 0)
                    {
                        t = v[i++];
                        s = v[i++];

                        mn = new MenuItem();
                        mn.Foreground = Brushes.Blue;
                        mn.Header = t;
                        mn.Tag = s;
                        main.Items.Add(mn);
                        mn.Click += mnProgs_Click;
                    }
                    else
                    {
                        i++;
                        i++;
                    }                   
                }
            }
        }

        //---------------------------------------------------- mnProgs_Click -------------------------------------------------
        private void mnProgs_Click(object sender, RoutedEventArgs e)
        {
            // Programm starten
            string progname = (string)((MenuItem)sender).Tag;
            // The path must name an existing file. Otherwise an error message is shown and nothing
            // starts. The file name is wrapped in quotes so a path with spaces, such as C:\Program
            // Files\x.exe, is taken as one name.
            if (System.IO.File.Exists(progname))
            {
                System.Diagnostics.Process p = new System.Diagnostics.Process();
                p.StartInfo.FileName = "\"" + progname + "\"";
                p.StartInfo.Arguments = "";
                p.Start();

            }
            else
            {
                Basis.ErrorMsg("Die Datei ist nicht vorhanden\r\n" + progname, "Aufrufen eines externen Programms");
                return;
            }
        }
        #endregion

        #region "Tree and TreeNodes"
        //------------------------------------------------------ insertFavoriten -------------------------------------------------------
        private void insertFavoriten(TreeViewItem parent)
        {
            // The favourites file uses the same pair format: display name, then folder path. A
            // pair whose folder no longer exists is skipped and reported with its own message box,
            // so the tree shows only folders that existed at load time.
            TreeViewItem newNode;
            string programmverz = Basis.getProgPath();

            parent.Items.Clear();
            if (System.IO.File.Exists(programmverz + Konstanten.C_FAVORITEN))
            {
                string[] v = System.IO.File.ReadAllLines(programmverz + Konstanten.C_FAVORITEN);
                for (int i = 0; i < v.Length; )
                {
                    if (v[i].Length > 0)
                    {
                        if (!System.IO.Directory.Exists(v[i + 1]))
                        {
                            Basis.ErrorMsg("Das Verzeichnis ist nicht vorhanden\r\n" + v[i + 1], "Eintragen der Favoriten-Verzeichnisse");

                            i++;
                            i++;
                            continue;
                        }
                        newNode = new TreeViewItem();

                        newNode.Header = v[i++];
                        newNode.IsTabStop = false;
                        newNode.Tag = v[i++];
                        parent.Items.Add(newNode);
                    }
                    else
                    {
                        i++;
                        i++;
                    }
                }
            }
        }

        //---------------------------- insertDrives ------------------------------
        private void insertDrives(TreeViewItem mainNodeDrives)
        {

            // Rebuilds the drive nodes from scratch and discards any loaded subfolders. Each node
            // gets the drive root in Tag and a header of icon plus text such as "D:\  Alt+2",
            // where the number is the 1-based position in GetDrives order.
            mainNodeDrives.Items.Clear();

            DriveInfo[] allDrives = System.IO.DriveInfo.GetDrives();
            int iCount = 0;
            foreach (DriveInfo drive in allDrives)
            {
                iCount++;
                TreeViewItem newNode = new TreeViewItem();
                newNode.IsTabStop = false;
                newNode.Tag = drive.RootDirectory.FullName;

                StackPanel headerInfo = new StackPanel();
                headerInfo.Orientation = Orientation.Horizontal;

                TextBlock headerText = new TextBlock();

                Image image = new Image();

                string laufwerk = "";
                // Only CD/DVD, fixed, network and removable drives get an icon. RAM and unknown
                // drives keep an Image with no source.
                switch (drive.DriveType)
                {
                    case DriveType.CDRom:
                        laufwerk = "CD/DVD:";
                        image.Source = new BitmapImage(new Uri("pack://application:,,,/FM6000_Listview;component/images/cd_dvd.png"));
                        break;
                    case DriveType.Fixed:
                        laufwerk = "Platte:";
                        image.Source = new BitmapImage(new Uri("pack://application:,,,/FM6000_Listview;component/images/disk.png"));
                        break;
                    case DriveType.Network:
                        laufwerk = "Netz:";
                        image.Source = new BitmapImage(new Uri("pack://application:,,,/FM6000_Listview;component/images/network.png"));
                        break;
                    case DriveType.Ram:
                        laufwerk = "Ram:";
                        break;
                    case DriveType.Removable:
                        laufwerk = "USB:";
                        image.Source = new BitmapImage(new Uri("pack://application:,,,/FM6000_Listview;component/images/floppy.png"));
                        break;
                    case DriveType.Unknown:
                        laufwerk = "?:";
                        break;
                    default:
                        break;
                }
                if (drive.DriveType != DriveType.CDRom &&
                    drive.DriveType != DriveType.Removable &&
                    drive.DriveType != DriveType.Network)
                {
                    try
                    {
                        if (drive.VolumeLabel.Equals(""))
                        {
                            laufwerk = laufwerk + " (" + drive.RootDirectory + ")";
                        }
                        else
                            laufwerk = drive.VolumeLabel + " (" + drive.RootDirectory + ")";
                    }
                    catch (Exception)
                    {
                        laufwerk = laufwerk + " (" + drive.RootDirectory + ")";
                    }
                }
                else if (drive.DriveType == DriveType.CDRom)
                {
                    laufwerk = laufwerk + " (" + drive.RootDirectory + ")";
                }
                else
                {
                    laufwerk = laufwerk + " (" + drive.RootDirectory + ")";
                }
                    // iCount is incremented before this line, so the first drive shows Alt+1, the
                    // second Alt+2, and so on.
                    headerText.Text = drive.RootDirectory  + "  Alt+" + iCount.ToString();

                headerInfo.Children.Add(image);
                headerInfo.Children.Add(headerText);

                newNode.Header = headerInfo;


                mainNodeDrives.Items.Add(newNode);
            }
        }
        #endregion

        //---------------------------- insertSubDirsIntoTree -------------------
        public void insertSubDirsIntoTree(string path, bool clearSubs)
        {
            // Reveals a folder in the tree by its path. It builds the chain of ancestor paths and
            // walks down from the drive nodes with searchNode, loading children on the way, then
            // fills the children of the found node. A missing folder shows an error message. A
            // path with no matching node returns quietly.
            TreeViewItem node1 = null;
            if (!System.IO.Directory.Exists(path))
            {
                Basis.ErrorMsg("Das Verzeichnis ist nicht vorhanden\r\n" + path, "Wechseln in ein Verzeichnis");
                return;
            }
            // The trailing backslash is dropped so the split below yields no empty last part. For
            // example, "C:\" becomes "C:".
            if (path.EndsWith(@"\"))
                path = path.Remove(path.Length - 1);
            // Turns the path into cumulative prefixes. Example: "C:\Data\Sub" splits into C:, Data
            // and Sub, then becomes C:, C:\Data and C:\Data\Sub. The first entry then gets its
            // backslash back as "C:\", matching the Tag of the drive node.
            string[] arrPath = path.Split('\\');
            for (int i = 1; i < arrPath.Length; i++)
                arrPath[i] = arrPath[i - 1] + @"\" + arrPath[i];

            arrPath[0] = arrPath[0] + @"\";

            _search = true;
            node1 = searchNode(_mainNodeDrives, 0, arrPath);
            _search = false;
            // null means a prefix had no matching node. For example, a path through a hidden
            // folder fails, because the tree never adds hidden folders. The method then ends
            // without changing anything.
            if (node1 == null)
                return;

            // Children are reloaded when clearSubs asks for it, when the node has no children yet,
            // or when its first child is the "?" placeholder. A node already filled with real
            // folders and no clearSubs request is left as it is.
            bool append = false;
            if (clearSubs && node1.HasItems)
            {
                node1.Items.Clear();
                append = true;
            }
            else
            {
                append = !node1.HasItems;
                if (!append)
                {
                    TreeViewItem tx = (TreeViewItem)node1.Items[0];
                    // Real folder nodes have a StackPanel header, so Equals("?") is true only for
                    // the placeholder, whose header is the plain string.
                    if (tx.Header.Equals("?"))
                    {
                        append = true;
                        node1.Items.Clear();
                    }
                }
            }
            if (append)
            {
                try
                {
                    // Errors while listing, such as access denied on a protected folder, are
                    // caught below. Children added before the error stay in the tree.
                    string[] str = Directory.GetDirectories(path);
                    foreach (string s in str)
                    {
                        DirectoryInfo di = new DirectoryInfo(s);
                        FileAttributes fa = di.Attributes;
                        // Hidden and system folders are left out, so searchNode cannot find paths
                        // that lead through them either.
                        if ((fa & FileAttributes.Hidden) != FileAttributes.Hidden &&
                                 (fa & FileAttributes.System) != FileAttributes.System)
                        {
                            TreeViewItem newNode = new TreeViewItem();
                            newNode.IsTabStop = false;

                            StackPanel headerInfo = new StackPanel();
                            headerInfo.Orientation = Orientation.Horizontal;

                            TextBlock headerText = new TextBlock();
                            headerText.Text = di.Name;

                            Image image = new Image();
                            BitmapImage bi = new BitmapImage();
                            // BitmapImage.UriSource must be in a BeginInit/EndInit block.
                            bi.BeginInit();
                            bi.UriSource = new Uri("pack://application:,,,/FM6000_Listview;component/Directory.png");
                            bi.EndInit();
                            image.Source = bi;

                            headerInfo.Children.Add(image);
                            headerInfo.Children.Add(headerText);

                            newNode.Header = headerInfo;
                            newNode.Tag = di.FullName;
                            node1.Items.Add(newNode);
                            try
                            {
                                // If the subfolder has subfolders of its own, a "?" placeholder
                                // child is added so the tree shows an expander. Expanding it calls
                                // insertSubDirsIntoTree, which replaces the placeholder with the
                                // real children. A folder that cannot be listed gets no
                                // placeholder and so no expander.
                                if (System.IO.Directory.GetDirectories(di.FullName).Length > 0)
                                {
                                    TreeViewItem newNodeSub = new TreeViewItem();
                                    newNodeSub.IsTabStop = false;
                                    newNodeSub.Header = "?";
                                    newNodeSub.Tag = null;
                                    newNode.Items.Add(newNodeSub);
                                }
                            }
                            catch
                            {
                            }
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        //---------------------------- insertSubDirsIntoTree -------------------
        public void insertSubDirsIntoTree(TreeViewItem node1, bool clearSubs)
        {
            // Node-based variant of the same child loading, used by tree expansion, tree_click and
            // searchNode. It takes the folder from Tag and returns if that folder no longer
            // exists. A node with a null Tag skips the existence check.
            if (node1 != null)
            {
                string path = (string)node1.Tag;
                if (node1.Tag != null)
                {
                    if (!Directory.Exists(path))
                        return;
                }

                // Uses the same reload rule as the path-based overload: forced by clearSubs, no
                // children yet, or a "?" placeholder as first child.
                bool append = false;
                if (clearSubs && node1.HasItems)
                {
                    node1.Items.Clear();
                    append = true;
                }
                else
                {
                    append = !node1.HasItems;
                    if (!append)
                    {
                        TreeViewItem tx = (TreeViewItem)node1.Items[0];
                        if (tx.Header.Equals("?"))
                        {
                            append = true;
                            node1.Items.Clear();
                        }
                    }
                }
                if (append)
                {
                    try
                    {
                        // Failures here, including a node whose Tag is null, are swallowed by the
                        // outer catch. The node keeps whatever children were added before the
                        // failure.
                        string[] str = Directory.GetDirectories(path);
                        foreach (string s in str)
                        {
                            DirectoryInfo di = new DirectoryInfo(s);
                            FileAttributes fa = di.Attributes;
                            if ((fa & FileAttributes.Hidden) != FileAttributes.Hidden &&
                                     (fa & FileAttributes.System) != FileAttributes.System)
                            {
                                TreeViewItem newNode = new TreeViewItem();
                                newNode.IsTabStop = false;

                                StackPanel headerInfo = new StackPanel();
                                headerInfo.Orientation = Orientation.Horizontal;

                                TextBlock headerText = new TextBlock();
                                headerText.Text = di.Name;

                                Image image = new Image();
                                BitmapImage bi = new BitmapImage();
                                // BitmapImage.UriSource must be in a BeginInit/EndInit block.
                                bi.BeginInit();
                                bi.UriSource = new Uri("pack://application:,,,/FM6000_Listview;component/Directory.png");
                                bi.EndInit();
                                image.Source = bi;

                                headerInfo.Children.Add(image);
                                headerInfo.Children.Add(headerText);

                                newNode.Header = headerInfo;
                                newNode.Tag = di.FullName;
                                node1.Items.Add(newNode);
                                try
                                {
                                    // Same placeholder rule as in the path-based overload: a "?"
                                    // child marks a folder whose subfolders are not loaded yet.
                                    if (System.IO.Directory.GetDirectories(di.FullName).Length > 0)
                                    {
                                        TreeViewItem newNodeSub = new TreeViewItem();
                                        newNodeSub.IsTabStop = false;
                                        newNodeSub.Header = "?";
                                        newNodeSub.Tag = null;
                                        newNode.Items.Add(newNodeSub);
                                    }
                                }
                                catch
                                {
                                }
                            }
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }

        //---------------------------- searchNode -------------------
        private TreeViewItem searchNode(TreeViewItem parent, int index, string[] dirs)
        {
            // Recursive walk. On level index it looks for a child of parent whose Tag equals
            // dirs[index], ignoring case, so "c:\data" matches a node tagged "C:\Data". At the
            // last prefix that node is returned. Otherwise its children are loaded and the search
            // goes one level deeper. No match on a level returns null.
            string search = dirs[index];

            // falls Tree sichtbar ist, dann werden alle Einträge nicht mehr expandiert dargestellt, nur der der aktuelle Eintrag wird expandiert
            if (_treeNodeFavoritVisible)
            {
                foreach (TreeViewItem tv in parent.Items)
                {
                    tv.IsExpanded = false;
                }
            }
            foreach (TreeViewItem tv in parent.Items)
            {
                if (((string)tv.Tag).Equals(search, StringComparison.OrdinalIgnoreCase))
                {
                    // falls dieser Eintrag passt und der letzte Eintrag in der Auflistung ist, dann ist die Suche beendet
                    if (index == dirs.Length - 1)
                        return tv;
                    else
                    {
                        if (_treeNodeFavoritVisible)
                            tv.IsExpanded = true;
                        // Loading children before recursing replaces a "?" placeholder, so the
                        // next level searches real folder nodes with path Tags.
                        insertSubDirsIntoTree(tv, false);
                        return searchNode(tv, ++index, dirs);
                    }
                }
            }
            return null;
        }
        #region "TreeEvents"
        //---------------------------- TreeViewItem_Expanded -------------------
        private void TreeViewItem_Expanded(object sender, RoutedEventArgs e)
        {
            // Expanded is a routed event, so OriginalSource gives the node that was actually
            // expanded. That node's subfolders are loaded on demand.
            TreeViewItem parent = e.OriginalSource as TreeViewItem;
            if (parent != null)
            {
                insertSubDirsIntoTree(parent, false);
            }
        }

        private void tree_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            // A plain selection change only loads the tree branch. A double click also sends the
            // folder to the active list. Handled stops each event from bubbling further.
            tree_click(false);
            e.Handled = true;
        }
        private void tree_PreviewMouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            tree_click(true);
            e.Handled = true;
        }

        //----------------------------------------- tree_click ----------------------------
        private void tree_click(bool sendToListView)
        {
            // Ignored during searchNode walks and for nodes without a path, such as the root
            // groups and "?" placeholders.
            if (_search)
                return;
            TreeViewItem tv = (TreeViewItem)tree.SelectedItem;
            if (tv == null)
                return;
            string path = (string)tv.Tag;
            if (path == null) return;

            if (Directory.Exists(path))
            {
                // bei Laufwerk checken, ob es bereit ist
                if (path.Length <= 3)
                {
                    // A path of at most three characters, such as "E:\", is treated as a drive
                    // root and must be ready. For an empty card reader this shows a message
                    // instead of navigating.
                    DriveInfo di = new DriveInfo(path);
                    if (!di.IsReady)
                    {
                        MessageBox.Show("Das Laufwerk ist nicht bereit\r\n" + path, "Wechseln in ein Laufwerk", MessageBoxButton.OK, MessageBoxImage.Hand);
                        return;
                    }
                }

                if (sendToListView && _focusfileTable != null)
                {
                    _focusfileTable.ActualPath = path;
                }
                // Zweig im Tree neuaufbauen
                insertSubDirsIntoTree(tv, false);
            }
        }
        #endregion

        #region "KeyEvents"
        //--------------------------- DeleteExecuted -----------------------------------------------------------
        private void DeleteExecuted(object sender, ExecutedRoutedEventArgs e)
        {

            // The Delete command always calls deleteFiles with recycleBin set to true.
            deleteFiles(true);
        }

        //--------------------------- deleteFiles -------------------------
        private void deleteFiles(bool recycleBin)
        {
            _focusfileTable.DeleteFiles(recycleBin);
        }

        //--------------------------- CopyExecuted -----------------------------------------------------------
        private void CopyExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            Copy();
        }

        //--------------------------- Copy -------------------------
        private void Copy()
        {
            _focusfileTable.Copy();
        }

        //--------------------------- PasteExecuted -----------------------------------------------------------
        private void PasteExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            Paste();
        }

        //--------------------------- Paste -------------------------
        private void Paste()
        {
            _focusfileTable.Paste();
        }

        //--------------------------- CutExecuted -----------------------------------------------------------
        private void CutExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            _focusfileTable.Cut();
        }
        //--------------------------- SelectAllExecuted -----------------------------------------------------------
        private void SelectAllExecuted(object sender, ExecutedRoutedEventArgs e)
        {

            _focusfileTable.SelectAllItems();
        }

        //--------------------------- CopyF8Executed -----------------------------------------------------------
        private void CopyF8Executed(object sender, ExecutedRoutedEventArgs e)
        {

            _focusfileTable.CopyF8();
        }
        //--------------------------- RenameF2Executed -----------------------------------------------------------
        private void RenameF2Executed(object sender, ExecutedRoutedEventArgs e)
        {

            _focusfileTable.RenameF2();
        }

        //--------------------------- GoToTopFolderExecuted -----------------------------------------------------------
        private void GoToTopFolderExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            _focusfileTable.GoToTopFolder();
        }
        //--------------------------- GoToRootExecuted -----------------------------------------------------------
        private void GoToRootExecuted(object sender, ExecutedRoutedEventArgs e)
        {

            _focusfileTable.GoToRoot();
        }


        //--------------------------- NewFolderExecuted -----------------------------------------------------------
        private void NewFolderExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            NewFolder();
        }

        //--------------------------- NewFolder -------------------
        private void NewFolder()
        {
            _focusfileTable.NewFolder();
        }

        //--------------------------- LoadAgainExecuted -----------------------------------------------------------
        private void LoadAgainExecuted(object sender, ExecutedRoutedEventArgs e)
        {

            _focusfileTable.LoadAgain();
        }
        //--------------------------- ShowAllFilesExecuted -----------------------------------------------------------
        private void ShowAllFilesExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            _focusfileTable.ShowAllFiles();
        }

        //--------------------------- CompareFoldersExecuted -----------------------------------------------------------
        private void CompareFoldersExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            // linkes Register vergleicht mit rechtem Register
            _fileTableLeft.CompareFolders(_fileTableRight.ActualPath, _fileTableRight.Fileliste);
        }

        //--------------------------- Path2ClipboardExecuted -----------------------------------------------------------
        private void Path2ClipboardExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            _focusfileTable.Path2Clipboard();
        }

        //---------------------------- suche ---------------------
        private void Suche(char abc)
        {
            _focusfileTable.Suche(abc);
        }
        #endregion
        #endregion

        #region  "Menü"

        #region  "Tools"

        //---------------------------------------- mnExplorer_Click ----------------------------------
        private void mnExplorer_Click(object sender, RoutedEventArgs e)
        {
            // The tool menu entries start system programs by their bare file name, with no
            // arguments and without waiting for them.
            System.Diagnostics.Process p = new System.Diagnostics.Process();
            p.StartInfo.FileName = "Explorer.exe";
            p.StartInfo.Arguments = "";
            p.Start();
        }

        //---------------------------------------- mnNotepad_Click ----------------------------------
        private void mnNotepad_Click(object sender, RoutedEventArgs e)
        {
            System.Diagnostics.Process p = new System.Diagnostics.Process();
            p.StartInfo.FileName = "Notepad.exe";
            p.StartInfo.Arguments = "";
            p.Start();
        }
        #endregion

        #region "Mask"
        //---------------------------------------- DosEbene ----------------------------------
        private void DosEbeneExecuted(object sender, ExecutedRoutedEventArgs e)
        {

            _focusfileTable.DosEbene();
        }
        #endregion

        #region "Editor-Mask"

        //---------------------------------------- mnTaskManager_Click ----------------------------------
        private void mnTaskManager_Click(object sender, RoutedEventArgs e)
        {
            System.Diagnostics.Process p = new System.Diagnostics.Process();
            p.StartInfo.FileName = "Taskmgr.exe";
            p.StartInfo.Arguments = "";
            p.Start();
        }
        //---------------------------------------- mnSystemsteuerung_Click ----------------------------------
        private void mnSystemsteuerung_Click(object sender, RoutedEventArgs e)
        {

            System.Diagnostics.Process p = new System.Diagnostics.Process();
            p.StartInfo.FileName = "control.exe";
            p.StartInfo.Arguments = "";
            p.Start();
        }
        //---------------------------------------- mnSytemConfig_Click ----------------------------------
        private void mnSytemConfig_Click(object sender, RoutedEventArgs e)
        {
           
            System.Diagnostics.Process p = new System.Diagnostics.Process();
            string pfad="";
            // On a 64-bit system the SysNative alias is used. It lets a 32-bit process reach the
            // real 64-bit System32, which file system redirection would otherwise send to
            // SysWOW64. The file is checked before starting, and an error message is shown if it
            // is absent.
            if (System.Environment.Is64BitOperatingSystem)
                pfad = @"C:\Windows\SysNative\msconfig.exe";
            else
                pfad = @"c:\Windows\System32\msconfig.exe";

            if (System.IO.File.Exists(pfad))
            {
            
            p.StartInfo.FileName = pfad;
            p.StartInfo.Arguments = "";
            p.Start();
            }
            else
            {
                Basis.ErrorMsg("Die Datei ist nicht vorhanden\r\n" + pfad, "Aufrufen eines externen Programms");
                return;
            }

        }
        //---------------------------------------- mnmsinfo32_Click ----------------------------------
        private void mnmsinfo32_Click(object sender, RoutedEventArgs e)
        {

            System.Diagnostics.Process p = new System.Diagnostics.Process();
            p.StartInfo.FileName = "msinfo32.exe";
            p.StartInfo.Arguments = "";
            p.Start();
        }
        //---------------------------------------- mnRegedit_Click ----------------------------------
        private void mnRegedit_Click(object sender, RoutedEventArgs e)
        {

            System.Diagnostics.Process p = new System.Diagnostics.Process();
            p.StartInfo.FileName = "Regedit.exe";
            p.StartInfo.Arguments = "";
            p.Start();
        }
        //---------------------------------------- mnCalc_Click ----------------------------------
        private void mnCalc_Click(object sender, RoutedEventArgs e)
        {

            System.Diagnostics.Process p = new System.Diagnostics.Process();
            p.StartInfo.FileName = "Calc.exe";
            p.StartInfo.Arguments = "";
            p.Start();
        }


        //---------------------------------------- setMask ----------------------------------
        private void setMask(MenuItem mn)
        {
            // Makes the mask menu items behave like radio buttons. All ten are unchecked, then
            // only mn is checked.
            mnMask_stern.IsChecked = false;
            mnMask_txt.IsChecked = false;
            mnMask_ppt.IsChecked = false;
            mnMask_java.IsChecked = false;
            mnMask_doc.IsChecked = false;
            mnMask_xls.IsChecked = false;
            mnMask_pdf.IsChecked = false;
            mnMask_doku.IsChecked = false;
            mnMask_exe.IsChecked = false;
            mnOwnerDefined.IsChecked = false;
            mn.IsChecked = true;
        }

        //---------------------------------------- mnMask_owner ----------------------------------
        private void OwnerDefinedMaskExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            
            // The dialog is prefilled with an example of the expected syntax, patterns separated
            // by semicolons. Only a confirmed dialog changes anything: the trimmed text becomes
            // the list's owner-defined pattern, the mask switches to ownerdef, and the menu item
            // shows the pattern as its header.
            FOwnerDefinedMask fm = new FOwnerDefinedMask(this,"Selbstdefinierte Maske","Selbstdefinierte Maske","Masken, getrennt mit Semikolon");
            fm.tInput.Text = "*.doc* ; *.xls*";
            fm.ShowDialog();
            if (fm.Retcode == true)
            {
                _focusfileTable.OwnerDefined = fm.tInput.Text.Trim();
                _focusfileTable.setMask(Middleware.Masken.ownerdef);
                mnOwnerDefined.Header = fm.tInput.Text.Trim();
                setMask(mnOwnerDefined);
            }
        }

        //---------------------------------------- mnMask_txt_Click ----------------------------------
        private void mnMask_txt_Click(object sender, RoutedEventArgs e)
        {

            // Choosing a fixed mask resets the owner-defined item to its default label. The
            // pattern is shown on that item only while it is the active mask.
            _focusfileTable.setMask(Middleware.Masken.txt);
            mnOwnerDefined.Header = "_selbst. def. Maske";
            setMask(mnMask_txt);
        }

        //---------------------------------------- mnMask_ppt_Click ----------------------------------
        private void mnMask_ppt_Click(object sender, RoutedEventArgs e)
        {

            _focusfileTable.setMask(Middleware.Masken.ppt);
            mnOwnerDefined.Header = "_selbst. def. Maske";
            setMask(mnMask_ppt);
        }

        //---------------------------------------- mnMask_java_Click ----------------------------------
        private void mnMask_java_Click(object sender, RoutedEventArgs e)
        {

            _focusfileTable.setMask(Middleware.Masken.java);
            mnOwnerDefined.Header = "_selbst. def. Maske";
            setMask(mnMask_java);
        }

        //---------------------------------------- mnMask_doc_Click ----------------------------------
        private void mnMask_doc_Click(object sender, RoutedEventArgs e)
        {

            _focusfileTable.setMask(Middleware.Masken.doc);
            mnOwnerDefined.Header = "_selbst. def. Maske";
            setMask(mnMask_doc);
        }

        //---------------------------------------- mnMask_xls_Click ----------------------------------
        private void mnMask_xls_Click(object sender, RoutedEventArgs e)
        {
            _focusfileTable.setMask(Middleware.Masken.xls);
            mnOwnerDefined.Header = "_selbst. def. Maske";
            setMask(mnMask_xls);
        }

        //---------------------------------------- mnMask_exe_Click ----------------------------------
        private void mnMask_exe_Click(object sender, RoutedEventArgs e)
        {

            _focusfileTable.setMask(Middleware.Masken.exe);
            mnOwnerDefined.Header = "_selbst. def. Maske";
            setMask(mnMask_exe);
        }

        //---------------------------------------- mnMask_stern_Click ----------------------------------
        private void mnMask_stern_Click(object sender, RoutedEventArgs e)
        {
            _focusfileTable.setMask(Middleware.Masken.Stern);
            mnOwnerDefined.Header = "_selbst. def. Maske";
            setMask(mnMask_stern);
        }

        //---------------------------------------- mnMask_pdf_Click ----------------------------------
        private void mnMask_pdf_Click(object sender, RoutedEventArgs e)
        {
            _focusfileTable.setMask(Middleware.Masken.pdf);
            mnOwnerDefined.Header = "_selbst. def. Maske";
            setMask(mnMask_pdf);
        }

        //---------------------------------------- mnMask_doku_Click ----------------------------------
        private void mnMask_doku_Click(object sender, RoutedEventArgs e)
        {

            _focusfileTable.setMask(Middleware.Masken.doku);
            mnOwnerDefined.Header = "_selbst. def. Maske";
            setMask(mnMask_doku);
        }
        #endregion

        //------------------------------ Closing -----------------------------------------------------------       
        private void Window_Closing(object sender, CancelEventArgs e)
        {

            // Größe der Spaltenbreite festhalten
            ColumnDefinitionCollection sw = MainGrid.ColumnDefinitions;
            // Widths are stored truncated to int, e.g. 250.7 becomes 250. These names differ only
            // in case from the splitterWidth names that Window_Loaded reads, and registry value
            // names are case-insensitive.
            Basis.WriteRegInt(Konstanten.C_REG_ADR, "Splitterwidth1", (int)(sw[0].Width.Value));
            Basis.WriteRegInt(Konstanten.C_REG_ADR, "Splitterwidth2", (int)(sw[1].Width.Value));

            // Grösse des Fensters festhalten
            Basis.WriteRegInt(Konstanten.C_REG_ADR, "iTop1", (int)Top);
            // Position and size are stored as whole numbers. Window_Loaded reuses them only if
            // they pass its on-screen check.
            Basis.WriteRegInt(Konstanten.C_REG_ADR, "iLeft1", (int)Left);
            Basis.WriteRegInt(Konstanten.C_REG_ADR, "iWidth1", (int)Width);
            Basis.WriteRegInt(Konstanten.C_REG_ADR, "iHeight1", (int)Height);

            // aktuelle Verzeichnisse festhalten
            Basis.WriteRegString(Konstanten.C_REG_ADR, "Folder1", _fileTableLeft.ActualPath);
            // Both current folders are saved, so setGUI and NewRegisterExecuted can open them
            // again at the next start.
            Basis.WriteRegString(Konstanten.C_REG_ADR, "Folder2", _fileTableRight.ActualPath);
        }

        #region "Methoden"

        //-------------------------------------------------------
        public UListView getActiveListView(bool left)
        {
            // Returns the current list of the requested side, which is not necessarily the one
            // that has focus.
            if (left) return _fileTableLeft;
            else return _fileTableRight;
        }

        //---------------------------- setActualMask -------------------
        public void setActualMask(Masken mask, string ownerdef)
        {
            // Checks the mask menu item that matches a mask given from outside, without changing
            // any list. For ownerdef the item's header also becomes the given pattern. Other masks
            // leave that header as it is.
            switch (mask)
            {
                case Masken.doc:
                    setMask(mnMask_doc);
                    break;
                case Masken.doku:
                    setMask(mnMask_doku);
                    break;
                case Masken.exe:
                    setMask(mnMask_exe);
                    break;
                case Masken.java:
                    setMask(mnMask_java);
                    break;
                case Masken.pdf:
                    setMask(mnMask_pdf);
                    break;
                case Masken.ppt:
                    setMask(mnMask_ppt);
                    break;
                case Masken.Stern:
                    setMask(mnMask_stern);
                    break;
                case Masken.txt:
                    setMask(mnMask_txt);
                    break;
                case Masken.ownerdef:
                    setMask(mnOwnerDefined);
                    mnOwnerDefined.Header = ownerdef;
                    break;
                case Masken.xls:
                    setMask(mnMask_xls);
                    break;
                default:
                    break;
            }
        }

        //------------------------------ SizeChanged -----------------------------------------------------------
        private void Window_SizeChanged(object sender, SizeChangedEventArgs e)
        {


        }
        #region Event-Methoden

        #endregion
        #endregion

        #region "Neue Instanz"

        //---------------------------------------------------- Neue Instanz Executed ---------------------------------------------------------
        private void NewInstanzExecuted(object sender, ExecutedRoutedEventArgs e)
        {

        }

        //---------------------------------------------------- Optionen Executed ---------------------------------------------------------
        private void OptionsExecuted(object sender, ExecutedRoutedEventArgs e)
        {

            // After a confirmed options dialog every setting is applied again. Fonts, the
            // favourites tree and both menus are rebuilt, each list in both tab controls refreshes
            // its context menu and favourites, and the tab controls take the list font size.
            FOptions fopt = new FOptions(this);
            fopt.ShowDialog();
            if (fopt.Retcode)
            {
                setFonts();
                insertFavoriten(_mainNodeFavoriten);
                insertProgs(mainProgs);
                insertLinks(mainLinks);
                MyTabItem t;
                int cnt = tabcontrol1.Items.Count;
                for (int i = 0; i < cnt; i++)
                {
                    t = (MyTabItem)tabcontrol1.Items[i];
                    UListView ff = (UListView)t.Content;
                    ff.setContextMenu();
                    ff.setFavoriten();
                    
                }
                cnt = tabcontrol2.Items.Count;
                for (int i = 0; i < cnt; i++)
                {
                    t = (MyTabItem)tabcontrol2.Items[i];
                    UListView ff = (UListView)t.Content;
                    ff.setContextMenu();
                    ff.setFavoriten();
                }
                tabcontrol1.FontSize = MyRegistry.ListViewSize;
                tabcontrol2.FontSize = MyRegistry.ListViewSize;

            }
        }

        //------------------------------ setFonts ----------------------------------------------
        private void setFonts()
        {
            // Applies the three font sizes from MyRegistry to the menu, the tree and every list in
            // both tab controls. Each tab's Content is cast to UListView, which holds for every
            // tab this window creates.
            mainMenu.FontSize = MyRegistry.MenuSize;
            tree.FontSize = MyRegistry.TreeSize;
            for (int i = 0; i < tabcontrol1.Items.Count; i++)
            {
                UListView ff = (UListView)((MyTabItem)tabcontrol1.Items[i]).Content;
                ff.FontSize = MyRegistry.ListViewSize;
            }
            for (int i = 0; i < tabcontrol2.Items.Count; i++)
            {
                UListView ff = (UListView)((MyTabItem)tabcontrol2.Items[i]).Content;
                ff.FontSize = MyRegistry.ListViewSize;
            }

        }

        //---------------------------------------------------- ProgInfo Executed ---------------------------------------------------------
        private void ProgInfoExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            FProgInfo fp = new FProgInfo(this);
            fp.ShowDialog();
        }
        //--------------------------------------------------------------- DeleteTabExecuted -------------------------------------
        private void DeleteTabExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            // The last tab of a side is never removed. Watching stops before the tab leaves the
            // control, and the list in the tab that is selected afterwards gets focus.
            if (_activeTabControl.Items.Count > 1)
            {
                ((UListView)((MyTabItem)_activeTabControl.SelectedItem).Content).stopWatching();
                _activeTabControl.Items.RemoveAt(_activeTabControl.SelectedIndex);
                ((UListView)((MyTabItem)_activeTabControl.SelectedItem).Content).mysetFocus();
            }
        }
        
        //-------------------------------------------------------------- NewRegisterWithPath ------------------------------
        private void NewRegisterWithPath(TabControl tabcontrol, TreeViewItem node1)
        {
            // Opens a new tab in the given control showing the folder of the tree node. A node
            // without a path does nothing. The side flag passed to init follows the control, and
            // the new list becomes both the command target and that side's current list.
            // _activeTabControl is not changed here.
            if (node1 != null)
            {
                string path = (string)node1.Tag;
                if (path != null)
                {
                    if (path != null)
                    {
                        UListView fileTable;

                        MyTabItem listeTabItem = new MyTabItem(this, tabcontrol);


                        if (tabcontrol == tabcontrol1)
                        {
                            fileTable = new UListView();
                            fileTable.init(this, this, true, tabcontrol1, listeTabItem, path, setActiveRegister);
                        }
                        else
                        {
                            fileTable = new UListView();
                            fileTable.init(this, this, false, tabcontrol2, listeTabItem, path, setActiveRegister);
                        }



                        listeTabItem.Content = fileTable;
                        listeTabItem.IsTabStop = false;
                        tabcontrol.Items.Add(listeTabItem);

                        listeTabItem.Focus();
                        _focusfileTable = fileTable;
                        _activeTabItem = listeTabItem;
                        _focusfileTable = fileTable;
                        if (tabcontrol == tabcontrol1)
                            _fileTableLeft = fileTable;
                        else
                            _fileTableRight = fileTable;
                        // New tabs get their font size here, because setFonts runs only at startup
                        // and after the options dialog.
                        fileTable.FontSize = MyRegistry.ListViewSize;
                    }
                }
            }
        }

        
        //--------------------------------------------------------------- mnNewRegisterLeftWithPath ---------------------------------
        private void mnNewRegisterLeftWithPath_Click(object sender, RoutedEventArgs e)
        {

            // The left and right menu variants differ only in the target control. The command
            // variant below uses the active control.
            TreeViewItem node1 = (TreeViewItem)tree.SelectedItem;
            NewRegisterWithPath(tabcontrol1, node1);
        }

        //--------------------------------------------------------------- mnNewRegisterRightWithPath_Click -------------------------------
        private void mnNewRegisterRightWithPath_Click(object sender, RoutedEventArgs e)
        {

            TreeViewItem node1 = (TreeViewItem)tree.SelectedItem;
            NewRegisterWithPath(tabcontrol2, node1);
        }

        //--------------------------------------------------------------- NewRegisterWithPathExecuted -------------------

        private void NewRegisterWithPathExecuted(object sender, ExecutedRoutedEventArgs e)
        {

            TreeViewItem node1 = (TreeViewItem)tree.SelectedItem;

            NewRegisterWithPath(_activeTabControl, node1);
        }

        //--------------------------------------------------------------- NewRegisterExecuted ----------------------------------
        private void NewRegisterExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            // Opens a new tab in the active side, starting at that side's folder saved at the last
            // close, Folder1 or Folder2. If that folder is missing, it starts at the first ready
            // drive. It does not copy the folder the side currently shows.
            if (_activeTabControl != null)
            {
                string erstesVerzeichnis = "";
                bool left = true;
                if (tabcontrol1 == _activeTabControl)
                {
                    erstesVerzeichnis = "";
                    if (erstesVerzeichnis.Length == 0)
                    {
                        erstesVerzeichnis = Basis.ReadRegString(Konstanten.C_REG_ADR, "Folder1");
                        if (!System.IO.Directory.Exists(erstesVerzeichnis))
                            erstesVerzeichnis = getFirstFolder();
                    }
                    left = true;
                }
                else
                {
                    erstesVerzeichnis = "";
                    if (erstesVerzeichnis.Length == 0)
                    {
                        erstesVerzeichnis = Basis.ReadRegString(Konstanten.C_REG_ADR, "Folder2");
                        if (!System.IO.Directory.Exists(erstesVerzeichnis))
                            erstesVerzeichnis = getFirstFolder();
                    }
                    left = false;
                }

                MyTabItem newTab = new MyTabItem(this, _activeTabControl);
                newTab.IsTabStop = false;

                UListView fileTable = new UListView();
                fileTable.init(this, this, left, _activeTabControl, newTab, erstesVerzeichnis, setActiveRegister);
                newTab.Content = fileTable;

                _activeTabControl.Items.Add(newTab);

                newTab.Focus();
                _focusfileTable = fileTable;
                _activeTabItem = newTab;
                _focusfileTable = fileTable;

                if (tabcontrol1 == _activeTabControl)
                    _fileTableLeft = fileTable;
                else
                    _fileTableRight = fileTable;

                fileTable.FontSize = MyRegistry.ListViewSize;
            }
        }


      
        //--------------------------------------------------------------- DeleteTabExecuted -------------------------------------
        public void DeleteTabExecuted(TabControl tabcontrol, TabItem tabitem)
        {
            // Closes a given tab rather than the selected one, under the same rule that a side
            // keeps at least one tab. Watching stops before removal, and the list of the tab
            // selected afterwards gets focus.
            if (tabcontrol.Items.Count > 1)
            {
                ((UListView)tabitem.Content).stopWatching();
                tabcontrol.Items.Remove(tabitem);
                ((UListView)((MyTabItem)tabcontrol.SelectedItem).Content).mysetFocus();
            }
        }

        //--------------------------- mnShowDriveSpace_Click -----------------------------------------------------------
        private void mnShowDriveSpace_Click(object sender, RoutedEventArgs e)
        {
            // An empty drive string is passed here. showDriveInfo passes a specific drive instead.
            FShowDriveSpace fm = new FShowDriveSpace(this, "");
            fm.ShowDialog();
        }

        //--------------------------- mnShowCountRows_Click-----------------------------------------------------------
        private void mnShowCountRows_Click(object sender, RoutedEventArgs e)
        {
            // Counts rows under the active list's folder. Nothing opens if that folder no longer
            // exists.
            if (_activeTabControl != null)
            {
                string path =_focusfileTable.ActualPath;
                if (System.IO.Directory.Exists(path))
                {
                    FShowCountRows fm = new FShowCountRows(this, path);
                    fm.ShowDialog();
                }
            }

        }
        /// <summary>
        /// shows the DriveSpace
        /// </summary>
        /// <param name="drive"></param>
        public void showDriveInfo(string drive)
        {
            FShowDriveSpace fm = new FShowDriveSpace(this, drive);
            fm.ShowDialog();
        }

        //--------------------------- mnChangeExtention_Click -----------------------------------------------------------
        private void mnChangeExtention_Click(object sender, RoutedEventArgs e)
        {
            _focusfileTable.ChangeExtention();
        }

        //---------------------------- mnRenameWithNumbers_Click -------------------
        private void mnRenameWithNumbers_Click(object sender, RoutedEventArgs e)
        {
            _focusfileTable.RenameWithNumbers();
        }

        #endregion
        #endregion
    }
}
