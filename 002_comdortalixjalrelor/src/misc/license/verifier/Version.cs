/*
 * Represents a version of up to three numbers, where int.MaxValue marks a part that is missing or
 * given as "*". parse turns a string into a Version through a regular expression and
 * ParseComponent. compareTo orders versions part by part, and toString turns them back into text
 * through FormatComponent. Instances are not changed after construction.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using System.ComponentModel;
using ikvm.@internal;
using java.lang;
using java.util.regex;

using CharSequence = java.lang.CharSequence;

namespace com.dortalix.jalrelor.misc.license.verifier {
    [Implements(new[] {
        "java.lang.Comparable"})]
    [Signature("Ljava/lang/Object;Ljava/lang/Comparable<Lcom/dortalix/jalrelor/misc/license/verifier/Version;>;")]
    [SourceFile("qkb")]
    public sealed class Version : Object, Comparable {
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private int bugfix;
        private const string Wildcard = "*";
        // Marks a missing or "*" part; because it is int.MaxValue, it sorts above every parsed
        // number.
        private const int Unspecified = 2147483647;
        // Matches up to two leading "digits." parts followed by "*" or digits. The last group
        // always fills bugfix, so "1.2" gives major 1, minor unspecified and bugfix 2.
        private const string VersionPattern = "(?:(\\d+)\\.)?(?:(\\d+)\\.)?(\\*|\\d+)";
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private int major;
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private int minor;
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
            160, 92, 235, 159, 111, 248, 50, 232, 
            160, 155, 228, 159, 111, 255, 6, 160, 
            117, 238, 160, 99, 238, 159, 181, 238, 
            96 })]
        public static Version parse(string @string) {
            // find accepts the first match anywhere in the string, so "v1.2.3-beta" parses as
            // 1.2.3 and text after the match is ignored.
            Matcher matcher = Pattern.compile(VersionPattern).matcher((CharSequence) @string);
            if (!matcher.find()) {
                throw new RuntimeException("Illegal version string: " + @string);
            }

            int major = ParseComponent(matcher.group(1));
            int minor = ParseComponent(matcher.group(2));
            int bugfix = ParseComponent(matcher.group(3));
            return new Version(major, minor, bugfix);
        }
        
        // Compares major, then minor, then bugfix by subtraction and returns the first non-zero
        // difference. Example: 2.* against 2.9.9 gives minor MaxValue - 9, a positive number, so a
        // wildcard ranks above every concrete value.
        [LineNumberTable(new byte[] {
            160, 108, 238, 159, 159, 227, 160, 71, 
            226, 0, 238, 34, 227, 12, 226, 160, 
            184, 238, 54, 227, 159, 142, 226, 81})]
        public int compareTo(Version v) {
            int num1 = major - v.major;
            if (num1 != 0) {
                return num1;
            }

            int num2 = minor - v.minor;
            if (num2 != 0) {
                return num2;
            }

            int num3 = bugfix - v.bugfix;
            if (num3 != 0) {
                return num3;
            }

            return 0;
        }

        // Leaves minor and bugfix unspecified.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[4] { 59, 238, 159, 168 })]
        public Version(int major)
          : this(major, 2147483647) {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[4] { 160, 115, 239, 84 })]
        public Version(int major, int minor)
          : this(major, minor, 2147483647) {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 160, 150, 232, 159, 73, 231, 159, 185, 231, 160, 106, 231, 30 })]
        public Version(int major, int minor, int bugfix) {
            this.major = major;
            this.minor = minor;
            this.bugfix = bugfix;
        }

        // Null (an unmatched group) and "*" become Unspecified. Other digits go through
        // Integer.valueOf, which throws NumberFormatException for a number beyond int range.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 160, 70, 240, 61, 230, 99 })]
        private static int ParseComponent(string a) {
            if (a == null || "*".Equals(a)) {
                return Unspecified;
            }

            return java.lang.Integer.valueOf(a).intValue();
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(113)]
        public int compareTo(object x0) {
            return this.compareTo((Version) x0);
        }

        // Leaves all three parts unspecified, so this version compares above or equal to any
        // parsed one.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 57, 13 })]
        public Version()
          : this(int.MaxValue) {
        }

        // Cuts the text after the first "*": 1.MaxValue.MaxValue formats as "1.*.*" and is
        // returned as "1.*". Any part after a wildcard is dropped, even a concrete one.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(119)]
        public override string toString() {
            string text = String.format("%s.%s.%s", new object[] {
                this.getMajorVersion(),
                this.getMinorVersion(),
                this.getBugfixVersion()
            });
            if (text.Contains("*")) {
                text = text.Substring(0, text.IndexOf('*') + 1);
            }

            return text;
        }

        [LineNumberTable(219)]
        private static string FormatComponent(int a) {
            return a != Unspecified ? java.lang.Integer.toString(a) : "*";
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(163)]
        internal bool majorCompatible(Version a) {
            return major == a.major;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(118)]
        internal string getMajorVersion() {
            return Version.FormatComponent(major);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(35)]
        internal string getMinorVersion() {
            return Version.FormatComponent(minor);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(205)]
        internal string getBugfixVersion() {
            return Version.FormatComponent(bugfix);
        }

        // True only when major and minor are both equal; bugfix is ignored, so 1.2.3 and 1.2.7
        // qualify.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(278)]
        internal bool minorCompatible(Version a) {
            if (!this.majorCompatible(a) ||
                minor != a.minor) {
                return false;
            }

            return true;
        }

        // Lets .NET code sort Versions through IComparable by routing the call to the Java
        // compareTo.
        [HideFromJava]
        int System.IComparable.CompareTo(object a) {
            return this.compareTo(a);
        }
    }
}
