using System;

/// <summary>
/// Whole numbers to and from bytes, low byte first; the 2-byte lengths and counts of the packets.
/// </summary>
internal static class ByteConverter
{
    public static byte[] GetBytes(short value)
    {
        return new byte[] { (byte)value, (byte)(value >> 8) };
    }

    public static byte[] GetBytes(int value)
    {
        return new byte[] { (byte)value, (byte)(value >> 8), (byte)(value >> 16), (byte)(value >> 24) };
    }

    /// <summary>
    /// Reads the 2-byte value at offset, as GetBytes(short) writes it.
    /// </summary>
    public static int ToInt(byte[] data, int offset)
    {
        return data[offset] | (data[offset + 1] << 8);
    }

    public static int GetLength(byte[] data, int offset)
    {
        return ToInt(data, offset);
    }

    /// <summary>
    /// The characters before the first zero byte, one per byte.
    /// </summary>
    public static string ToText(byte[] data)
    {
        int length = Array.IndexOf(data, (byte)0);
        if (length < 0)
        {
            length = data.Length;
        }
        char[] text = new char[length];
        for (int i = 0; i < length; i++)
        {
            text[i] = (char)data[i];
        }
        return new string(text);
    }

    /// <summary>
    /// Null gives the empty string.
    /// </summary>
    public static string ToHexString(byte[] data)
    {
        if (data == null)
        {
            return string.Empty;
        }
        return BitConverter.ToString(data);
    }
}
