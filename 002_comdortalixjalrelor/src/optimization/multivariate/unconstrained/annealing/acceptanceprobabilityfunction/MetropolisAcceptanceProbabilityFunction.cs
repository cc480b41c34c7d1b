using Vector = com.dortalix.jalrelor.algebra.linear.vector.doubles.Vector;

namespace com.dortalix.jalrelor.optimization.multivariate.unconstrained.annealing.acceptanceprobabilityfunction
{
	/// <summary>
	/// The Metropolis rule: a move down (or level) is always accepted, a move up by dE with
	/// probability exp(-dE / T).
	/// </summary>
	public class MetropolisAcceptanceProbabilityFunction : java.lang.Object, TemperedAcceptanceProbabilityFunction
	{
		public virtual double acceptanceProbability(Vector currentState, double currentEnergy, Vector newState, double newEnergy, double temperature)
		{
			double dE = newEnergy - currentEnergy;
			if (dE <= 0.0)
			{
				return 1.0;
			}
			return java.lang.Math.exp(-dE / temperature);
		}
	}
}
