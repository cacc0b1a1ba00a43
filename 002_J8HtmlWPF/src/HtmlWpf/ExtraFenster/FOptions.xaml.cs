/*
 * Edits the settings held by the object returned from SingVar.getInstance(), in a dialog owned by
 * the calling window. Window_Loaded copies the current values into the check boxes, text boxes and
 * port radio buttons. bnOk_Click checks the tab length, writes every value back and sets Result to
 * true before closing. Cancelling or closing the window any other way leaves the settings
 * untouched and Result false, so the caller reads Result after the dialog closes. The two browse
 * buttons only fill the browser text boxes, and nothing is saved until OK succeeds.
 */
using System;
using System.Windows;
using Microsoft.Win32;
using FM6000_Listview;

namespace HtmlWpf
    {
    public partial class FOptions : Window
        {
        /// <summary>
        /// Becomes true only when OK passes the tab-length check, so Escape, the cancel button and
        /// the window's close box all report a cancelled dialog.
        /// </summary>
        private bool result;
        public bool Result { get { return result; } }

        public FOptions(Window parent)
            {
            InitializeComponent();
            this.Owner = parent;
            // Centering on the owner depends on Owner being assigned in the line above.
            WindowStartupLocation = WindowStartupLocation.CenterOwner;
            }

        private void Window_Loaded(object sender, RoutedEventArgs e)
            {
            SingVar singVar = SingVar.getInstance();

            chkWordWrap.IsChecked = singVar.WordWrap;
            chkStartDirComplete.IsChecked = singVar.StartDirComplete;
            // The tab length is held as an int and shown as text here; bnOk_Click parses it back
            // and checks its range.
            tabLength.Text = singVar.TabLength.ToString();
            // Always opens on the first tab, the same tab bnOk_Click switches back to when the tab
            // length is invalid.
            tabControl.SelectedIndex = 0;
            tBrowser6.Text = singVar.Browser6;
            tBrowser7.Text = singVar.Browser7;
            
            // Port 80 is checked first so that a stored PHP port other than "80", "8080" or "8081"
            // still leaves one button checked; a matching value then overrides it.
            rbPHP80.IsChecked = true;
            if (singVar.Phpport.Equals("80") == true)
                { rbPHP80.IsChecked = true; }
            if (singVar.Phpport.Equals("8080") == true)
                { rbPHP8080.IsChecked = true; }
            if (singVar.Phpport.Equals("8081") == true)
                { rbPHP8081.IsChecked = true; }

            // The JSP port uses the same exact, case-sensitive string comparisons as the PHP port.
            if (singVar.Jspport.Equals("80") == true)
                { rbJSP80.IsChecked = true; }
            if (singVar.Jspport.Equals("8080") == true)
                { rbJSP8080.IsChecked = true; }
            if (singVar.Jspport.Equals("8081") == true)
                { rbJSP8081.IsChecked = true; }
            }


        // *******************************************************************
        private void bnOk_Click(object sender, RoutedEventArgs e)
            {
            int tl;

            // Accepts only whole numbers from 1 to 20 after trimming. For example " 4 " passes as
            // 4, while "0", "21" or "4.5" fail. When the check fails, no setting is written.
            if (int.TryParse(tabLength.Text.Trim(), out tl) && tl > 0 && tl <= 20)
                {
                SingVar singVar = SingVar.getInstance();

                // IsChecked is a nullable bool, so comparing with true turns both unchecked and
                // indeterminate into false.
                singVar.WordWrap = chkWordWrap.IsChecked == true;
                singVar.StartDirComplete = chkStartDirComplete.IsChecked == true;
                singVar.Browser6 = tBrowser6.Text.Trim();
                singVar.Browser7 = tBrowser7.Text.Trim();
                singVar.TabLength = tl;

                // Stores the port of the first checked button as a string. The else branch only
                // reports a message; the remaining values are still saved and the dialog still
                // closes.
                if (rbPHP80.IsChecked == true)
                    { singVar.Phpport = "80"; }
                else if (rbPHP8080.IsChecked == true)
                    { singVar.Phpport = "8080"; }
                else if (rbPHP8081.IsChecked == true)
                    { singVar.Phpport = "8081"; }
                else
                    { Basis.ErrorMsg("Wrong check of the radionButton of the PHP-ports", "Tip"); }

                if (rbJSP80.IsChecked == true)
                    { singVar.Jspport = "80"; }
                else if (rbJSP8080.IsChecked == true)
                    { singVar.Jspport = "8080"; }
                else if (rbJSP8081.IsChecked == true)
                    { singVar.Jspport = "8081"; }
                else
                    { Basis.ErrorMsg("Wrong check of the radionButton of the JSP-ports", "Tip"); }

                result = true;
                Close();
                }

            else
                {
                // The dialog stays open, returns to the first tab and focuses the tab-length box
                // so the user can correct the value.
                Basis.ErrorMsg("Please insert a number for the tab-width\r\nTabwidth: 1-20 chars", "Tip");
                tabControl.SelectedIndex = 0;
                tabLength.Focus();
                }
            }

        private void bnEsc_Click(object sender, RoutedEventArgs e)
            {
            Close();
            }

        /// <summary>
        /// The chosen path goes into tBrowser6, which bnOk_Click later stores as Browser6.
        /// Cancelling the file dialog keeps the old text.
        /// </summary>
        private void bnOpenBrowser5_Click(object sender, RoutedEventArgs e)
            {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.DefaultExt = ".exe";
            openFileDialog.InitialDirectory = "c:\\";
            openFileDialog.Filter = @"Programs (*.exe)|*.exe|All files (*.*)|*.*";
            openFileDialog.Multiselect = false;
            openFileDialog.Title = "Select the 5. browser";

            if (openFileDialog.ShowDialog(this) == true)
                {
                tBrowser6.Text = openFileDialog.FileName;      
                }
            }

        /// <summary>
        /// Works like the handler above, but fills tBrowser7, which bnOk_Click stores as Browser7.
        /// </summary>
        private void bnOpenBrowser6_Click(object sender, RoutedEventArgs e)
            {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.DefaultExt = ".exe";
            openFileDialog.InitialDirectory = "c:\\";
            openFileDialog.Filter = @"Programs (*.exe)|*.exe|All files (*.*)|*.*";
            openFileDialog.Multiselect = false;
            openFileDialog.Title = "Select the 6. browser";

            if (openFileDialog.ShowDialog(this) == true)
                {
                tBrowser7.Text = openFileDialog.FileName;
                }
            }
        } // class
    } // namespace
