using Vector = com.dortalix.jalrelor.algebra.linear.vector.doubles.Vector;

namespace com.dortalix.jalrelor.optimization.multivariate.unconstrained.annealing.acceptanceprobabilityfunction
{
	/// <summary>
	/// The generalized Metropolis rule of generalized simulated annealing: a move up by dE is
	/// accepted with probability [1 - (1 - qa) dE / T]^(1 / (1 - qa)), and never when the bracket
	/// is not positive. As qa goes to 1 this is the Metropolis rule; a negative qa (e.g. -5) cuts
	/// off large uphill moves altogether.
	/// </summary>
	public class GSAAcceptanceProbabilityFunction : java.lang.Object, TemperedAcceptanceProbabilityFunction
	{
		private readonly double qa;

		/// <param name="qa"> the acceptance parameter, not 1 </param>
		public GSAAcceptanceProbabilityFunction(double qa)
		{
			this.qa = qa;
		}

		public virtual double acceptanceProbability(Vector currentState, double currentEnergy, Vector newState, double newEnergy, double temperature)
		{
			double dE = newEnergy - currentEnergy;
			if (dE <= 0.0)
			{
				return 1.0;
			}
			double bracket = 1.0 - (1.0 - qa) * dE / temperature;
			if (bracket <= 0.0)
			{
				return 0.0;
			}
			return java.lang.Math.pow(bracket, 1.0 / (1.0 - qa));
		}
	}
}
