using System;
using System.Windows.Forms;

// Temporary stand-in while the real panel is written on another branch; deleted at merge.
internal sealed class HostPanel : UserControl
{
    internal HostPanel(ref Project project)
    {
    }

    internal void AddSignalSelectedHandler(EventHandler<SettingsChangedEventArgs> handler)
    {
    }

    internal void AddGroupChangedHandler(EventHandler<SettingsChangedEventArgs> handler)
    {
    }

    internal void AddGroupRefreshHandler(EventHandler<SettingsChangedEventArgs> handler)
    {
    }

    internal void SetGroup(CallGroup group)
    {
    }

    internal CallGroup GetGroup()
    {
        return null;
    }
}
