/*
 * Declares two WPF interfaces: one returns a UListView chosen by a boolean left flag, and the
 * other takes a TabControl and a TabItem for tab deletion.
 */
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media.Effects;
using System.Windows.Resources;
using System.Windows.Markup;
using System.Windows;

namespace FM6000_Listview
{
    public interface ITabControlManager
    {
        UListView getActiveListView(bool left);
    }

    public interface IDeleteTabExecuted
    {
        void DeleteTabExecuted(TabControl tabcontrol, TabItem tabitem);
    }
}
