/// <summary>
/// A byte channel to the radio. IsOpen only reports whether the channel is open, Open opens it and
/// Close closes it.
/// </summary>
internal interface IDataChannel
{
    bool IsOpen();

    bool Open();

    bool Close();

    bool ReadFrame(out byte[] data);

    bool ReadFrame(out byte[] data, int count);

    bool WriteFrame(byte[] data);

    bool SendText(string text);
}
