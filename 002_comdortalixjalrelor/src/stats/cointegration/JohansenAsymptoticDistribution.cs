namespace com.dortalix.jalrelor.stats.cointegration
{
    using Matrix = com.dortalix.jalrelor.algebra.linear.matrix.doubles.Matrix;
    using DenseMatrix = com.dortalix.jalrelor.algebra.linear.matrix.doubles.matrixtype.dense.DenseMatrix;
    using Eigen = com.dortalix.jalrelor.algebra.linear.matrix.doubles.factorization.eigen.Eigen;
    using Inverse = com.dortalix.jalrelor.algebra.linear.matrix.doubles.operation.Inverse;
    using NormalRNG = com.dortalix.jalrelor.stats.random.rng.univariate.normal.NormalRNG;

    /// <summary>
    /// The asymptotic distribution of Johansen's statistics for dim series that, under the null
    /// hypothesis, share dim common stochastic trends (no cointegration among them). The limit is
    /// a functional of a dim-dimensional Brownian motion W on [0, 1] and a process F built from W
    /// and the deterministic terms of the trend type:
    /// M = int dW F' (int F F')^-1 int F dW'; the trace statistic tends to tr M, the maximum
    /// eigenvalue statistic to the largest eigenvalue of M. The distribution is simulated, W by
    /// random walks of nT standard normal steps, nSim times; its quantiles are those of the
    /// simulated sample.
    /// </summary>
    public class JohansenAsymptoticDistribution : java.lang.Object
    {
        private readonly double[] sample;

        /// <param name="test"> the statistic </param>
        /// <param name="trend"> the deterministic terms of the model </param>
        /// <param name="dim"> the number of series under the null hypothesis </param>
        /// <param name="nSim"> the number of simulations </param>
        /// <param name="nT"> the number of steps of each random walk </param>
        /// <param name="seed"> the seed of the random walks </param>
        public JohansenAsymptoticDistribution(Test test, TrendType trend, int dim, int nSim, int nT, long seed)
        {
            NormalRNG rnorm = new NormalRNG(0.0, 1.0);
            rnorm.seed(seed);
            sample = new double[nSim];
            for (int s = 0; s < nSim; ++s)
            {
                Matrix M = simulate(trend, dim, nT, rnorm);
                if (test == Test.EIGEN)
                {
                    sample[s] = dim == 1 ? M.get(1, 1) : new Eigen(M, Eigen.Method.MR3, 1e-8 * (1.0 + java.lang.Math.abs(M.get(1, 1)))).getRealEigenvalues()[0];
                }
                else
                {
                    for (int i = 1; i <= dim; ++i)
                    {
                        sample[s] += M.get(i, i);
                    }
                }
            }
            java.util.Arrays.sort(sample);
        }

        /// <param name="u"> a probability in [0, 1] </param>
        /// <returns> the u-quantile: the smallest simulated value with at least u of the sample at or below it </returns>
        public virtual double quantile(double u)
        {
            int i = (int)java.lang.Math.ceil(u * sample.Length) - 1;
            return sample[java.lang.Math.max(0, java.lang.Math.min(sample.Length - 1, i))];
        }

        /// <summary>
        /// One draw of M: the random walk S_t = e_1 + ... + e_t, t = 1..nT, with F taken at t - 1.
        /// </summary>
        private static Matrix simulate(TrendType trend, int dim, int nT, NormalRNG rnorm)
        {
            double[][] e = new double[nT][];
            double[][] S = new double[nT][];
            for (int t = 0; t < nT; ++t)
            {
                e[t] = new double[dim];
                S[t] = new double[dim];
                for (int i = 0; i < dim; ++i)
                {
                    e[t][i] = rnorm.nextDouble();
                    S[t][i] = (t == 0 ? 0.0 : S[t - 1][i] + e[t - 1][i]);
                }
            }
            double[][] F = trend.F(S, dim);
            int k = F[0].Length;
            // A = sum F_t e_t' (k x dim), B = sum F_t F_t' (k x k)
            DenseMatrix A = new DenseMatrix(k, dim);
            DenseMatrix B = new DenseMatrix(k, k);
            for (int a = 0; a < k; ++a)
            {
                for (int b = 0; b < dim; ++b)
                {
                    double sum = 0.0;
                    for (int t = 0; t < nT; ++t)
                    {
                        sum += F[t][a] * e[t][b];
                    }
                    A.set(a + 1, b + 1, sum);
                }
                for (int b = 0; b < k; ++b)
                {
                    double sum = 0.0;
                    for (int t = 0; t < nT; ++t)
                    {
                        sum += F[t][a] * F[t][b];
                    }
                    B.set(a + 1, b + 1, sum);
                }
            }
            Matrix M = A.t().multiply(new Inverse(B)).multiply(A);
            return M.add(M.t()).scaled(0.5);
        }

        /// <summary>
        /// The statistics of Johansen's test.
        /// </summary>
        public sealed class Test : java.lang.Enum
        {
            /// <summary>
            /// the maximum eigenvalue statistic: r against r + 1 cointegrating relations
            /// </summary>
            public static readonly Test EIGEN = new Test("EIGEN", 0);

            /// <summary>
            /// the trace statistic: r against dim cointegrating relations
            /// </summary>
            public static readonly Test TRACE = new Test("TRACE", 1);

            private Test(string name, int ordinal) : base(name, ordinal)
            {
            }
        }

        /// <summary>
        /// The deterministic terms of the error correction model
        /// dY_t = Pi Y_{t-1} + sum Gamma_i dY_{t-i} + (deterministic terms) + e_t, and the process F
        /// of the limit for each: over the times 0..nT-1 of the walk S (u = t / nT).
        /// </summary>
        public sealed class TrendType : java.lang.Enum
        {
            /// <summary>
            /// no deterministic terms: F = W
            /// </summary>
            public static readonly TrendType NO_CONSTANT = new TrendType("NO_CONSTANT", 0);

            /// <summary>
            /// a constant in the cointegrating relations only: F = (W, 1)
            /// </summary>
            public static readonly TrendType RESTRICTED_CONSTANT = new TrendType("RESTRICTED_CONSTANT", 1);

            /// <summary>
            /// an unrestricted constant (a linear trend in the series): F = (W_1..W_{dim-1} demeaned, u - 1/2)
            /// </summary>
            public static readonly TrendType CONSTANT = new TrendType("CONSTANT", 2);

            /// <summary>
            /// a constant and a linear trend in the cointegrating relations: F = (W demeaned, u - 1/2)
            /// </summary>
            public static readonly TrendType RESTRICTED_TREND = new TrendType("RESTRICTED_TREND", 3);

            /// <summary>
            /// an unrestricted constant and linear trend (a quadratic trend in the series):
            /// F = (W_1..W_{dim-1}, u^2), each corrected for 1 and u
            /// </summary>
            public static readonly TrendType TREND = new TrendType("TREND", 4);

            private TrendType(string name, int ordinal) : base(name, ordinal)
            {
            }

            /// <returns> F over the times of the walk S, one row per time </returns>
            internal double[][] F(double[][] S, int dim)
            {
                int nT = S.Length;
                int o = ordinal();
                // the random-walk components taken, and whether time, or its square, is added
                int nW = (o == 2 || o == 4) ? dim - 1 : dim;
                int k = (o == 0) ? nW : nW + 1;
                double[][] F = new double[nT][];
                for (int t = 0; t < nT; ++t)
                {
                    double u = (double)t / nT;
                    F[t] = new double[k];
                    for (int i = 0; i < nW; ++i)
                    {
                        F[t][i] = S[t][i];
                    }
                    if (o == 1)
                    {
                        F[t][nW] = 1.0;
                    }
                    else if (o == 2 || o == 3)
                    {
                        F[t][nW] = u;
                    }
                    else if (o == 4)
                    {
                        F[t][nW] = u * u;
                    }
                }
                if (o >= 2)
                {
                    for (int i = 0; i < k; ++i)
                    {
                        correct(F, i, o == 4);
                    }
                }
                return F;
            }

            /// <summary>
            /// Replaces column i of F by its residual of the least squares fit on 1, and on u too
            /// when detrend is set.
            /// </summary>
            private static void correct(double[][] F, int i, bool detrend)
            {
                int n = F.Length;
                double mf = 0.0;
                double mu = 0.0;
                for (int t = 0; t < n; ++t)
                {
                    mf += F[t][i];
                    mu += t;
                }
                mf /= n;
                mu /= n;
                double slope = 0.0;
                if (detrend)
                {
                    double suf = 0.0;
                    double suu = 0.0;
                    for (int t = 0; t < n; ++t)
                    {
                        suf += (t - mu) * (F[t][i] - mf);
                        suu += (t - mu) * (t - mu);
                    }
                    slope = suf / suu;
                }
                for (int t = 0; t < n; ++t)
                {
                    F[t][i] = F[t][i] - mf - slope * (t - mu);
                }
            }
        }
    }
}
