/*
 * Represents N equally spaced time points from T0 to T inclusive and iterates over them. The
 * constructor computes the step once, and the iterator rebuilds each point from the start time and
 * its index instead of adding the step repeatedly. Static accessors let the iterator read the
 * grid's private fields.
 */
using System;
using System.Collections;
using com.dortalix.jalrelor.misc;
using ikvm.lang;

namespace com.dortalix.jalrelor.stats.stochasticprocess.timegrid {
    public class EvenlySpacedGrid : java.lang.Object, TimeGrid, java.lang.Iterable, global::System.Collections.IEnumerable {
        private double endTime;
    
        private double stepSize;
    
        private double startTime;
    
        private int pointCount;
    
        /// <summary>
        /// Requires T0 &lt; T and N &gt; 1, so the divisor N - 1 is at least 1; T0 = 0, T = 1, N =
        /// 5 gives step 0.25 and points 0, 0.25, 0.5, 0.75, 1.
        /// </summary>
        public EvenlySpacedGrid(double T0, double T, int N) {
            ArgumentAssertion.assertTrue(T0 < T, "T0 < T", new object[0]);
            ArgumentAssertion.assertTrue(N > 1, "N < 1", new object[0]);
            pointCount = N;
            startTime = T0;
            endTime = T;
            stepSize = (T - T0) / (N - 1);
        }
    
        public virtual global::java.util.Iterator iterator() {
            return new EvenlySpacedGridIterator(this);
        }
    
        internal static double GetStepSize(EvenlySpacedGrid grid) {
            return grid.stepSize;
        }
    
        public virtual int size() {
            return pointCount;
        }
    
        internal static double GetStartTime(EvenlySpacedGrid grid) {
            return grid.startTime;
        }
    
        public virtual double GetEndTime() {
            return endTime;
        }
    
        internal static int GetPointCount(EvenlySpacedGrid grid) {
            return grid.pointCount;
        }
    
        /// <summary>
        /// Exposes the Java iterator to .NET foreach through IterableEnumerator.
        /// </summary>
        global::System.Collections.IEnumerator global::System.Collections.IEnumerable.GetEnumerator() {
            return new IterableEnumerator(this);
        }
    }

    /// <summary>
    /// Counts i from 1 to pointCount inclusive, giving pointCount values.
    /// </summary>
    internal class EvenlySpacedGridIterator : java.lang.Object, java.util.Iterator {
        internal EvenlySpacedGrid grid;
    
        internal int i;
    
        internal EvenlySpacedGridIterator(EvenlySpacedGrid grid) {
            this.grid = grid;
            i = 1;
        }
    
        public virtual object next() {
            // Computing start + (i - 1) * step avoids accumulating rounding error across steps,
            // but the last point can still differ from T in the last bits.
            var value = EvenlySpacedGrid.GetStartTime(grid) + (i - 1) * EvenlySpacedGrid.GetStepSize(grid);
            i++;
            return java.lang.Double.valueOf(value);
        }
    
        public virtual void @remove() {
            throw new java.lang.UnsupportedOperationException("Not supported yet.");
        }
    
        public virtual bool hasNext() {
            return i <= EvenlySpacedGrid.GetPointCount(grid);
        }
    }
}
