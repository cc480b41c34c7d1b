// Stand-in for akka.util.Timeout, how long an ask waits for its answer. Hands on to
// scala.concurrent.duration.FiniteDuration.
namespace akka.util
{
    public class Timeout : java.lang.Object
    {
        private readonly scala.concurrent.duration.FiniteDuration length;

        public Timeout(scala.concurrent.duration.FiniteDuration duration)
        {
            length = duration;
        }

        public Timeout(long length, java.util.concurrent.TimeUnit unit) : this(scala.concurrent.duration.FiniteDuration.apply(length, unit))
        {
        }

        public virtual scala.concurrent.duration.FiniteDuration duration() => length;
    }
}
