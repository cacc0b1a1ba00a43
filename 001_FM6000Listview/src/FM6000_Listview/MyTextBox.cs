/*
 * A WPF editor panel wraps a TextBox with a status bar that shows the caret row, the column and
 * the file path, and ties the editor to one file on disk. loadFile reads the file, clears the
 * modified flag and points a FileSystemWatcher at it. Changes made outside the editor are
 * marshalled to the UI thread and offer a reload, while SaveFile pauses the watcher around its own
 * write. A 250 ms dispatcher timer refreshes the row and column labels and asks WPF to requery
 * commands. searchText always starts from the top, and SearchAgain continues after the last hit
 * using the stored term, case flag and position.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using System.IO;
using System.Text.RegularExpressions;

namespace FM6000_Listview
{
    class MyTextBox : DockPanel
    {
        private string _filename = "";

        public TextBox _editor;

        private string search = "";
        /// <summary>
        /// Setting Filename only retargets the watcher and the label. It neither loads nor saves
        /// text, and it leaves the modified flag as it is.
        /// </summary>
        public string Filename
        {
            get { return _filename; }

            set
            {
                _filename = value;
                _fsw.Path = Basis.getPath(_filename);
                _fsw.Filter = Basis.getFilename(_filename);
                _fsw.EnableRaisingEvents = true;
                lDatei.Content = _filename;
            }
        }

        /// <summary>
        /// A new term makes the next SearchAgain start again at offset 0.
        /// </summary>
        public string Search
        {
            set
            {
                search = value;
                position = 0;
            }
        }

        private bool _modified;

        private FileSystemWatcher _fsw;

        public bool IgnoreCase
        {
            set
            {
                ignoreCase = value;
                position = 0;
            }
        }
        private bool ignoreCase;
        /// <summary>
        /// This is the offset where SearchAgain begins: one past the start of the last hit, or 0
        /// after a miss, because a miss stores -1 + 1.
        /// </summary>
        private int position;

        public bool Modified
        {
            get { return _modified;}
            set { _modified = value;}
        }

        public bool WordWrap
        {
            get
            {
                return _editor.TextWrapping == TextWrapping.Wrap;
            }
            set
            {
                if (value)
                    _editor.TextWrapping = TextWrapping.Wrap;
                else
                    _editor.TextWrapping = TextWrapping.NoWrap;
            }
        }
        public bool Spell
        {
            get
            {
                return _editor.SpellCheck.IsEnabled;
            }
            set
            {
                _editor.SpellCheck.IsEnabled = value;
            }
        }

        private WrapPanel _wrapPanel;
        private Label lRowNr;
        private Label lColumnNr;
        private Label lDatei;

        public string Text
        {
            get
            { return _editor.Text; }

            set
            { _editor.Text = value;}
        }

        /// <summary>
        /// The constructor builds an inner DockPanel with the labels docked at the bottom and the
        /// editor filling the rest. The watcher starts disabled until a file name is set.
        /// </summary>
        public MyTextBox()
        {
            LastChildFill = true;
            this.HorizontalAlignment = HorizontalAlignment.Stretch;
            this.VerticalAlignment = VerticalAlignment.Stretch;

            _editor = new TextBox();
            _editor.TextWrapping = TextWrapping.Wrap;
            _editor.AcceptsReturn = true;
            _editor.AcceptsTab = true;

            _editor.HorizontalScrollBarVisibility = ScrollBarVisibility.Visible;
            _editor.VerticalScrollBarVisibility = ScrollBarVisibility.Visible;
            // This later assignment overrides the one above, so the editor starts without
            // wrapping.
            _editor.TextWrapping = TextWrapping.NoWrap;
            _editor.SpellCheck.IsEnabled = false;

            _wrapPanel = new WrapPanel();

            lRowNr = new Label();
            lRowNr.Content = "Zeilennr";
            lDatei = new Label();
            lDatei.Content = "Datei: ";

            lColumnNr = new Label();
            lColumnNr.Content = "Spalte";
            lRowNr.FontSize = 12;
            lColumnNr.FontSize = 12;
            lDatei.FontSize = 12;
            lRowNr.Margin = new Thickness(0, 0, 10, 0);
            lColumnNr.Margin = new Thickness(0, 0, 10, 0);
            _wrapPanel.HorizontalAlignment = HorizontalAlignment.Left;
            _wrapPanel.Children.Add(lRowNr);
            _wrapPanel.Children.Add(lColumnNr);
            _wrapPanel.Children.Add(lDatei);

            DockPanel dockpanel = new DockPanel();
            dockpanel.LastChildFill = true;
            DockPanel.SetDock(_wrapPanel, Dock.Bottom);
            // The editor is added last and LastChildFill is true, so it takes all the remaining
            // space whatever its Dock value is.
            DockPanel.SetDock(_editor, Dock.Top);

            dockpanel.Children.Add(_wrapPanel);
            dockpanel.Children.Add(_editor);

            _editor.FontSize = 14;
            _editor.FontFamily = new FontFamily("Courier New");
            _editor.TextChanged += editor_TextChanged;
            _editor.KeyDown += editor_KeyDown;
            this.Children.Add(dockpanel);

			_fsw = new FileSystemWatcher();
			_fsw.EnableRaisingEvents = false;
			_fsw.Changed += FSW_Changed;

			setTimer();
		}

        public void setFontsize(int size)
        {
            _editor.FontSize = size;
            lRowNr.FontSize = size;
            lColumnNr.FontSize = size;
            lDatei.FontSize = size;

        }

        private void setTimer()
        {
            System.Windows.Threading.DispatcherTimer dispatcherTimer = new System.Windows.Threading.DispatcherTimer();
            dispatcherTimer.Tick += dispatcherTimer_Tick;
            dispatcherTimer.Interval = TimeSpan.FromMilliseconds(250);
            dispatcherTimer.Start();
            // The timer and the watcher stop while the control is out of the visual tree and
            // resume when it is loaded again. The watcher resumes only when a file name exists.
            Loaded += (sender, e) => { dispatcherTimer.Start(); _fsw.EnableRaisingEvents = _filename.Length > 0; };
            Unloaded += (sender, e) => { dispatcherTimer.Stop(); _fsw.EnableRaisingEvents = false; };
        }

        private void dispatcherTimer_Tick(object sender, EventArgs e)
        {
            setLineNummer();
            // Makes WPF re-evaluate the CanExecute state of commands, so menu items follow changes
            // in the editor.
            CommandManager.InvalidateRequerySuggested();
        }

        public void setLineNummer()
        {

            int charIndex = _editor.CaretIndex;
            // The line index is zero-based, so adding 1 gives the one-based row shown in the
            // label.
            int rowIndex = _editor.GetLineIndexFromCharacterIndex(charIndex) + 1;

            // rowStart is the character index of the first character on the caret's line.
            int rowStart = rowIndex <= 0 ? 0 : _editor.GetCharacterIndexFromLineIndex(rowIndex - 1);
            lRowNr.Content = "Zl: " + rowIndex;
            // The column is counted from SelectionStart. For example, index 12 on a line starting
            // at 10 gives column 3.
            int column = (_editor.SelectionStart - rowStart + 1);
            lColumnNr.Content = "Sp: " + column;
        }

        private void editor_KeyDown(object sender, KeyEventArgs e)
        {
        }
        private void editor_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Every text change sets the flag, including programmatic assignments made by loadFile
            // and NewFile.
            _modified = true;
        }
        public void redoClick()
        {
            _editor.Redo();
        }

        public void undoClick()
        {
            _editor.Undo();
        }

        public void loadFile(string filename)
        {
            // The save prompt appears only when switching away from a different, already named
            // file. Reloading the same name skips the prompt, so a confirmed reload drops unsaved
            // edits.
            if (!_filename.Equals(filename) && _filename.Length > 0)
            {
                if (_modified)
                {
                    MessageBoxResult mr;

                    mr = Basis.readYesNoCancel("Sollen die Änderungen gespeichert werden?" +
                                        "Datei:\r\n" + _filename, "Programm beenden");

                    switch (mr)
                    {
                        case MessageBoxResult.No: break;
                        case MessageBoxResult.Yes: SaveFile(); break;
                        // Cancel aborts the load entirely, so the current text and name stay
                        // unchanged.
                        case MessageBoxResult.Cancel: return;
                    }
                }
            }
            // If the file does not exist, nothing changes.
            if (File.Exists(filename))
            {
                _editor.Text = File.ReadAllText(filename);
                // This must come after the text assignment, because that assignment raises
                // TextChanged, which sets the flag again.
                _modified = false;
                _filename = filename;
                _fsw.Path = Basis.getPath(filename);
                _fsw.Filter = Basis.getFilename(filename);
                _fsw.EnableRaisingEvents = true;
                lDatei.Content = _filename;
            }
        }

        private delegate void loadAgainCallback();


        private void FSW_Renamed(object sender, RenamedEventArgs e)
        {
            filewatch();
        }

        private void FSW_Deleted(object sender, FileSystemEventArgs e)
        {
            filewatch();
        }

        private void FSW_Created(object sender, FileSystemEventArgs e)
        {
            filewatch();
        }

        private void FSW_Changed(object sender, FileSystemEventArgs e)
        {
            filewatch();
        }

        private void filewatch()
        {
            // Watcher events arrive on a worker thread. Invoke runs the reload prompt
            // synchronously on the UI dispatcher, where the dialog and the editor may be used.
            System.Windows.Application.Current.Dispatcher.Invoke(new Action(() =>
            {
                loadAgain();
            }));
        }

        public void loadAgain()
        {
            if(Basis.readYesNo("Die aktuelle Datei wurde außerhalb des Editors verändert\r\n" +
                "Soll sie neugeladen werden?", "Neu Laden der Datei"))
            {
                loadFile(_filename);
            }
        }

        public void NewFile()
        {
            // Clearing the text raises TextChanged, so the modified flag ends up true after this
            // method.
            _editor.Text = "";
            _filename = "";
            _fsw.EnableRaisingEvents = false;

            lDatei.Content = "";
        }

        public void SaveFile()
        {
            if (_filename.Length > 0)
            {
                // The watcher is switched off during the write so the editor's own save does not
                // trigger the reload prompt. It is switched on again even if the write fails, and
                // in that case the modified flag stays true.
                _fsw.EnableRaisingEvents = false;
                try
                {
                    File.WriteAllText(_filename, _editor.Text);
                    _modified = false;
                }
                catch (Exception e)
                {
                    Basis.ErrorMsg(e.Message, "Speichern");
                }
                _fsw.EnableRaisingEvents = true;
            }
        }

        public void Undo()
        {
            _editor.Undo();
        }

        public void Redo()
        {
            _editor.Redo();
        }

        public void Delete()
        {
            _editor.SelectedText = "";
        }

        public void Copy()
        {
            _editor.Copy();
        }

        public void Cut()
        {
            _editor.Cut();
        }

        public void Paste()
        {
            _editor.Paste();
        }

        public void SelectAll()
        {
            _editor.SelectAll();
        }

        public void replaceText(string search, string replace, bool ignoreCase)
        {
            // The term is escaped so it matches literally. The replacement is returned from a
            // lambda, so dollar sequences in it are not read as group references.
            if (ignoreCase)
                _editor.Text = Regex.Replace(_editor.Text, Regex.Escape(search), m => replace, RegexOptions.IgnoreCase);
            else
                _editor.Text = _editor.Text.Replace(search, replace);
        }

        public void searchText(string search, bool ignoreCase)
        {
            int tp;
            this.search = search;
            this.ignoreCase = ignoreCase;
            // Each call stores the term and the case flag for SearchAgain and always scans from
            // the start of the text.
            position = 0;

            // The ignore-case branch compares ordinally, while IndexOf without a comparison
            // argument uses the current culture.
            if (this.ignoreCase)
                tp = _editor.Text.IndexOf(search, position, System.StringComparison.OrdinalIgnoreCase);
            else
                tp = _editor.Text.IndexOf(search, position);
            // The next search starts one character after the start of the hit, so overlapping hits
            // are found. For example, "aa" in "aaa" matches at 0 and then at 1.
            position = tp+1;
            if (tp >= 0)
            {
                _editor.Select(tp, search.Length);
                _editor.SelectionStart = tp;
            }
            else
            {
                MessageBox.Show("Die Suche war nicht erfolgreich.\r\nSuchwert: " + search, "Suchen",
                                MessageBoxButton.OK, MessageBoxImage.Exclamation);
            }
        }

        public void SearchAgain()
        {
            int tp;
            // Wraps back to the start once position is past the end, for example after the text
            // was shortened. A miss leaves position at 0, so the next call also restarts at the
            // top, without showing a message.
            if (position > _editor.Text.Length) position = 0;
            if (ignoreCase)
                tp = _editor.Text.IndexOf(search, position, System.StringComparison.OrdinalIgnoreCase);
            else
                tp = _editor.Text.IndexOf(search, position);
            position = tp+1;
            if (tp >= 0)
            {
                _editor.Select(tp, search.Length);
                _editor.SelectionStart = tp;
            }
        }
        public void prettyPrint()
        {

        }

        /// <summary>
        /// Returns tablength tab characters. A value of zero or less gives an empty string.
        /// </summary>
        private string getTabs(int tablength)
        {
            string rueck = "";

            for (int i = 0; i < tablength; i++)
                rueck += "\t";

            return rueck;
        }
    }

}
