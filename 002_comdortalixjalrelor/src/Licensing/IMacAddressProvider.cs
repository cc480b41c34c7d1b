namespace com.dortalix.jalrelor.Licensing
{
    /// <summary>
    /// Gives the MAC addresses of this machine, each as 12 upper-case hex digits.
    /// </summary>
    public interface IMacAddressProvider
    {
        global::java.util.Set GetMacAddresses();
    }
}
