/*
 * Runs a serial programming session with a radio. It opens the port from saved settings, exchanges
 * commands, and reads single-byte acknowledgement replies. It reads configuration sections back
 * into a device config, writes the project's configuration section by section, and streams data or
 * firmware in size-prefixed chunks. Every encrypted send or decrypting receive goes through one
 * shared static AES cipher: its IV is fixed in the static constructor and its key comes from
 * SetEncryptionKey. Most protocol methods catch exceptions and report failure as false, -1 or
 * null, so a caller can stop a multi-step sequence at the first failed step.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Pelratix.App.BaseClass.Datas;
using Pelratix.App.Properties;
using Pelratix.Cryptography;

static class RadioProgrammer
{
    #region 상수/변수
    /// <summary>
    /// Single-byte control frames, built once. WriteFrame sends them as they are, without
    /// encryption. The ACK frame is reused by SendAck, TryReceiveFrame and ReadResponseCode.
    /// </summary>
    private static readonly byte[] bdAckCommand;
    private static readonly byte[] bdNakCommand;
    private static readonly byte[] bdEotCommand;
    private static readonly byte[] bdExitCommand;

    /// <summary>
    /// Shared cipher used by every method that encrypts or decrypts. Its key is replaced whenever
    /// SetEncryptionKey runs, so all later traffic uses the new key.
    /// </summary>
    private static AesCipher aes;
    /// <summary>
    /// Used only to turn the key string into a 16-byte hash for the AES key.
    /// </summary>
    private static MD5 md5;
    #endregion

    #region ctor
    /// <summary>
    /// Runs once before the class is first used. It fixes the control frames and the IV for the
    /// life of the process, but leaves the key to SetEncryptionKey.
    /// </summary>
    static RadioProgrammer()
    {
        RadioProgrammer.bdAckCommand = new byte[] { FrameMarkers.Ack() };
        RadioProgrammer.bdNakCommand = new byte[] { FrameMarkers.Nak() };
        RadioProgrammer.bdEotCommand = new byte[] { FrameMarkers.Eot() };
        RadioProgrammer.bdExitCommand = new byte[] { FrameMarkers.Exit() };

        RadioProgrammer.aes = new AesCipher();
        // The same IV is used for every message encrypted or decrypted by this class.
        RadioProgrammer.aes.IV = Convert.FromBase64String(StringDecoder.GetString(1914246303));

        RadioProgrammer.md5 = new MD5CryptoServiceProvider();
    }
    #endregion

    #region SerialPort
    /// <summary>
    /// 시리얼 포트 객체 생성.
    /// </summary>
    internal static bool OpenPort(out IDataChannel channel)
    {
        // An empty or whitespace port name counts as unconfigured, so the method returns before
        // creating any connection object.
        if (string.IsNullOrWhiteSpace(Settings.Default.PortName))
        {
            channel = null;
            return false;
        }

        try
        {
            // Every serial parameter comes from application settings. The single Timeout setting
            // is applied to both reads and writes.
            SerialConnection sp = new SerialConnection();
            sp.PortName = Settings.Default.PortName;
            sp.BaudRate = Settings.Default.BaudRate;
            sp.Parity = Settings.Default.Parity;
            sp.DataBits = Settings.Default.DataBits;
            sp.StopBits = Settings.Default.StopBits;
            sp.ReadTimeout = Settings.Default.Timeout;
            sp.WriteTimeout = Settings.Default.Timeout;

            // The channel is assigned before Open, so the caller receives the object even when
            // Open returns false. Only the exception path hands back null.
            channel = sp;
            return channel.Open();
        }
        catch
        {
            channel = null; return false;
        }
    }

    /// <summary>
    /// 연결 포트 확인.
    /// </summary>
    internal static bool IsPortConfigured()
    {
        // Nearly every send/receive helper checks this first. It reads settings, not the channel's
        // state, so a configured name with a closed channel still passes.
        return !string.IsNullOrWhiteSpace(Settings.Default.PortName);
    }
    #endregion

    internal static bool TryHandshake(IDataChannel channel)
    {
        // Sends one encrypted command string and returns true only if the radio answers with a
        // single ACK byte. TryIdentify and TryEnterProgramMode below work the same way with
        // different command strings.
        return Conversation(StringDecoder.GetString(1914246334), channel);
    }

    internal static bool TryIdentify(IDataChannel channel)
    {
        return Conversation(StringDecoder.GetString(1914246310), channel);
    }

    internal static bool TryEnterProgramMode(IDataChannel channel)
    {
        return Conversation(StringDecoder.GetString(1914246318), channel);
    }

    /// <summary>
    /// 암호화된 명령어를 보내고 ACK 확인.
    /// </summary>
    private static bool Conversation(string command, IDataChannel channel)
    {
        // Exactly one of Log.Ok or Log.Fail is written per call. An exception anywhere, a failed
        // send, or a non-ACK reply all reach the Fail path below.
        try
        {
            string message = StringDecoder.GetString(1914246230) + command;
            Log.Write(message);

            // The command is turned into ASCII bytes, encrypted with the shared cipher, and
            // written as one frame, followed by a one-byte ACK read.
            if (Send(channel, command, true) && WaitAck(channel))
            {
                Log.Ok();
                return true;
            }
        }
        catch
        {
        }

        Log.Fail();
        return false;
    }

    internal static bool TrySendEndCode(IDataChannel channel)
    {
        try
        {
            // The EOT byte is written raw and no reply is awaited, unlike TrySendExitCode, which
            // requires an ACK.
            if (channel.WriteFrame(RadioProgrammer.bdEotCommand))
            {
                return true;
            }
        }
        catch
        {
        }
        return false;
    }

    internal static bool TrySendExitCode(IDataChannel channel)
    {
        try
        {
            // The exit byte goes out unencrypted, but success still needs an ACK from the radio.
            if (channel.WriteFrame(RadioProgrammer.bdExitCommand) && WaitAck(channel))
            {
                return true;
            }
        }
        catch
        {
        }
        return false;
    }

    internal static bool VerifyBlockChecksum(ref byte[] data, IDataChannel channel)
    {
        try
        {
            // The array's own last byte must equal the checksum computed over it; only then is the
            // whole array sent encrypted and acknowledged. An empty array throws on data[length -
            // 1], which is caught and gives false.
            int length = data.Length;
            if (data[length - 1] == ComputeChecksum(data))
            {
                if (Send(channel, data, true) && WaitAck(channel))
                {
                    return true;
                }
            }
        }
        catch
        {
        }
        return false;
    }

    internal static bool ReadBlock(ref byte[] data, int index, IDataChannel channel)
    {
        // Same request with an offset of zero.
        return ReadBlock(ref data, index, 0, channel);
    }

    internal static bool ReadBlock(ref byte[] data, int index, int offset, IDataChannel channel)
    {
        try
        {
            // The header is the Read marker, then the block index split across two bytes, then the
            // length as its low byte. For index 0x123 and offset 2, header[1] is 0x12 and
            // header[2] is 0x30 + 2 = 0x32.
            int length = data.Length;
            byte[] header = new byte[4];
            header[0] = FrameMarkers.Read();
            header[1] = (byte)(index >> 4 & 255);
            header[2] = (byte)((index << 4 & 255) + offset);
            header[3] = (byte)length;

            if (IsPortConfigured())
            {
                byte[] reply;
                // The decrypted reply must be exactly length + 5 bytes: a 4-byte header, the
                // block, and a trailing checksum byte. For length 16 that is 21 bytes, read as 32
                // encrypted bytes by Receive. Only the block between header and checksum is copied
                // out.
                if (Send(channel, header, true) && Receive(channel, length + 5, true, out reply) && reply[reply.Length - 1] == ComputeChecksum(reply))
                {
                    Array.Copy(reply, 4, data, 0, length);
                    return true;
                }
            }
        }
        catch
        {
        }
        return false;
    }

    internal static bool TrySendBytes(byte[] data, IDataChannel channel)
    {
        try
        {
            // The data is written unencrypted, and success needs a one-byte ACK. TrySendPayload
            // below does the same.
            if (IsPortConfigured() && channel.WriteFrame(data) && WaitAck(channel))
            {
                return true;
            }
        }
        catch
        {
        }
        return false;
    }

    internal static bool TryReceiveFrame(byte[] data, int index, IDataChannel channel)
    {
        try
        {
            // The request is two raw bytes: 16 and index + 1, with the second truncated to a byte,
            // so index 255 is sent as 0. The caller's array must hold at least 8 bytes.
            byte[] request = new byte[2];
            request[0] = 16;
            request[1] = (byte)(index + 1);

            if (IsPortConfigured())
            {
                byte[] reply;
                if (channel.WriteFrame(request) && channel.ReadFrame(out reply, 8))
                {
                    // The caller's first 8 bytes are filled here, even if the acknowledgement
                    // exchange that follows fails.
                    Array.Copy(reply, data, 8);

                    if (channel.WriteFrame(RadioProgrammer.bdAckCommand) && channel.ReadFrame(out reply, 1))
                    {
                        // Either ACK or NAK counts as a completed exchange. Only a failed read or
                        // some other byte gives false.
                        if (reply[0] == FrameMarkers.Ack() || reply[0] == FrameMarkers.Nak())
                        {
                            return true;
                        }
                    }
                }
            }
        }
        catch
        {
        }
        return false;
    }

    internal static bool TrySendPayload(byte[] data, IDataChannel channel)
    {
        try
        {
            if (IsPortConfigured() && channel.WriteFrame(data) && WaitAck(channel))
            {
                return true;
            }
        }
        catch
        {
        }
        return false;
    }

    internal static int ReadResponseCode(byte[] data, IDataChannel channel)
    {
        try
        {
            byte[] reply;
            // The data is written raw, one reply byte is read as the code, and then this side ACKs
            // and waits for the radio's ACK. The code (0–255) is returned only if the whole
            // exchange succeeds. -1 cannot collide with a byte value.
            if (IsPortConfigured() && channel.WriteFrame(data) && channel.ReadFrame(out reply, 1))
            {
                int code = reply[0];
                if (channel.WriteFrame(RadioProgrammer.bdAckCommand) && WaitAck(channel))
                {
                    return code;
                }
            }
        }
        catch
        {
        }
        return -1;
    }

    /// <summary>
    /// ACK인 지 확인. ACK 시 true.
    /// </summary>
    private static bool WaitAck(IDataChannel channel)
    {
        try
        {
            byte[] reply;
            // Reads exactly one byte with no retry. Any byte other than ACK, including NAK, gives
            // false.
            if (IsPortConfigured() && channel.ReadFrame(out reply, 1))
            {
                return reply[0] == FrameMarkers.Ack();
            }
        }
        catch
        {
        }
        return false;
    }

    private static bool WaitAck(IDataChannel channel, int seconds, BackgroundWorker worker)
    {
        try
        {
            // Polls in 500 ms steps. Because of the post-decrement test, the loop body runs 2 *
            // seconds - 1 times. For seconds = 3 it runs five times, with seconds at 5, 4, 3, 2
            // and 1 inside. Zero seconds means no read at all.
            seconds = seconds * 2;
            while (seconds-- > 1)
            {
                byte[] reply;
                if (IsPortConfigured() && channel.ReadFrame(out reply, 1))
                {
                    if (reply[0] == FrameMarkers.Ack())
                    {
                        return true;
                    }
                    // A non-ACK byte does not end the wait. It reports the remaining half-second
                    // count as the progress value, with a status text, and keeps polling.
                    worker.ReportProgress(seconds, StringDecoder.GetString(1914246235));
                }

                Thread.Sleep(500);
            }
        }
        catch
        {
        }
        return false;
    }

    private static bool ReadNak(IDataChannel channel)
    {
        try
        {
            byte[] reply;
            if (IsPortConfigured() && channel.ReadFrame(out reply, 1))
            {
                // True only when the single byte read is NAK. A failed read or any other byte
                // gives false.
                return reply[0] == FrameMarkers.Nak();
            }
        }
        catch
        {
        }
        return false;
    }

    public static bool SendNak(IDataChannel channel)
    {
        try
        {
            // NAK is written raw. Unlike SendAck below, this method is public.
            if (IsPortConfigured() && channel.WriteFrame(RadioProgrammer.bdNakCommand))
            {
                return true;
            }
        }
        catch
        {
        }
        return false;
    }

    private static bool SendAck(IDataChannel channel)
    {
        try
        {
            if (IsPortConfigured() && channel.WriteFrame(RadioProgrammer.bdAckCommand))
            {
                return true;
            }
        }
        catch
        {
        }
        return false;
    }

    internal static byte ComputeChecksum(byte[] data)
    {
        // Sums the bytes after the first Write marker's 4-byte start, up to but not including the
        // last byte, which holds the checksum itself. The result is taken mod 256.
        int sum = 0;

        // The last byte is excluded from both the marker search and the sum.
        int len = data.Length - 1;

        #region 명령 시작 지점을 찾아서 이동.
        int i;
        // If no Write marker appears before the last byte, i ends at len, the +4 skips past it,
        // and the checksum is 0. An empty array also gives 0.
        for (i = 0; i < len; i++)
        {
            if (data[i] == FrameMarkers.Write())
                break;
        }

        // Example: with the marker at index 0 in an 8-byte array, indices 4, 5 and 6 are summed.
        // Values 10, 20 and 250 give 280 % 256 = 24.
        i += 4;
        #endregion

        while (i < len)
        {
            sum += data[i];
            i++;
        }

        // The sum is never negative, so the remainder is 0–255 and Convert.ToByte cannot throw.
        return Convert.ToByte(sum % 256);
    }

    #region 암호화
    internal static void SetEncryptionKey(string key)
    {
        // Null is normalised to an empty string so that GetBytes and ComputeHash receive a real
        // value.
        if (string.IsNullOrEmpty(key))
        {
            key = string.Empty;
        }
        // ASCII encoding turns each non-ASCII character into '?'. Keys that differ only in such
        // characters therefore produce the same AES key.
        byte[] data = System.Text.Encoding.ASCII.GetBytes(key);
        // MD5 always yields 16 bytes, so the AES key is 128 bits whatever the length of the key
        // string.
        data = RadioProgrammer.md5.ComputeHash(data);
        RadioProgrammer.aes.Key = data;
    }

    internal static byte[] Encrypt(byte[] data)
    {
        // Uses the current shared key and fixed IV, the same ones the send path uses.
        return RadioProgrammer.aes.Encrypt(data);
    }

    internal static byte[] Decrypt(byte[] data)
    {
        return RadioProgrammer.aes.Decrypt(data);
    }
    #endregion

    #region 송수신
    private static bool Send(IDataChannel channel, string text, bool encrypt)
    {
        // A null text is sent as empty instead of failing.
        if (text == null)
        {
            text = string.Empty;
        }

        if (encrypt)
        {
            // Encrypted text goes out as ASCII bytes through the byte overload. Unencrypted text
            // goes to SendText instead.
            byte[] data = Encoding.ASCII.GetBytes(text);
            return Send(channel, data, encrypt);
        }
        return channel.SendText(text);
    }

    private static bool Send(IDataChannel channel, byte[] data, bool encrypt)
    {
        if (encrypt)
        {
            // Only the local reference is replaced with the ciphertext; the caller's array
            // variable still refers to the plaintext.
            data = RadioProgrammer.aes.Encrypt(data);
        }
        return channel.WriteFrame(data);
    }

    private static bool Receive(IDataChannel channel, int length, bool decrypt, out byte[] data)
    {
        if (decrypt)
        {
            int size;
            // The ciphertext size to read is the plaintext length rounded up to the next multiple
            // of 16, with a whole extra block when the length is already a multiple. So 5 reads
            // 16, 21 reads 32, and 16 reads 32.
            if (length < 16)
            {
                size = 16;
            }
            else
            {
                size = (length / 16 + 1) * 16;
            }

            if (channel.ReadFrame(out data, size))
            {
                data = RadioProgrammer.aes.Decrypt(data);
                // After decryption the plaintext must be exactly the requested length. Any
                // mismatch discards the data and gives false.
                if (data.Length == length)
                {
                    return true;
                }
                data = null;
                return false;
            }
            data = null;
            return false;
        }

        if (channel.ReadFrame(out data, length))
        {
            return true;
        }
        data = null;
        return false;
    }

    private static bool ReceiveFrame(IDataChannel channel, bool decrypt, out byte[] data)
    {
        // Reads a frame of whatever length the channel delivers, unlike Receive, which asks for a
        // fixed size.
        if (!channel.ReadFrame(out data))
        {
            data = null;
            return false;
        }

        if (!decrypt)
        {
            return true;
        }

        // Single-byte frames are control codes and are not decrypted. Only ACK, NAK, Wait and EOT
        // are accepted. Any other single byte gives false, but data still holds that byte.
        if (data.Length == 1)
        {
            if (data[0] == FrameMarkers.Ack() || data[0] == FrameMarkers.Nak() || data[0] == FrameMarkers.Wait() || data[0] == FrameMarkers.Eot())
            {
                return true;
            }
            return false;
        }

        // Every multi-byte frame is decrypted. A null result from the cipher counts as failure.
        data = RadioProgrammer.aes.Decrypt(data);
        if (data != null)
        {
            return true;
        }
        data = null;
        return false;
    }
    #endregion

    #region 읽기
    internal static bool TryReadIdentity(IDataChannel channel, out string identity)
    {
        // The request is two bytes: the IdentityInfo section id and a zero. It is wrapped with the
        // Read marker, then encrypted by Send.
        byte[] request = new byte[2];
        request[0] = (byte)ConfigSection.IdentityInfo;
        request = PacketBuilder.BuildFramedPacket(FrameMarkers.Read(), request);

        byte[] reply;
        // A reply of length 1 is a control byte, not data. The identity is read as 16 bytes
        // starting at offset 8 of the decrypted reply.
        if (Send(channel, request, true) && ReceiveFrame(channel, true, out reply) && reply.Length > 1)
        {
            byte[] raw = new byte[16];
            Array.Copy(reply, 8, raw, 0, 16);
            identity = ByteConverter.ToText(raw);
            if (IdentityValidator.IsValid(identity))
            {
                return true;
            }
        }

        identity = string.Empty;
        // Every failure path (send, receive, short reply or invalid identity) tells the radio NAK
        // and returns an empty identity.
        SendNak(channel);
        return false;
    }

    internal static ArchiveEntryRecord ReadProgrammingData(IDataChannel channel)
    {
        try
        {
            // Uses the same request pattern as TryReadIdentity, but for the DeviceInfo section,
            // and returns null instead of sending NAK on failure.
            byte[] request = new byte[2];
            request[0] = (byte)ConfigSection.DeviceInfo;
            request = PacketBuilder.BuildFramedPacket(FrameMarkers.Read(), request);

            Log.Write(StringDecoder.GetString(1914246222));
            if (Send(channel, request, true))
            {
                byte[] reply;
                if (ReceiveFrame(channel, true, out reply) && reply.Length > 1)
                {
                    // Ok is logged as soon as a data reply arrives, so a parse failure after this
                    // point returns null without a Fail entry.
                    Log.Ok();
                    byte[] raw = new byte[16];
                    Array.Copy(reply, 8, raw, 0, 16);

                    ArchiveEntryRecord record;
                    if (PayloadReader.Load(raw, out record))
                    {
                        return record;
                    }
                }
            }
        }
        catch
        {
        }
        return null;
    }

    public static bool TryReadRadio(Form form, Project project, DeviceConfig config, IDataChannel channel)
    {
        // If the initial read request cannot be written, the method returns false without showing
        // any message.
        if (SendReadRequest(channel))
        {
            while (true)
            {
                byte[] reply;
                // A failed or rejected receive, including an unknown single control byte, ends the
                // read with a message and no NAK.
                if (!ReceiveFrame(channel, true, out reply))
                {
                    MessageHelper.Show(form, LocalizedStrings.FindTextByCode(5640));
                    return false;
                }

                // EOT is checked before validation because a single-byte frame would fail the
                // length check in ValidateAndApplyImage. The collected config is applied to the
                // project image only at this point.
                if (reply.Length == 1 && reply[0] == FrameMarkers.Eot())
                {
                    Log.Done();
                    if (project.GetImage().ApplyConfig(config))
                    {
                        MessageHelper.Show(form, LocalizedStrings.FindTextByCode(5634));
                        return true;
                    }
                    MessageHelper.Show(form, LocalizedStrings.FindTextByCode(5650), LocalizedStrings.FindTextByCode(5654));
                    return false;
                }

                // Any frame that fails validation, including a lone ACK, NAK or Wait byte (shorter
                // than six bytes), breaks out to the NAK below.
                if (!ValidateAndApplyImage(reply, config))
                {
                    break;
                }

                // Each accepted frame is ACKed so that the radio sends the next one.
                if (!SendAck(channel))
                {
                    MessageHelper.Show(form, LocalizedStrings.FindTextByCode(5640));
                    return false;
                }
            }

            SendNak(channel);
            MessageHelper.Show(form, LocalizedStrings.FindTextByCode(5654));
        }
        return false;
    }

    private static bool SendReadRequest(IDataChannel channel)
    {
        try
        {
            // A short packet carrying only the Read marker, encrypted. Replies are consumed by the
            // caller's receive loop, not here.
            byte[] request = PacketBuilder.BuildShortPacket(FrameMarkers.Read());
            if (Send(channel, request, true))
            {
                return true;
            }
        }
        catch
        {
        }
        return false;
    }

    public static bool ValidateAndApplyImage(byte[] data, DeviceConfig config)
    {
        // Expected frame: start marker, data marker, a length field at 2, the section id at 4, a
        // block count at 6, and blocks from 8. The whole frame is length + 6 bytes and ends with
        // the end marker.
        Log.Write(string.Format(StringDecoder.GetString(1914246265), data.Length));

        // Frames shorter than six bytes are logged as their decimal byte values, run together with
        // no separator, and rejected.
        if (data.Length < 6)
        {
            string dump = StringDecoder.GetString(1914246251);
            for (int i = 0; i < data.Length; i++)
            {
                dump += data[i].ToString();
            }
            Log.Write(dump);
            return false;
        }

        if (data[0] == FrameMarkers.GetStartMarker() && data[1] == FrameMarkers.GetDataMarker() && data[data.Length - 1] == FrameMarkers.GetEndMarker())
        {
            int length = ByteConverter.ToInt(data, 2);
            // Example: length 36 needs a 42-byte frame. With count 2, the blocks are (36 - 4) / 2
            // = 16 bytes each, at offsets 8 and 24.
            if (data.Length != length + 6)
            {
                return false;
            }

            // A zero length or zero count is accepted without changing the config.
            if (length == 0)
            {
                return true;
            }

            int count = ByteConverter.ToInt(data, 6);
            if (count == 0)
            {
                return true;
            }

            // The block area of length - 4 bytes must divide evenly into count blocks, otherwise
            // the frame is rejected.
            if ((length - 4) % count != 0)
            {
                return false;
            }

            ImageData image = config.GetProject().GetImage();
            ConfigSection section = (ConfigSection)data[4];
            Log.Write(section.ToString());

            int size = (length - 4) / count;
            // One buffer is overwritten for every block, so each loader sees only the current
            // block's bytes.
            byte[] block = new byte[size];
            for (int i = 0; i < count; i++)
            {
                Array.Copy(data, i * size + 8, block, 0, size);

                // Single-record sections return after their first block. List sections (short
                // messages, MDC, red alerts, addresses, RX groups, zones, channels, scan lists)
                // load every block and stop at the first failure. A section not listed leaves the
                // config unchanged and gives true.
                switch (section)
                {
                    case ConfigSection.IdentityInfo:
                        {
                            // The identity is taken from the fixed offset 8, not from the current
                            // block. An invalid identity is stored as empty rather than rejecting
                            // the frame.
                            byte[] raw = new byte[16];
                            Array.Copy(data, 8, raw, 0, 16);
                            string identity = ByteConverter.ToText(raw);
                            if (!IdentityValidator.IsValid(identity))
                            {
                                identity = string.Empty;
                            }
                            config.GetIdentity().SetValue(identity);
                            return true;
                        }
                    case ConfigSection.GeneralSettings:
                        return PayloadReader.Load(image.GeneralSettingsSection(), block, config.GetGeneralSettings());
                    case ConfigSection.ButtonSettings:
                        return PayloadReader.Load(image.ButtonSettingsSection(), block, config.GetButtonSettings());
                    case ConfigSection.ShortMessage:
                        if (!PayloadReader.Load(image.ShortMessageSection(), block, config.GetBoard()))
                        {
                            return false;
                        }
                        break;
                    case ConfigSection.MenuSettings:
                        return PayloadReader.Load(image.MenuSettingsSection(), block, config.GetMenuSettings());
                    case ConfigSection.PowerOnPwd:
                        return PayloadReader.Load(image.PowerOnPwdSection(), block, config.GetPowerOnPwd());
                    case ConfigSection.GPSSettings:
                        return PayloadReader.Load(image.GpsSettingsSection(), block, config.GetTimeZoneSetting());
                    case ConfigSection.SignalingSystem:
                        return PayloadReader.Load(image.SignalingSystemSection(), block, config.GetSignalingSystem());
                    case ConfigSection.MDC:
                        if (!PayloadReader.LoadItem(image.MdcSection(), block, config.GetSignalingSystem()))
                        {
                            return false;
                        }
                        break;
                    case ConfigSection.DigitalRedAlert:
                        if (!PayloadReader.LoadAlert(image.DigitalRedAlertSection(), block, config.GetSignalingSystem()))
                        {
                            return false;
                        }
                        break;
                    case ConfigSection.AnalogAddress:
                        if (!PayloadReader.Load(image.AnalogAddressSection(), block, SignalTypes.Analog, config.GetSignals()))
                        {
                            return false;
                        }
                        break;
                    case ConfigSection.DigitalAddress:
                        if (!PayloadReader.Load(image.DigitalAddressSection(), block, SignalTypes.Digital, config.GetSignals()))
                        {
                            return false;
                        }
                        break;
                    case ConfigSection.RxGroup:
                        if (!PayloadReader.Load(image.RxGroupSection(), block, config.GetPages()))
                        {
                            return false;
                        }
                        break;
                    case ConfigSection.Zone:
                        if (!PayloadReader.Load(image.ZoneSection(), block, config.GetChannels()))
                        {
                            return false;
                        }
                        break;
                    case ConfigSection.Channel:
                        if (!PayloadReader.LoadItem(image.ChannelSection(), block, config.GetChannels()))
                        {
                            return false;
                        }
                        break;
                    case ConfigSection.ScanSettings:
                        return PayloadReader.Load(image.ScanSettingsSection(), block, config.GetScanSettings());
                    case ConfigSection.Scan:
                        if (!PayloadReader.Load(image.ScanSection(), block, config.GetCategory()))
                        {
                            return false;
                        }
                        break;
                }
            }
            return true;
        }

        Log.Error(StringDecoder.GetString(1914246148));
        return false;
    }
    #endregion

    #region 쓰기
    private static bool WriteGeneralSettings(Project project, GeneralSettingsData settings, IDataChannel channel)
    {
        // Each single-section writer builds the payload from the image's section layout, tags it
        // with its ConfigSection, and sends it through WriteBlock. The writers below follow this
        // pattern.
        byte[] payload = PayloadBuilder.Build(project.GetImage().GeneralSettingsSection(), settings);
        byte[] packet = PacketBuilder.BuildPacket(ConfigSection.GeneralSettings, project.GetImage().GeneralSettingsSection(), payload);
        return WriteBlock(packet, channel);
    }

    private static bool WriteButtonSettings(Project project, ButtonSettingsData settings, IDataChannel channel)
    {
        byte[] payload = PayloadBuilder.Build(project.GetImage().ButtonSettingsSection(), settings, project);
        byte[] packet = PacketBuilder.BuildPacket(ConfigSection.ButtonSettings, project.GetImage().ButtonSettingsSection(), payload);
        return WriteBlock(packet, channel);
    }

    private static bool WriteShortMessages(Project project, Board board, IDataChannel channel)
    {
        byte[] packet;
        List<Cell> cells = board.GetOccupiedCells();
        // Sends one packet per occupied cell, stopping at the first unacknowledged one. With no
        // occupied cells, a single packet from BuildInt32Packet is sent so that the section is
        // still written.
        if (cells.Count > 0)
        {
            foreach (Cell cell in cells)
            {
                byte[] payload = PayloadBuilder.Build(project.GetImage().ShortMessageSection(), cell);
                packet = PacketBuilder.BuildPacket(ConfigSection.ShortMessage, project.GetImage().ShortMessageSection(), payload);
                if (!WriteBlock(packet, channel))
                {
                    return false;
                }
            }
        }
        else
        {
            packet = PacketBuilder.BuildInt32Packet(ConfigSection.ShortMessage);
            if (!WriteBlock(packet, channel))
            {
                return false;
            }
        }
        return true;
    }

    private static bool WriteMenuSettings(Project project, MenuSettingsData settings, IDataChannel channel)
    {
        byte[] payload = PayloadBuilder.Build(project.GetImage().MenuSettingsSection(), settings);
        byte[] packet = PacketBuilder.BuildPacket(ConfigSection.MenuSettings, project.GetImage().MenuSettingsSection(), payload);
        return WriteBlock(packet, channel);
    }

    private static bool WritePowerOnPwd(Project project, PowerOnPwdData settings, IDataChannel channel)
    {
        byte[] payload = PayloadBuilder.Build(project.GetImage().PowerOnPwdSection(), settings);
        byte[] packet = PacketBuilder.BuildPacket(ConfigSection.PowerOnPwd, project.GetImage().PowerOnPwdSection(), payload);
        return WriteBlock(packet, channel);
    }

    private static bool WriteTimeZone(Project project, TimeZoneSetting settings, IDataChannel channel)
    {
        byte[] payload = PayloadBuilder.Build(project.GetImage().GpsSettingsSection(), settings);
        byte[] packet = PacketBuilder.BuildPacket(ConfigSection.GPSSettings, project.GetImage().GpsSettingsSection(), payload);
        return WriteBlock(packet, channel);
    }

    private static bool WriteSignalingSystem(Project project, SignalingSystemData settings, IDataChannel channel)
    {
        byte[] payload = PayloadBuilder.Build(project.GetImage().SignalingSystemSection(), settings);
        byte[] packet = PacketBuilder.BuildPacket(ConfigSection.SignalingSystem, project.GetImage().SignalingSystemSection(), payload);
        // The base signaling block goes first. MDC entries and red alerts follow only when the
        // image's features include them, and the first failure stops the rest.
        if (!WriteBlock(packet, channel))
        {
            return false;
        }

        if (project.GetImage().GetFeatures().HasMdc())
        {
            List<MdcEntry> entries = settings.GetMdcEntries();
            foreach (MdcEntry entry in entries)
            {
                payload = PayloadBuilder.Build(project.GetImage().MdcSection(), entry);
                packet = PacketBuilder.BuildPacket(ConfigSection.MDC, project.GetImage().MdcSection(), payload);
                if (!WriteBlock(packet, channel))
                {
                    return false;
                }
            }
        }

        if (project.GetImage().GetFeatures().HasDigitalRedAlert())
        {
            List<ProgramConfig> alerts = settings.GetRedAlerts();
            foreach (ProgramConfig alert in alerts)
            {
                payload = PayloadBuilder.Build(project.GetImage().DigitalRedAlertSection(), alert);
                packet = PacketBuilder.BuildPacket(ConfigSection.DigitalRedAlert, project.GetImage().DigitalRedAlertSection(), payload);
                if (!WriteBlock(packet, channel))
                {
                    return false;
                }
            }
        }
        return true;
    }

    private static bool WriteSignals(Project project, SignalContainer signals, IDataChannel channel)
    {
        byte[] payload, packet;
        List<ChannelSetting> list;

        // Analog and digital address lists are each gated by a feature flag. With neither feature,
        // nothing is sent and the method gives true.
        if (project.GetImage().GetFeatures().HasAnalogAddress())
        {
            list = signals.GetAnalogSignals();
            foreach (ChannelSetting setting in list)
            {
                payload = PayloadBuilder.Build(project.GetImage().AnalogAddressSection(), setting);
                packet = PacketBuilder.BuildPacket(ConfigSection.AnalogAddress, project.GetImage().AnalogAddressSection(), payload);
                if (!WriteBlock(packet, channel))
                {
                    return false;
                }
            }
        }

        if (project.GetImage().GetFeatures().HasDigitalAddress())
        {
            list = signals.GetDigitalSignals();
            foreach (ChannelSetting setting in list)
            {
                payload = PayloadBuilder.Build(project.GetImage().DigitalAddressSection(), setting);
                packet = PacketBuilder.BuildPacket(ConfigSection.DigitalAddress, project.GetImage().DigitalAddressSection(), payload);
                if (!WriteBlock(packet, channel))
                {
                    return false;
                }
            }
        }
        return true;
    }

    private static bool WritePages(Project project, PageCollection pages, IDataChannel channel)
    {
        List<ChannelOption> options = pages.GetAll();
        // An empty page list sends nothing and gives true.
        foreach (ChannelOption option in options)
        {
            byte[] payload = PayloadBuilder.Build(project.GetImage().RxGroupSection(), option);
            byte[] packet = PacketBuilder.BuildPacket(ConfigSection.RxGroup, project.GetImage().RxGroupSection(), payload);
            if (!WriteBlock(packet, channel))
            {
                return false;
            }
        }
        return true;
    }

    private static bool WriteChannels(Project project, ChannelCollection channels, IDataChannel channel)
    {
        byte[] payload, packet;

        // Two passes: every zone record is written first, then the channels of every zone in the
        // same zone order.
        foreach (CallGroup group in channels)
        {
            payload = PayloadBuilder.Build(project.GetImage().ZoneSection(), group, project);
            packet = PacketBuilder.BuildPacket(ConfigSection.Zone, project.GetImage().ZoneSection(), payload);
            if (!WriteBlock(packet, channel))
            {
                return false;
            }
        }

        foreach (CallGroup group in channels)
        {
            foreach (SignalItem item in group.GetItems())
            {
                payload = PayloadBuilder.Build(project.GetImage().ChannelSection(), item);
                packet = PacketBuilder.BuildPacket(ConfigSection.Channel, project.GetImage().ChannelSection(), payload);
                if (!WriteBlock(packet, channel))
                {
                    return false;
                }
            }
        }
        return true;
    }

    private static bool WriteScanSettings(Project project, ConnectionSettings settings, IDataChannel channel)
    {
        byte[] payload = PayloadBuilder.Build(project.GetImage().ScanSettingsSection(), settings);
        byte[] packet = PacketBuilder.BuildPacket(ConfigSection.ScanSettings, project.GetImage().ScanSettingsSection(), payload);
        return WriteBlock(packet, channel);
    }

    private static bool WriteScanList(Project project, Category category, IDataChannel channel)
    {
        List<ItemRecord> items = category.GetItems();
        // An empty scan list sends nothing and gives true.
        foreach (ItemRecord item in items)
        {
            byte[] payload = PayloadBuilder.Build(project.GetImage().ScanSection(), item);
            byte[] packet = PacketBuilder.BuildPacket(ConfigSection.Scan, project.GetImage().ScanSection(), payload);
            if (!WriteBlock(packet, channel))
            {
                return false;
            }
        }
        return true;
    }

    private static bool WritePassword(string password, IDataChannel channel)
    {
        try
        {
            byte[] payload = PayloadBuilder.BuildPassword(password);
            // Built like WriteBlock's packets, with section index 0. It differs by pausing 500 ms
            // after sending before reading the ACK.
            byte[] packet = PacketBuilder.BuildPacket(ConfigSection.Password, 0, payload);
            packet = PacketBuilder.BuildFramedPacket(FrameMarkers.Write(), packet);

            if (Send(channel, packet, true))
            {
                Thread.Sleep(500);
                if (WaitAck(channel))
                {
                    return true;
                }
            }
        }
        catch
        {
        }
        return false;
    }

    private static bool WriteBlock(byte[] data, IDataChannel channel)
    {
        try
        {
            // A null packet fails the step without sending anything.
            if (data != null)
            {
                // Each block is framed with the Write marker, encrypted, and must be ACKed before
                // the next one goes out.
                byte[] packet = PacketBuilder.BuildFramedPacket(FrameMarkers.Write(), data);
                if (Send(channel, packet, true) && WaitAck(channel))
                {
                    return true;
                }
            }
        }
        catch
        {
        }
        return false;
    }

    public static bool WriteRadioConfig(Form form, Project project, ArchiveEntryRecord record, IDataChannel channel)
    {
        // Sections are written in a fixed order, each logged as a label followed by Ok or Fail.
        // The first failure returns false, and no end code is sent.
        Log.Write(StringDecoder.GetString(1914246199));
        if (!WriteGeneralSettings(project, project.GetImage().GetGeneralSettings(), channel))
        {
            Log.Fail();
            return false;
        }
        Log.Ok();

        Log.Write(StringDecoder.GetString(1914246592));
        if (!WriteButtonSettings(project, project.GetImage().GetButtonSettings(), channel))
        {
            Log.Fail();
            return false;
        }
        Log.Ok();

        Log.Write(StringDecoder.GetString(1914246551));
        if (!WriteShortMessages(project, project.GetImage().GetBoard(), channel))
        {
            Log.Fail();
            return false;
        }
        Log.Ok();

        // Menu settings and the power-on password are written only when the image reports those
        // features.
        if (project.GetImage().GetFeatures().HasMenuSettings())
        {
            Log.Write(StringDecoder.GetString(1914246486));
            if (!WriteMenuSettings(project, project.GetImage().GetMenuSettings(), channel))
            {
                Log.Fail();
                return false;
            }
            Log.Ok();
        }

        if (project.GetImage().GetFeatures().HasPowerOnPwd())
        {
            Log.Write(StringDecoder.GetString(1914246521));
            if (!WritePowerOnPwd(project, project.GetImage().GetPowerOnPwd(), channel))
            {
                Log.Fail();
                return false;
            }
            Log.Ok();
        }

        // This label is logged before the GPS feature check, so without GPS the log shows the
        // label with no Ok or Fail after it.
        Log.Write(StringDecoder.GetString(1914246400));
        if (project.GetImage().GetFeatures().HasGps())
        {
            if (!WriteTimeZone(project, project.GetImage().GetTimeZoneSetting(), channel))
            {
                Log.Fail();
                return false;
            }
            Log.Ok();
        }

        Log.Write(StringDecoder.GetString(1914246441));
        if (!WriteSignalingSystem(project, project.GetImage().GetSignalingSystem(), channel))
        {
            Log.Fail();
            return false;
        }
        Log.Ok();

        Log.Write(StringDecoder.GetString(1914247930));
        if (!WriteSignals(project, project.GetImage().GetSignals(), channel))
        {
            Log.Fail();
            return false;
        }
        Log.Ok();

        Log.Write(StringDecoder.GetString(1914247863));
        if (!WritePages(project, project.GetImage().GetPages(), channel))
        {
            Log.Fail();
            return false;
        }
        Log.Ok();

        Log.Write(StringDecoder.GetString(1914247756));
        if (!WriteChannels(project, project.GetImage().GetChannels(), channel))
        {
            Log.Fail();
            return false;
        }
        Log.Ok();

        Log.Write(StringDecoder.GetString(1914247699));
        if (!WriteScanSettings(project, project.GetImage().GetScanSettings(), channel))
        {
            Log.Fail();
            return false;
        }
        Log.Ok();

        Log.Write(StringDecoder.GetString(1914247718));
        if (!WriteScanList(project, project.GetImage().GetCategory(), channel))
        {
            Log.Fail();
            return false;
        }
        Log.Ok();

        Log.Write(StringDecoder.GetString(1914248181));
        // The password, taken from the general settings, is the last section before the end code.
        if (!WritePassword(project.GetImage().GetGeneralSettings().GetPassword(), channel))
        {
            Log.Fail();
            return false;
        }
        Log.Ok();

        // If the EOT byte cannot be written, the method returns false with no message, although
        // every section was accepted.
        if (TrySendEndCode(channel))
        {
            Log.Done();
            MessageHelper.Show(form, LocalizedStrings.FindTextByCode(5632));
            return true;
        }
        return false;
    }
    #endregion

    #region 파일 전송
    internal static bool UploadData(Form form, byte[] data, IDataChannel channel, BackgroundWorker worker)
    {
        // The total byte count goes first in a 4-byte header, encrypted and ACKed, before any
        // chunk.
        byte[] header = new byte[4];
        byte[] bytes = ByteConverter.GetBytes(data.Length);
        bytes.CopyTo(header, 0);

        if (Send(channel, header, true) && WaitAck(channel))
        {
            int offset = 0;
            while (offset < data.Length)
            {
                int size;
                // Chunks are at most 256 bytes, each prefixed with its size as a short. Example:
                // 600 bytes go as 256, 256 and 88, reporting progress 42, 85 and 100.
                if (data.Length - offset < 256)
                {
                    size = data.Length - offset;
                }
                else
                {
                    size = 256;
                }

                byte[] block = new byte[size + 2];
                bytes = ByteConverter.GetBytes((short)size);
                bytes.CopyTo(block, 0);
                Array.Copy(data, offset, block, 2, size);

                // An unacknowledged chunk returns false immediately, without sending the end code.
                if (!(Send(channel, block, true) && WaitAck(channel)))
                {
                    return false;
                }

                offset += size;
                worker.ReportProgress(offset * 100 / data.Length);
            }

            // The end code's result is not checked. Empty data sends only the header, then EOT,
            // and gives true.
            TrySendEndCode(channel);
            MessageHelper.Show(form, LocalizedStrings.FindTextByCode(5632));
            return true;
        }
        return false;
    }

    internal static bool UploadFirmwareBlocks(Form form, byte[] data, int index, IDataChannel channel, BackgroundWorker worker, int partCount, int partIndex)
    {
        bool first = true;
        // The wait for the first chunk's ACK grows with the data size: (Length / 4096) * 30,
        // divided by 1000 and rounded up, with a minimum of 1. Example: 1,048,576 bytes gives
        // 7680, so 8 seconds. Anything under 4096 bytes gives 1 second.
        int blocks = data.Length / 4096 * 30;
        int waitSeconds;
        if (blocks == 0)
        {
            waitSeconds = 1;
        }
        else
        {
            waitSeconds = blocks / 1000;
            if (blocks % 1000 != 0)
            {
                waitSeconds++;
            }
        }

        byte[] header = new byte[4];
        byte[] bytes = ByteConverter.GetBytes(data.Length);
        bytes.CopyTo(header, 0);

        bool sent = Send(channel, header, true);
        if (sent && WaitAck(channel))
        {
            int offset = 0;
            while (offset < data.Length)
            {
                bool acked = false;
                int size;
                // Firmware chunks are at most 1008 bytes, each with a 2-byte size prefix like
                // UploadData's.
                if (data.Length - offset < 1008)
                {
                    size = data.Length - offset;
                }
                else
                {
                    size = 1008;
                }

                byte[] block = new byte[size + 2];
                bytes = ByteConverter.GetBytes((short)size);
                bytes.CopyTo(block, 0);
                Array.Copy(data, offset, block, 2, size);

                sent = Send(channel, block, true);
                if (sent)
                {
                    // Only the first chunk uses the polling wait, which reports progress while it
                    // waits. Every later chunk gets a single one-byte read.
                    if (first)
                    {
                        first = false;
                        acked = WaitAck(channel, waitSeconds, worker);
                        worker.ReportProgress(1, StringDecoder.GetString(1914248080));
                    }
                    else
                    {
                        acked = WaitAck(channel);
                    }
                }

                if (acked)
                {
                    offset += size;
                    // Maps this part's progress into its share of the overall range. For partCount
                    // 4 and partIndex 1, halfway through gives 50 / 4 = 12, plus 25, for 37.
                    int percent = offset * 100 / data.Length / partCount + 100 * partIndex / partCount;
                    worker.ReportProgress(percent);
                }
                else
                {
                    // Any failed send or missing ACK sends EOT and abandons the transfer.
                    TrySendEndCode(channel);
                    return false;
                }
            }
            return true;
        }

        // When the header was sent but not ACKed, one more byte is read. EOT is sent only if that
        // byte is NAK; both paths return false.
        if (sent && ReadNak(channel))
        {
            TrySendEndCode(channel);
            return false;
        }
        return false;
    }
    #endregion
}
