using System;
using com.dortalix.jalrelor.misc;
using com.dortalix.jalrelor.misc.datastructure.time;
using com.dortalix.jalrelor.misc.license;
using com.dortalix.jalrelor.misc.parallel;
using com.dortalix.jalrelor.number.big;
using DateTime = org.joda.time.DateTime;
using Xunit;

namespace jalrelor.Tests.Misc
{
    public class MiscTests
    {
        [Fact]
        public void BigDecimalAndPrecisionUtilsAreCheckedForBasic()
        {
            // The check runs in the static initializer, so the first use fails as
            // TypeInitializationException with the LicenseError inside; .NET rethrows that
            // exception on every later use of the type.
            var e1 = Assert.Throws<TypeInitializationException>(() => BigDecimalUtils.exp(1.0));
            Assert.IsAssignableFrom<LicenseError>(e1.InnerException);
            var e2 = Assert.Throws<TypeInitializationException>(() => PrecisionUtils.autoEpsilon(1.0, 2.0));
            Assert.IsAssignableFrom<LicenseError>(e2.InnerException);
        }

        [Fact]
        public void StringAndExceptionUtils()
        {
            Assert.Equal("a,b,c", StringUtils.paste(java.util.Arrays.asList("a", "b", "c"), ","));
            Assert.Equal("", StringUtils.paste(new java.util.ArrayList(), ","));
            Assert.True(StringUtils.isNullOrEmpty(null));
            Assert.True(StringUtils.isNullOrEmpty(""));
            // Whitespace counts as content.
            Assert.False(StringUtils.isNullOrEmpty(" "));
            ExceptionUtils.throwIfNotNull(null);
            var error = new java.lang.IllegalStateException("stop");
            // The same instance is rethrown, not wrapped.
            Assert.Same(error, Assert.Throws<java.lang.IllegalStateException>(() => ExceptionUtils.throwIfNotNull(error)));
        }

        private sealed class Task : java.lang.Object, java.util.concurrent.Callable
        {
            private readonly int i;
            internal Task(int i) { this.i = i; }
            public object call() => i == 2 ? throw new java.lang.IllegalArgumentException("bad input 2") : java.lang.Integer.valueOf(i * i);
        }

        private sealed class Body : java.lang.Object, LoopBody
        {
            internal readonly int[] seen = new int[10];
            /// <summary>
            /// Bodies may run on several threads, so the counts are bumped atomically.
            /// </summary>
            public void run(int i) => System.Threading.Interlocked.Increment(ref seen[i]);
        }

        [Fact]
        public void ParallelExecutorRunsEveryTaskAndCollectsFailures()
        {
            var executor = new ParallelExecutor("test");
            var ok = new java.util.ArrayList();
            for (int i = 0; i < 5; i++)
            {
                // The third task squares 9, so 81 at index 2 shows that results keep task order.
                ok.add(new Task(i == 2 ? 9 : i));
            }
            Assert.Equal("[0, 1, 81, 9, 16]", executor.executeAll(ok).ToString());

            var body = new Body();
            executor.forLoop(3, 10, body);
            // The range is [3, 10): the start is included, the end is not, and each index runs
            // once.
            Assert.Equal(new[] { 0, 0, 0, 1, 1, 1, 1, 1, 1, 1 }, body.seen);

            var tasks = new java.util.ArrayList();
            for (int i = 0; i < 4; i++)
            {
                tasks.add(new Task(i));
            }
            var e = Assert.Throws<MultipleExecutionException>(() => executor.executeAll(tasks));
            // A failed task leaves null in its result slot; the exception list has one entry per
            // task, with null where the task succeeded.
            Assert.Equal("[0, 1, null, 9]", e.getResults().ToString());
            Assert.Equal(4, e.getExceptions().size());
            Assert.Null(e.getExceptions().get(0));
            var failure = (java.util.concurrent.ExecutionException)e.getExceptions().get(2);
            // A failure arrives wrapped in ExecutionException, with the task's exception as the
            // cause.
            Assert.IsType<java.lang.IllegalArgumentException>(failure.getCause());
            Assert.Contains("java.lang.IllegalArgumentException: bad input 2", e.getMessage());
            // The results list is read-only.
            Assert.Throws<java.lang.UnsupportedOperationException>(() => e.getResults().add(null));

            executor.shutdown();
            // After shutdown no more work is accepted.
            Assert.Throws<java.util.concurrent.RejectedExecutionException>(() => executor.executeAll(ok));
        }

        [Fact]
        public void TimeIntervalsMergeAndCompare()
        {
            DateTime d(int day, int hour) => new DateTime(2020, 1, day, hour, 0);
            var morning = new TimeInterval(d(1, 8), d(1, 12));
            var noon = new TimeInterval(d(1, 11), d(1, 14));
            var night = new TimeInterval(d(1, 20), d(1, 23));
            Assert.True(morning.overlaps(noon));
            Assert.False(morning.overlaps(night));
            Assert.True(morning.compareTo(noon) < 0);
            // The start instant lies inside the interval.
            Assert.True(morning.contains(d(1, 8)));
            Assert.Throws<java.lang.IllegalArgumentException>(() => new TimeInterval(d(2, 0), d(1, 0)));

            // Unsorted, overlapping input is sorted and merged: 8-12 and 11-14 become 8-14.
            var day = new TimeIntervals(night, noon, morning);
            Assert.Equal(2, day.size());
            Assert.Equal(new TimeInterval(d(1, 8), d(1, 14)), day.get(0));
            Assert.Equal(night, day.get(1));
            Assert.True(day.contains(d(1, 13)));
            Assert.False(day.contains(d(1, 15)));
            // An interval that meets both neighbours end to end joins them into one, 8-23.
            day.add(new TimeInterval(d(1, 14), d(1, 20)));
            Assert.Equal(new TimeIntervals(d(1, 8), d(1, 23)), day);
            Assert.Equal(new TimeIntervals(day), day);
            Assert.NotEqual(new TimeIntervals(morning), day);
            Assert.Equal(0, new TimeIntervals().size());
        }
    }
}
