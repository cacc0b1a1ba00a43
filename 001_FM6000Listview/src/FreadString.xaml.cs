/*
 * Modal dialog that asks for one name, showing the caption and item label passed in, and accepts
 * the text only when Basis.CheckDateinamen approves the trimmed input. Window_KeyDown routes Enter
 * and Escape to the same handlers as the OK and Cancel buttons. Callers check Retcode after the
 * dialog closes and read Input only when it is true.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace FM6000_Listview
{
    /// <summary>
    /// Interaktionslogik für FReadString.xaml
    /// </summary>
    public partial class FReadString : Window
    {
        /// <summary>
        /// Stays false on Escape, Cancel or closing the window; only a validated OK sets it.
        /// </summary>
        bool retcode = false;

        // ---------------------------
        // gibt den eingetippten Text zurück
        // ---------------------------
        public string Input
        {
            // Trimmed on every read, which is the same form that bnOk_Click validated.
            get { return tInput.Text.Trim(); }
        }

        // ---------------------------
        // gibt den Retcode 'true' zurück, wenn überhaupt etwas eingegeben wurde
        // ---------------------------
        public bool Retcode
        {
            get { return retcode; }
        } // Retcode



        public FReadString(Window parent, string caption, string itemcaption)
        {
            InitializeComponent();
            this.Title = caption;
            labelTitel.Content = caption;
            labelItem.Content = itemcaption;
            this.Owner = parent;
            // Needs Owner set first, since CenterOwner positions the dialog relative to it.
            WindowStartupLocation = WindowStartupLocation.CenterOwner;
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            tInput.Focus();
        }


        private void bnOk_Click(object sender, RoutedEventArgs e)
        {
            if (Basis.CheckDateinamen(tInput.Text.Trim()))
            {
                retcode = true;
                Close();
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
