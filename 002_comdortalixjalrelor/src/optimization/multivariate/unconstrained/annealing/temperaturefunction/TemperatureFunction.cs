namespace com.dortalix.jalrelor.optimization.multivariate.unconstrained.annealing.temperaturefunction
{
	/// <summary>
	/// The cooling schedule of an annealing: the temperature at each iteration (counted from 0),
	/// one for the size of the moves (visiting) and one for accepting uphill moves (acceptance).
	/// </summary>
	public interface TemperatureFunction
	{
		/// <param name="k"> the iteration, from 0 </param>
		/// <returns> the temperature that sets how far the proposals reach </returns>
		double visitingTemperature(int k);

		/// <param name="k"> the iteration, from 0 </param>
		/// <returns> the temperature that sets how readily an uphill move is accepted </returns>
		double acceptanceTemperature(int k);
	}
}
