/*
 * Collects the hardware addresses of the machine's network interfaces as uppercase hex strings
 * with no separators. Loopback and virtual interfaces are skipped, and so is any address that is
 * not exactly six bytes long. If the interfaces cannot be listed the result is an empty set, and
 * an interface that throws while being queried is skipped rather than ending the scan.
 */
namespace com.dortalix.jalrelor.Licensing {
public class MacAddressProvider : global::java.lang.Object, global::com.dortalix.jalrelor.Licensing.IMacAddressProvider {
    
    public virtual global::java.util.Set GetMacAddresses() {
        global::java.util.HashSet addresses = new global::java.util.HashSet(10);
        global::java.util.Enumeration interfaces;
        try
        {
            // A SocketException at this point ends collection early with the still empty set.
            interfaces = global::java.net.NetworkInterface.getNetworkInterfaces();
        }
        catch (global::java.net.SocketException)
        {
            return addresses;
        }
        while (interfaces.hasMoreElements()) {
            global::java.net.NetworkInterface netIf = (global::java.net.NetworkInterface)(object)interfaces.nextElement();
            try {
                byte[] hardwareAddress = netIf.getHardwareAddress();
                if (hardwareAddress != null && hardwareAddress.Length == 6 && !netIf.isLoopback() && !netIf.isVirtual()) {
                    global::java.lang.StringBuilder stringBuilder = new global::java.lang.StringBuilder(2 * hardwareAddress.Length);
                    // Each byte is formatted with %02X, giving two digits per byte, so a six-byte
                    // address becomes 12 characters. The HashSet drops duplicates when two
                    // interfaces report the same address.
                    foreach (byte b in hardwareAddress)
                        stringBuilder.append(global::java.lang.String.format("%02X", new object[]
                        {
                            global::java.lang.Byte.valueOf(b)
                        }));
                    addresses.add(stringBuilder.toString());
                }
            }
            catch (global::java.net.SocketException)
            {
                // skip interfaces that cannot be queried
            }
        }
        return addresses;
    }
    
    public MacAddressProvider()
    {
    }
}
}
