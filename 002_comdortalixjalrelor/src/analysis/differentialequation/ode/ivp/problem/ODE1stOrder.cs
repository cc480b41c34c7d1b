namespace com.dortalix.jalrelor.analysis.differentialequation.ode.ivp.problem
{
    using Vector = com.dortalix.jalrelor.algebra.linear.vector.doubles.Vector;

    /// <summary>
    /// A first order initial value problem: y' = f(x, y) with y(x0) = y0, solved over [x0, x1].
    /// </summary>
    public class ODE1stOrder : java.lang.Object
    {
        private readonly DerivativeFunction derivative;
        private readonly Vector initial;
        private readonly double start;
        private readonly double end;

        /// <param name="dy">f, the derivative of y</param>
        /// <param name="y0">the state at x0</param>
        /// <param name="x0">the start of the range</param>
        /// <param name="x1">the end of the range</param>
        public ODE1stOrder(DerivativeFunction dy, Vector y0, double x0, double x1)
        {
            this.derivative = dy;
            this.initial = y0;
            this.start = x0;
            this.end = x1;
        }

        public virtual DerivativeFunction dy()
        {
            return derivative;
        }

        public virtual Vector y0()
        {
            return initial;
        }

        public virtual double x0()
        {
            return start;
        }

        public virtual double x1()
        {
            return end;
        }
    }
}
