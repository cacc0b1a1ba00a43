/*
 * Modal rename dialog that puts the old name in tVon and prefills tBis with it for editing.
 * bnOk_Click accepts a name only when Basis.CheckDateinamen approves it and it differs from the
 * old one, then sets Retcode and closes. Escape or Cancel close the dialog with Retcode false.
 * Window_KeyDown forwards Enter and Escape to the button handlers.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.IO;

namespace FM6000_Listview
{
    /// <summary>
    /// Interaktionslogik für FrenameWindow.xaml
    /// </summary>
    public partial class FRenameWindow : Window
    {
        /// <summary>
        /// Old name from the constructor; copied into both text boxes only in Window_Loaded, once
        /// the controls are shown.
        /// </summary>
        string von;
        bool retcode = false;

        // ---------------------------
        // gibt den Retcode 'true' zurück, wenn überhaupt etwas eingegeben wurde
        // ---------------------------
        public bool Retcode
        {
            get { return retcode; }
        } // Retcode


        // ---------------------------
        // Konstuktor
        // parent = Parentwindow, von: der alte Name, dir = true, wenn es ein Directory ist
        // ---------------------------
        public FRenameWindow(Window parent, string von, bool dir)
        {
            InitializeComponent();
            this.von = von;
            // dir only changes the title label; validation is the same for files and directories.
            if (dir)
            {
                this.labelTitel.Content = "Umbenennen eines Direktories";
            }
            else
            {
                this.labelTitel.Content = "Umbenennen einer Datei";
            }
            this.Owner = parent;

        } // Konstruktor

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            tVon.Text = von;
            tBis.Text = von;
            tBis.Focus();
        }


        private void bnOk_Click(object sender, RoutedEventArgs e)
        {
            string to = tBis.Text.Trim();
            if (Basis.CheckDateinamen(to))
            {
                // Ordinal, case-sensitive comparison after trimming: "a.txt" to "A.txt" passes,
                // while " a.txt " to "a.txt" is rejected as unchanged.
                if (to.Equals(tVon.Text.Trim()))
                {
                    Basis.ErrorMsg("Der neue Name muss sich von Original unterscheiden", "Hinweis");
                }
                else
                {
                    retcode = true;
                    Close();
                }
            }
            else
            {
                Basis.ErrorMsg("Der neue Name ist nicht gültig", "Hinweis");
            }

        } // bnOk_Click


        private void bnEsc_Click(object sender, RoutedEventArgs e)
        {
            Close();
        } // bnEsc_Click

        private void Window_KeyDown(object sender, KeyEventArgs e)
        {
            // Abbruch, wenn die Eingabetaste gedrückt wird
            if (Keyboard.IsKeyDown(Key.Return))
            {
                bnOk_Click(sender, e);
            }

            // Abbruch, wenn die ESC-Taste gedrückt wird
            if (Keyboard.IsKeyDown(Key.Escape))
            {
                bnEsc_Click(sender, e);
            }

        } // Window_KeyDown
    }
}
