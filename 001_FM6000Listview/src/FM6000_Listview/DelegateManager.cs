/*
 * Declares a void delegate type taking a bool, TabControl, MyTabItem and UListView.
 */
using System.Windows.Controls;

namespace FM6000_Listview
{
    public class  DelegateManager
    {
        public delegate void  setActiveRegister(bool left,TabControl tb,MyTabItem tp,UListView lv);
    }
}
