/*
 * Two plain settings holders: a one-touch call entry made of call id, call type and slot number,
 * and connection settings with a timeout and an enabled flag. The setters store values without
 * checks.
 */
using Pelratix.App.BaseClass.Datas;

public sealed class OneTouchCallConfig
{
    private int callId;
    private OneTouchCallTypes callType;
    private int slotNumber;

    public OneTouchCallConfig()
    {
        // The parameterless constructor takes its id and slot defaults from ChannelSetting and
        // Cell and makes the entry a group call.
        callId = ChannelSetting.GetDefaultId();
        callType = OneTouchCallTypes.GroupCall;
        slotNumber = Cell.GetDefaultSlotNumber();
    }

    public OneTouchCallConfig(int callId, OneTouchCallTypes callType, int slotNumber)
    {
        this.callId = callId;
        this.callType = callType;
        this.slotNumber = slotNumber;
    }

    public int GetCallId()
    {
        return callId;
    }

    public void SetCallId(int value)
    {
        callId = value;
    }

    public OneTouchCallTypes GetCallType()
    {
        return callType;
    }

    public void SetCallType(OneTouchCallTypes value)
    {
        callType = value;
    }

    public int GetSlotNumber()
    {
        return slotNumber;
    }

    public void SetSlotNumber(int value)
    {
        slotNumber = value;
    }
}

public sealed class ConnectionSettings
{
    private int timeoutMs;
    private bool enabled;

    public ConnectionSettings()
    {
        // Defaults are a timeout of 4000 and an enabled connection.
        SetTimeoutMs(4000);
        SetEnabled(true);
    }

    public int GetTimeoutMs()
    {
        return timeoutMs;
    }

    public void SetTimeoutMs(int value)
    {
        timeoutMs = value;
    }

    public bool IsEnabled()
    {
        return enabled;
    }

    public void SetEnabled(bool value)
    {
        enabled = value;
    }
}
