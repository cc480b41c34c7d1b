/*
 * Specializes the generic Interval to joda DateTime endpoints, passing begin and end straight to
 * the base constructor and adding no state or checks of its own.
 */
namespace com.dortalix.jalrelor.misc.datastructure.time
{
    using System;
    using System.Runtime.CompilerServices;
    using ikvm.@internal;
    using com.dortalix.jalrelor.interval;
    using IKVM.Attributes;
    using IKVM.Runtime;

    using String = java.lang.String;

    using DateTime = org.joda.time.DateTime;

    [SourceFile("hbb")]
    [Signature("Lcom/dortalix/jalrelor/interval/Interval<Lorg/joda/time/DateTime;>;")]
    public class TimeInterval : Interval
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public static void clinit()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TimeInterval(DateTime begin, DateTime end) : base(begin, end)
        {
        }

        [HideFromJava]
        static TimeInterval()
        {
            // Forces the base class's static setup to run before this type is first used.
            Interval.clinit();
        }
    }
}
