/*
 * Converts a univariate time series into parallel arrays of times and values, and computes their
 * successive differences once at construction. Array accessors return copies so callers cannot
 * change the stored data, while the indexed accessors read the arrays directly.
 */
using System;
using com.dortalix.jalrelor.number;
using com.dortalix.jalrelor.stats.timeseries.datastructure.univariate;

namespace com.dortalix.jalrelor.stats.stochasticprocess.univariate.filtration {
    public class Filtration : global::java.lang.Object {
        private double[] timePoints;
    
        private double[] valueIncrements;
    
        private double[] values;
    
        private double[] timeIncrements;
    
        /// <summary>
        /// The size is the number of observed values, not the number of increments.
        /// </summary>
        public virtual int Size() {
            return values.Length;
        }
    
        public virtual double ValueAt(int i) {
            return values[i];
        }
    
        public virtual double TimeAt(int i) {
            return timePoints[i];
        }
    
        /// <summary>
        /// Times must be java.lang.Double, or the cast throws; the series must not yield more
        /// entries than size() reports, or the array writes overflow.
        /// </summary>
        public Filtration(UnivariateTimeSeries Bt) {
            var count = Bt.size();
            timePoints = new double[count];
            values = new double[count];
            var index = 0;
            var iterator = Bt.iterator();
            for (;;) {
                if (!iterator.hasNext()) {
                    break;
                }
                var entry = (UnivariateTimeSeries.Entry)iterator.next();
                timePoints[index] = ((global::java.lang.Double)entry.getTime()).doubleValue();
                values[index] = entry.getValue().doubleValue();
                index++;
            }
            // Increments are computed only here, after both arrays are fully filled.
            valueIncrements = DoubleUtils.diff(values);
            timeIncrements = DoubleUtils.diff(timePoints);
        }
    
        public virtual double[] TimeIncrements() {
            return java.util.Arrays.copyOf(timeIncrements, timeIncrements.Length);
        }
    
        public virtual double[] ValueIncrements() {
            return java.util.Arrays.copyOf(valueIncrements, valueIncrements.Length);
        }
    
        public virtual double[] times() {
            return java.util.Arrays.copyOf(timePoints, timePoints.Length);
        }
    
        public virtual double TimeIncrementAt(int i) {
            return timeIncrements[i];
        }
    
        public virtual double ValueIncrementAt(int i) {
            return valueIncrements[i];
        }
    
        public virtual double[] Values() {
            return java.util.Arrays.copyOf(values, values.Length);
        }
    }
}
