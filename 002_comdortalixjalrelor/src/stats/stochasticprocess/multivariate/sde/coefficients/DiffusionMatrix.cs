namespace com.dortalix.jalrelor.stats.stochasticprocess.multivariate.sde.coefficients
{
    using Matrix = com.dortalix.jalrelor.algebra.linear.matrix.doubles.Matrix;

    /// <summary>
    /// The diffusion sigma of a multivariate SDE dX = mu dt + sigma dB: one row per state
    /// component, one column per Brownian motion.
    /// </summary>
    public interface DiffusionMatrix
    {
        /// <returns> the number of state components, the rows of sigma </returns>
        int dimension();

        /// <param name="ft"> the state, time step and noise of the step </param>
        /// <returns> sigma at that state and time </returns>
        Matrix evaluate(MultivariateFt ft);
    }
}
