/*
 * Specializes the generic Intervals set to joda DateTime values. Each constructor forwards its
 * arguments unchanged to the matching base constructor, so every rule for storing or combining
 * intervals lives in Intervals. The static constructor runs Intervals.clinit before the type is
 * first used.
 */
namespace com.dortalix.jalrelor.misc.datastructure.time
{
    using System;
    using System.Runtime.CompilerServices;
    using ikvm.@internal;
    using com.dortalix.jalrelor.interval;
    using IKVM.Attributes;
    using IKVM.Runtime;
    using StringBuilder = java.lang.StringBuilder;

    using DateTime = org.joda.time.DateTime;

    /// <summary>
    /// This class represents a set of intervals of arbitrary dates and times.
    /// </summary>
    [SourceFile("tjb")]
    [Signature("Lcom/dortalix/jalrelor/interval/Intervals<Lorg/joda/time/DateTime;>;")]
    public class TimeIntervals : Intervals
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public static void clinit()
        {
        }

        /// <summary>
        /// Builds the set from one begin/end pair; the base constructor does all the handling.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TimeIntervals(DateTime begin, DateTime end) : base(begin, end)
        {
        }

        /// <summary>
        /// Accepts any number of intervals, including none, and hands the params array to the base
        /// as given.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("([Lcom/dortalix/jalrelor/interval/Interval<Lorg/joda/time/DateTime;>;)V")]
        public TimeIntervals(params global::com.dortalix.jalrelor.interval.Interval[] intervals) : base(intervals)
        {
        }

        /// <summary>
        /// Creates an empty set through the base class's parameterless constructor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TimeIntervals()
        {
        }

        /// <summary>
        /// Builds from another Intervals instance through the matching base constructor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Lcom/dortalix/jalrelor/interval/Intervals<Lorg/joda/time/DateTime;>;)V")]
        public TimeIntervals(Intervals that) : base(that)
        {
        }

        /// <summary>
        /// Starts the set from one existing Interval through the matching base constructor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Lcom/dortalix/jalrelor/interval/Interval<Lorg/joda/time/DateTime;>;)V")]
        public TimeIntervals(Interval interval) : base(interval)
        {
        }

        /// <summary>
        /// The base class's static setup must run before any instance is created, so it is invoked
        /// here through Intervals.clinit.
        /// </summary>
        [HideFromJava]
        static TimeIntervals()
        {
            Intervals.clinit();
        }
    }
}
