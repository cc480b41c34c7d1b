namespace com.dortalix.jalrelor.optimization.multivariate.unconstrained.annealing.temperaturefunction
{
	/// <summary>
	/// The schedule of generalized simulated annealing: the visiting temperature is
	/// T(k) = T0 (2^(qv-1) - 1) / ((k + 2)^(qv-1) - 1), so that T(0) = T0; as qv goes to 1 it
	/// becomes the Boltzmann schedule, and for qv = 2 (fast annealing) it falls like 1 / k. The
	/// acceptance temperature is the visiting temperature divided by k + 1, so uphill moves are
	/// refused sooner than the moves shrink.
	/// </summary>
	public class GSATemperatureFunction : java.lang.Object, TemperatureFunction
	{
		private readonly double initialTemperature;
		private readonly double qv;

		/// <param name="initialTemperature"> T0, the temperature at iteration 0 </param>
		/// <param name="qv"> the visiting parameter, greater than 1 </param>
		public GSATemperatureFunction(double initialTemperature, double qv)
		{
			this.initialTemperature = initialTemperature;
			this.qv = qv;
		}

		public virtual double visitingTemperature(int k)
		{
			double q1 = qv - 1.0;
			return initialTemperature * (java.lang.Math.pow(2.0, q1) - 1.0) / (java.lang.Math.pow(k + 2.0, q1) - 1.0);
		}

		public virtual double acceptanceTemperature(int k)
		{
			return visitingTemperature(k) / (k + 1.0);
		}
	}
}
