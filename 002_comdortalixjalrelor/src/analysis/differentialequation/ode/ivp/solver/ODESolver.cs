namespace com.dortalix.jalrelor.analysis.differentialequation.ode.ivp.solver
{
    using ODE1stOrder = com.dortalix.jalrelor.analysis.differentialequation.ode.ivp.problem.ODE1stOrder;

    /// <summary>
    /// Solves a first order initial value problem over its range.
    /// </summary>
    public interface ODESolver
    {
        ODESolution solve(ODE1stOrder ode);
    }
}
