/*
 * A Java-style enumeration with two constants, SIGNED at ordinal 0 and UNSIGNED at ordinal 1,
 * which serves as the type of each LicenseItem. The static constructor creates both and stores
 * them in fields and in allValues. values hands out copies of that array, and valueOf resolves the
 * upper-case names.
 */
namespace com.dortalix.jalrelor.Licensing {
[global::System.Serializable]
public sealed class SignatureMode : global::java.lang.Enum {
    
    internal static global::com.dortalix.jalrelor.Licensing.SignatureMode UnsignedMode;

    internal static global::com.dortalix.jalrelor.Licensing.SignatureMode SignedMode;
    
    private static global::com.dortalix.jalrelor.Licensing.SignatureMode[] allValues;
    
    public static void EnsureInitialized(){}
    
    /// <summary>
    /// Carries only the base name and ordinal, with no per-constant data.
    /// </summary>
    private SignatureMode(global::System.String str, int index)
        : base(str,index)
    {
        global::System.GC.KeepAlive(this);
    }
    
    static SignatureMode()
    {
        global::com.dortalix.jalrelor.Licensing.SignatureMode signed = new global::com.dortalix.jalrelor.Licensing.SignatureMode("SIGNED", 0);
        global::com.dortalix.jalrelor.Licensing.SignatureMode.SignedMode = signed;
        global::com.dortalix.jalrelor.Licensing.SignatureMode unsigned = new global::com.dortalix.jalrelor.Licensing.SignatureMode("UNSIGNED", 1);
        global::com.dortalix.jalrelor.Licensing.SignatureMode.UnsignedMode = unsigned;
        // The array order follows the ordinals 0 and 1, so values()[i].ordinal() equals i.
        global::com.dortalix.jalrelor.Licensing.SignatureMode.allValues=new global::com.dortalix.jalrelor.Licensing.SignatureMode[]
        {
            signed,unsigned
        };
    }
    
    public static global::com.dortalix.jalrelor.Licensing.SignatureMode valueOf(global::System.String name)
    {
        // Lookup uses the exact string given to the constructor, so "SIGNED" resolves but "Signed"
        // does not and throws.
        return (global::com.dortalix.jalrelor.Licensing.SignatureMode)(object)global::java.lang.Enum.valueOf(global::ikvm.@internal.ClassLiteral<global::com.dortalix.jalrelor.Licensing.SignatureMode>.Value,name);
    }
    
    public static global::com.dortalix.jalrelor.Licensing.SignatureMode[] values()
    {
        // Each call returns a fresh copy, so callers cannot alter the shared allValues array.
        return (global::com.dortalix.jalrelor.Licensing.SignatureMode[])global::com.dortalix.jalrelor.Licensing.SignatureMode.allValues.Clone();
    }
    
    public static global::com.dortalix.jalrelor.Licensing.SignatureMode Unsigned { get { return global::com.dortalix.jalrelor.Licensing.SignatureMode.UnsignedMode;} }
    public static global::com.dortalix.jalrelor.Licensing.SignatureMode Signed { get { return global::com.dortalix.jalrelor.Licensing.SignatureMode.SignedMode;} }
    
    [global::System.Serializable]
    public enum __Enum
    {
        Unsigned,Signed=1
    }
}
}
