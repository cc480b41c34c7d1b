namespace com.dortalix.jalrelor.analysis.root.univariate
{
    using UnivariateRealFunction = com.dortalix.jalrelor.analysis.function.rn2r1.univariate.UnivariateRealFunction;
    using Constants = com.dortalix.jalrelor.misc.Constants;

    /// <summary>
    /// Brent's method: keeps a bracket [b, c] where f changes sign and takes an inverse quadratic
    /// interpolation or secant step in it when that step shrinks the bracket fast enough, else a
    /// bisection step.
    /// </summary>
    public class BrentRoot : java.lang.Object, Uniroot
    {
        private readonly double epsilon;
        private readonly int maxIterations;

        /// <param name="epsilon">the precision of the root</param>
        /// <param name="maxIterations">the largest number of steps</param>
        public BrentRoot(double epsilon, int maxIterations)
        {
            this.epsilon = epsilon;
            this.maxIterations = maxIterations;
        }

        /// <summary>
        /// A root of f in [lower, upper]; f(lower) and f(upper) must differ in sign. The guesses
        /// are not used.
        /// </summary>
        public virtual double solve(UnivariateRealFunction f, double lower, double upper, params double[] guess)
        {
            double a = lower;
            double b = upper;
            double fa = f.evaluate(a);
            double fb = f.evaluate(b);
            if (fa == 0.0)
            {
                return a;
            }
            if (fb == 0.0)
            {
                return b;
            }
            if (fa * fb > 0.0)
            {
                throw new NoRootFoundException(java.lang.String.format("f(%s) and f(%s) have the same sign", java.lang.Double.valueOf(lower), java.lang.Double.valueOf(upper)), java.lang.Math.abs(fa) < java.lang.Math.abs(fb) ? a : b);
            }

            double c = a;
            double fc = fa;
            double d = b - a;
            double e = d;
            for (int iteration = 0; iteration < maxIterations; ++iteration)
            {
                if (fb * fc > 0.0)
                {
                    // the root is between a and b: make a the other end of the bracket
                    c = a;
                    fc = fa;
                    d = b - a;
                    e = d;
                }
                if (java.lang.Math.abs(fc) < java.lang.Math.abs(fb))
                {
                    // b is the best point so far
                    a = b;
                    b = c;
                    c = a;
                    fa = fb;
                    fb = fc;
                    fc = fa;
                }

                double tol = 2.0 * Constants.EPS * java.lang.Math.abs(b) + 0.5 * epsilon;
                double m = 0.5 * (c - b);
                if (java.lang.Math.abs(m) <= tol || fb == 0.0)
                {
                    return b;
                }

                if (java.lang.Math.abs(e) < tol || java.lang.Math.abs(fa) <= java.lang.Math.abs(fb))
                {
                    d = m;
                    e = m;
                }
                else
                {
                    double s = fb / fa;
                    double p;
                    double q;
                    if (a == c)
                    {
                        // secant step
                        p = 2.0 * m * s;
                        q = 1.0 - s;
                    }
                    else
                    {
                        // inverse quadratic interpolation through a, b and c
                        double qa = fa / fc;
                        double r = fb / fc;
                        p = s * (2.0 * m * qa * (qa - r) - (b - a) * (r - 1.0));
                        q = (qa - 1.0) * (r - 1.0) * (s - 1.0);
                    }
                    if (p > 0.0)
                    {
                        q = -q;
                    }
                    else
                    {
                        p = -p;
                    }
                    if (2.0 * p < java.lang.Math.min(3.0 * m * q - java.lang.Math.abs(tol * q), java.lang.Math.abs(e * q)))
                    {
                        e = d;
                        d = p / q;
                    }
                    else
                    {
                        d = m;
                        e = m;
                    }
                }

                a = b;
                fa = fb;
                b += java.lang.Math.abs(d) > tol ? d : (m > 0.0 ? tol : -tol);
                fb = f.evaluate(b);
            }
            throw new NoRootFoundException(java.lang.String.format("no root found in %d iterations", java.lang.Integer.valueOf(maxIterations)), b);
        }
    }
}
