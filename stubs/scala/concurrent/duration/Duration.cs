// Stand-in for scala.concurrent.duration Duration (finite or infinite) and FiniteDuration, held in
// nanoseconds. Hands on to System.TimeSpan: toTimeSpan gives the wait that .NET takes, infinite for
// Duration.Inf and for lengths beyond what a .NET timer can wait (about 24.8 days).
namespace scala.concurrent.duration
{
    public class Duration : java.lang.Object
    {
        private static readonly Duration inf = new Duration(long.MaxValue, true);

        internal readonly long nanos;
        private readonly bool infinite;

        internal Duration(long nanos, bool infinite)
        {
            this.nanos = nanos;
            this.infinite = infinite;
        }

        public static FiniteDuration create(long length, java.util.concurrent.TimeUnit unit) => FiniteDuration.apply(length, unit);

        public static Duration Inf() => inf;

        internal global::System.TimeSpan toTimeSpan()
        {
            long ticks = nanos / 100;
            return infinite || ticks >= global::System.TimeSpan.FromMilliseconds(int.MaxValue).Ticks
                ? global::System.Threading.Timeout.InfiniteTimeSpan
                : global::System.TimeSpan.FromTicks(ticks);
        }

        public override string toString() => infinite ? "Duration.Inf" : nanos + " nanoseconds";
    }

    public class FiniteDuration : Duration
    {
        private FiniteDuration(long nanos) : base(nanos, false)
        {
        }

        public static FiniteDuration apply(long length, java.util.concurrent.TimeUnit unit) => new FiniteDuration(unit.toNanos(length));
    }
}
