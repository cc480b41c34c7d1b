namespace com.dortalix.jalrelor.interval
{
    using System.Runtime.CompilerServices;
    using Comparable = java.lang.Comparable;
    using IllegalArgumentException = java.lang.IllegalArgumentException;
    using String = java.lang.String;

    /// <summary>
    /// A closed interval [begin, end] of comparable values.
    /// </summary>
    public class Interval : java.lang.Object, Comparable
    {
        private readonly Comparable lower;
        private readonly Comparable upper;

        /// <summary>
        /// The static setup hook that subclasses call before they are used.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void clinit()
        {
        }

        /// <exception cref="IllegalArgumentException">when begin comes after end</exception>
        public Interval(Comparable begin, Comparable end)
        {
            if (begin.compareTo(end) > 0)
            {
                throw new IllegalArgumentException(String.format("begin %s is after end %s", begin, end));
            }
            lower = begin;
            upper = end;
        }

        public virtual Comparable begin()
        {
            return lower;
        }

        public virtual Comparable end()
        {
            return upper;
        }

        /// <summary>
        /// Tells whether x lies in [begin, end].
        /// </summary>
        public virtual bool contains(Comparable x)
        {
            return lower.compareTo(x) <= 0 && upper.compareTo(x) >= 0;
        }

        /// <summary>
        /// Tells whether the two intervals share at least one point.
        /// </summary>
        public virtual bool overlaps(Interval that)
        {
            return lower.compareTo(that.upper) <= 0 && that.lower.compareTo(upper) <= 0;
        }

        /// <summary>
        /// Orders intervals by their beginnings, then by their ends.
        /// </summary>
        public virtual int compareTo(object o)
        {
            Interval that = (Interval)o;
            int c = lower.compareTo(that.lower);
            return c != 0 ? c : upper.compareTo(that.upper);
        }

        public override bool equals(object obj)
        {
            return obj is Interval that && lower.Equals(that.lower) && upper.Equals(that.upper);
        }

        public override int hashCode()
        {
            return 31 * lower.GetHashCode() + upper.GetHashCode();
        }

        public override string toString()
        {
            return String.format("[%s, %s]", lower, upper);
        }
    }
}
