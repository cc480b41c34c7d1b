/*
 * Converts between byte arrays and hexadecimal character arrays, two characters per byte with the
 * high nibble first. ToHex writes uppercase digits from a table that the static constructor fills,
 * while FromHex reads either case and rejects input of odd length. LicenseSigner uses it to carry
 * keys and signatures as text.
 */
namespace com.dortalix.jalrelor.Licensing {
public class HexCodec : global::java.lang.Object {
    
    private static char[] hexDigits;
    
    public static void EnsureInitialized(){}
    
    public static byte[] FromHex(char[] data) {
        int num = data.Length;
        if ((num & 1) != 0) {
            throw new global::java.lang.IllegalArgumentException("odd number of characters");
        }
        byte[] array = new byte[num >> 1];
        int num2 = 0;
        for (int i = 0; i < num; i++) {
            // Each pass consumes two characters. For "1A" the first gives 1 << 4 = 16 and the
            // second ORs in 10, storing 26.
            int num3 = global::java.lang.Character.digit(data[i],16) << 4;
            i++;
            num3 |= global::java.lang.Character.digit(data[i],16);
            array[num2++] = (byte)(num3 & 255);
        }
        return array;
    }
    
    private HexCodec()
    {
    }
    
    public static char[] ToHex(byte[] data) {
        int num = data.Length;
        char[] array = new char[num << 1];
        int num2 = 0;
        for (int i = 0; i < num; i++) {
            // For byte 183 (0xB7), 240 & 183 = 176, which shifts to 11 and gives 'B'; 15 & 183 = 7
            // gives '7'.
            array[num2++] = HexCodec.hexDigits[(240 & data[i]) >> 4];
            array[num2++] = HexCodec.hexDigits[15 & data[i]];
        }
        return array;
    }
    
    static HexCodec()
    {
        global::com.dortalix.jalrelor.Licensing.HexCodec.hexDigits=new char[]
        {
            '0','1','2','3','4','5','6',
            '7','8','9','A','B','C','D',
            'E','F'
        };
    }
}
}
