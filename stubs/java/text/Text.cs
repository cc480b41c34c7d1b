// Stand-in for java.text date formatting: SimpleDateFormat parses and formats java.util.Date in the
// local time zone with the pattern translated to .NET's; a text that does not fit throws
// ParseException.
using System.Globalization;

namespace java.text
{
    [global::System.Serializable]
    public class ParseException : java.lang.Exception
    {
        private readonly int errorOffset;

        public ParseException(string message, int errorOffset) : base(message)
        {
            this.errorOffset = errorOffset;
        }

        public int getErrorOffset() => errorOffset;
    }

    public abstract class DateFormat : java.lang.Object
    {
        public abstract java.util.Date parse(string source);

        public abstract string format(java.util.Date date);
    }

    public class SimpleDateFormat : DateFormat
    {
        private readonly string pattern;

        public SimpleDateFormat(string pattern)
        {
            this.pattern = pattern.Replace("a", "tt");
        }

        public override java.util.Date parse(string source)
        {
            if (source == null)
            {
                throw new java.lang.NullPointerException();
            }
            if (!global::System.DateTime.TryParseExact(source.Trim(), pattern, CultureInfo.InvariantCulture, DateTimeStyles.AssumeLocal, out global::System.DateTime d))
            {
                // The error offset is always 0 here, unlike Java, which gives the index where
                // parsing failed.
                throw new ParseException("Unparseable date: \"" + source + "\"", 0);
            }
            return new java.util.Date(new global::System.DateTimeOffset(d).ToUnixTimeMilliseconds());
        }

        public override string format(java.util.Date date) => global::System.DateTimeOffset.FromUnixTimeMilliseconds(date.getTime()).ToLocalTime().ToString(pattern, CultureInfo.InvariantCulture);
    }
}
