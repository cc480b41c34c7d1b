namespace com.dortalix.jalrelor.stats.stochasticprocess.multivariate.sde.coefficients
{
    using Vector = com.dortalix.jalrelor.algebra.linear.vector.doubles.Vector;

    /// <summary>
    /// The drift mu of a multivariate SDE dX = mu dt + sigma dB, evaluated at the current state
    /// and time of a step.
    /// </summary>
    public interface DriftVector
    {
        /// <param name="ft"> the state, time step and noise of the step </param>
        /// <returns> the drift, one entry per state component </returns>
        Vector evaluate(MultivariateFt ft);
    }
}
