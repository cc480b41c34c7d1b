namespace com.dortalix.jalrelor.interval
{
    using System.Runtime.CompilerServices;
    using ArrayList = java.util.ArrayList;
    using Collections = java.util.Collections;
    using Comparable = java.lang.Comparable;
    using List = java.util.List;

    /// <summary>
    /// A set of disjoint intervals, kept in ascending order. An interval added to the set is
    /// merged with every interval it overlaps.
    /// </summary>
    public class Intervals : java.lang.Object
    {
        private readonly List intervals = new ArrayList();

        /// <summary>
        /// The static setup hook that subclasses call before they are used.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void clinit()
        {
        }

        public Intervals()
        {
        }

        public Intervals(Comparable begin, Comparable end) : this(new Interval(begin, end))
        {
        }

        public Intervals(params Interval[] intervals)
        {
            foreach (Interval interval in intervals)
            {
                add(interval);
            }
        }

        public Intervals(Intervals that)
        {
            intervals.addAll(that.intervals);
        }

        /// <summary>
        /// Adds an interval, merging it with the intervals it overlaps.
        /// </summary>
        public virtual void add(Interval interval)
        {
            Comparable begin = interval.begin();
            Comparable end = interval.end();
            int position = 0;
            for (int i = 0; i < intervals.size();)
            {
                Interval current = (Interval)intervals.get(i);
                if (current.overlaps(interval))
                {
                    if (current.begin().compareTo(begin) < 0)
                    {
                        begin = current.begin();
                    }
                    if (current.end().compareTo(end) > 0)
                    {
                        end = current.end();
                    }
                    intervals.remove(i);
                }
                else
                {
                    if (current.end().compareTo(interval.begin()) < 0)
                    {
                        position = i + 1;
                    }
                    ++i;
                }
            }
            intervals.add(position, new Interval(begin, end));
        }

        /// <summary>
        /// Adds every interval of another set.
        /// </summary>
        public virtual void add(Intervals that)
        {
            for (int i = 0; i < that.intervals.size(); ++i)
            {
                add((Interval)that.intervals.get(i));
            }
        }

        /// <returns>the number of disjoint intervals</returns>
        public virtual int size()
        {
            return intervals.size();
        }

        /// <returns>the i-th interval in ascending order, counting from 0</returns>
        public virtual Interval get(int i)
        {
            return (Interval)intervals.get(i);
        }

        /// <returns>the disjoint intervals in ascending order</returns>
        public virtual List getIntervals()
        {
            return Collections.unmodifiableList(intervals);
        }

        /// <summary>
        /// Tells whether x lies in one of the intervals.
        /// </summary>
        public virtual bool contains(Comparable x)
        {
            for (int i = 0; i < intervals.size(); ++i)
            {
                if (((Interval)intervals.get(i)).contains(x))
                {
                    return true;
                }
            }
            return false;
        }

        public override bool equals(object obj)
        {
            return obj is Intervals that && intervals.Equals(that.intervals);
        }

        public override int hashCode()
        {
            return intervals.GetHashCode();
        }

        public override string toString()
        {
            return intervals.ToString();
        }
    }
}
