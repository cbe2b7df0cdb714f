using System;
using System.Windows.Forms;

// Temporary stand-in while the real control is built on another branch; deleted at merge.
public sealed class SignalConfigControl : UserControl
{
    internal SignalConfigControl(SignalTypes signalType, ref Project project)
    {
    }

    public void AddSettingsChanged(EventHandler<SettingsChangedEventArgs> handler)
    {
    }

    internal SignalItem GetSignal()
    {
        return null;
    }

    internal void SetSignal(SignalItem signal)
    {
    }
}
