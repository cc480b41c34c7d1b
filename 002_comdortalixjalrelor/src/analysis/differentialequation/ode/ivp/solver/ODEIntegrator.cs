namespace com.dortalix.jalrelor.analysis.differentialequation.ode.ivp.solver
{
    using Vector = com.dortalix.jalrelor.algebra.linear.vector.doubles.Vector;
    using ODE1stOrder = com.dortalix.jalrelor.analysis.differentialequation.ode.ivp.problem.ODE1stOrder;

    /// <summary>
    /// Integrates a first order initial value problem along a grid.
    /// </summary>
    public interface ODEIntegrator
    {
        /// <summary>
        /// The states at the grid points x[0], x[1], ...; the state at x[0] is the problem's y0.
        /// </summary>
        Vector[] integrate(ODE1stOrder ode, double[] x);
    }
}
