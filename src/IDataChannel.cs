/// <summary>
/// A byte channel to the radio. As SerialConnection implements it, Open only reports whether the
/// channel is open, Close opens it and Reset closes it.
/// </summary>
internal interface IDataChannel
{
    bool Open();

    bool Close();

    bool Reset();

    bool ReadFrame(out byte[] data);

    bool ReadFrame(out byte[] data, int count);

    bool WriteFrame(byte[] data);

    bool SendText(string text);
}
