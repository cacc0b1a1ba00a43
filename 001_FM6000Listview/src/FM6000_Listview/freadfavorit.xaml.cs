/*
 * Modal editor for a favorite that pairs a label with a folder path. The constructor pre-fills
 * both text boxes, and OK validates them and sets Retcode before closing. The caller then reads
 * Retcode, Bez and Path. Closing by Cancel, Escape or the window frame leaves Retcode false.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;

namespace FM6000_Listview
{
    public partial class FReadFavorit : System.Windows.Window
    {
        /// <summary>
        /// Set to true only in bnOk_Click, after every check passes and just before the window
        /// closes.
        /// </summary>
        private bool retcode = false;

        public bool Retcode
        {
            get { return retcode; }
        }
        public string Bez
        {
            // Reads the trimmed text live from the control, so it reflects whatever the box holds
            // when read.
            get { return tBez.Text.Trim(); }
        }
        public string Path
        {
            get { return tPath.Text.Trim(); }
        }

        public FReadFavorit(System.Windows.Window parent, string bez, string path)
        {
            InitializeComponent();
            // The owner must be set for CenterOwner to place this window over the parent.
            this.Owner = parent;
            this.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterOwner;
            tBez.Text = bez;
            tPath.Text = path;
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
        }

        private void bnOk_Click(object sender, RoutedEventArgs e)
        {
            // Checks run in a fixed order: label, path, then existence. The first failure shows a
            // message, focuses the offending box and returns without closing.
            if (tBez.Text.Trim().Length == 0)
            {
                Basis.ErrorMsg("Geben Sie bitte eine Bezeichnung ein", "Hinweis");
                tBez.Focus();
                return;
            }
            if (tPath.Text.Trim().Length == 0)
            {
                Basis.ErrorMsg("Geben Sie bitte ein Verzeichnis ein", "Hinweis");
                tPath.Focus();
                return;
            }
            // The trimmed path must name an existing directory, so a path to a file fails here.
            if (!System.IO.Directory.Exists(tPath.Text.Trim()))
            {
                Basis.ErrorMsg("Das Verzeichnis existiert nicht", "Hinweis");
                tPath.Focus();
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
            // Checks the live keyboard state rather than e.Key. Return runs the same validation as
            // OK, and Escape cancels.
            if (System.Windows.Input.Keyboard.IsKeyDown(System.Windows.Input.Key.Return)) bnOk_Click(sender, e);
            if (System.Windows.Input.Keyboard.IsKeyDown(System.Windows.Input.Key.Escape)) bnEsc_Click(sender, e);
        }

        private void bnSelectFolder_Click(object sender, RoutedEventArgs e)
        {

            FolderBrowserDialog dlg = new FolderBrowserDialog();
            // Only an OK result replaces the path, so cancelling the browser keeps the current
            // text.
            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                tPath.Text = dlg.SelectedPath;

        }
    }
}
