using System;

/// <summary>
/// Names the zone chosen in the event panel.
/// </summary>
public sealed class ItemEventArgs : EventArgs
{
    private readonly CallGroup group;

    public ItemEventArgs(CallGroup group)
    {
        this.group = group;
    }

    public CallGroup GetGroup()
    {
        return group;
    }
}

/// <summary>
/// Names the channel whose settings changed or that was chosen.
/// </summary>
public sealed class SettingsChangedEventArgs : EventArgs
{
    private readonly SignalItem signal;

    public SettingsChangedEventArgs(SignalItem signal)
    {
        this.signal = signal;
    }

    public SignalItem GetSignal()
    {
        return signal;
    }
}
