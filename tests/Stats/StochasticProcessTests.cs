using System;
using System.Collections.Generic;
using com.dortalix.jalrelor.algebra.linear.matrix.doubles;
using com.dortalix.jalrelor.algebra.linear.matrix.doubles.matrixtype.dense;
using com.dortalix.jalrelor.algebra.linear.vector.doubles;
using com.dortalix.jalrelor.algebra.linear.vector.doubles.dense;
using com.dortalix.jalrelor.misc.license;
using com.dortalix.jalrelor.stats.stochasticprocess.multivariate.sde;
using com.dortalix.jalrelor.stats.stochasticprocess.multivariate.sde.coefficients;
using com.dortalix.jalrelor.stats.stochasticprocess.multivariate.sde.discrete;
using com.dortalix.jalrelor.stats.stochasticprocess.timegrid;
using com.dortalix.jalrelor.stats.stochasticprocess.univariate.filtration;
using com.dortalix.jalrelor.stats.timeseries.datastructure.univariate;
using Xunit;

namespace jalrelor.Tests.Stats
{
    public class StochasticProcessTests
    {
        /// <summary>
        /// Unboxes each java.lang.Double point so a grid can be compared with a plain double array.
        /// An element of any other type makes the foreach cast throw.
        /// </summary>
        private static List<double> Points(java.lang.Iterable grid)
        {
            List<double> points = new List<double>();
            foreach (java.lang.Double t in grid)
            {
                points.Add(t.doubleValue());
            }
            return points;
        }

        [Fact]
        public void TimeGrids()
        {
            // the unit grid runs from 0 up to and including its horizon
            UnitGrid unit = new UnitGrid(3);
            // A unit grid with horizon 3 has 4 points, and both ends are included.
            Assert.Equal(new[] { 0.0, 1.0, 2.0, 3.0 }, Points(unit));
            EvenlySpacedGrid even = new EvenlySpacedGrid(1.0, 2.0, 5);
            // The step is (2 - 1) / (5 - 1) = 0.25, and both endpoints are among the 5 points.
            Assert.Equal(new[] { 1.0, 1.25, 1.5, 1.75, 2.0 }, Points(even));
            // A start after the end is refused, and so is a grid of one point.
            Assert.Throws<java.lang.IllegalArgumentException>(() => new EvenlySpacedGrid(2.0, 1.0, 5));
            Assert.Throws<java.lang.IllegalArgumentException>(() => new EvenlySpacedGrid(1.0, 2.0, 1));
        }

        [Fact]
        public void StepStatesKeepTheBrownianIncrementPathAndTime()
        {
            MultivariateFt ft = new MultivariateFt();
            ft.setXt(new DenseVector(1.0, 2.0));
            ft.setDt(0.04);
            ft.setZt(new DenseVector(1.0, -2.0));
            // sqrt(0.04) = 0.2, so Z = (1, -2) gives (0.2, -0.4).
            Assert.Equal(new[] { 0.2, -0.4 }, ft.BrownianIncrement().toArray());

            // the path adds each increment sqrt(dt) Z, the time each dt
            MultivariateFtWt wt = new MultivariateFtWt();
            wt.setXt(new DenseVector(0.0, 0.0));
            wt.setDt(0.04);
            wt.setZt(new DenseVector(1.0, -2.0));
            // Each setZt uses the dt in force at that moment. Component 1 becomes 0.2 * 1 + 0.5 *
            // 2 = 1.2, component 2 becomes -0.4 + 1.0 = 0.6, and time becomes 0.04 + 0.25.
            wt.setDt(0.25);
            wt.setZt(new DenseVector(2.0, 2.0));
            Assert.Equal(0.29, wt.Time(), 12);
            // Path components are read starting from index 1.
            Assert.Equal(1.2, wt.BrownianPath().get(1), 12);
            Assert.Equal(0.6, wt.BrownianPath().get(2), 12);
            // a deep copy goes on by itself
            MultivariateFtWt copy = wt.deepCopy();
            // With dt still 0.25, the copy moves to 1.2 + 0.5 * 2 = 2.2 while the original keeps
            // 1.2.
            copy.setZt(new DenseVector(2.0, 2.0));
            Assert.Equal(1.2, wt.BrownianPath().get(1), 12);
            Assert.Equal(2.2, copy.BrownianPath().get(1), 12);
        }

        private sealed class Drift : DriftVector
        {
            /// <summary>
            /// The drift is 0.1 times the current state.
            /// </summary>
            public Vector evaluate(MultivariateFt ft) => ft.State().scaled(0.1);
        }

        private sealed class Diffusion : DiffusionMatrix
        {
            /// <summary>
            /// This must match the dimension 2 passed to MultivariateSDE.
            /// </summary>
            public int dimension() => 2;
            public Matrix evaluate(MultivariateFt ft) => new DenseMatrix(2, 2).ONE();
        }

        [Fact]
        public void MultivariateSDEIsCheckedForStats()
        {
            // The licence check runs while the type initialises, so it surfaces as a
            // TypeInitializationException with LicenseError inside.
            Assert.IsAssignableFrom<LicenseError>(Assert.Throws<TypeInitializationException>(() => new MultivariateEulerSDE(new MultivariateSDE(new Drift(), new Diffusion(), 2))).InnerException);
        }

        /// <summary>
        /// A sampled path: times and values.
        /// </summary>
        private sealed class Path : java.lang.Object, UnivariateTimeSeries
        {
            private readonly double[] times;
            private readonly double[] values;

            /// <summary>
            /// Both arrays are kept as given and must have equal length, since size comes from
            /// times alone.
            /// </summary>
            public Path(double[] times, double[] values)
            {
                this.times = times;
                this.values = values;
            }

            public int size() => times.Length;

            /// <summary>
            /// A new list is built on every call, so each iteration starts at the first entry.
            /// </summary>
            public java.util.Iterator iterator()
            {
                java.util.ArrayList entries = new java.util.ArrayList();
                for (int i = 0; i < times.Length; i++)
                {
                    entries.add(new UnivariateTimeSeries.Entry(java.lang.Double.valueOf(times[i]), values[i]));
                }
                return entries.iterator();
            }
        }

        [Fact]
        public void FiltrationAndBrownianFunctionOverASampledPath()
        {
            Filtration ft = new Filtration(new Path(new[] { 0.0, 0.5, 1.5, 2.0 }, new[] { 0.0, 1.0, 4.0, 6.0 }));
            Assert.Equal(4, ft.Size());
            // Increments are differences of neighbours, one fewer than the 4 points: 1 - 0, 4 - 1,
            // 6 - 4.
            Assert.Equal(new[] { 1.0, 3.0, 2.0 }, ft.ValueIncrements());
            Assert.Equal(new[] { 0.5, 1.0, 0.5 }, ft.TimeIncrements());
            // Indices start at 0 here, so TimeAt(2) is the third time.
            Assert.Equal(1.5, ft.TimeAt(2));
            BrownianFunction B = new BrownianFunction();
            B.setFt(ft);
            // At index 2 the Brownian function gives the path value there, 4.0.
            Assert.Equal(4.0, B.evaluate(2));
        }
    }
}
