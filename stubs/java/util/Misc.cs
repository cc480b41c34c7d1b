// Stand-in for java.util.Properties (Java's key=value text format), java.util.Date (milliseconds
// since the epoch, over DateTimeOffset), java.util.concurrent (Callable, ExecutionException,
// TimeUnit), java.util.logging (Logger to standard error) and java.util.regex (over
// global::System.Text.RegularExpressions).
using System.Text;
using java.lang;

namespace java.util
{
    public class Properties : HashMap
    {
        public virtual string getProperty(string key) => get(key) as string;

        public virtual string getProperty(string key, string def) => getProperty(key) ?? def;

        public virtual object setProperty(string key, string value) => put(key, value);

        public virtual void load(java.io.InputStream stream)
        {
            var reader = new java.io.BufferedReader(new java.io.InputStreamReader(stream));
            string line;
            // Lines ending in a backslash are not joined to the next, as Java joins them.
            while ((line = reader.readLine()) != null)
            {
                string t = line.TrimStart();
                if (t.Length == 0 || t[0] == '#' || t[0] == '!')
                {
                    continue;
                }
                int sep = -1;
                for (int i = 0; i < t.Length; i++)
                {
                    if (t[i] == '\\') { i++; continue; }
                    if (t[i] == '=' || t[i] == ':' || char.IsWhiteSpace(t[i])) { sep = i; break; }
                }
                string key = sep < 0 ? t : t.Substring(0, sep);
                string value = sep < 0 ? "" : t.Substring(sep + 1).TrimStart();
                if (sep >= 0 && char.IsWhiteSpace(t[sep]) && value.Length > 0 && (value[0] == '=' || value[0] == ':'))
                {
                    value = value.Substring(1).TrimStart();
                }
                put(Unescape(key), Unescape(value));
            }
        }

        public virtual void store(java.io.OutputStream stream, string comments)
        {
            var sb = new global::System.Text.StringBuilder();
            if (comments != null)
            {
                sb.Append('#').Append(comments).Append('\n');
            }
            // The date line leaves out the time zone that Java writes before the year.
            sb.Append('#').Append(global::System.DateTime.Now.ToString("ddd MMM dd HH:mm:ss yyyy", global::System.Globalization.CultureInfo.InvariantCulture)).Append('\n');
            foreach (Map.Entry e in entrySet().toArray())
            {
                sb.Append(Escape((string)e.getKey(), true)).Append('=').Append(Escape((string)e.getValue(), false)).Append('\n');
            }
            stream.write(Encoding.GetEncoding("ISO-8859-1").GetBytes(sb.ToString()));
        }

        private static string Escape(string s, bool isKey)
        {
            var sb = new global::System.Text.StringBuilder();
            for (int i = 0; i < s.Length; i++)
            {
                char c = s[i];
                if (c == '\\' || c == '=' || c == ':' || c == '#' || c == '!' || (c == ' ' && (isKey || i == 0))) sb.Append('\\').Append(c);
                else if (c == '\n') sb.Append("\\n");
                else if (c == '\r') sb.Append("\\r");
                else if (c == '\t') sb.Append("\\t");
                else if (c < 0x20 || c > 0x7e) sb.Append("\\u").Append(((int)c).ToString("X4"));
                else sb.Append(c);
            }
            return sb.ToString();
        }

        private static string Unescape(string s)
        {
            var sb = new global::System.Text.StringBuilder();
            for (int i = 0; i < s.Length; i++)
            {
                char c = s[i];
                if (c != '\\' || i + 1 >= s.Length) { sb.Append(c); continue; }
                c = s[++i];
                if (c == 'u' && i + 4 < s.Length) { sb.Append((char)global::System.Convert.ToInt32(s.Substring(i + 1, 4), 16)); i += 4; }
                else sb.Append(c == 'n' ? '\n' : c == 'r' ? '\r' : c == 't' ? '\t' : c);
            }
            return sb.ToString();
        }
    }

    [global::System.Serializable]
    public class Date : java.lang.Object, Comparable
    {
        private readonly long millis;

        public Date() : this(java.lang.System.currentTimeMillis()) { }

        public Date(long millis)
        {
            this.millis = millis;
        }

        public long getTime() => millis;

        public bool after(Date when) => millis > when.millis;

        public bool before(Date when) => millis < when.millis;

        public int compareTo(object o) => millis.CompareTo(((Date)o).millis);

        public override bool equals(object obj) => obj is Date d && d.millis == millis;

        public override int hashCode() => (int)(millis ^ (long)((ulong)millis >> 32));

        /// <summary>
        /// Prints the offset, such as +02:00, where Java prints a zone abbreviation.
        /// </summary>
        public override string toString() => global::System.DateTimeOffset.FromUnixTimeMilliseconds(millis).ToLocalTime().ToString("ddd MMM dd HH:mm:ss zzz yyyy", global::System.Globalization.CultureInfo.InvariantCulture);
    }
}

namespace java.util.concurrent
{
    public interface Callable
    {
        object call();
    }

    [global::System.Serializable]
    public class ExecutionException : java.lang.Exception
    {
        public ExecutionException(global::System.Exception cause) : base(cause) { }

        public ExecutionException(string message, global::System.Exception cause) : base(message, cause) { }
    }

    [global::System.Serializable]
    public class RejectedExecutionException : RuntimeException
    {
        public RejectedExecutionException(string message) : base(message) { }
    }

    public sealed class TimeUnit : java.lang.Enum
    {
        public static readonly TimeUnit MILLISECONDS = new TimeUnit("MILLISECONDS", 0, 1L);
        public static readonly TimeUnit SECONDS = new TimeUnit("SECONDS", 1, 1000L);
        public static readonly TimeUnit MINUTES = new TimeUnit("MINUTES", 2, 60000L);
        private readonly long millisPerUnit;

        private TimeUnit(string name, int ordinal, long millisPerUnit) : base(name, ordinal)
        {
            this.millisPerUnit = millisPerUnit;
        }

        /// <summary>
        /// Overflow wraps here, whereas Java's toMillis saturates.
        /// </summary>
        public long toMillis(long duration) => this == NANOSECONDS ? duration / 1000000L : duration * millisPerUnit;

        public static readonly TimeUnit NANOSECONDS = new TimeUnit("NANOSECONDS", 3, 0L);

        // Saturates at Long.MAX_VALUE, as Java's does.
        public long toNanos(long duration) => this == NANOSECONDS ? duration : duration > long.MaxValue / (millisPerUnit * 1000000L) ? long.MaxValue : duration * millisPerUnit * 1000000L;
    }
}

namespace java.util.logging
{
    public sealed class Level : java.lang.Object
    {
        public static readonly Level SEVERE = new Level("SEVERE");
        public static readonly Level WARNING = new Level("WARNING");
        public static readonly Level INFO = new Level("INFO");
        private readonly string name;

        private Level(string name)
        {
            this.name = name;
        }

        public override string toString() => name;
    }

    public sealed class Logger : java.lang.Object
    {
        private readonly string name;

        private Logger(string name)
        {
            this.name = name;
        }

        /// <summary>
        /// Each call gives a new Logger, whereas Java's gives the same one for a name.
        /// </summary>
        public static Logger getLogger(string name) => new Logger(name);

        public void log(Level level, string msg, global::System.Exception thrown)
        {
            java.lang.System.err.println(name + " " + level + ": " + (msg ?? "") + (thrown == null ? "" : " " + Throwable.Describe(thrown)));
        }
    }
}

namespace java.util.regex
{
    using global::System.Text.RegularExpressions;

    public sealed class Pattern : java.lang.Object
    {
        public const int CASE_INSENSITIVE = 2;
        private readonly Regex regex;

        private Pattern(string pattern, int flags)
        {
            regex = new Regex(pattern, (flags & CASE_INSENSITIVE) != 0 ? RegexOptions.IgnoreCase : RegexOptions.None);
        }

        public static Pattern compile(string pattern) => new Pattern(pattern, 0);

        public static Pattern compile(string pattern, int flags) => new Pattern(pattern, flags);

        public Matcher matcher(CharSequence input) => new Matcher(regex, input.ToString());
    }

    public sealed class Matcher : java.lang.Object
    {
        private readonly Regex regex;
        private readonly string input;
        private Match match;

        internal Matcher(Regex regex, string input)
        {
            this.regex = regex;
            this.input = input;
        }

        public bool find()
        {
            match = match == null ? regex.Match(input) : match.NextMatch();
            return match.Success;
        }

        public bool matches()
        {
            match = regex.Match(input);
            // Only the leftmost match is tested, so a|ab against ab fails here, unlike Java.
            return match.Success && match.Index == 0 && match.Length == input.Length;
        }

        public string group(int group)
        {
            if (match == null || !match.Success)
            {
                throw new IllegalStateException("No match found");
            }
            // An unknown group number gives null here, whereas Java throws.
            Group g = match.Groups[group];
            return g.Success ? g.Value : null;
        }
    }
}
