/*
 * Dialog that asks for a new name for an item, prefilled with the current one. The constructor
 * sets the owner window; on load both text boxes show the source and the target box gets focus. OK
 * accepts only a name that passes CheckDateinamenWithPath and differs from the source, then sets
 * Retcode and closes. Escape or the cancel button close with Retcode left false.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace FM6000_Listview
{
    public partial class FCopyWindow : Window
    {
        private string von;
        private bool retcode;
        public bool Retcode { get { return retcode; } }

        public FCopyWindow(Window parent, string von)
        {
            InitializeComponent();
            this.von = von;
            Owner = parent;
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            tVon.Text = von;
            tBis.Text = von;
            tBis.Focus();
        }

        private void bnOk_Click(object sender, RoutedEventArgs e)
        {
            string s = tBis.Text.Trim();
            if (Basis.CheckDateinamenWithPath(s))
            {
                if (s.Equals(tVon.Text.Trim()))
                    Basis.ErrorMsg("Der neue Name muss sich von Original unterscheiden", "Hinweis");
                else
                {
                    retcode = true;
                    Close();
                }
            }
            else
                Basis.ErrorMsg("Der neue Name ist nicht gültig", "Hinweis");
        }

        private void bnEsc_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void Window_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter and Escape act as the OK and cancel buttons.
            if (Keyboard.IsKeyDown(Key.Return))
                bnOk_Click(sender, e);
            if (Keyboard.IsKeyDown(Key.Escape))
                bnEsc_Click(sender, e);
        }
    }
}
