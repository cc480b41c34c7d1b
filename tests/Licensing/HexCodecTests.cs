using com.dortalix.jalrelor.Licensing;
using Xunit;

namespace jalrelor.Tests.Licensing
{
    public class HexCodecTests
    {
        [Fact]
        public void EncodesAndDecodesBothWays()
        {
            byte[] bytes = { 0x00, 0x0F, 0xA5, 0xFF };
            char[] hex = HexCodec.ToHex(bytes);
            Assert.Equal("000FA5FF", new string(hex));
            Assert.Equal(bytes, HexCodec.FromHex(hex));
            // Input digits are read in either case, while ToHex always writes upper case.
            Assert.Equal(bytes, HexCodec.FromHex("000fa5ff".ToCharArray()));
            // An odd number of digits cannot form whole bytes, so FromHex refuses it.
            Assert.Throws<java.lang.IllegalArgumentException>(() => HexCodec.FromHex("ABC".ToCharArray()));
        }
    }
}
