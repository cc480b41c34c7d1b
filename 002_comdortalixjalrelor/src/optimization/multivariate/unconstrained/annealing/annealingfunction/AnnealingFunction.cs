using Vector = com.dortalix.jalrelor.algebra.linear.vector.doubles.Vector;

namespace com.dortalix.jalrelor.optimization.multivariate.unconstrained.annealing.annealingfunction
{
	/// <summary>
	/// Proposes the next state of an annealing from the current one, moving further at a higher
	/// temperature.
	/// </summary>
	public interface AnnealingFunction
	{
		/// <param name="x0"> the current state </param>
		/// <param name="temperature"> the visiting temperature </param>
		/// <returns> the proposed state, a new vector </returns>
		Vector nextProposal(Vector x0, double temperature);
	}
}
