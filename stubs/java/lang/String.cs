// Stand-in for IKVM's java.lang.String helpers: Java strings are global::System.String, and the Java
// instance methods are statics taking the string first. Java's meaning is kept: split is a regex
// split that drops trailing empty strings, hashCode is Java's, getBytes uses UTF-8, and format
// translates Java's format strings (%s, %d, %f, %02X, %n, ...) with null printed as "null".
using System.Text;
using System.Text.RegularExpressions;

namespace java.lang
{
    /// <summary>
    /// Java strings are global::System.String here, and Java's instance methods are statics that
    /// take the string as their first argument.
    /// </summary>
    public static class String
    {
        public static string newhelper(char[] chars) => new string(chars);

        public static string newhelper(byte[] bytes) => Encoding.UTF8.GetString(bytes);

        public static string valueOf(object o) => o == null ? "null" : o is bool b ? (b ? "true" : "false") : o is double d ? Double.toString(d) : o.ToString();

        public static string valueOf(double d) => Double.toString(d);

        public static string valueOf(int i) => i.ToString(global::System.Globalization.CultureInfo.InvariantCulture);

        public static string valueOf(long l) => l.ToString(global::System.Globalization.CultureInfo.InvariantCulture);

        public static string valueOf(char c) => c.ToString();

        public static string valueOf(bool b) => b ? "true" : "false";

        public static string instancehelper_trim(string s) => s.Trim(TrimChars());

        public static bool instancehelper_equals(string s, object other) => other is string o && s == o;

        public static int instancehelper_compareTo(string s, string other) => string.CompareOrdinal(s, other);

        public static char[] instancehelper_toCharArray(string s) => s.ToCharArray();

        public static byte[] instancehelper_getBytes(string s) => Encoding.UTF8.GetBytes(s);

        public static bool instancehelper_endsWith(string s, string suffix) => s.EndsWith(suffix, global::System.StringComparison.Ordinal);

        public static int instancehelper_hashCode(string s)
        {
            int h = 0;
            foreach (char c in s)
            {
                h = unchecked(31 * h + c);
            }
            return h;
        }

        public static string[] instancehelper_split(string s, string regex)
        {
            if (s.Length == 0)
            {
                return new[] { "" };
            }
            var parts = new global::System.Collections.Generic.List<string>();
            int start = 0;
            // The pattern is parsed as .NET regex syntax, which differs from java.util.regex in
            // some constructs.
            foreach (Match m in new Regex(regex).Matches(s))
            {
                if (m.Length == 0 && m.Index == 0)
                {
                    continue;
                }
                if (m.Length == 0 && m.Index >= s.Length)
                {
                    break;
                }
                parts.Add(s.Substring(start, m.Index - start));
                start = m.Index + m.Length;
            }
            parts.Add(s.Substring(start));
            int n = parts.Count;
            while (n > 0 && parts[n - 1].Length == 0)
            {
                n--;
            }
            return parts.GetRange(0, n).ToArray();
        }

        private static char[] trimChars;

        private static char[] TrimChars()
        {
            if (trimChars == null)
            {
                var cs = new char[33];
                for (int i = 0; i <= 32; i++)
                {
                    cs[i] = (char)i;
                }
                trimChars = cs;
            }
            return trimChars;
        }

        private static readonly Regex FormatSpec = new Regex(@"%(\d+\$)?([-#+ 0,(]*)(\d+)?(\.\d+)?([a-zA-Z%])");

        public static string format(string fmt, params object[] args)
        {
            var inv = global::System.Globalization.CultureInfo.InvariantCulture;
            int next = 0;
            return FormatSpec.Replace(fmt, m =>
            {
                char conv = m.Groups[5].Value[0];
                if (conv == 'n')
                {
                    return global::System.Environment.NewLine;
                }
                if (conv == '%')
                {
                    return "%";
                }
                object arg = m.Groups[1].Success ? args[int.Parse(m.Groups[1].Value.TrimEnd('$')) - 1] : args[next++];
                string flags = m.Groups[2].Value;
                int width = m.Groups[3].Success ? int.Parse(m.Groups[3].Value) : 0;
                int precision = m.Groups[4].Success ? int.Parse(m.Groups[4].Value.Substring(1)) : -1;
                string text;
                // For %b, a null argument prints "null" here, where Java prints "false".
                if (arg == null)
                {
                    text = "null";
                }
                else
                {
                    switch (char.ToLowerInvariant(conv))
                    {
                        case 'd':
                            text = global::System.Convert.ToInt64(Unbox(arg), inv).ToString(flags.Contains(",") ? "N0" : "D", inv);
                            break;
                        case 'x':
                            long v = global::System.Convert.ToInt64(Unbox(arg), inv);
                            text = arg is Byte || arg is byte || arg is sbyte ? ((byte)v).ToString("x") : arg is Integer || arg is int ? ((uint)v).ToString("x") : v.ToString("x");
                            break;
                        case 'f':
                            text = global::System.Convert.ToDouble(Unbox(arg), inv).ToString("F" + (precision < 0 ? 6 : precision), inv);
                            break;
                        case 'e':
                            text = global::System.Convert.ToDouble(Unbox(arg), inv).ToString((precision < 0 ? "0.000000" : "0." + new string('0', precision)) + "e+00", inv);
                            break;
                        case 'g':
                            // Java's %g always shows the full number of significant digits,
                            // trailing zeros included, but "G" drops them, so 1.0 gives "1" here
                            // rather than Java's "1.00000".
                            text = global::System.Convert.ToDouble(Unbox(arg), inv).ToString("G" + (precision < 0 ? 6 : precision), inv);
                            break;
                        case 'b':
                            text = arg is bool bb ? (bb ? "true" : "false") : "true";
                            break;
                        case 'c':
                            // An int argument to %c prints its digits here, where Java prints the
                            // character with that code.
                            text = arg.ToString();
                            break;
                        default:
                            text = valueOf(arg);
                            if (precision >= 0 && text.Length > precision)
                            {
                                text = text.Substring(0, precision);
                            }
                            break;
                    }
                }
                if (char.IsUpper(conv))
                {
                    text = text.ToUpperInvariant();
                }
                if (text.Length < width)
                {
                    if (flags.Contains("-"))
                    {
                        text = text.PadRight(width);
                    }
                    else if (flags.Contains("0") && "dxfeg".IndexOf(char.ToLowerInvariant(conv)) >= 0)
                    {
                        bool neg = text.StartsWith("-");
                        text = (neg ? "-" : "") + text.Substring(neg ? 1 : 0).PadLeft(width - (neg ? 1 : 0), '0');
                    }
                    else
                    {
                        text = text.PadLeft(width);
                    }
                }
                return text;
            });
        }

        private static object Unbox(object arg) => arg is Number n ? (n is Double || n is Float ? n.doubleValue() : (object)n.longValue()) : arg is Character c ? c.charValue() : arg;
    }

    public sealed class CharSequence
    {
        private readonly string text;

        private CharSequence(string text)
        {
            this.text = text;
        }

        public static explicit operator CharSequence(string text) => text == null ? null : new CharSequence(text);

        public override string ToString() => text;
    }
}
