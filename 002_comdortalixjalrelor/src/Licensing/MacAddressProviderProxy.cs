/*
 * Wraps another IMacAddressProvider and forwards GetMacAddresses to it unchanged. The static
 * CreateProvider method hands out a plain MacAddressProvider.
 */
namespace com.dortalix.jalrelor.Licensing {
public class MacAddressProviderProxy : global::java.lang.Object, global::com.dortalix.jalrelor.Licensing.IMacAddressProvider {
    
    private global::com.dortalix.jalrelor.Licensing.IMacAddressProvider provider;
    
    public static global::com.dortalix.jalrelor.Licensing.IMacAddressProvider CreateProvider()
    {
        return new global::com.dortalix.jalrelor.Licensing.MacAddressProvider();
    }
    
    private MacAddressProviderProxy(global::com.dortalix.jalrelor.Licensing.IMacAddressProvider provider)
    {
        this.provider=provider;
    }
    
    public virtual global::java.util.Set GetMacAddresses() {
        // There is no caching or filtering, so every call reaches the wrapped provider.
        return this.provider.GetMacAddresses();
    }
}
}
