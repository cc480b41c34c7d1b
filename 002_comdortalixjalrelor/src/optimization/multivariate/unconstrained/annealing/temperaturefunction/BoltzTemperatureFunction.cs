namespace com.dortalix.jalrelor.optimization.multivariate.unconstrained.annealing.temperaturefunction
{
	/// <summary>
	/// The logarithmic schedule of Boltzmann annealing: T(k) = T0 ln 2 / ln(k + 2), so that
	/// T(0) = T0 and the temperature falls like 1 / ln k. Both temperatures are the same.
	/// </summary>
	public class BoltzTemperatureFunction : java.lang.Object, TemperatureFunction
	{
		private readonly double initialTemperature;

		/// <param name="initialTemperature"> T0, the temperature at iteration 0 </param>
		public BoltzTemperatureFunction(double initialTemperature)
		{
			this.initialTemperature = initialTemperature;
		}

		public virtual double visitingTemperature(int k)
		{
			return initialTemperature * java.lang.Math.log(2.0) / java.lang.Math.log(k + 2.0);
		}

		public virtual double acceptanceTemperature(int k)
		{
			return visitingTemperature(k);
		}
	}
}
