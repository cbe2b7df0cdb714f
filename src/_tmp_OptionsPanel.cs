using System;
using System.Windows.Forms;

// Temporary stand-in while the real control is built on another branch; deleted at merge.
public sealed class OptionsPanel : UserControl
{
    internal OptionsPanel(ref Project project)
    {
    }
}
