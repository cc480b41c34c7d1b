using Vector = com.dortalix.jalrelor.algebra.linear.vector.doubles.Vector;

namespace com.dortalix.jalrelor.optimization.multivariate.unconstrained.annealing.acceptanceprobabilityfunction
{
	/// <summary>
	/// The probability that an annealing moves from the current state to a proposed one, given
	/// both energies and the acceptance temperature.
	/// </summary>
	public interface TemperedAcceptanceProbabilityFunction
	{
		/// <param name="currentState"> the current state </param>
		/// <param name="currentEnergy"> the energy (objective value) there </param>
		/// <param name="newState"> the proposed state </param>
		/// <param name="newEnergy"> the energy there </param>
		/// <param name="temperature"> the acceptance temperature </param>
		/// <returns> the probability of accepting the move, in [0, 1] </returns>
		double acceptanceProbability(Vector currentState, double currentEnergy, Vector newState, double newEnergy, double temperature);
	}
}
