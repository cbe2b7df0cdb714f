/*
 * Tests the byte encodings the radio link uses: section packet headers, framed packets with a
 * length and end markers, the AES wrapper's round trip and failure results, and payload building
 * and loading for each settings section. The payload test edits one project, builds each section
 * from it, loads the bytes into a second project and rebuilds them from that project. The rebuilt
 * bytes must equal the first ones, so builder and reader must agree field by field. The shared
 * Check helper runs that cycle for each section.
 */
using System;
using System.Linq;
using Pelratix;
using Pelratix.App.BaseClass.Datas;
using Pelratix.Cryptography;
using Xunit;

public class EncodingTests
{
    [Fact]
    public void SectionPacketsHaveAFourByteHeader()
    {
        // Each packet starts with a four-byte header. In the general settings case the 2 lands at
        // byte 1, a 1 at byte 2, and the payload 9, 8 follows the header. With a null payload only
        // the four header bytes come out, and the 5 does not appear in them.
        Assert.Equal(new byte[] { 15, 0, 0, 0 }, PacketBuilder.BuildInt32Packet(ConfigSection.Zone));
        Assert.Equal(new byte[] { 3, 2, 1, 0, 9, 8 }, PacketBuilder.BuildPacket(ConfigSection.GeneralSettings, 2, new byte[] { 9, 8 }));
        Assert.Equal(new byte[] { 19, 0, 0, 0 }, PacketBuilder.BuildPacket(ConfigSection.Password, 5, null));
    }

    [Fact]
    public void FramedPacketsCarryTheirLengthBetweenTheMarkers()
    {
        // Ten data bytes give a sixteen-byte frame: the start marker, the command marker, a length
        // of 10 read by GetLength at offset 2, the data at 4 through 13, a zero at 14 and the end
        // marker at 15. A null payload gives six bytes with three zeros between the markers.
        byte[] data = Enumerable.Range(1, 10).Select(i => (byte)i).ToArray();
        byte[] frame = PacketBuilder.BuildFramedPacket(FrameMarkers.Write(), data);
        Assert.Equal(16, frame.Length);
        Assert.Equal(FrameMarkers.GetStartMarker(), frame[0]);
        Assert.Equal(FrameMarkers.Write(), frame[1]);
        Assert.Equal(10, ByteConverter.GetLength(frame, 2));
        Assert.Equal(data, frame.Skip(4).Take(10));
        Assert.Equal(0, frame[14]);
        Assert.Equal(FrameMarkers.GetEndMarker(), frame[15]);
        Assert.Equal(new byte[] { FrameMarkers.GetStartMarker(), FrameMarkers.Read(), 0, 0, 0, FrameMarkers.GetEndMarker() }, PacketBuilder.BuildFramedPacket(FrameMarkers.Read(), null));
    }

    [Fact]
    public void AesCipherRoundTripsAndGivesNullOnAnyFailure()
    {
        // With a sixteen-byte key and IV, twenty plain bytes encrypt to 32 bytes, two sixteen-byte
        // blocks. Decrypt returns null for a cut ciphertext, for null, and for a key that differs
        // in each byte.
        AesCipher aes = new AesCipher();
        aes.IV = Enumerable.Range(0, 16).Select(i => (byte)(i * 7)).ToArray();
        aes.Key = Enumerable.Range(0, 16).Select(i => (byte)i).ToArray();
        byte[] plain = Enumerable.Range(0, 20).Select(i => (byte)(200 - i)).ToArray();
        byte[] cipher = aes.Encrypt(plain);
        Assert.Equal(32, cipher.Length);
        Assert.Equal(plain, aes.Decrypt(cipher));
        Assert.Null(aes.Decrypt(cipher.Take(20).ToArray()));
        Assert.Null(aes.Decrypt(null));
        aes.Key = Enumerable.Range(0, 16).Select(i => (byte)(i + 1)).ToArray();
        Assert.Null(aes.Decrypt(cipher));
    }

    [Fact]
    public void PayloadReaderAppliesWhatPayloadBuilderBuilt()
    {
        // Project a is edited and b is left as created, with the flag differing. Each Check builds
        // a section of a, loads it into b and rebuilds b's section, which must match.
        ProductModel model = new ProductModel("Test", "T1", "TP", new[] { new Dimensions(1, 0) });
        ImageData a = Project.Create(model, new Dimensions(1, 0), true).GetData();
        ImageData b = Project.Create(model, new Dimensions(1, 0), false).GetData();
        a.GetGeneralSettings().AreaCode(7);
        // The name has a non-ASCII letter, so the round trip also covers how text is encoded.
        a.GetGeneralSettings().DeviceId("Dévice");
        a.GetButtonSettings().GetPrimaryButtons()[2].First(9);
        a.GetButtonSettings().GetSecondaryButtons().SetSecondValue(4);
        a.GetButtonSettings().GetPrimaryButtons().Cast<OneTouchCallConfig>().Last().SetSlotNumber(3);
        a.GetBoard().GetCell(3).Text = "Hello";
        a.GetMenuSettings().SetAuxAmp(true);
        a.GetPowerOnPwd().SetPassword("1234");
        a.GetTimeZoneSetting().SetZoneIndex(0);
        a.GetSignaling().SetRepeating(true);
        a.GetSignaling().GetMdcEntries()[0].SetField12(1.5m);
        a.GetSignaling().GetRedAlerts()[0].SetPriority(3);
        a.GetSignals().GetAnalogSignals()[0].Name = "A1";
        a.GetPages().GetAll()[0].Name = "RX";
        a.GetPages().GetAll()[0].AddMember(4);
        CallGroup zone = a.GetZones()["1"];
        zone.SetNumber(5);
        ((SignalItem)zone.GetSignals()[0]).SetCalType(2);
        a.GetScanSettings().SetTimeoutMs(123);
        a.GetScanList().GetItems()[0].AddChild(5);

        // The same version byte goes to every build and load, so both sides use one layout.
        byte v = 1;
        Check(PayloadBuilder.Build(v, a.GetGeneralSettings()), block => PayloadReader.Load(v, block, b.GetGeneralSettings()), () => PayloadBuilder.Build(v, b.GetGeneralSettings()));
        Check(PayloadBuilder.Build(v, a.GetButtonSettings(), null), block => PayloadReader.Load(v, block, b.GetButtonSettings()), () => PayloadBuilder.Build(v, b.GetButtonSettings(), null));
        Check(PayloadBuilder.Build(v, a.GetBoard().GetCell(3)), block => PayloadReader.Load(v, block, b.GetBoard()), () => PayloadBuilder.Build(v, b.GetBoard().GetCell(3)));
        Check(PayloadBuilder.Build(v, a.GetMenuSettings()), block => PayloadReader.Load(v, block, b.GetMenuSettings()), () => PayloadBuilder.Build(v, b.GetMenuSettings()));
        Check(PayloadBuilder.Build(v, a.GetPowerOnPwd()), block => PayloadReader.Load(v, block, b.GetPowerOnPwd()), () => PayloadBuilder.Build(v, b.GetPowerOnPwd()));
        Check(PayloadBuilder.Build(v, a.GetTimeZoneSetting()), block => PayloadReader.Load(v, block, b.GetTimeZoneSetting()), () => PayloadBuilder.Build(v, b.GetTimeZoneSetting()));
        Check(PayloadBuilder.Build(v, a.GetSignaling()), block => PayloadReader.Load(v, block, b.GetSignaling()), () => PayloadBuilder.Build(v, b.GetSignaling()));
        Check(PayloadBuilder.Build(v, a.GetSignaling().GetMdcEntries()[0]), block => PayloadReader.LoadItem(v, block, b.GetSignaling()), () => PayloadBuilder.Build(v, b.GetSignaling().GetMdcEntries()[0]));
        Check(PayloadBuilder.Build(v, a.GetSignaling().GetRedAlerts()[0]), block => PayloadReader.LoadAlert(v, block, b.GetSignaling()), () => PayloadBuilder.Build(v, b.GetSignaling().GetRedAlerts()[0]));
        Check(PayloadBuilder.Build(v, a.GetSignals().GetAnalogSignals()[0]), block => PayloadReader.Load(v, block, SignalTypes.Analog, b.GetSignals()), () => PayloadBuilder.Build(v, b.GetSignals().GetAnalogSignals()[0]));
        Check(PayloadBuilder.Build(v, a.GetSignals().GetDigitalSignals()[0]), block => PayloadReader.Load(v, block, SignalTypes.Digital, b.GetSignals()), () => PayloadBuilder.Build(v, b.GetSignals().GetDigitalSignals()[0]));
        Check(PayloadBuilder.Build(v, a.GetPages().GetAll()[0]), block => PayloadReader.Load(v, block, b.GetPages()), () => PayloadBuilder.Build(v, b.GetPages().GetAll()[0]));
        Check(PayloadBuilder.Build(v, zone, null), block => PayloadReader.Load(v, block, b.GetZones()), () => PayloadBuilder.Build(v, b.GetZones()["1"], null));
        Check(PayloadBuilder.Build(v, zone.GetSignals()[0]), block => PayloadReader.LoadItem(v, block, b.GetZones()), () => PayloadBuilder.Build(v, b.GetZones()["1"].GetSignals()[0]));
        Check(PayloadBuilder.Build(v, a.GetScanSettings()), block => PayloadReader.Load(v, block, b.GetScanSettings()), () => PayloadBuilder.Build(v, b.GetScanSettings()));
        Check(PayloadBuilder.Build(v, a.GetScanList().GetItems()[0]), block => PayloadReader.Load(v, block, b.GetScanList()), () => PayloadBuilder.Build(v, b.GetScanList().GetItems()[0]));
        a.GetIdentity().SetValue("ID-7");
        // The identity alone builds to bytes that ToText reads back as "ID-7".
        Assert.Equal("ID-7", ByteConverter.ToText(PayloadBuilder.Build(a.GetDeviceInfo().GetIdentity())));
    }

    /// <summary>
    /// The load takes the block, which is then cleared as the caller reuses it; building again
    /// gives the same bytes.
    /// </summary>
    private static void Check(byte[] built, Func<byte[], bool> load, Func<byte[]> rebuild)
    {
        // The built bytes are cloned so that clearing the loaded block cannot change the expected
        // bytes it is compared with.
        byte[] block = (byte[])built.Clone();
        Assert.True(load(block));
        Array.Clear(block, 0, block.Length);
        Assert.Equal(built, rebuild());
    }
}
