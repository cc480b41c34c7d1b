/*
 * Simulates a whole univariate DLM path up front: the constructor drives a DLMSim for T steps and
 * stores each state and observation in two parallel arrays. Public getters hand out copies of
 * those arrays, while the internal static accessors let SeriesIterator read them directly. The
 * iterator walks the arrays in time order and builds a new Entry, holding a time index and a fresh
 * Innovation, for each position.
 */
using com.dortalix.jalrelor.number;
using com.dortalix.jalrelor.stats.random.rng.univariate.normal;
using com.dortalix.jalrelor.stats.timeseries.datastructure;

namespace com.dortalix.jalrelor.stats.dlm.univariate
{
    /// <summary>
    /// A time series of states and observations simulated from a univariate dynamic linear model.
    /// </summary>
    public class DLMSeries : TimeSeries, java.lang.Iterable
    {
        private readonly double[] observations;
        private readonly double[] states;

        /// <param name="T">the length of the series</param>
        /// <param name="model">the model to simulate</param>
        /// <param name="u">the control variables</param>
        /// <param name="rnorm">the standard normal random number generator</param>
        public DLMSeries(int T, DLM model, double[] u, NormalRNG rnorm)
        {
            // T must be non-negative and u must hold at least T values, since u[i] is read for
            // each step; a T of zero leaves both arrays empty.
            states = new double[T];
            observations = new double[T];

            DLMSim sim = new DLMSim(model, rnorm);
            for (int i = 0; i < T; i++)
            {
                // Step i uses control u[i]; at the first step DLMSim draws from the initial
                // distribution, so u[0] has no effect.
                DLMSim.Innovation innovation = sim.next(u[i]);
                states[i] = innovation.stateValue;
                observations[i] = innovation.observationValue;
            }
        }

        public DLMSeries(int T, DLM model, double[] u)
            : this(T, model, u, new NormalRNG(0.0, 1.0))
        {
        }

        /// <summary>
        /// The default control is T zeros.
        /// </summary>
        public DLMSeries(int T, DLM model)
            : this(T, model, DoubleUtils.rep(0.0, T))
        {
        }

        public virtual java.util.Iterator iterator()
        {
            return new SeriesIterator(this);
        }

        /// <summary>
        /// Returns the backing array itself, without copying, for the iterator to read.
        /// </summary>
        internal static double[] StateArray(DLMSeries series)
        {
            return series.states;
        }

        internal static double[] ObservationArray(DLMSeries series)
        {
            return series.observations;
        }

        public virtual double[] getObservations()
        {
            // A copy is returned so that callers cannot alter the stored series.
            return (double[])observations.Clone();
        }

        public virtual double[] getStates()
        {
            return (double[])states.Clone();
        }

        public virtual int size()
        {
            return states.Length;
        }

        /// <summary>
        /// An entry of the series: a time index and the simulated state and observation at that time.
        /// </summary>
        public class Entry : TimeSeries.Entry
        {
            private readonly int time;
            private readonly DLMSim.Innovation value;

            /// <summary>
            /// time is the zero-based position in the series.
            /// </summary>
            internal Entry(int time, DLMSim.Innovation value)
            {
                this.time = time;
                this.value = value;
            }

            public virtual DLMSim.Innovation getValue()
            {
                return value;
            }

            /// <summary>
            /// The time is boxed into a Java Integer, which the untyped interface method below also
            /// returns.
            /// </summary>
            public virtual java.lang.Integer getTime()
            {
                return java.lang.Integer.valueOf(time);
            }

            /// <summary>
            /// The explicit interface implementations forward to the typed getters, so both views
            /// return the same objects.
            /// </summary>
            object TimeSeries.Entry.getValue()
            {
                return getValue();
            }

            object TimeSeries.Entry.getTime()
            {
                return getTime();
            }
        }
    }

    internal class SeriesIterator : java.util.Iterator
    {
        private readonly DLMSeries series;
        private int position;

        internal SeriesIterator(DLMSeries series)
        {
            this.series = series;
            position = 0;
        }

        public virtual DLMSeries.Entry next()
        {
            // Each call builds a new Innovation from the stored values, so entries hold copies of
            // the numbers rather than links to the arrays. Callers must check hasNext first,
            // because position is not bounds-checked here.
            DLMSeries.Entry entry = new DLMSeries.Entry(position, new DLMSim.Innovation(DLMSeries.StateArray(series)[position], DLMSeries.ObservationArray(series)[position]));
            position++;
            return entry;
        }

        object java.util.Iterator.next()
        {
            return next();
        }

        public virtual bool hasNext()
        {
            // The state array's length stands for the series length, since both arrays are created
            // with T entries.
            return position < DLMSeries.StateArray(series).Length;
        }

        public virtual void remove()
        {
            // The series is fixed once built, so removal always throws.
            throw new java.lang.UnsupportedOperationException("Not supported yet.");
        }
    }
}
