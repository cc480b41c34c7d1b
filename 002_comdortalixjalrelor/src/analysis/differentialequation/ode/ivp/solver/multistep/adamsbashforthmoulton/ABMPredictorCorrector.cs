namespace com.dortalix.jalrelor.analysis.differentialequation.ode.ivp.solver.multistep.adamsbashforthmoulton
{
    using Vector = com.dortalix.jalrelor.algebra.linear.vector.doubles.Vector;
    using DerivativeFunction = com.dortalix.jalrelor.analysis.differentialequation.ode.ivp.problem.DerivativeFunction;
    using ArgumentAssertion = com.dortalix.jalrelor.misc.ArgumentAssertion;

    /// <summary>
    /// The Adams-Bashforth predictor and the Adams-Moulton corrector of a given order, on an
    /// evenly spaced grid. The predictor extrapolates the derivatives at the last order-many
    /// points over the next step; the corrector interpolates them together with the derivative at
    /// the predicted point.
    /// </summary>
    public class ABMPredictorCorrector : java.lang.Object
    {
        private readonly int k;
        private readonly double[] predictorWeights;
        private readonly double[] correctorWeights;

        /// <param name="order">the number of past points the predictor uses</param>
        public ABMPredictorCorrector(int order)
        {
            ArgumentAssertion.assertGreaterThan(java.lang.Integer.valueOf(order), java.lang.Integer.valueOf(0), "order");
            this.k = order;
            // in units of the step, the newest known point is at 0 and the new point at 1
            double[] past = new double[order];
            double[] withNew = new double[order + 1];
            withNew[0] = 1.0;
            for (int j = 0; j < order; ++j)
            {
                past[j] = -j;
                withNew[j + 1] = -j;
            }
            this.predictorWeights = weights(past);
            this.correctorWeights = weights(withNew);
        }

        /// <summary>
        /// The number of past points the predictor uses.
        /// </summary>
        public virtual int order()
        {
            return k;
        }

        /// <summary>
        /// The state at xs[0] + h.
        /// </summary>
        /// <param name="xs">the last order-many grid points, newest first</param>
        /// <param name="ys">the states there, newest first</param>
        public virtual Vector predict(DerivativeFunction dy, double h, double[] xs, Vector[] ys)
        {
            return ys[0].add(weightedDerivatives(dy, predictorWeights, xs, ys).scaled(h));
        }

        /// <summary>
        /// The corrected state at xs[0].
        /// </summary>
        /// <param name="xs">order + 1 grid points, newest (the new point) first</param>
        /// <param name="ys">the states there, newest (the predicted state) first</param>
        public virtual Vector correct(DerivativeFunction dy, double h, double[] xs, Vector[] ys)
        {
            return ys[1].add(weightedDerivatives(dy, correctorWeights, xs, ys).scaled(h));
        }

        private static Vector weightedDerivatives(DerivativeFunction dy, double[] w, double[] xs, Vector[] ys)
        {
            Vector sum = dy.evaluate(xs[0], ys[0]).scaled(w[0]);
            for (int j = 1; j < w.Length; ++j)
            {
                sum = sum.add(dy.evaluate(xs[j], ys[j]).scaled(w[j]));
            }
            return sum;
        }

        /// <summary>
        /// The integrals over [0, 1] of the Lagrange polynomials through the nodes: the weights
        /// that integrate over one step the polynomial interpolating values at the nodes.
        /// </summary>
        private static double[] weights(double[] nodes)
        {
            int n = nodes.Length;
            double[] w = new double[n];
            for (int j = 0; j < n; ++j)
            {
                // the coefficients of L_j, lowest power first
                double[] L = new double[n];
                L[0] = 1.0;
                int degree = 0;
                for (int m = 0; m < n; ++m)
                {
                    if (m == j)
                    {
                        continue;
                    }
                    double scale = 1.0 / (nodes[j] - nodes[m]);
                    // L = L * (s - nodes[m]) * scale
                    for (int p = degree + 1; p >= 0; --p)
                    {
                        double shifted = p > 0 ? L[p - 1] : 0.0;
                        double kept = p <= degree ? L[p] : 0.0;
                        L[p] = (shifted - nodes[m] * kept) * scale;
                    }
                    ++degree;
                }
                for (int p = 0; p <= degree; ++p)
                {
                    w[j] += L[p] / (p + 1);
                }
            }
            return w;
        }
    }
}
