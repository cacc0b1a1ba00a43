using System.Windows;

namespace FM6000_Listview
{
    public partial class App : System.Windows.Application
    {
    }
}
