/*
 * A WPF window edits the text passed to its constructor, which is put into the embedded editor
 * control once the window has loaded. setGUI binds each MyEditorCommands command to a handler
 * here, and most handlers just forward to the editor control. The window itself keeps the working
 * folder and font size. The file dialogs start in that folder and update it, and the command
 * prompt command opens there. Other menu items start Windows tools as separate processes, and the
 * options dialog can reset the menu font size from MyRegistry.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Diagnostics;
using Microsoft.Win32;

namespace FM6000_Listview
{
    /// <summary>
    /// Interaction logic for FEditor.xaml
    /// </summary>
    public partial class FEditor : Window
    {
        /// <summary>
        /// Folder the open and save dialogs start in and the command prompt runs in. It is set on
        /// load to the process's current directory, then to the folder of each file picked in a
        /// dialog.
        /// </summary>
        private string _actualDirectory = "";
        private int _fontsize = 12;
        /// <summary>
        /// Held from the constructor until Window_Loaded, because the text is only copied into the
        /// editor there.
        /// </summary>
        private string _content;

        public FEditor(string content)
        {
            InitializeComponent();
            _content = content;
        }

        /// <summary>
        /// Commands are bound before the text is filled in. Only _fontsize and the 12-point menu
        /// check are reset here, without calling setfontsize, so the editor's own font size is left
        /// as it is.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            setGUI();
            _actualDirectory = System.Environment.CurrentDirectory;
            _fontsize = 12;
            mnFont12pg.IsChecked = true;
            editor._editor.Text = _content;
        }

        /// <summary>
        /// Bindings are added to the window, so a command raised from a menu item or key gesture
        /// anywhere inside it reaches the handler of the same name.
        /// </summary>
        private void setGUI()
        {
            this.CommandBindings.Add(new CommandBinding(MyEditorCommands.NewFile, NewFileExecuted));
            this.CommandBindings.Add(new CommandBinding(MyEditorCommands.OpenFile, OpenFileExecuted));
            this.CommandBindings.Add(new CommandBinding(MyEditorCommands.SaveFile, SaveFileExecuted));
            this.CommandBindings.Add(new CommandBinding(MyEditorCommands.SaveAsFile, SaveAsFileExecuted));
            this.CommandBindings.Add(new CommandBinding(MyEditorCommands.Undo, UndoExecuted));
            this.CommandBindings.Add(new CommandBinding(MyEditorCommands.Redo, RedoExecuted));
            this.CommandBindings.Add(new CommandBinding(MyEditorCommands.Copy, CopyExecuted));
            this.CommandBindings.Add(new CommandBinding(MyEditorCommands.Paste, PasteExecuted));
            this.CommandBindings.Add(new CommandBinding(MyEditorCommands.Cut, CutExecuted));
            this.CommandBindings.Add(new CommandBinding(MyEditorCommands.Delete, DeleteExecuted));
            this.CommandBindings.Add(new CommandBinding(MyEditorCommands.SelectAll, SelectAllExecuted));
            this.CommandBindings.Add(new CommandBinding(MyEditorCommands.Wordwrap, WordwrapExecuted));
            this.CommandBindings.Add(new CommandBinding(MyEditorCommands.Close, CloseExecuted));
            this.CommandBindings.Add(new CommandBinding(MyEditorCommands.DosEbene, DosEbeneExecuted));
            this.CommandBindings.Add(new CommandBinding(MyEditorCommands.Options, OptionsExecuted));
            this.CommandBindings.Add(new CommandBinding(MyEditorCommands.ProgInfo, ProgInfoExecuted));
        }
      
        private void loadFile(string filename)
        {
            editor.loadFile(filename);
        }
        private void CloseExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            this.Close();
        }
        private void NewFileExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            editor.NewFile();
        }

        /// <summary>
        /// Each filter entry is a description and its patterns separated by '|'. FilterIndex is
        /// 1-based, so 1 selects the text-file entry. RestoreDirectory puts the process's current
        /// directory back after the dialog, so the chosen folder is remembered only in
        /// _actualDirectory. Cancelling changes nothing.
        /// </summary>
        private void OpenFileExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "Text-Dateien (*.txt,*.dat)|*.txt;*.dat"
            + "|Programm-Dateien|*.java;*.cs;*.pas;*.php"
            + "|HTML-Dateien|*.htm*;*.xhtml;*.php;*.js"
            + "|XML-Dateien (*.xml)|*.xml"
            + "|Alle Dateien (*.*)|*.*";
            ofd.FilterIndex = 1;
            ofd.DefaultExt = ".txt";
            ofd.InitialDirectory = _actualDirectory;
            ofd.Multiselect = false;
            ofd.RestoreDirectory = true;

            if (ofd.ShowDialog() == true)
            {
                // The chosen file's folder is stored before loading, so the next dialog and the
                // command prompt start there.
                _actualDirectory = Basis.getPath(ofd.FileName);
                editor.loadFile(ofd.FileName);
            }
        }

        private void SaveFileExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            // A non-empty editor.Filename is saved in place without a dialog. An empty one falls
            // through to save-as, which asks for a name first.
            if (editor.Filename.Length > 0)
            {
                editor.SaveFile();
            }
            else
            {
                SaveAsFileExecuted(sender, e);
            }
        }
        /// <summary>
        /// Cancelling the dialog saves nothing and keeps the old Filename.
        /// </summary>
        private void SaveAsFileExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "Text-Dateien (*.txt,*.dat)|*.txt;*.dat"
                + "|Programm-Dateien|*.java;*.cs;*.pas;*.php"
                + "|HTML-Dateien|*.htm*;*.xhtml;*.php;*.js"
                + "|XML-Dateien (*.xml)|*.xml"
                + "|Alle Dateien (*.*)|*.*";
            sfd.FilterIndex = 1;
            sfd.DefaultExt = ".txt";
            sfd.InitialDirectory = _actualDirectory;
            sfd.RestoreDirectory = true;
            if (sfd.ShowDialog() == true)
            {
                _actualDirectory = Basis.getPath(sfd.FileName);
                // Filename is assigned before SaveFile so the write goes to the chosen path. Later
                // Save commands then take the in-place branch above.
                editor.Filename = sfd.FileName;
                editor.SaveFile();
            }
        }
        private void UndoExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            editor.Undo();
        }
        private void RedoExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            editor.Redo();
        }
        private void DeleteExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            editor.Delete();
        }
        private void CopyExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            editor.Copy();
         }
        private void PasteExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            editor.Paste();
        }
        private void CutExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            editor.Cut();
        }
        private void SelectAllExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            editor.SelectAll();
        }

        
        /// <summary>
        /// The menu check state is flipped in code and then copied to the editor, so the menu and
        /// the editor's word wrap stay in step.
        /// </summary>
        private void WordwrapExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            mnWordWrap.IsChecked = !mnWordWrap.IsChecked;
            editor.WordWrap = mnWordWrap.IsChecked;
        }
        /// <summary>
        /// All nine size entries are unchecked and then only the clicked one is checked, so the
        /// entries act like radio buttons. sender must be a MenuItem, or the cast throws.
        /// </summary>
        private void clearFontMenues(Object sender)
        {
           mnFont8pg.IsChecked = false;
           mnFont10pg.IsChecked = false;
           mnFont12pg.IsChecked = false;
           mnFont14pg.IsChecked = false;
           mnFont16pg.IsChecked = false;
           mnFont18pg.IsChecked = false;
           mnFont20pg.IsChecked = false;
           mnFont24pg.IsChecked = false;
           mnFont28pg.IsChecked = false;
            ((MenuItem)sender).IsChecked =true;
        }
        /// <summary>
        /// The size comes from the item's Tag; for example, a Tag of "16" gives 16. A null Tag
        /// converts to 0, and a non-numeric Tag throws FormatException.
        /// </summary>
        private void mnFont_Click(object sender, RoutedEventArgs e)
        {
            MenuItem mnItem = (MenuItem)sender;
            clearFontMenues(sender);
            setfontsize(Convert.ToInt32(mnItem.Tag));
        }

        /// <summary>
        /// The same size is applied to both the editor text and the main menu, and is stored in
        /// _fontsize.
        /// </summary>
        private void setfontsize(int size)
        {
            _fontsize = size;
            editor.setFontsize(size);
            mainMenu.FontSize = size;

        }

        /// <summary>
        /// Like the other launcher handlers below, this starts the program by name with no
        /// arguments, does not wait for it and does not keep the Process object. Start throws if
        /// the program cannot be found.
        /// </summary>
        private void mnExplorer_Click(object sender, RoutedEventArgs e)
        {
            System.Diagnostics.Process ps = new Process();
            ps.StartInfo.FileName = "Explorer.exe";
            ps.StartInfo.Arguments = "";
            ps.Start();
        }

        private void mnNotepad_Click(object sender, RoutedEventArgs e)
        {

            System.Diagnostics.Process ps = new Process();
            ps.StartInfo.FileName = "Notepad.exe";
            ps.StartInfo.Arguments = "";
            ps.Start();
        }

        /// <summary>
        /// Unlike the other launchers, the command prompt opens in _actualDirectory. That is the
        /// folder of the last file opened or saved, or the startup folder.
        /// </summary>
        private void DosEbeneExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            System.Diagnostics.Process ps = new Process();
            ps.StartInfo.FileName = "CMD.exe";
            ps.StartInfo.Arguments = "";
            ps.StartInfo.WorkingDirectory = _actualDirectory;
            ps.Start();

        }

        private void mnTaskManager_Click(object sender, RoutedEventArgs e)
        {

            System.Diagnostics.Process ps = new Process();
            ps.StartInfo.FileName = "Taskmgr.exe";
            ps.StartInfo.Arguments = "";
            ps.Start();
        }

        private void mnSystemsteuerung_Click(object sender, RoutedEventArgs e)
        {

            System.Diagnostics.Process ps = new Process();
            ps.StartInfo.FileName = "control.exe";
            ps.StartInfo.Arguments = "";
            ps.Start();
        
        }

        private void mnSytemConfig_Click(object sender, RoutedEventArgs e)
        {
            System.Diagnostics.Process ps = new Process();
            ps.StartInfo.FileName = "msconfig.exe";
            ps.StartInfo.Arguments = "";
            ps.Start();

        }

        private void mnmsinfo32_Click(object sender, RoutedEventArgs e)
        {
            System.Diagnostics.Process ps = new Process();
            ps.StartInfo.FileName = "msinfo32.exe";
            ps.StartInfo.Arguments = "";
            ps.Start();

        }

        private void mnRegedit_Click(object sender, RoutedEventArgs e)
        {
            System.Diagnostics.Process ps = new Process();
            ps.StartInfo.FileName = "Regedit.exe";
            ps.StartInfo.Arguments = "";
            ps.Start();

        }

        private void mnCalc_Click(object sender, RoutedEventArgs e)
        {
            System.Diagnostics.Process ps = new Process();
            ps.StartInfo.FileName = "Calc.exe";
            ps.StartInfo.Arguments = "";
            ps.Start();

        }

        /// <summary>
        /// The options dialog is modal. The menu size is re-read only when it reports Retcode true,
        /// and otherwise it is left alone.
        /// </summary>
        private void OptionsExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            FOptions fopts = new FOptions(this);
            fopts.ShowDialog();
            if (fopts.Retcode) {
                setFonts();
            }
        }
        /// <summary>
        /// This overrides any size set from the font menu for the main menu only; the editor's font
        /// is unchanged.
        /// </summary>
        private void setFonts() {
            mainMenu.FontSize = MyRegistry.MenuSize;
        }

        private void ProgInfoExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            FProgInfo fProgInfo = new FProgInfo(this);
            fProgInfo.ShowDialog();
        }

    }
}
