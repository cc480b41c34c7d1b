namespace com.dortalix.jalrelor.stats.evt.evd.univariate.fitting.acer
{
    /// <summary>
    /// The average conditional exceedance rate (ACER) of a barrier level eta, modelled in the tail
    /// as epsilon(eta) = q exp(-a (eta - b)^c).
    /// </summary>
    public class ACERFunction : java.lang.Object
    {
        /// <summary>
        /// The parameters q, b, a, c of the ACER model.
        /// </summary>
        public class ACERParameter : java.lang.Object
        {
            private readonly double q_;
            private readonly double b_;
            private readonly double a_;
            private readonly double c_;

            /// <param name="parameters">q, b, a, c in this order</param>
            public ACERParameter(double[] parameters)
            {
                this.q_ = parameters[0];
                this.b_ = parameters[1];
                this.a_ = parameters[2];
                this.c_ = parameters[3];
            }

            public virtual double q()
            {
                return q_;
            }

            public virtual double b()
            {
                return b_;
            }

            public virtual double a()
            {
                return a_;
            }

            public virtual double c()
            {
                return c_;
            }
        }
    }
}
