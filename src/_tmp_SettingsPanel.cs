using System;
using System.Windows.Forms;

// Temporary stand-in while the real control is built on another branch; deleted at merge.
public sealed class SettingsPanel : UserControl
{
    internal SettingsPanel(ref Project project)
    {
    }
}
