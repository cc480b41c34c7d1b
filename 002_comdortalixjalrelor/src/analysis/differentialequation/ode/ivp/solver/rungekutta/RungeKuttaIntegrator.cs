namespace com.dortalix.jalrelor.analysis.differentialequation.ode.ivp.solver.rungekutta
{
    using Vector = com.dortalix.jalrelor.algebra.linear.vector.doubles.Vector;
    using DerivativeFunction = com.dortalix.jalrelor.analysis.differentialequation.ode.ivp.problem.DerivativeFunction;
    using ODE1stOrder = com.dortalix.jalrelor.analysis.differentialequation.ode.ivp.problem.ODE1stOrder;

    /// <summary>
    /// Integrates along a grid by one Runge-Kutta step from each grid point to the next.
    /// </summary>
    public class RungeKuttaIntegrator : java.lang.Object, ODEIntegrator
    {
        private readonly RungeKuttaStepper stepper;

        public RungeKuttaIntegrator(RungeKuttaStepper stepper)
        {
            this.stepper = stepper;
        }

        /// <summary>
        /// y[i] is the solution at x[i], and y0 is taken to hold at x[0]. x must not be empty,
        /// since y[0] is always written. The step is the gap to the next point, so the points need
        /// not be evenly spaced.
        /// </summary>
        public virtual Vector[] integrate(ODE1stOrder ode, double[] x)
        {
            DerivativeFunction dy = ode.dy();
            Vector[] y = new Vector[x.Length];
            y[0] = ode.y0();
            for (int i = 0; i + 1 < x.Length; ++i)
            {
                // Each step starts from the previous result, so the steps must run in order.
                y[i + 1] = stepper.step(dy, y[i], x[i], x[i + 1], x[i + 1] - x[i]);
            }
            return y;
        }
    }
}
