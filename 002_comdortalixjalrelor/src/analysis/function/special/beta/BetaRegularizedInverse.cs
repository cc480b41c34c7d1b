namespace com.dortalix.jalrelor.analysis.function.special.beta
{
    using AbstractUnivariateRealFunction = com.dortalix.jalrelor.analysis.function.rn2r1.univariate.AbstractUnivariateRealFunction;
    using BrentRoot = com.dortalix.jalrelor.analysis.root.univariate.BrentRoot;
    using NoRootFoundException = com.dortalix.jalrelor.analysis.root.univariate.NoRootFoundException;
    using ArgumentAssertion = com.dortalix.jalrelor.misc.ArgumentAssertion;
    using Constants = com.dortalix.jalrelor.misc.Constants;

    /// <summary>
    /// The inverse of the regularized incomplete beta function in x: the x in [0, 1] with
    /// I_x(p, q) = u, the quantile function of a Beta(p, q) variable.
    /// </summary>
    public class BetaRegularizedInverse : AbstractUnivariateRealFunction
    {
        private readonly BetaRegularized I;

        public BetaRegularizedInverse(double p, double q)
        {
            this.I = new BetaRegularized(p, q);
        }

        public override double evaluate(double u)
        {
            ArgumentAssertion.assertRange(java.lang.Double.valueOf(u), java.lang.Double.valueOf(0.0), java.lang.Double.valueOf(1.0), "u");
            if (u == 0.0 || u == 1.0)
            {
                return u;
            }
            // I_x rises from 0 at x = 0 to 1 at x = 1, so I_x - u changes sign in [0, 1]
            try
            {
                return new BrentRoot(Constants.EPS, 1000).solve(new Difference(I, u), 0.0, 1.0);
            }
            catch (NoRootFoundException e)
            {
                return e.x();
            }
        }

        /// <summary>
        /// I_x(p, q) - u as a function of x.
        /// </summary>
        private sealed class Difference : AbstractUnivariateRealFunction
        {
            private readonly BetaRegularized I;
            private readonly double u;

            internal Difference(BetaRegularized I, double u)
            {
                this.I = I;
                this.u = u;
            }

            public override double evaluate(double x)
            {
                return I.evaluate(x) - u;
            }
        }
    }
}
