using System.Linq;
using Pelratix.Cryptography;
using Xunit;

public class EncodingTests
{
    [Fact]
    public void SectionPacketsHaveAFourByteHeader()
    {
        Assert.Equal(new byte[] { 15, 0, 0, 0 }, PacketBuilder.BuildInt32Packet(ConfigSection.Zone));
        Assert.Equal(new byte[] { 3, 2, 1, 0, 9, 8 }, PacketBuilder.BuildPacket(ConfigSection.GeneralSettings, 2, new byte[] { 9, 8 }));
        Assert.Equal(new byte[] { 19, 0, 0, 0 }, PacketBuilder.BuildPacket(ConfigSection.Password, 5, null));
    }

    [Fact]
    public void FramedPacketsCarryTheirLengthBetweenTheMarkers()
    {
        byte[] data = Enumerable.Range(1, 10).Select(i => (byte)i).ToArray();
        byte[] frame = PacketBuilder.BuildFramedPacket(FrameMarkers.Write(), data);
        Assert.Equal(16, frame.Length);
        Assert.Equal(FrameMarkers.GetStartMarker(), frame[0]);
        Assert.Equal(FrameMarkers.Write(), frame[1]);
        Assert.Equal(10, ByteConverter.GetLength(frame, 2));
        Assert.Equal(data, frame.Skip(4).Take(10));
        Assert.Equal(0, frame[14]);
        Assert.Equal(FrameMarkers.GetEndMarker(), frame[15]);
        Assert.Equal(new byte[] { FrameMarkers.ws(), FrameMarkers.Read(), 0, 0, 0, FrameMarkers.wt() }, PacketBuilder.BuildFramedPacket(FrameMarkers.Read(), null));
    }

    [Fact]
    public void AesCipherRoundTripsAndGivesNullOnAnyFailure()
    {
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
    public void ByteConverterPutsTheLowByteFirst()
    {
        Assert.Equal(new byte[] { 0x34, 0x12 }, ByteConverter.GetBytes((short)0x1234));
        Assert.Equal(new byte[] { 0x34, 0x12 }, ByteConverter.cac(0x1234));
        Assert.Equal(new byte[] { 0x78, 0x56, 0x34, 0x12 }, ByteConverter.GetBytes(0x12345678));
        Assert.Equal(0x1234, ByteConverter.ToInt(new byte[] { 0, 0x34, 0x12 }, 1));
        Assert.Equal(1, ByteConverter.ToInt(new byte[] { 1, 0 }, 0));
        Assert.Equal("AB", ByteConverter.ToText(new byte[] { 65, 66, 0, 67 }));
        Assert.Equal(string.Empty, ByteConverter.ToHexString(null));
    }
}
