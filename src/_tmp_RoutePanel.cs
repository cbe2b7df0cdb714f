using System;
using System.Windows.Forms;

// Temporary stand-in while the real panel is written on another branch; deleted at merge.
internal sealed class RoutePanel : UserControl
{
    internal RoutePanel(ref Project project)
    {
    }

    internal void SetChannel(ChannelSetting channel)
    {
    }
}
