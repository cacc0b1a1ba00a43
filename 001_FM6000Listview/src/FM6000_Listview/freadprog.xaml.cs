/*
 * Modal editor for a program entry that pairs a label with a file path, picked through filters for
 * executables, Word and Excel files. The constructor pre-fills both boxes, and OK validates them
 * and sets Retcode before closing. Callers then read Retcode, Bez and Prog. Any other way of
 * closing leaves Retcode false.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.IO;
using System.Windows.Forms;
namespace FM6000_Listview
{
    public partial class FReadProg : System.Windows.Window
    {
        /// <summary>
        /// Becomes true only after all three checks in bnOk_Click pass.
        /// </summary>
        private bool retcode = false;

        public bool Retcode
        {
            get { return retcode; }
        }
        public string Bez
        {
            get { return tBez.Text.Trim(); }
        }
        public string Prog
        {
            get { return tProg.Text.Trim(); }
        }

        /// <summary>
        /// The path argument fills the program box.
        /// </summary>
        public FReadProg(System.Windows.Window parent, string bez, string path)
        {
            InitializeComponent();
            this.Owner = parent;
            this.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterOwner;
            tBez.Text = bez;
            tProg.Text = path;
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
        }

        private void bnOk_Click(object sender, RoutedEventArgs e)
        {
            // Validation runs in order: label, program text, then file existence. Each failure
            // shows a message, focuses its box and returns, leaving the window open.
            if (tBez.Text.Trim().Length == 0)
            {
                Basis.ErrorMsg("Geben Sie bitte eine Bezeichnung ein", "Hinweis");
                tBez.Focus();
                return;
            }
            if (tProg.Text.Trim().Length == 0)
            {
                Basis.ErrorMsg("Geben Sie bitte ein Verzeichnis ein", "Hinweis");
                tProg.Focus();
                return;
            }
            // File.Exists is false for a directory, so a folder path is rejected here.
            if (!File.Exists(tProg.Text.Trim()))
            {
                Basis.ErrorMsg("Das Programm existiert nicht", "Hinweis");
                tProg.Focus();
                return;
            }
            retcode = true;
            this.Close();
        }

        private void bnEsc_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void Window_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            // Reads the keyboard state directly. Return triggers the OK validation, and Escape
            // closes without setting Retcode.
            if (System.Windows.Input.Keyboard.IsKeyDown(System.Windows.Input.Key.Return)) bnOk_Click(sender, e);
            if (System.Windows.Input.Keyboard.IsKeyDown(System.Windows.Input.Key.Escape)) bnEsc_Click(sender, e);
        }

        private void bnSelectFile_Click(object sender, RoutedEventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            // Browsing starts in the process's current working directory.
            dlg.InitialDirectory = System.Environment.CurrentDirectory;
            // Display text and pattern alternate, separated by '|'. With the default filter index,
            // the first pair (executables) is active.
            dlg.Filter = "Programm (*.exe)|*.exe|Word-Dateien (*.doc?)|*.doc?|Excel-Dateien (*.xls?)|*.xls?|Alle Dateien (*.*)|*.*";
            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // FileName is the full path of the chosen file, and it replaces the box text only
                // on OK.
                tProg.Text = dlg.FileName;
            }
        }
    }
}
