using System;
using System.Windows.Forms;

// Temporary stand-in while the real panel is written on another branch; deleted at merge.
internal sealed class CallPanel : UserControl
{
    internal CallPanel(ref Project project)
    {
    }

    internal void SetEntry(MdcEntry entry)
    {
    }
}
