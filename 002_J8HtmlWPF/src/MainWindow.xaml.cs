/*
 * Main editor window that opens files into editor tabs spread over two tab controls: CSS files go
 * to the right one and everything else to the left. The window remembers the tab control that last
 * had focus, and editor commands act on that control's selected tab. All menu and keyboard
 * commands are wired through CommandBindings in Window_Loaded. Window size and position come from
 * the SingVar settings singleton and go back to it on close, and the recent-file list is kept by
 * OldFiles. The file list opens files through insertFile (IMiddleware), and after an HTML or CSS
 * file is opened it is told which HTML file to preview.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Microsoft.Win32;
using FM6000_Listview;

namespace HtmlWpf
{
    public partial class MainWindow : Window, IMiddleware
    {
        /// <summary>
        /// Used by both the Open and the Save As dialog; the pipe separates each description from
        /// its patterns.
        /// </summary>
        private const string C_FILTER = "HTML-Dateien|*.xhtml;*.html;*.php;*.js;*.jsp;*.css|Alle Dateien (*.*)|*.*";
        /// <summary>
        /// Parallel to templateExt: the same index t picks the menu caption, the file extension of
        /// the save dialog and the case in NewfileExecuted.
        /// </summary>
        private static readonly string[] templates = { "XHTML-Seite", "HTML5-Seite", "PHP-Seite", "JSP-Seite", "JSP (pur)" };
        private static readonly string[] templateExt = { "xhtml", "html", "php", "jsp", "jsp" };

        private TabControl _activeTabControl;   // das Register, das zuletzt den Fokus hatte
        /// <summary>
        /// Increased for every editor that is opened and passed to it as its number, so no number
        /// is used twice.
        /// </summary>
        private int _lastId = 0;
        /// <summary>
        /// Preview state toggled by BrowserExecuted; the preview starts visible.
        /// </summary>
        private bool _browserVisible = true;

        public MainWindow()
        {
            InitializeComponent();
            // The left control is the default, so activeEditor has a control to look at before any
            // tab control has had focus.
            _activeTabControl = tabLeft;
        }

        //------------------------------ Load -----------------------------------------------------------
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            SingVar singvar = SingVar.getInstance();
            // Only stored values above 0 are applied; otherwise the size and position from the
            // XAML stay in effect.
            if (singvar.Top > 0) Top = singvar.Top;
            if (singvar.Left > 0) Left = singvar.Left;
            if (singvar.Width > 0) Width = singvar.Width;
            if (singvar.Height > 0) Height = singvar.Height;

            // The window is passed twice; as IMiddleware it lets the file list open the file that
            // was clicked.
            fileList.init(this, this);
            insertNewFileMenu();
            insertOldFiles();

            // Bindings that take EditorCanExecute are disabled while the active control has no
            // selected tab; the other bindings work without an open file.
            CommandBindings.Add(new CommandBinding(MyCommands.Newfile, NewfileExecuted));
            CommandBindings.Add(new CommandBinding(MyCommands.Openfile, OpenfileExecuted));
            CommandBindings.Add(new CommandBinding(MyCommands.Savefile, SavefileExecuted, EditorCanExecute));
            // Saves the model of every editor in both controls, without the compile or space check
            // that Savefile runs first.
            CommandBindings.Add(new CommandBinding(MyCommands.SaveAll, (s, a) => editors().ForEach(ed => ed.getModell().saveFile())));
            CommandBindings.Add(new CommandBinding(MyCommands.SaveAsfile, SaveAsfileExecuted, EditorCanExecute));
            CommandBindings.Add(new CommandBinding(MyCommands.Undo, (s, a) => activeEditor().undoClick(), EditorCanExecute));
            CommandBindings.Add(new CommandBinding(MyCommands.Redo, (s, a) => activeEditor().redoClick(), EditorCanExecute));
            CommandBindings.Add(new CommandBinding(MyCommands.Copy, (s, a) => activeEditor().Copy(), EditorCanExecute));
            CommandBindings.Add(new CommandBinding(MyCommands.Cut, (s, a) => activeEditor().Cut(), EditorCanExecute));
            CommandBindings.Add(new CommandBinding(MyCommands.Paste, (s, a) => activeEditor().Paste(), EditorCanExecute));
            CommandBindings.Add(new CommandBinding(MyCommands.Selectall, (s, a) => activeEditor().SelectAll(), EditorCanExecute));
            CommandBindings.Add(new CommandBinding(MyCommands.Find, FindExecuted, EditorCanExecute));
            CommandBindings.Add(new CommandBinding(MyCommands.FindAgain, (s, a) => activeEditor().searchAgain(), EditorCanExecute));
            CommandBindings.Add(new CommandBinding(MyCommands.FormatText, (s, a) => activeEditor().format(), EditorCanExecute));
            CommandBindings.Add(new CommandBinding(MyCommands.Wordwrap, WordwrapExecuted));
            CommandBindings.Add(new CommandBinding(MyCommands.Browser, BrowserExecuted));
            CommandBindings.Add(new CommandBinding(MyCommands.Optionen, OptionenExecuted));
            CommandBindings.Add(new CommandBinding(MyCommands.ProgInfo, (s, a) => new FProgInfo(this).ShowDialog()));
            CommandBindings.Add(new CommandBinding(MyCommands.Firefox, (s, a) => startProgram("firefox.exe", activeFile()), EditorCanExecute));
            CommandBindings.Add(new CommandBinding(MyCommands.Opera, (s, a) => startProgram("opera.exe", activeFile()), EditorCanExecute));
            CommandBindings.Add(new CommandBinding(MyCommands.Chrome, (s, a) => startProgram("chrome.exe", activeFile()), EditorCanExecute));
            CommandBindings.Add(new CommandBinding(MyCommands.Safari, (s, a) => startProgram("safari.exe", activeFile()), EditorCanExecute));
            CommandBindings.Add(new CommandBinding(MyCommands.IExplorer, (s, a) => startProgram("iexplore.exe", activeFile()), EditorCanExecute));
            // Passing the document path itself to Process.Start opens it with the program
            // registered for its type.
            CommandBindings.Add(new CommandBinding(MyCommands.StandardBrowser, (s, a) => startProgram(activeEditor().Filename, ""), EditorCanExecute));
            CommandBindings.Add(new CommandBinding(MyCommands.Browser6, (s, a) => startBrowser(SingVar.getInstance().Browser6, "Browser 6"), EditorCanExecute));
            CommandBindings.Add(new CommandBinding(MyCommands.Browser7, (s, a) => startBrowser(SingVar.getInstance().Browser7, "Browser 7"), EditorCanExecute));
            // Both commands share one handler, which removes the tab without saving it.
            CommandBindings.Add(new CommandBinding(MyCommands.CloseRegister, DeleteTabExecuted, EditorCanExecute));
            CommandBindings.Add(new CommandBinding(MyCommands.DeleteTab, DeleteTabExecuted, EditorCanExecute));
            CommandBindings.Add(new CommandBinding(MyCommands.Register2Left, (s, a) => moveTab(tabLeft), EditorCanExecute));
            CommandBindings.Add(new CommandBinding(MyCommands.Register2Right, (s, a) => moveTab(tabRight), EditorCanExecute));
            CommandBindings.Add(new CommandBinding(MyCommands.Calc, (s, a) => startProgram("calc.exe", "")));
            CommandBindings.Add(new CommandBinding(MyCommands.Notepad, (s, a) => startProgram("notepad.exe", "")));
            CommandBindings.Add(new CommandBinding(MyCommands.Editor2Notepad, (s, a) => startProgram("notepad.exe", activeFile()), EditorCanExecute));
            // Starts a second process of this same executable.
            CommandBindings.Add(new CommandBinding(MyCommands.NewInstanz, (s, a) => startProgram(Assembly.GetEntryAssembly().Location, "")));
            CommandBindings.Add(new CommandBinding(MyCommands.Close, (s, a) => Close()));
        }

        //------------------------------ Closing -----------------------------------------------------------
        private void Window_Closing(object sender, CancelEventArgs e)
        {
            SingVar singvar = SingVar.getInstance();
            // The casts cut off the fraction of the WPF double values.
            singvar.Top = (int)Top;
            singvar.Left = (int)Left;
            singvar.Width = (int)Width;
            singvar.Height = (int)Height;
            OldFiles.getInstance().saveOldFiles2Registry();
        }

        //------------------------------ insertFile (IMiddleware) -------------------------------------------
        public void insertFile(string filename)
        {
            // A file that is already open in either control, compared without regard to case, only
            // has its tab selected; no second editor is created.
            foreach (TabControl tc in new TabControl[] { tabLeft, tabRight })
            {
                foreach (TabItem ti in tc.Items)
                {
                    if (((MyTextBox)ti.Content).Filename.Equals(filename, StringComparison.InvariantCultureIgnoreCase))
                    {
                        tc.SelectedItem = ti;
                        _activeTabControl = tc;
                        return;
                    }
                }
            }
            // Lower-case copy used only for the suffix tests below.
            string sfx = filename.ToLower();
            bool css = sfx.EndsWith(".css");
            // For example "Style.CSS" gives css true, so a CSS editor is created and placed in the
            // right control.
            MyTextBox editor = new MyTextBox(fileList, ++_lastId, css ? MyTextBox.TextBoxTyp.CSS : MyTextBox.TextBoxTyp.HTML, new Modell());
            editor.loadFile(filename);
            editor.Filename = filename;
            editor.WordWrap = SingVar.getInstance().WordWrap;
            editor.TabWidth = SingVar.getInstance().TabLength;

            TabItem tab = new TabItem();
            // Underscores are doubled so WPF shows a literal underscore rather than treating it as
            // an access-key marker.
            tab.Header = Basis.getFilename(filename).Replace("_", "__");
            tab.Content = editor;
            // Where the tab is placed decides the active control, whichever control had focus
            // before.
            _activeTabControl = css ? tabRight : tabLeft;
            _activeTabControl.Items.Add(tab);
            _activeTabControl.SelectedItem = tab;

            // Every open adds the file to the recent list, and the menu is rebuilt right away.
            OldFiles.getInstance().saveFileToOldFiles(filename);
            insertOldFiles();
            // The test has no dot, so ".xhtml" also matches; a CSS file shows the HTML file its
            // model derives, and other types leave the preview unchanged.
            if (sfx.EndsWith("html") || sfx.EndsWith("htm"))
                fileList.setFile2Browser(filename);
            else if (css)
                fileList.setFile2Browser(editor.getModell().Htmlfilename);
        }

        //------------------------------ aktiver Editor -----------------------------------------------------
        private void tabControl_GotFocus(object sender, RoutedEventArgs e)
        {
            // GotFocus bubbles up from the editors, so clicking into any editor marks its tab
            // control as the active one.
            _activeTabControl = (TabControl)sender;
        }

        private MyTextBox activeEditor()
        {
            TabItem ti = (TabItem)_activeTabControl.SelectedItem;
            // Null when the active control has no selected tab; EditorCanExecute relies on this.
            return ti == null ? null : (MyTextBox)ti.Content;
        }

        private string activeFile()
        {
            // Quoted so that a path containing spaces reaches the started program as a single
            // argument.
            return "\"" + activeEditor().Filename + "\"";
        }

        private void EditorCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = activeEditor() != null;
        }

        private List<MyTextBox> editors()
        {
            // Left control first, then right, each in tab order.
            List<MyTextBox> liste = new List<MyTextBox>();
            foreach (TabItem ti in tabLeft.Items) liste.Add((MyTextBox)ti.Content);
            foreach (TabItem ti in tabRight.Items) liste.Add((MyTextBox)ti.Content);
            return liste;
        }

        //------------------------------ Menü Datei ---------------------------------------------------------
        private void insertNewFileMenu()
        {
            for (int t = 0; t < templates.Length; t++)
            {
                MenuItem mn = new MenuItem();
                mn.Header = templates[t];
                // Four entries per template: layout 0 is "ohne Layout" and 1 to 3 are the flex
                // layouts; the parameter {template, layout} is read by NewfileExecuted.
                for (int layout = 0; layout <= 3; layout++)
                {
                    MenuItem sub = new MenuItem();
                    sub.Header = layout == 0 ? "ohne Layout" : "Flex-Layout " + layout;
                    sub.Command = MyCommands.Newfile;
                    sub.CommandParameter = new int[] { t, layout };
                    mn.Items.Add(sub);
                }
                mnNewFile.Items.Add(mn);
            }
        }

        private void insertOldFiles()
        {
            OldFiles oldFiles = OldFiles.getInstance();
            // The menu is built again from scratch, so it is called after every change to the
            // recent list.
            mnOldFiles.Items.Clear();
            for (int i = 0; i < oldFiles.count_oldfiles; i++)
            {
                MenuItem mn = new MenuItem();
                mn.Header = oldFiles.getOldfile(i).Replace("_", "__");
                // The Tag keeps the plain path, because the header has doubled underscores; the
                // handler reads the Tag, not the loop variable.
                mn.Tag = oldFiles.getOldfile(i);
                mn.Click += (s, e) => insertFile((string)((MenuItem)s).Tag);
                mnOldFiles.Items.Add(mn);
            }
        }

        private void NewfileExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            // Without a parameter, as from the shortcut, the command uses template 1 (HTML5) with
            // layout 0.
            int[] p = (e.Parameter as int[]) ?? new int[] { 1, 0 };   // Strg+N: HTML5-Seite ohne Layout
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Title = "Neue " + templates[p[0]];
            sfd.InitialDirectory = SingVar.getInstance().LastPath;
            sfd.DefaultExt = "." + templateExt[p[0]];
            sfd.Filter = templates[p[0]] + " (*." + templateExt[p[0]] + ")|*." + templateExt[p[0]];
            if (sfd.ShowDialog() == true)
            {
                string page = sfd.FileName;
                string css = Basis.changeFilenameExt(page, "css");
                // Index 4 and any other value fall through to the pure JSP template.
                switch (p[0])
                {
                    case 0: SingVar.SaveCSS_Html_BasicXHTML(page, css, p[1]); break;
                    case 1: SingVar.SaveCSS_Html_HTML5(page, css, p[1]); break;
                    case 2: SingVar.SavePHP_HTML(page, css, p[1]); break;
                    case 3: SingVar.SaveJSP_HTML(page, css, p[1]); break;
                    default: SingVar.SaveJSP_PUR(page, css, p[1]); break;
                }
                // The page opens in the left control and then the stylesheet opens in the right
                // one; because the stylesheet comes last, the preview is set from its derived HTML
                // file.
                insertFile(page);
                insertFile(css);
            }
        }

        private void OpenfileExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.InitialDirectory = SingVar.getInstance().LastPath;
            ofd.Filter = C_FILTER;
            if (ofd.ShowDialog() == true)
                insertFile(ofd.FileName);
        }

        private void SavefileExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            MyTextBox editor = activeEditor();
            // CSS files get checkSpaces and all other files get compile; this runs before
            // saveFile, so anything it changes is saved too.
            if (editor.Filename.ToLower().EndsWith(".css"))
                editor.checkSpaces();
            else
                editor.compile();
            editor.getModell().saveFile();
        }

        private void SaveAsfileExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            MyTextBox editor = activeEditor();
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.InitialDirectory = Basis.getPath(editor.Filename);
            sfd.FileName = Basis.getFilename(editor.Filename);
            sfd.Filter = C_FILTER;
            if (sfd.ShowDialog() == true)
            {
                // The old name is kept so that changeCSSFile gets both names; this is skipped when
                // the new name ends in .css.
                string oldFilename = editor.Filename;
                editor.Filename = sfd.FileName;
                if (!sfd.FileName.ToLower().EndsWith(".css"))
                    editor.changeCSSFile(oldFilename, sfd.FileName);
                editor.getModell().saveFile();
                ((TabItem)_activeTabControl.SelectedItem).Header = Basis.getFilename(sfd.FileName).Replace("_", "__");
            }
        }

        //------------------------------ Menü Bearbeiten / Ansicht ------------------------------------------
        private void FindExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            FFind dlg = new FFind(this);
            dlg.ShowDialog();
            // Retcode is false on cancel; the dialog's controls can still be read after it has
            // closed.
            if (dlg.Retcode)
                activeEditor().searchText(dlg.tInput.Text, dlg.chkIgnoreCase.IsChecked == true);
        }

        private void WordwrapExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            SingVar singvar = SingVar.getInstance();
            // The toggled flag is stored in the settings and applied to every open editor.
            singvar.WordWrap = !singvar.WordWrap;
            editors().ForEach(ed => ed.WordWrap = singvar.WordWrap);
        }

        private void BrowserExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            _browserVisible = !_browserVisible;
            fileList.setBrowserVisible(_browserVisible);
        }

        private void OptionenExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            FOptions fopt = new FOptions(this);
            fopt.ShowDialog();
            // Settings are applied to the editors and the file list only when the dialog reports
            // Result true.
            if (fopt.Result)
            {
                editors().ForEach(ed => { ed.WordWrap = SingVar.getInstance().WordWrap; ed.TabWidth = SingVar.getInstance().TabLength; });
                fileList.update();
            }
        }

        private void DeleteTabExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            // When the control becomes empty, the other control becomes active, so editor commands
            // stay enabled if it still has tabs.
            _activeTabControl.Items.Remove(_activeTabControl.SelectedItem);
            if (_activeTabControl.Items.Count == 0)
                _activeTabControl = _activeTabControl == tabLeft ? tabRight : tabLeft;
        }

        private void moveTab(TabControl target)
        {
            // Moving to the control the tab is already in removes it and adds it again at the end.
            TabItem ti = (TabItem)_activeTabControl.SelectedItem;
            _activeTabControl.Items.Remove(ti);
            target.Items.Add(ti);
            target.SelectedItem = ti;
            _activeTabControl = target;
        }

        //------------------------------ externe Programme --------------------------------------------------
        private void startBrowser(string browser, string name)
        {
            // An empty setting shows a hint instead of starting anything.
            if (browser.Length == 0)
                Basis.ErrorMsg("Es ist kein " + name + " eingetragen (Optionen)", "Hinweis");
            else
                startProgram(browser, activeFile());
        }

        private void startProgram(string program, string arguments)
        {
            try
            {
                // Any exception from starting the program is shown as a message and does not leave
                // the command handler.
                Process.Start(program, arguments);
            }
            catch (Exception ex)
            {
                Basis.ErrorMsg("Fehler beim Starten\r\n" + program + "\r\n" + ex.Message, "Fehler");
            }
        }
    }
}
