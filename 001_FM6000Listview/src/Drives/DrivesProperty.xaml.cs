/*
 * A WPF user control whose constructor only loads its XAML-defined content.
 */
using System.Windows;
using System.Windows.Controls;

namespace FM6000_Listview
{
    public partial class DrivesProperty : UserControl
    {
        public DrivesProperty()
        {
            InitializeComponent();
        }

    }
}
