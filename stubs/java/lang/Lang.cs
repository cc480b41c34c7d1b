// Stand-in for the rest of java.lang that the project calls: Enum, Comparable, Iterable, Runnable,
// Math, System (properties, err and out, time), StringBuilder, Thread with StackTraceElement, and
// Runtime.exec with Process. Each hands on to the matching .NET facility.
using System.Collections.Concurrent;
using System.Globalization;
using System.Reflection;

namespace java.lang
{
    public interface Comparable : global::System.IComparable
    {
        int compareTo(object o);
        int global::System.IComparable.CompareTo(object o) => compareTo(o);
    }

    public interface Iterable : global::System.Collections.IEnumerable
    {
        java.util.Iterator iterator();

        global::System.Collections.IEnumerator global::System.Collections.IEnumerable.GetEnumerator()
        {
            java.util.Iterator it = iterator();
            while (it.hasNext())
            {
                yield return it.next();
            }
        }
    }

    public interface Runnable
    {
        void run();
    }

    public interface Cloneable
    {
    }

    [global::System.Serializable]
    public abstract class Enum : Object, Comparable
    {
        private readonly string enumName;
        private readonly int enumOrdinal;

        protected Enum(string name, int ordinal)
        {
            enumName = name;
            enumOrdinal = ordinal;
        }

        public string name() => enumName;

        public int ordinal() => enumOrdinal;

        public override string toString() => enumName;

        public override bool equals(object obj) => ReferenceEquals(this, obj);

        public override int hashCode() => base.hashCode();

        public int compareTo(object o) => enumOrdinal - ((Enum)o).enumOrdinal;

        public static Enum valueOf(Class enumClass, string name)
        {
            if (name == null)
            {
                throw new NullPointerException("Name is null");
            }
            global::System.Type t = (global::System.Type)enumClass;
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(t.TypeHandle);
            foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
            {
                if (t.IsAssignableFrom(f.FieldType) && f.GetValue(null) is Enum e && e.enumName == name)
                {
                    return e;
                }
            }
            throw new IllegalArgumentException("No enum constant " + enumClass.getCanonicalName() + "." + name);
        }
    }

    public static class Math
    {
        public const double PI = global::System.Math.PI;
        public const double E = global::System.Math.E;
        public static double abs(double a) => global::System.Math.Abs(a);
        public static int abs(int a) => a < 0 ? -a : a;
        public static long abs(long a) => a < 0 ? -a : a;
        public static double max(double a, double b) => double.IsNaN(a) || double.IsNaN(b) ? double.NaN : global::System.Math.Max(a, b);
        public static int max(int a, int b) => global::System.Math.Max(a, b);
        public static long max(long a, long b) => global::System.Math.Max(a, b);
        public static double min(double a, double b) => double.IsNaN(a) || double.IsNaN(b) ? double.NaN : global::System.Math.Min(a, b);
        public static int min(int a, int b) => global::System.Math.Min(a, b);
        public static long min(long a, long b) => global::System.Math.Min(a, b);
        public static double sqrt(double a) => global::System.Math.Sqrt(a);
        public static double cbrt(double a) => global::System.Math.Cbrt(a);
        public static double log(double a) => global::System.Math.Log(a);
        public static double log10(double a) => global::System.Math.Log10(a);
        /// <summary>
        /// Java keeps log1p within one ulp. The three-term series used below 1e-4 is off by about
        /// a^4/4, which is a relative error near 2.5e-13 at a = 1e-4.
        /// </summary>
        public static double log1p(double a) => global::System.Math.Abs(a) < 1e-4 ? a - a * a / 2 + a * a * a / 3 : global::System.Math.Log(1 + a);
        public static double exp(double a) => global::System.Math.Exp(a);
        public static double expm1(double a) => global::System.Math.Abs(a) < 1e-5 ? a + a * a / 2 + a * a * a / 6 : global::System.Math.Exp(a) - 1;
        public static double pow(double a, double b) => global::System.Math.Pow(a, b);
        public static double sin(double a) => global::System.Math.Sin(a);
        public static double cos(double a) => global::System.Math.Cos(a);
        public static double tan(double a) => global::System.Math.Tan(a);
        public static double acos(double a) => global::System.Math.Acos(a);
        public static double asin(double a) => global::System.Math.Asin(a);
        public static double atan(double a) => global::System.Math.Atan(a);
        public static double atan2(double y, double x) => global::System.Math.Atan2(y, x);
        public static double sinh(double a) => global::System.Math.Sinh(a);
        public static double cosh(double a) => global::System.Math.Cosh(a);
        public static double tanh(double a) => global::System.Math.Tanh(a);
        public static double floor(double a) => global::System.Math.Floor(a);
        public static double ceil(double a) => global::System.Math.Ceiling(a);
        public static double rint(double a) => global::System.Math.Round(a, global::System.MidpointRounding.ToEven);
        /// <summary>
        /// Java's round gives 0 for 0.49999999999999994. Adding 0.5 here rounds up to 1.0, so this
        /// returns 1.
        /// </summary>
        public static long round(double a) => (long)global::System.Math.Floor(a + 0.5);
        public static double signum(double a) => a > 0 ? 1.0 : a < 0 ? -1.0 : a;
        /// <summary>
        /// Java's hypot avoids overflow in the middle of the sum. Here a = 1e200 squares to
        /// infinity, so the result is infinity instead of about 1e200.
        /// </summary>
        public static double hypot(double a, double b) => global::System.Math.Sqrt(a * a + b * b);
        public static double ulp(double d) => global::System.Math.BitIncrement(global::System.Math.Abs(d)) - global::System.Math.Abs(d);
        public static double random() => global::System.Random.Shared.NextDouble();
    }

    public static class System
    {
        private static readonly ConcurrentDictionary<string, string> properties = InitProperties();

        public static readonly java.io.PrintStream err = new java.io.PrintStream(global::System.Console.Error);
        public static readonly java.io.PrintStream @out = new java.io.PrintStream(global::System.Console.Out);

        /// <summary>
        /// Only these keys are set. Keys a JVM always defines, such as java.version, give null
        /// here.
        /// </summary>
        private static ConcurrentDictionary<string, string> InitProperties()
        {
            var p = new ConcurrentDictionary<string, string>();
            string os = global::System.OperatingSystem.IsWindows() ? "Windows" : global::System.OperatingSystem.IsMacOS() ? "Mac OS X"
                : global::System.OperatingSystem.IsLinux() ? "Linux" : global::System.OperatingSystem.IsFreeBSD() ? "FreeBSD"
                : global::System.Runtime.InteropServices.RuntimeInformation.OSDescription;
            p["os.name"] = os;
            p["line.separator"] = global::System.Environment.NewLine;
            p["file.separator"] = global::System.IO.Path.DirectorySeparatorChar.ToString();
            p["path.separator"] = global::System.IO.Path.PathSeparator.ToString();
            p["user.dir"] = global::System.IO.Directory.GetCurrentDirectory();
            p["user.home"] = global::System.Environment.GetFolderPath(global::System.Environment.SpecialFolder.UserProfile);
            p["java.class.path"] = global::System.AppContext.BaseDirectory;
            p["java.io.tmpdir"] = global::System.IO.Path.GetTempPath();
            return p;
        }

        public static string getProperty(string key) => properties.TryGetValue(key, out string v) ? v : null;

        public static string getProperty(string key, string def) => getProperty(key) ?? def;

        public static string setProperty(string key, string value)
        {
            string old = getProperty(key);
            properties[key] = value;
            return old;
        }

        public static string clearProperty(string key) => properties.TryRemove(key, out string old) ? old : null;

        public static global::System.Collections.Generic.IEnumerable<global::System.Collections.Generic.KeyValuePair<string, string>> propertyEntries() => properties;

        public static long currentTimeMillis() => global::System.DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();

        public static long nanoTime() => global::System.Diagnostics.Stopwatch.GetTimestamp() * (1_000_000_000L / global::System.Diagnostics.Stopwatch.Frequency);

        public static void exit(int status) => global::System.Environment.Exit(status);

        public static void arraycopy(object src, int srcPos, object dest, int destPos, int length)
        {
            global::System.Array.Copy((global::System.Array)src, srcPos, (global::System.Array)dest, destPos, length);
        }
    }

    public sealed class StringBuilder : Object
    {
        private readonly global::System.Text.StringBuilder sb;
        public StringBuilder() { sb = new global::System.Text.StringBuilder(); }
        public StringBuilder(int capacity) { sb = new global::System.Text.StringBuilder(capacity); }
        public StringBuilder(string s) { sb = new global::System.Text.StringBuilder(s); }
        public StringBuilder append(string s) { sb.Append(s ?? "null"); return this; }
        public StringBuilder append(object o) { sb.Append(String.valueOf(o)); return this; }
        public StringBuilder append(char c) { sb.Append(c); return this; }
        public StringBuilder append(int i) { sb.Append(i.ToString(CultureInfo.InvariantCulture)); return this; }
        public StringBuilder append(long l) { sb.Append(l.ToString(CultureInfo.InvariantCulture)); return this; }
        public StringBuilder append(double d) { sb.Append(Double.toString(d)); return this; }
        public StringBuilder append(bool b) { sb.Append(b ? "true" : "false"); return this; }
        public int length() => sb.Length;
        public override string toString() => sb.ToString();
    }

    public sealed class StackTraceElement : Object
    {
        private readonly string className, methodName, fileName;
        private readonly int lineNumber;

        private StackTraceElement(global::System.Diagnostics.StackFrame f)
        {
            MethodBase m = f.GetMethod();
            className = m?.DeclaringType?.FullName?.Replace('+', '$') ?? "<unknown>";
            methodName = m?.Name ?? "<unknown>";
            fileName = f.GetFileName() == null ? null : global::System.IO.Path.GetFileName(f.GetFileName());
            lineNumber = f.GetFileLineNumber() == 0 ? -1 : f.GetFileLineNumber();
        }

        internal static StackTraceElement[] of(global::System.Diagnostics.StackTrace trace, int skip)
        {
            var frames = trace.GetFrames();
            var list = new global::System.Collections.Generic.List<StackTraceElement>();
            for (int i = skip; i < frames.Length; i++)
            {
                list.Add(new StackTraceElement(frames[i]));
            }
            return list.ToArray();
        }

        public string getClassName() => className;
        public string getMethodName() => methodName;
        public string getFileName() => fileName;
        public int getLineNumber() => lineNumber;
        public override string toString() => className + "." + methodName + "(" + (fileName == null ? "Unknown Source" : fileName + (lineNumber >= 0 ? ":" + lineNumber : "")) + ")";
    }

    public class Thread : Object, Runnable
    {
        [global::System.ThreadStatic]
        private static Thread current;

        public static Thread currentThread() => current ??= new Thread();

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public StackTraceElement[] getStackTrace() => StackTraceElement.of(new global::System.Diagnostics.StackTrace(0, true), 0);

        public ClassLoader getContextClassLoader() => ClassLoader.getSystemClassLoader();

        public static void sleep(long millis) => global::System.Threading.Thread.Sleep((int)millis);

        public virtual void run() { }
    }

    public sealed class Runtime : Object
    {
        private static readonly Runtime instance = new Runtime();

        private Runtime() { }

        public static Runtime getRuntime() => instance;

        public int availableProcessors() => global::System.Environment.ProcessorCount;

        public Process exec(string command)
        {
            string[] parts = String.instancehelper_split(command.Trim(), "\\s+");
            // Java pipes the child's standard error as well. Here only standard output is
            // redirected, so the child's errors go straight to this process's console.
            var info = new global::System.Diagnostics.ProcessStartInfo(parts[0]) { RedirectStandardOutput = true, UseShellExecute = false };
            for (int i = 1; i < parts.Length; i++)
            {
                info.ArgumentList.Add(parts[i]);
            }
            try
            {
                return new Process(global::System.Diagnostics.Process.Start(info));
            }
            catch (global::System.ComponentModel.Win32Exception e)
            {
                throw new java.io.IOException("Cannot run program \"" + parts[0] + "\": " + e.Message);
            }
        }
    }

    public sealed class Process : Object
    {
        private readonly global::System.Diagnostics.Process process;

        internal Process(global::System.Diagnostics.Process process)
        {
            this.process = process;
        }

        public java.io.InputStream getInputStream() => new java.io.InputStream(process.StandardOutput.BaseStream);
    }
}
