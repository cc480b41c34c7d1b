namespace com.dortalix.jalrelor.stats.stochasticprocess.multivariate.sde.discrete
{
    using Vector = com.dortalix.jalrelor.algebra.linear.vector.doubles.Vector;

    /// <summary>
    /// A time discretization of a multivariate SDE: the increment of the state over one step.
    /// </summary>
    public interface MultivariateDiscreteSDE
    {
        /// <returns> the number of Brownian motions driving the SDE </returns>
        int nB();

        /// <returns> a new, empty state for a step </returns>
        MultivariateFt getNewFt();

        /// <param name="ft"> the state at the start of the step, its time step and noise </param>
        /// <returns> the increment dX of the state over the step </returns>
        Vector dXt(MultivariateFt ft);
    }
}
