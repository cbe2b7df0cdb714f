using System.IO.Ports;
using System.Windows.Forms;

/// <summary>
/// The checks before a radio job: a serial port is there at all, and the channel opened.
/// </summary>
internal static class ConnectionValidator
{
    /// <summary>
    /// False when the machine has no serial port; whether one is chosen is asked afterwards.
    /// </summary>
    public static bool HasSerialPort()
    {
        return SerialPort.GetPortNames().Length > 0;
    }

    /// <summary>
    /// Whether the channel that OpenPort gave is open; the caller ends silently otherwise.
    /// </summary>
    public static bool IsOpen(Form owner, IDataChannel channel)
    {
        return channel != null && channel.IsOpen();
    }
}
