// Stand-in for Joda-Time's org.joda.time.DateTime over global::System.DateTimeOffset: an instant with its
// offset, ordered by the instant.
namespace org.joda.time
{
    public sealed class DateTime : java.lang.Object, java.lang.Comparable
    {
        private readonly global::System.DateTimeOffset instant;

        public DateTime(long millis)
        {
            instant = global::System.DateTimeOffset.FromUnixTimeMilliseconds(millis).ToLocalTime();
        }

        public DateTime(int year, int month, int day, int hour, int minute)
        {
            // A local time skipped by a clock change is accepted here; Joda throws.
            instant = new global::System.DateTimeOffset(new global::System.DateTime(year, month, day, hour, minute, 0, global::System.DateTimeKind.Local));
        }

        public long getMillis() => instant.ToUnixTimeMilliseconds();

        public int compareTo(object o) => instant.CompareTo(((DateTime)o).instant);

        public override bool equals(object obj) => obj is DateTime d && d.instant.Equals(instant) && d.instant.Offset == instant.Offset;

        public override int hashCode() => instant.GetHashCode();

        public override string toString() => instant.ToString("yyyy-MM-dd'T'HH:mm:ss.fffzzz", global::System.Globalization.CultureInfo.InvariantCulture);
    }
}
