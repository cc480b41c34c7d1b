/*
 * Builds members of an exponential family from four functions, two of the parameters and two of
 * the point. getDistribution evaluates eta and A once at theta and fixes them in a Distribution.
 * That Distribution keeps a reference to the family, so density evaluates h and T afresh at each
 * x.
 */
namespace com.dortalix.jalrelor.stats.distribution.multivariate.exponentialfamily
{
    using RealScalarFunction = com.dortalix.jalrelor.analysis.function.rn2r1.RealScalarFunction;
    using RealVectorFunction = com.dortalix.jalrelor.analysis.function.rn2rm.RealVectorFunction;
    using Vector = com.dortalix.jalrelor.algebra.linear.vector.doubles.Vector;

    /// <summary>
    /// The exponential family of densities f(x | theta) = h(x) exp(eta(theta) . T(x) - A(theta)):
    /// the base measure h, the natural parameters eta, the sufficient statistic T and the log
    /// partition A.
    /// </summary>
    public class MultivariateExponentialFamily : java.lang.Object
    {
        private readonly RealScalarFunction h;
        private readonly RealVectorFunction eta;
        private readonly RealVectorFunction T;
        private readonly RealScalarFunction A;

        public MultivariateExponentialFamily(RealScalarFunction h, RealVectorFunction eta, RealVectorFunction T, RealScalarFunction A)
        {
            this.h = h;
            this.eta = eta;
            this.T = T;
            this.A = A;
        }

        /// <summary>
        /// The member of the family with parameters theta.
        /// </summary>
        public virtual MultivariateProbabilityDistribution getDistribution(Vector theta)
        {
            // A must return a java.lang.Double and eta a Vector, or these casts throw; both are
            // computed only once per getDistribution call.
            return new Distribution(this, (Vector)eta.evaluate(theta), ((java.lang.Double)A.evaluate(theta)).doubleValue());
        }

        private sealed class Distribution : java.lang.Object, MultivariateProbabilityDistribution
        {
            private readonly MultivariateExponentialFamily family;
            private readonly Vector eta;
            private readonly double A;

            internal Distribution(MultivariateExponentialFamily family, Vector eta, double A)
            {
                this.family = family;
                this.eta = eta;
                this.A = A;
            }

            public double density(Vector x)
            {
                double h = ((java.lang.Double)family.h.evaluate(x)).doubleValue();
                Vector T = (Vector)family.T.evaluate(x);
                // Example: h(x) = 1, eta = (1, 2), T(x) = (0.5, 0.25) and A = 1 give 1 * exp(0.5 +
                // 0.5 - 1) = exp(0) = 1.
                return h * java.lang.Math.exp(eta.innerProduct(T) - A);
            }
        }
    }
}
