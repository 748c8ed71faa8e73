/*
 * Checks that KryEncrypt's integer, ulong and float encodings decode back with the same key, and
 * that Migrate rearranges bytes only when moving into version two.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using Xunit;

public class KryEncryptTests
{
    [Fact]
    public void NumbersRoundTripWithTheirKey()
    {
        Assert.Equal(6, (int)KryEncrypt.EncryptNum((ObscuredInt)5, 3));
        Assert.Equal(12345, (int)KryEncrypt.DecodeNum(KryEncrypt.EncryptNum((ObscuredInt)12345, 987), 987));
        Assert.Equal(ulong.MaxValue - 7, (ulong)KryEncrypt.DecodeNum(KryEncrypt.EncryptNum(ulong.MaxValue - 7, 0xF0F0UL), 0xF0F0UL));
        int encrypted = KryEncrypt.EncryptFloatNum(3.25f, 0x00FF0F00);
        // The encoded float must differ from its raw bits, so the check below proves that decoding
        // actually reverses something.
        Assert.NotEqual(System.BitConverter.SingleToInt32Bits(3.25f), encrypted);
        Assert.Equal(3.25f, (float)KryEncrypt.DecodeFloatNum(encrypted, 0x00FF0F00));
        Assert.Equal(0x3F008000, (int)KryEncrypt.EncryptFloatNum(1f, 0));
    }

    [Fact]
    public void MigrateSwapsTheMiddleBytesOnlyIntoVersionTwo()
    {
        // 0x11223344 becomes 0x11332244, because the two middle bytes swap.
        Assert.Equal(0x11332244, KryEncrypt.FloatIntBytesUnion.Migrate(0x11223344, 1, 2));
        Assert.Equal(0x11223344, KryEncrypt.FloatIntBytesUnion.Migrate(0x11223344, 2, 2));
        Assert.Equal(0x11223344, KryEncrypt.FloatIntBytesUnion.Migrate(0x11223344, 0, 1));
    }
}
