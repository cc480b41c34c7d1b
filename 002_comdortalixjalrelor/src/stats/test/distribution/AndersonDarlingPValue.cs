namespace com.dortalix.jalrelor.stats.test.distribution
{
    using Math = java.lang.Math;
    using DenseMatrix = com.dortalix.jalrelor.algebra.linear.matrix.doubles.matrixtype.dense.DenseMatrix;
    using DenseVector = com.dortalix.jalrelor.algebra.linear.vector.doubles.dense.DenseVector;
    using Vector = com.dortalix.jalrelor.algebra.linear.vector.doubles.Vector;
    using ImmutableVector = com.dortalix.jalrelor.algebra.linear.vector.doubles.ImmutableVector;
    using LMProblem = com.dortalix.jalrelor.stats.regression.linear.LMProblem;
    using OLSRegression = com.dortalix.jalrelor.stats.regression.linear.ols.OLSRegression;
    using DoubleArrayMath = com.dortalix.jalrelor.number.doublearray.DoubleArrayMath;

    /// <summary>
    /// Turns a k-sample statistic into a p-value from the tabulated critical values. The first row
    /// of the table holds the values of m, with 1e6 standing in for the limit; each later row
    /// matches one significance level.
    /// </summary>
    public class AndersonDarlingPValue : object
    {
        private Vector beta;
        private readonly double[] significanceLevels;
        private double maxLogit;
        private double maxCriticalValue;
        private double minLogit;
        private readonly double[][] criticalValueTable;
        private double minCriticalValue;

        public AndersonDarlingPValue(int m)
        {
            criticalValueTable = new double[][] { new double[8] { 1.0, 2.0, 3.0, 4.0, 6.0, 8.0, 10.0, 1E+06 }, new double[8] { 0.326, 0.449, 0.498, 0.525, 0.557, 0.576, 0.59, 0.674 }, new double[8] { 1.225, 1.309, 1.324, 1.329, 1.332, 1.33, 1.329, 1.282 }, new double[8] { 1.96, 1.945, 1.915, 1.894, 1.859, 1.839, 1.823, 1.645 }, new double[8] { 2.719, 2.576, 2.493, 2.438, 2.365, 2.318, 2.284, 1.96 }, new double[8] { 3.752, 3.414, 3.246, 3.139, 3.005, 2.92, 2.862, 2.326 } };
            significanceLevels = new double[5] { 0.25, 0.1, 0.05, 0.025, 0.01 };
            double[] sampleSizes = criticalValueTable[0];
            int sizeCount = sampleSizes.Length;
            int levelCount = significanceLevels.Length;
            double[] criticalValues = new double[levelCount];
            // For each level, fits critical value ~ 1/sqrt(m) + 1/m plus an intercept across the
            // table columns, then evaluates the fit at this instance's m. The intercept appears as
            // coefficient 3.
            for (int index = 0; index < 5; ++index)
            {
                DenseVector denseVector = new DenseVector(criticalValueTable[index + 1]);
                DenseMatrix denseMatrix = new DenseMatrix(sizeCount, 2);
                for (int index1 = 0; index1 < sizeCount; ++index1)
                {
                    double x = 1.0 / Math.sqrt(sampleSizes[index1]);
                    denseMatrix.set(index1 + 1, 1, x);
                    denseMatrix.set(index1 + 1, 2, x * x);
                }
                LMProblem lmProblem = new LMProblem(denseVector, denseMatrix);
                ImmutableVector betaHat = new OLSRegression(lmProblem).beta().betaHat();
                double y = 1.0 / Math.sqrt((double)m);
                criticalValues[index] = betaHat.get(1) * y + betaHat.get(2) * y * y + betaHat.get(3);
            }
            // Fits logit(alpha) as a quadratic in the critical value. Larger critical values go
            // with smaller alpha, so the largest critical value is paired with the smallest logit.
            double[] logits = new double[significanceLevels.Length];
            for (int index = 0; index < significanceLevels.Length; ++index)
                logits[index] = Math.log(significanceLevels[index] / (1.0 - significanceLevels[index]));
            DenseVector denseVector1 = new DenseVector(logits);
            DenseMatrix denseMatrix1 = new DenseMatrix(levelCount, 2);
            for (int index = 0; index < levelCount; ++index)
            {
                denseMatrix1.set(index + 1, 1, criticalValues[index]);
                denseMatrix1.set(index + 1, 2, criticalValues[index] * criticalValues[index]);
            }
            LMProblem lmProblem1 = new LMProblem(denseVector1, denseMatrix1);
            beta = new OLSRegression(lmProblem1).beta().betaHat();
            maxCriticalValue = DoubleArrayMath.max(criticalValues);
            minCriticalValue = DoubleArrayMath.min(criticalValues);
            maxLogit = DoubleArrayMath.max(logits);
            minLogit = DoubleArrayMath.min(logits);
        }

        public virtual double alpha(double tm)
        {
            double logit = 0.0;
            // Outside the fitted range the logit is extended linearly using the quadratic's slope
            // at the nearer end: the maximum critical value with the minimum logit, and the
            // reverse at the other end.
            if (tm <= maxCriticalValue && tm >= minCriticalValue)
                logit = beta.get(1) * tm + beta.get(2) * tm * tm + beta.get(3);
            else if (tm > maxCriticalValue)
                logit = (minLogit + (tm - maxCriticalValue) * (beta.get(1) + 2.0 * beta.get(2) * maxCriticalValue));
            else if (tm < minCriticalValue)
                logit = (maxLogit + (tm - minCriticalValue) * (beta.get(1) + 2.0 * beta.get(2) * minCriticalValue));
            return Math.exp(logit) / (1.0 + Math.exp(logit));
        }
    }
}
