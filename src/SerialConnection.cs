/*
 * Adapts a SerialPort to IDataChannel and turns exceptions from opening, closing and writing into
 * false results. Reads poll BytesToRead every 5 ms instead of blocking. WaitForBytes limits the
 * wait using ReadTimeout, and the ReadFrame without a count treats a quiet gap of about 5 ms as
 * the end of a frame.
 */
using System.IO.Ports;
using System.Collections.Generic;
using System.Threading;

// ReSharper disable once CheckNamespace
internal sealed class SerialConnection : SerialPort,
    IDataChannel {
    bool IDataChannel.IsOpen() {
        return IsOpen;
    }

    /// <summary>
    /// Opens the port, and returns false if the port cannot be opened.
    /// </summary>
    bool IDataChannel.Open() {
        try {
            base.Open();
            return true;
        }
        catch {
            return false;
        }
    }

    bool IDataChannel.Close() {
        try {
            Close();
            return true;
        }
        catch {
            return false;
        }
    }

    /// <summary>
    /// Waits for at least one byte, then collects everything that keeps arriving until the line
    /// stays quiet.
    /// </summary>
    bool IDataChannel.ReadFrame(out byte[] data) {
        if (!WaitForBytes(1)) {
            data = null;
            return false;
        }

        var received = new List<byte>();
        // This pause lets the rest of a burst arrive before the first read.
        Thread.Sleep(5);

        while (BytesToRead > 0) {
            var chunk = new byte[BytesToRead];
            Read(chunk,
                0,
                chunk.Length);
            received.AddRange(chunk);

            if (BytesToRead > 0) {
                continue;
            }

            // After the buffer is drained, the loop pauses once more; if nothing new has arrived,
            // it ends and the collected bytes form the frame.
            Thread.Sleep(5);
        }

        if (received.Count == 0) {
            data = null;
            return false;
        }

        data = received.ToArray();
        return true;
    }

    /// <summary>
    /// Waits until at least count bytes are buffered, then reads them with a single Read call.
    /// </summary>
    bool IDataChannel.ReadFrame(out byte[] data, int count) {
        if (!WaitForBytes(count)) {
            data = null;
            return false;
        }

        data = new byte[count];
        Read(data,
            0,
            count);
        return true;
    }

    private bool WaitForBytes(int count) {
        // Allows ReadTimeout/5 polls of 5 ms each, so 1000 ms gives 200 polls. The default
        // infinite timeout of -1 gives 0 polls, so the wait fails at once unless enough bytes are
        // already buffered.
        int maxAttempts = ReadTimeout/5,
            attempts = 0;

        while (BytesToRead < count) {
            attempts++;

            if (attempts > maxAttempts) {
                return false;
            }

            Thread.Sleep(5);
        }

        return true;
    }

    /// <summary>
    /// Returns false when the port is closed, when data is null or empty, or when Write throws.
    /// </summary>
    bool IDataChannel.WriteFrame(byte[] data) {
        if (IsOpen) {
            if (data != null
                && (data.Length > 0)) {
                try {
                    Write(data,
                        0,
                        data.Length);
                    return true;
                }
                catch {
                    return false;
                }
            }

            return false;
        }

        return false;
    }

    /// <summary>
    /// SerialPort.Write(string) encodes the text with the port's Encoding property; null, empty
    /// text or a closed port give false.
    /// </summary>
    bool IDataChannel.SendText(string text) {
        if (IsOpen) {
            if (text != null
                && (text.Length > 0)) {
                try {
                    Write(text);
                    return true;
                }
                catch {
                    return false;
                }
            }

            return false;
        }

        return false;
    }
}
