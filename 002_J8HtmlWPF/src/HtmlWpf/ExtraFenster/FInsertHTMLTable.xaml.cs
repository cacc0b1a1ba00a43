/*
 * Dialog that collects the row and column counts and the options for a new HTML table. Rows and
 * columns are parsed only on OK, and Retcode becomes true only when both parse as integers. All
 * other options are read directly from the check boxes and the frame combo box when the caller
 * asks for them. Return and Escape act as OK and Cancel.
 */
using System.Windows;
using System.Windows.Input;
using FM6000_Listview;

namespace HtmlWpf
    {
    public partial class FInsertHTMLTable : Window
        {
        private bool retcode;
        public bool Retcode { get { return retcode; } }

        /// <summary>
        /// Only meaningful when Retcode is true.
        /// </summary>
        private int anzRow;
        private int anzCol;
        public int AnzRow { get { return anzRow; } }
        public int AnzCol { get { return anzCol; } }

        /// <summary>
        /// IsChecked is a nullable bool, so the comparison with true turns an unset or
        /// indeterminate box into false.
        /// </summary>
        public bool HeaderInFirstRow { get { return chkHeaderInFirstRow.IsChecked == true; } }
        public bool HeaderInFirstCol { get { return chkHeaderInFirstCol.IsChecked == true; } }
        public bool Head { get { return chkHead.IsChecked == true; } }
        public bool Foot { get { return chkFoot.IsChecked == true; } }
        public bool Body { get { return chkBody.IsChecked == true; } }
        public bool CellSpacing { get { return chkCellSpacing.IsChecked == true; } }
        public bool CellPadding { get { return chkCellPadding.IsChecked == true; } }
        public bool Colgroup { get { return chkColgroup.IsChecked == true; } }
        /// <summary>
        /// Index of the selected frame entry; WPF returns -1 when nothing is selected.
        /// </summary>
        public int CellFrame { get { return cbFrame.SelectedIndex; } }


        public FInsertHTMLTable()
            {
            InitializeComponent();
            }

        private void Window_Loaded(object sender, RoutedEventArgs e)
            {
            tRows.Focus();
            }

        private void bnOk_Click(object sender, RoutedEventArgs e)
            {
            // Blanks around the numbers are trimmed, so " 3 " is read as 3, while "3x" keeps the
            // dialog open and shows a hint.
            if (int.TryParse(tRows.Text.Trim(), out anzRow) && int.TryParse(tCols.Text.Trim(), out anzCol))
                { retcode = true; Close(); }
            else
                { Basis.ErrorMsg("Bitte geben Sie für Zeilen und Spalten eine Zahl ein", "Hinweis"); }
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
