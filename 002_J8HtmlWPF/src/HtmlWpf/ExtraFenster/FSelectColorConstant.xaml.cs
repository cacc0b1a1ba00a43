/*
 * Offers a fixed list of color names and previews the highlighted color on a panel. OK stores the
 * selected name in SelectedColor and sets RetCode; the cancel button closes with both left
 * unchanged. The preview is chosen by list index, not by name. For that reason, the item order in
 * Window_Loaded and the case numbers in listboxColor_SelectionChanged must stay in step when a
 * color is added or moved.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace HtmlWpf
    {
    public partial class FSelectColorConstant : Window
        {
        private bool retcode;
        public bool RetCode { get { return retcode; } }

        /// <summary>
        /// Keeps its initial value unless OK is pressed.
        /// </summary>
        private string sColor = "";
        public string SelectedColor { get { return sColor; } }


        public FSelectColorConstant()
            {
            InitializeComponent();
            }

        private void Window_Loaded(object sender, RoutedEventArgs e)
            {
            // Clearing first means the list is rebuilt from scratch each time the window loads.
            listboxColor.Items.Clear();

            listboxColor.Items.Add("white");
            listboxColor.Items.Add("red");
            listboxColor.Items.Add("blue");
            listboxColor.Items.Add("black");
            listboxColor.Items.Add("green");
            listboxColor.Items.Add("yellow");
            listboxColor.Items.Add("cyan");
            listboxColor.Items.Add("magenta");
            listboxColor.Items.Add("purple");
            listboxColor.Items.Add("navy");
            listboxColor.Items.Add("olive");
            listboxColor.Items.Add("lime");
            listboxColor.Items.Add("aqua");
            listboxColor.Items.Add("teal");
            listboxColor.Items.Add("silver");
            listboxColor.Items.Add("maroon");

            // Selecting index 0 raises SelectionChanged, so the preview panel starts out white.
            listboxColor.SelectedIndex = 0;
            }

        private void bnOk_Click(object sender, RoutedEventArgs e)
            {
            // Reads the name at the selected index. For example, index 8 gives "purple".
            sColor = (string)listboxColor.Items[listboxColor.SelectedIndex];
            retcode = true;
            Close();
            }

        private void bnEsc_Click(object sender, RoutedEventArgs e)
            {
            Close();
            }

        /// <summary>
        /// Only Return is mapped here; Escape has no binding in this handler.
        /// </summary>
        private void Window_KeyDown(object sender, KeyEventArgs e)
            {
            if (Keyboard.IsKeyDown(Key.Return) == true)
                { bnOk_Click(sender, e); }
            }

        private void listboxColor_SelectionChanged(object sender, SelectionChangedEventArgs e)
            {
            // Each case number matches an item's position in the list. For example, index 9 is
            // "navy" in Window_Loaded and Brushes.Navy here. Any other index leaves the panel
            // background as it was.
            switch(listboxColor.SelectedIndex)
                {
                case 0: panelColor.Background = Brushes.White; break;
                case 1: panelColor.Background = Brushes.Red; break;
                case 2: panelColor.Background = Brushes.Blue; break;
                case 3: panelColor.Background = Brushes.Black; break;
                case 4: panelColor.Background = Brushes.Green; break;
                case 5: panelColor.Background = Brushes.Yellow; break;
                case 6: panelColor.Background = Brushes.Cyan; break;
                case 7: panelColor.Background = Brushes.Magenta; break;
                case 8: panelColor.Background = Brushes.Purple; break;
                case 9: panelColor.Background = Brushes.Navy; break;
                case 10: panelColor.Background = Brushes.Olive; break;
                case 11: panelColor.Background = Brushes.Lime; break;
                case 12: panelColor.Background = Brushes.Aqua; break;
                case 13: panelColor.Background = Brushes.Teal; break;
                case 14: panelColor.Background = Brushes.Silver; break;
                case 15: panelColor.Background = Brushes.Maroon; break;
                }
            }
        } // class
    } // namespace
