namespace com.dortalix.jalrelor.stats.cointegration
{
    using Matrix = com.dortalix.jalrelor.algebra.linear.matrix.doubles.Matrix;
    using DenseMatrix = com.dortalix.jalrelor.algebra.linear.matrix.doubles.matrixtype.dense.DenseMatrix;
    using Chol = com.dortalix.jalrelor.algebra.linear.matrix.doubles.factorization.triangle.cholesky.Chol;
    using Eigen = com.dortalix.jalrelor.algebra.linear.matrix.doubles.factorization.eigen.Eigen;
    using Inverse = com.dortalix.jalrelor.algebra.linear.matrix.doubles.operation.Inverse;
    using ImmutableVector = com.dortalix.jalrelor.algebra.linear.vector.doubles.ImmutableVector;
    using DenseVector = com.dortalix.jalrelor.algebra.linear.vector.doubles.dense.DenseVector;

    /// <summary>
    /// Johansen's maximum likelihood estimation of the vector error correction model
    /// dY_t = Pi Y_{t-1} + Gamma_1 dY_{t-1} + ... + Gamma_{K-1} dY_{t-K+1} + (deterministic terms) + e_t
    /// of a VAR(K) in levels. The differences dY_t (R0) and the levels Y_{t-1}, with the
    /// restricted deterministic terms (R1), are both corrected for the lagged differences and the
    /// unrestricted terms by least squares; with S_ij = Ri'Rj / n, the eigenvalues solve
    /// |lambda S11 - S10 S00^-1 S01| = 0. The rank of Pi, the number of cointegrating relations,
    /// is the number of eigenvalues not 0.
    /// </summary>
    public class CointegrationMLE : java.lang.Object
    {
        private readonly int nObs;
        private readonly ImmutableVector eigenvalues;

        /// <param name="Y"> the series, one per column, one row per time </param>
        /// <param name="trend"> the deterministic terms of the model </param>
        /// <param name="K"> the order of the VAR in levels, K &gt;= 1 </param>
        public CointegrationMLE(Matrix Y, JohansenAsymptoticDistribution.TrendType trend, int K)
        {
            int T = Y.nRows();
            int m = Y.nCols();
            nObs = T - K;
            bool restrictedConstant = trend == JohansenAsymptoticDistribution.TrendType.RESTRICTED_CONSTANT;
            bool restrictedTrend = trend == JohansenAsymptoticDistribution.TrendType.RESTRICTED_TREND;
            bool constant = trend == JohansenAsymptoticDistribution.TrendType.CONSTANT || restrictedTrend || trend == JohansenAsymptoticDistribution.TrendType.TREND;
            bool linear = trend == JohansenAsymptoticDistribution.TrendType.TREND;
            int p1 = m + (restrictedConstant || restrictedTrend ? 1 : 0);
            int p2 = m * (K - 1) + (constant ? 1 : 0) + (linear ? 1 : 0);
            Matrix Z0 = new DenseMatrix(nObs, m);
            Matrix Z1 = new DenseMatrix(nObs, p1);
            Matrix Z2 = new DenseMatrix(nObs, java.lang.Math.max(p2, 1));
            for (int r = 1; r <= nObs; ++r)
            {
                int t = r + K; // the time of the row, from K + 1 to T
                for (int i = 1; i <= m; ++i)
                {
                    Z0.set(r, i, Y.get(t, i) - Y.get(t - 1, i));
                    Z1.set(r, i, Y.get(t - 1, i));
                    for (int lag = 1; lag < K; ++lag)
                    {
                        Z2.set(r, (lag - 1) * m + i, Y.get(t - lag, i) - Y.get(t - lag - 1, i));
                    }
                }
                if (p1 > m)
                {
                    Z1.set(r, p1, restrictedConstant ? 1.0 : t);
                }
                int c = m * (K - 1);
                if (constant)
                {
                    Z2.set(r, ++c, 1.0);
                }
                if (linear)
                {
                    Z2.set(r, ++c, t);
                }
            }
            Matrix R0 = Z0;
            Matrix R1 = Z1;
            if (p2 > 0)
            {
                Matrix Z2t = Z2.t();
                Matrix inverse = new Inverse(Z2t.multiply(Z2));
                R0 = Z0.minus(Z2.multiply(inverse.multiply(Z2t.multiply(Z0))));
                R1 = Z1.minus(Z2.multiply(inverse.multiply(Z2t.multiply(Z1))));
            }
            Matrix S00 = R0.t().multiply(R0).scaled(1.0 / nObs);
            Matrix S11 = R1.t().multiply(R1).scaled(1.0 / nObs);
            Matrix S01 = R0.t().multiply(R1).scaled(1.0 / nObs);
            // with S11 = L L', the eigenvalues are those of the symmetric L^-1 S10 S00^-1 S01 L'^-1
            Matrix Linv = new Inverse(new Chol(S11).L());
            Matrix Q = Linv.multiply(S01.t()).multiply(new Inverse(S00)).multiply(S01).multiply(Linv.t());
            Q = Q.add(Q.t()).scaled(0.5);
            double[] values = new Eigen(Q, Eigen.Method.MR3, 1e-8).getRealEigenvalues();
            // the m largest; a restricted term adds one more, which is 0
            eigenvalues = new ImmutableVector(new DenseVector(java.util.Arrays.copyOf(values, m)));
        }

        /// <returns> the eigenvalues, in descending order, one per series </returns>
        public virtual ImmutableVector getEigenvalues()
        {
            return eigenvalues;
        }

        /// <returns> the number of observations used, T - K </returns>
        public virtual int n()
        {
            return nObs;
        }
    }
}
