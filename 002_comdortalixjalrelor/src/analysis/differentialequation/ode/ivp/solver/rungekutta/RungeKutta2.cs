namespace com.dortalix.jalrelor.analysis.differentialequation.ode.ivp.solver.rungekutta
{
    using Vector = com.dortalix.jalrelor.algebra.linear.vector.doubles.Vector;
    using DerivativeFunction = com.dortalix.jalrelor.analysis.differentialequation.ode.ivp.problem.DerivativeFunction;

    /// <summary>
    /// The midpoint method, a two-stage, second-order step.
    /// </summary>
    public class RungeKutta2 : java.lang.Object, RungeKuttaStepper
    {
        public virtual Vector step(DerivativeFunction dy, Vector y0, double x0, double x1, double h)
        {
            Vector k1 = dy.evaluate(x0, y0);
            // the derivative at the midpoint, reached by half an Euler step
            Vector k2 = dy.evaluate(x0 + h / 2.0, y0.add(k1.scaled(h / 2.0)));
            return y0.add(k2.scaled(h));
        }
    }
}
