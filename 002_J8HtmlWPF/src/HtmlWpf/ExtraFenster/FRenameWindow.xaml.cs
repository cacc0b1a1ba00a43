/*
 * Lets the user edit a file or directory name, starting from the current name passed in as von;
 * the dir flag only picks the heading text. OK needs the trimmed new name to pass
 * Basis.CheckDateinamen and to differ from the original; it then sets Retcode and closes. The
 * Return and Escape keys act as OK and cancel.
 */
using System;
using System.Windows;
using System.Windows.Input;
using FM6000_Listview;

namespace HtmlWpf
    {
    public partial class FRenameWindow : Window
        {
        private string von;
        private bool retcode;
        public bool Retcode { get { return retcode; } }


        public FRenameWindow(Window parent, string von, bool dir)
            {
            InitializeComponent();
            // The name is kept in a field because the text boxes are filled later, in
            // Window_Loaded.
            this.von = von;
            if (dir == true)
                { labelTitel.Content = "Umbenennen eines Direktories"; }
            else
                { labelTitel.Content = "Umbenennen einer Datei";  }

            WindowStartupLocation = WindowStartupLocation.CenterOwner;
            this.Owner = parent;
            }

        private void Window_Loaded(object sender, RoutedEventArgs e)
            {
            tVon.Text = von;
            tBis.Text = von;
            // Focus goes to the editable box, which starts out holding the old name.
            tBis.Focus();
            }

        private void bnOk_Click(object sender, RoutedEventArgs e)
            {
            string neu = tBis.Text.Trim();

            if (Basis.CheckDateinamen(neu) == true)
                {
                // Both sides are trimmed and compared case-sensitively. So "a.txt " against
                // "a.txt" counts as unchanged, while "A.txt" counts as a new name.
                if (neu.Equals(tVon.Text.Trim()) == true)
                    { Basis.ErrorMsg("Der neue Name muss sich von Original unterscheiden", "Hinweis"); }
                else
                    { retcode = true; Close(); }
                }
            else
                { Basis.ErrorMsg("Der neue Name ist nicht gültig", "Hinweis"); }
            }

        private void bnEsc_Click(object sender, RoutedEventArgs e)
            {
            Close();
            }
        /// <summary>
        /// The else-if lets only one key act per event. Setting e.Handled stops further routing of
        /// a key this handler has already acted on.
        /// </summary>
        private void Window_KeyDown(object sender, KeyEventArgs e)
            {
            if (Keyboard.IsKeyDown(Key.Return) == true)
                { bnOk_Click(sender, e); e.Handled = true; }
            else
                {
                if (Keyboard.IsKeyDown(Key.Escape) == true)
                    { bnEsc_Click(sender, e); e.Handled = true; }
                }
            }
        } // class
    } // namespace
