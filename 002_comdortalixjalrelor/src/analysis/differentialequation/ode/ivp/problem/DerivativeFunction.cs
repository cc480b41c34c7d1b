namespace com.dortalix.jalrelor.analysis.differentialequation.ode.ivp.problem
{
    using Vector = com.dortalix.jalrelor.algebra.linear.vector.doubles.Vector;

    /// <summary>
    /// The right hand side of a first order system y' = f(x, y).
    /// </summary>
    public interface DerivativeFunction
    {
        /// <summary>
        /// y' at the point x where the state is y.
        /// </summary>
        Vector evaluate(double x, Vector y);
    }
}
