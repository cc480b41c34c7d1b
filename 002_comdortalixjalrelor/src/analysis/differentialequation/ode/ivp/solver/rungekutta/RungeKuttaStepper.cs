namespace com.dortalix.jalrelor.analysis.differentialequation.ode.ivp.solver.rungekutta
{
    using Vector = com.dortalix.jalrelor.algebra.linear.vector.doubles.Vector;
    using DerivativeFunction = com.dortalix.jalrelor.analysis.differentialequation.ode.ivp.problem.DerivativeFunction;

    /// <summary>
    /// One step of a Runge-Kutta method.
    /// </summary>
    public interface RungeKuttaStepper
    {
        /// <summary>
        /// The state at x0 + h, from the state y0 at x0; x1 is the end of the step.
        /// </summary>
        Vector step(DerivativeFunction dy, Vector y0, double x0, double x1, double h);
    }
}
