/*
 * Builds byte arrays in two layouts. The first is a four-byte section header followed by data. The
 * second is a frame of start marker, command, two-byte length, data and end marker. Null data
 * falls back to a fixed-size empty form of the same layout.
 */
using System;

internal static class PacketBuilder
{
    public static byte[] BuildInt32Packet(ConfigSection section)
    {
        byte[] array = new byte[4];
        array[0] = (byte)section;
        array[1] = 0;
        array[2] = 0;
        array[3] = 0;
        return array;
    }

    public static byte[] BuildPacket(ConfigSection section, byte flag, byte[] data)
    {
        byte[] result;
        if (data != null)
        {
            // For 3 data bytes this makes 7 bytes: section, flag, 1, a zero at index 3, then the
            // data.
            result = new byte[data.Length + 4];
            result[0] = (byte)section;
            result[1] = flag;
            result[2] = 1;
            data.CopyTo(result, 4);
        }
        else
        {
            result = BuildInt32Packet(section);
        }
        return result;
    }

    public static byte[] BuildShortPacket(byte command)
    {
        byte[] array = new byte[6];
        array[0] = FrameMarkers.GetStartMarker();
        array[1] = command;
        array[2] = 0;
        array[3] = 0;
        array[array.Length - 1] = FrameMarkers.GetEndMarker();
        return array;
    }

    public static byte[] BuildFramedPacket(byte command, byte[] data)
    {
        byte[] result;
        if (data != null)
        {
            byte[] value = ByteConverter.GetBytes((short)data.Length);
            // For 3 data bytes this makes 9 bytes, with the data at indexes 4 to 6, index 7 left
            // zero and the end marker at 8.
            result = new byte[data.Length + 6];
            result[0] = FrameMarkers.GetStartMarker();
            result[1] = command;
            value.CopyTo(result, 2);
            data.CopyTo(result, 4);
            result[result.Length - 1] = FrameMarkers.GetEndMarker();
        }
        else
        {
            result = BuildShortPacket(command);
        }
        return result;
    }
}
