/*
 * Wraps another stream and XORs each byte read or written with a mask built from a key and the
 * byte's position in the inner stream, so the same key both encodes and decodes. Length, position,
 * seeking and flushing pass straight through. The mask depends on Position, so the inner stream
 * must be able to report its position.
 */
using System;
using System.IO;

internal sealed class XorStream : Stream
{
    private readonly int key;
    private Stream innerStream;

    public XorStream(Stream stream, int key)
    {
        SetInnerStream(stream);
        this.key = key;
    }

    public Stream GetInnerStream()
    {
        return innerStream;
    }

    private void SetInnerStream(Stream stream)
    {
        innerStream = stream;
    }

    public override bool CanRead
    {
        get { return GetInnerStream().CanRead; }
    }

    public override bool CanSeek
    {
        get { return GetInnerStream().CanSeek; }
    }

    public override bool CanWrite
    {
        get { return GetInnerStream().CanWrite; }
    }

    public override void Flush()
    {
        GetInnerStream().Flush();
    }

    public override long Length
    {
        get { return GetInnerStream().Length; }
    }

    public override long Position
    {
        get { return GetInnerStream().Position; }
        set { GetInnerStream().Position = value; }
    }

    private byte Transform(byte value, long position)
    {
        // Only the low byte of key | position is used: key 0x21 at position 4 gives mask 0x25, so
        // 0x41 is written as 0x64 and read back as 0x41.
        byte mask = (byte)((uint)key | position);
        return (byte)(value ^ mask);
    }

    public override void Write(byte[] buffer, int offset, int count)
    {
        byte[] data = new byte[count];
        // Works on a copy so the caller's buffer is left unchanged.
        Buffer.BlockCopy(buffer, offset, data, 0, count);
        long position = Position;
        for (int i = 0; i < count; i++)
        {
            data[i] = Transform(data[i], position + i);
        }
        GetInnerStream().Write(data, 0, count);
    }

    public override int Read(byte[] buffer, int offset, int count)
    {
        // Position is read before the inner read advances it, so byte i gets the mask for position
        // + i.
        long position = Position;
        byte[] data = new byte[count];
        int read = GetInnerStream().Read(data, 0, count);
        for (int i = 0; i < read; i++)
        {
            buffer[i + offset] = Transform(data[i], position + i);
        }
        return read;
    }

    public override long Seek(long offset, SeekOrigin origin)
    {
        return GetInnerStream().Seek(offset, origin);
    }

    public override void SetLength(long value)
    {
        GetInnerStream().SetLength(value);
    }
}
