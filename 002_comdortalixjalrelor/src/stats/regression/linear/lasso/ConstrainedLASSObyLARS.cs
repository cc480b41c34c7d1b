namespace com.dortalix.jalrelor.stats.regression.linear.lasso
{
    using Matrix = com.dortalix.jalrelor.algebra.linear.matrix.doubles.Matrix;
    using DenseMatrix = com.dortalix.jalrelor.algebra.linear.matrix.doubles.matrixtype.dense.DenseMatrix;
    using Inverse = com.dortalix.jalrelor.algebra.linear.matrix.doubles.operation.Inverse;
    using Vector = com.dortalix.jalrelor.algebra.linear.vector.doubles.Vector;
    using DenseVector = com.dortalix.jalrelor.algebra.linear.vector.doubles.dense.DenseVector;

    /// <summary>
    /// Solves the LASSO by least angle regression with the LASSO modification. From beta = 0, the
    /// coefficients of the active columns (those of largest absolute correlation with the
    /// residual) move so that all their correlations fall together; a column joins when its
    /// correlation reaches theirs, and a coefficient that reaches 0 leaves. The path stops when
    /// the common correlation has fallen to t.
    /// </summary>
    public class ConstrainedLASSObyLARS : java.lang.Object
    {
        private readonly LMBeta betaHat;

        public ConstrainedLASSObyLARS(ConstrainedLASSOProblem problem)
        {
            Matrix X = problem.X();
            Vector y = problem.y();
            double t = problem.t();
            int n = X.nRows();
            int p = X.nCols();
            double[] beta = new double[p];
            bool[] active = new bool[p];
            int nActive = 0;
            // each column can join and leave; this bounds the number of steps
            int maxSteps = 8 * (p + 1) * (p + 1);
            for (int step = 0; step < maxSteps; ++step)
            {
                double[] c = correlations(X, y, beta);
                double C = 0.0;
                int joining = -1;
                for (int j = 0; j < p; ++j)
                {
                    if (nActive == 0 && java.lang.Math.abs(c[j]) > C)
                    {
                        C = java.lang.Math.abs(c[j]);
                        joining = j;
                    }
                    else if (active[j])
                    {
                        C = java.lang.Math.max(C, java.lang.Math.abs(c[j]));
                    }
                }
                if (C <= t)
                {
                    break;
                }
                if (nActive == 0)
                {
                    active[joining] = true;
                    nActive = 1;
                }
                int[] A = indices(active, nActive);
                // the direction d of the active coefficients: X_A'X_A d = sign(c_A), so that each
                // active correlation falls at rate 1 along beta_A + gamma d
                DenseMatrix G = new DenseMatrix(nActive, nActive);
                DenseVector s = new DenseVector(nActive);
                for (int a = 0; a < nActive; ++a)
                {
                    s.set(a + 1, java.lang.Math.signum(c[A[a]]));
                    for (int b = 0; b < nActive; ++b)
                    {
                        G.set(a + 1, b + 1, columnProduct(X, A[a], A[b]));
                    }
                }
                Vector d = new Inverse(G).multiply(s);
                // u = X_A d; a_j = x_j'u is the rate at which c_j falls
                double[] u = new double[n];
                for (int i = 1; i <= n; ++i)
                {
                    for (int a = 0; a < nActive; ++a)
                    {
                        u[i - 1] += X.get(i, A[a] + 1) * d.get(a + 1);
                    }
                }
                double gamma = C - t;
                int entering = -1;
                int leaving = -1;
                for (int j = 0; j < p; ++j)
                {
                    if (active[j])
                    {
                        continue;
                    }
                    double aj = 0.0;
                    for (int i = 1; i <= n; ++i)
                    {
                        aj += X.get(i, j + 1) * u[i - 1];
                    }
                    foreach (double g in new double[] { (C - c[j]) / (1.0 - aj), (C + c[j]) / (1.0 + aj) })
                    {
                        if (g > 0.0 && g < gamma)
                        {
                            gamma = g;
                            entering = j;
                        }
                    }
                }
                for (int a = 0; a < nActive; ++a)
                {
                    double g = -beta[A[a]] / d.get(a + 1);
                    if (g > 0.0 && g < gamma)
                    {
                        gamma = g;
                        entering = -1;
                        leaving = A[a];
                    }
                }
                for (int a = 0; a < nActive; ++a)
                {
                    beta[A[a]] += gamma * d.get(a + 1);
                }
                if (leaving >= 0)
                {
                    beta[leaving] = 0.0;
                    active[leaving] = false;
                    --nActive;
                }
                else if (entering >= 0)
                {
                    active[entering] = true;
                    ++nActive;
                }
                else
                {
                    // the common correlation has reached t
                    break;
                }
            }
            DenseVector.clinit();
            this.betaHat = new LMBeta(new DenseVector(beta));
        }

        public virtual LMBeta beta()
        {
            return betaHat;
        }

        /// <returns> X'(y - X beta), the correlations of the residual with the columns </returns>
        private static double[] correlations(Matrix X, Vector y, double[] beta)
        {
            int n = X.nRows();
            int p = X.nCols();
            double[] r = new double[n];
            for (int i = 1; i <= n; ++i)
            {
                r[i - 1] = y.get(i);
                for (int j = 1; j <= p; ++j)
                {
                    r[i - 1] -= X.get(i, j) * beta[j - 1];
                }
            }
            double[] c = new double[p];
            for (int j = 1; j <= p; ++j)
            {
                for (int i = 1; i <= n; ++i)
                {
                    c[j - 1] += X.get(i, j) * r[i - 1];
                }
            }
            return c;
        }

        private static double columnProduct(Matrix X, int j, int k)
        {
            double sum = 0.0;
            for (int i = 1; i <= X.nRows(); ++i)
            {
                sum += X.get(i, j + 1) * X.get(i, k + 1);
            }
            return sum;
        }

        private static int[] indices(bool[] active, int count)
        {
            int[] A = new int[count];
            int k = 0;
            for (int j = 0; j < active.Length; ++j)
            {
                if (active[j])
                {
                    A[k++] = j;
                }
            }
            return A;
        }
    }
}
