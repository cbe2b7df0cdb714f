using System;
using System.Windows.Forms;

// Temporary stand-in while the real panel is written on another branch; deleted at merge.
internal sealed class EventPanel : UserControl
{
    internal EventPanel(ref Project project)
    {
    }

    internal void AddGroupSelectedHandler(EventHandler<ItemEventArgs> handler)
    {
    }

    internal void Reload()
    {
    }
}
