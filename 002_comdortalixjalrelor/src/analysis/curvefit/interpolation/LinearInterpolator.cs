namespace com.dortalix.jalrelor.analysis.curvefit.interpolation
{
    using AbstractUnivariateRealFunction = com.dortalix.jalrelor.analysis.function.rn2r1.univariate.AbstractUnivariateRealFunction;
    using PartialFunction = com.dortalix.jalrelor.analysis.function.tuple.PartialFunction;
    using ArgumentAssertion = com.dortalix.jalrelor.misc.ArgumentAssertion;

    /// <summary>
    /// Joins the points of a partial function by straight lines. Outside the points the first or
    /// the last line is extended.
    /// </summary>
    public class LinearInterpolator : AbstractUnivariateRealFunction
    {
        private readonly PartialFunction f;

        public LinearInterpolator(PartialFunction f)
        {
            ArgumentAssertion.assertTrue(f.size() >= 2, "at least 2 points are needed to interpolate", new object[0]);
            this.f = f;
        }

        public override double evaluate(double x)
        {
            // the segment [x(i), x(i + 1)] that holds x; the end segments also serve beyond the ends
            int i = 0;
            while (i < f.size() - 2 && x > f.x(i + 1))
            {
                ++i;
            }
            double x0 = f.x(i);
            double x1 = f.x(i + 1);
            double y0 = f.y(i);
            double y1 = f.y(i + 1);
            return y0 + (y1 - y0) * (x - x0) / (x1 - x0);
        }
    }
}
