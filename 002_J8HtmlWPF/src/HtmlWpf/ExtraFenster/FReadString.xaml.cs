/*
 * Asks the user for one name, in a dialog whose heading and field label come from the constructor.
 * OK accepts the trimmed input only when Basis.CheckDateinamen returns true; it then sets Retcode
 * and closes. The Return and Escape keys map to OK and cancel, so the caller reads Retcode to
 * learn whether a name was accepted.
 */
using System;
using System.Windows;
using System.Windows.Input;
using FM6000_Listview;

namespace HtmlWpf
    {
    public partial class FReadString : Window
        {
        /// <summary>
        /// Stays false unless OK accepted the input.
        /// </summary>
        private bool retcode;
        public bool Retcode { get { return retcode; } }


        // Konstruktor
        public FReadString(Window parent, string caption, string itemcaption)
            {
            InitializeComponent();
            labelTitel.Content = caption;
            labelItem.Content = itemcaption;
            this.Owner = parent;
            }

        private void Window_Loaded(object sender, RoutedEventArgs e)
            {
            tInput.Focus();
            }

        private void bnOk_Click(object sender, RoutedEventArgs e)
            {
            if (Basis.CheckDateinamen(tInput.Text.Trim()) == true)
                { retcode = true; Close(); }
            else 
                { Basis.ErrorMsg("Der neue Name ist nicht gültig", "Hinweis"); }
            }

        private void bnEsc_Click(object sender, RoutedEventArgs e)
            {
            Close();
            }
        /// <summary>
        /// Keyboard.IsKeyDown reads the live key state rather than e.Key. Both checks run in turn,
        /// and e.Handled is not set.
        /// </summary>
        private void Window_KeyDown(object sender, KeyEventArgs e)
            {
            if (Keyboard.IsKeyDown(Key.Return) == true)
                { bnOk_Click(sender, e); }

            if (Keyboard.IsKeyDown(Key.Escape) == true)
                { bnEsc_Click(sender, e); }
            }
        } // class
    } // namespace
