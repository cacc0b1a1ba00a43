/*
 * Modal search dialog owned by the calling window. OK closes it only when the search text is not
 * empty and then sets Retcode. The caller reads Retcode and the input controls after ShowDialog
 * returns. Return and Escape pressed in the window act as OK and Cancel.
 */
using System.Windows;
using System.Windows.Input;
using FM6000_Listview;

namespace HtmlWpf
    {
    public partial class FFind : Window
        {
        /// <summary>
        /// Stays false when the dialog is closed by Escape, by the close button or by the window
        /// frame.
        /// </summary>
        private bool retcode;
        public bool Retcode { get { return retcode; } }


        // Konstruktor
        public FFind(Window parent)
            {
            InitializeComponent();
            this.Owner = parent;
            }

        private void Window_Loaded(object sender, RoutedEventArgs e)
            {
            tInput.Focus();
            }

        private void bnOk_Click(object sender, RoutedEventArgs e)
            {
            if (tInput.Text.Length > 0)
                { retcode = true; Close(); }
            else
                { Basis.ErrorMsg("Bitte geben Sie einen Suchbegriff ein", "Hinweis"); }
            }

        private void bnEsc_Click(object sender, RoutedEventArgs e)
            {
            Close();
            }
        private void Window_KeyDown(object sender, KeyEventArgs e)
            {
            if (Keyboard.IsKeyDown(Key.Return) == true)
                { bnOk_Click(sender, e); }

            if (Keyboard.IsKeyDown(Key.Escape) == true)
                { bnEsc_Click(sender, e); }
            }
        } // class
    } // namespace
