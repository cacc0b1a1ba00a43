/*
 * Makes a tab whose header is a CloseableHeader with a title label and a close button. The button
 * is visible while the tab is selected or under the mouse and hidden otherwise, and it turns red
 * while hovered. A click hands this tab and its TabControl to the parent's DeleteTabExecuted; this
 * class itself never removes the tab.
 */
using System.Windows.Controls;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;

namespace FM6000_Listview
{
    public class MyTabItem : TabItem
    {
        private CloseableHeader _closableTabHeader;
        private IDeleteTabExecuted _parent;
        private TabControl _tabcontrol;


        /// <summary>
        /// parent and tabcontrol are kept only to be passed back when the tab is closed. The three
        /// button handlers are attached once, here.
        /// </summary>
        public MyTabItem(IDeleteTabExecuted parent, TabControl tabcontrol)
        {
            _parent = parent;
            _tabcontrol = tabcontrol;
            _closableTabHeader = new CloseableHeader();

            this.Header = _closableTabHeader;

            _closableTabHeader.button_close.MouseEnter += new MouseEventHandler(button_close_MouseEnter);
            _closableTabHeader.button_close.MouseLeave += new MouseEventHandler(button_close_MouseLeave);
            _closableTabHeader.button_close.Click += new RoutedEventHandler(button_close_Click);  
        }

        /// <summary>
        /// Write-only: it sets the header label's content and has no getter.
        /// </summary>
        public string Title { set { _closableTabHeader.label_TabTitle.Content = value; } }

        protected override void OnSelected(RoutedEventArgs e)
        {
            base.OnSelected(e);
            _closableTabHeader.button_close.Visibility = Visibility.Visible;
        }

        protected override void OnUnselected(RoutedEventArgs e)
        {
            base.OnUnselected(e);
            _closableTabHeader.button_close.Visibility = Visibility.Hidden;
        }

        protected override void OnMouseEnter(System.Windows.Input.MouseEventArgs e)
        {
            base.OnMouseEnter(e);
            _closableTabHeader.button_close.Visibility = Visibility.Visible;
        }

        protected override void OnMouseLeave(System.Windows.Input.MouseEventArgs e)
        {
            base.OnMouseLeave(e);
            // When the mouse leaves, the button stays visible if this tab is selected, matching
            // OnSelected. Only unselected tabs hide it.
            if (IsSelected == false)
                _closableTabHeader.button_close.Visibility = Visibility.Hidden;
        }

        private void button_close_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            _closableTabHeader.button_close.Foreground = Brushes.Red;
        }

        private void button_close_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            _closableTabHeader.button_close.Foreground = Brushes.Black;
        }

        private void button_close_Click(object sender, RoutedEventArgs e)
        {
            _parent.DeleteTabExecuted(_tabcontrol,this);
        }

        private void label_TabTitle_SizeChanged(object sender, System.Windows.SizeChangedEventArgs e)
        {
            // Places the button 5 units to the right of the label's current width, with a top
            // margin of 3 and a right margin of 4.
            _closableTabHeader.button_close.Margin = new Thickness(_closableTabHeader.label_TabTitle.ActualWidth + 5 , 3, 4, 0 );
        }
    }
}
