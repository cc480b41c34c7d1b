/*
 * A Java-style enumeration of operating system families, where each constant carries a command
 * string that GetCommand returns. The static constructor builds the six constants in ordinal order
 * and stores each one both in its own field and in allValues, and the public properties return
 * those fields. values returns a copy of allValues so callers cannot reorder the shared array, and
 * valueOf looks a constant up by its declared name.
 */
namespace com.dortalix.jalrelor.Licensing {
[global::System.Serializable]
public sealed class OperatingSystem : global::java.lang.Enum {
    
    internal static global::com.dortalix.jalrelor.Licensing.OperatingSystem SolarisSystem;
    
    internal static global::com.dortalix.jalrelor.Licensing.OperatingSystem WindowsSystem;
    
    internal static global::com.dortalix.jalrelor.Licensing.OperatingSystem LinuxSystem;
    
    internal static global::com.dortalix.jalrelor.Licensing.OperatingSystem UnknownSystem;

    /// <summary>
    /// Holds the command text for this family. It is null for Unknown, so callers of GetCommand
    /// must handle a null result.
    /// </summary>
    private string command;

    internal static global::com.dortalix.jalrelor.Licensing.OperatingSystem MacOsSystem;

    internal static global::com.dortalix.jalrelor.Licensing.OperatingSystem BsdSystem;
    
    private static global::com.dortalix.jalrelor.Licensing.OperatingSystem[] allValues;
    
    public static void EnsureInitialized(){}
    
    /// <summary>
    /// This is a static accessor rather than an instance method. Passing null throws
    /// NullReferenceException when the field is read.
    /// </summary>
    public static global::System.String GetCommand(global::com.dortalix.jalrelor.Licensing.OperatingSystem system)
    {
        return system.command;
    }
    
    /// <summary>
    /// The name and index go to the base Enum, which supplies name() and ordinal(). The index must
    /// match the constant's position in allValues.
    /// </summary>
    private OperatingSystem(global::System.String str, int index, global::System.String command)
        : base(str,index)
    {
        this.command=command;
        global::System.GC.KeepAlive(this);
    }

    static OperatingSystem()
    {
        // Ordinals run from 0 to 5 in the order the constants are created here: Unknown, Windows,
        // Linux, MacOS, Solaris, Bsd.
        global::com.dortalix.jalrelor.Licensing.OperatingSystem unknown = new global::com.dortalix.jalrelor.Licensing.OperatingSystem("Unknown", 0, null);
        global::com.dortalix.jalrelor.Licensing.OperatingSystem.UnknownSystem = unknown;
        global::com.dortalix.jalrelor.Licensing.OperatingSystem windows = new global::com.dortalix.jalrelor.Licensing.OperatingSystem("Windows", 1, "ipconfig /all");
        global::com.dortalix.jalrelor.Licensing.OperatingSystem.WindowsSystem = windows;
        global::com.dortalix.jalrelor.Licensing.OperatingSystem linux = new global::com.dortalix.jalrelor.Licensing.OperatingSystem("Linux", 2, "/sbin/ifconfig");
        global::com.dortalix.jalrelor.Licensing.OperatingSystem.LinuxSystem = linux;
        global::com.dortalix.jalrelor.Licensing.OperatingSystem macOS = new global::com.dortalix.jalrelor.Licensing.OperatingSystem("MacOS", 3, "ifconfig");
        global::com.dortalix.jalrelor.Licensing.OperatingSystem.MacOsSystem = macOS;
        global::com.dortalix.jalrelor.Licensing.OperatingSystem solaris = new global::com.dortalix.jalrelor.Licensing.OperatingSystem("Solaris", 4, "/usr/sbin/arp");
        global::com.dortalix.jalrelor.Licensing.OperatingSystem.SolarisSystem = solaris;
        global::com.dortalix.jalrelor.Licensing.OperatingSystem bsd = new global::com.dortalix.jalrelor.Licensing.OperatingSystem("Bsd", 5, "ifconfig");
        global::com.dortalix.jalrelor.Licensing.OperatingSystem.BsdSystem = bsd;
        global::com.dortalix.jalrelor.Licensing.OperatingSystem.allValues=new global::com.dortalix.jalrelor.Licensing.OperatingSystem[]
        {
            unknown,windows,linux,macOS,solaris,
            bsd
        };
    }
    
    public static global::com.dortalix.jalrelor.Licensing.OperatingSystem[] values()
    {
        // Clone returns a new array on each call, so changes a caller makes to it do not reach
        // allValues.
        return (global::com.dortalix.jalrelor.Licensing.OperatingSystem[])global::com.dortalix.jalrelor.Licensing.OperatingSystem.allValues.Clone();
    }
    
    public static global::com.dortalix.jalrelor.Licensing.OperatingSystem valueOf(global::System.String name)
    {
        // Matches the exact name passed to the constructor, such as "MacOS" or "Bsd". Enum.valueOf
        // throws IllegalArgumentException for a name that matches no constant.
        return (global::com.dortalix.jalrelor.Licensing.OperatingSystem)(object)global::java.lang.Enum.valueOf(global::ikvm.@internal.ClassLiteral<global::com.dortalix.jalrelor.Licensing.OperatingSystem>.Value,name);
    }
    
    public static global::com.dortalix.jalrelor.Licensing.OperatingSystem Solaris { get { return global::com.dortalix.jalrelor.Licensing.OperatingSystem.SolarisSystem;} }
    public static global::com.dortalix.jalrelor.Licensing.OperatingSystem Windows { get { return global::com.dortalix.jalrelor.Licensing.OperatingSystem.WindowsSystem;} }
    public static global::com.dortalix.jalrelor.Licensing.OperatingSystem Linux { get { return global::com.dortalix.jalrelor.Licensing.OperatingSystem.LinuxSystem;} }
    public static global::com.dortalix.jalrelor.Licensing.OperatingSystem Unknown { get { return global::com.dortalix.jalrelor.Licensing.OperatingSystem.UnknownSystem;} }
    public static global::com.dortalix.jalrelor.Licensing.OperatingSystem MacOs { get { return global::com.dortalix.jalrelor.Licensing.OperatingSystem.MacOsSystem;} }
    public static global::com.dortalix.jalrelor.Licensing.OperatingSystem Bsd { get { return global::com.dortalix.jalrelor.Licensing.OperatingSystem.BsdSystem;} }
    
    [global::System.Serializable]
    public enum __Enum
    {
        Solaris,Windows=1,Linux=2,Unknown=3,MacOs=5,Bsd=6
    }
}
}
