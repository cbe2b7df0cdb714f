namespace Pelratix.App.BaseClass.Datas
{
    /// <summary>
    /// A channel's kind; the values follow the signal editor's type list.
    /// </summary>
    public enum SignalTypes
    {
        Digital = 0,
        Analog = 1,
        DigitalCompAnalog = 2,
        AnalogCompDigital = 3
    }

    /// <summary>
    /// A contact's call type; the call-type sort follows this order.
    /// </summary>
    public enum CallTypes
    {
        None,
        Private,
        Group,
        All,
        Dispatch,
        Repeater,
        PC
    }

    public enum OneTouchCallTypes
    {
        GroupCall
    }
}
