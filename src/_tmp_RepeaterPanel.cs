using System;
using System.Windows.Forms;

// Temporary stand-in while the real panel is written on another branch; deleted at merge.
internal sealed class RepeaterPanel : UserControl
{
    internal RepeaterPanel(ref Project project)
    {
    }
}
