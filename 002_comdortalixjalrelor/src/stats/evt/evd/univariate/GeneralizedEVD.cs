namespace com.dortalix.jalrelor.stats.evt.evd.univariate
{
    using ArgumentAssertion = com.dortalix.jalrelor.misc.ArgumentAssertion;

    /// <summary>
    /// The generalized extreme value distribution with a location, a scale and a shape:
    /// F(x) = exp(-(1 + shape (x - location) / scale)^(-1 / shape)), and
    /// F(x) = exp(-exp(-(x - location) / scale)) when the shape is 0.
    /// </summary>
    public class GeneralizedEVD : java.lang.Object, UnivariateEVD
    {
        private readonly double location;
        private readonly double scale;
        private readonly double shape;

        /// <summary>
        /// The standard Gumbel distribution: location 0, scale 1, shape 0.
        /// </summary>
        public GeneralizedEVD() : this(0.0, 1.0, 0.0)
        {
        }

        public GeneralizedEVD(double location, double scale, double shape)
        {
            ArgumentAssertion.assertPositive(java.lang.Double.valueOf(scale), "scale");
            this.location = location;
            this.scale = scale;
            this.shape = shape;
        }

        public virtual double getScale()
        {
            return scale;
        }

        public virtual double getShape()
        {
            return shape;
        }

        /// <summary>
        /// -log F(x), which maps the distribution to the unit exponential. Below the support
        /// (shape &gt; 0) it is infinite, above it (shape &lt; 0) it is 0.
        /// </summary>
        public virtual double marginalTransform(double x)
        {
            double y = (x - location) / scale;
            if (shape == 0.0)
            {
                return java.lang.Math.exp(-y);
            }
            double t = 1.0 + shape * y;
            if (t <= 0.0)
            {
                return shape > 0.0 ? double.PositiveInfinity : 0.0;
            }
            return java.lang.Math.pow(t, -1.0 / shape);
        }

        /// <summary>
        /// The x with marginalTransform(x) = z, for z &gt; 0.
        /// </summary>
        public virtual double marginalInverseTransform(double z)
        {
            if (shape == 0.0)
            {
                return location - scale * java.lang.Math.log(z);
            }
            return location + scale * (java.lang.Math.pow(z, -shape) - 1.0) / shape;
        }
    }
}
