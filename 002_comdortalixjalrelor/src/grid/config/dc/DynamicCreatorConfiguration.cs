namespace com.dortalix.jalrelor.grid.config.dc
{
	/// <summary>
	/// Seeds of the generators that an executor gives its threads or workers: dcSeeds seed the
	/// DynamicCreator's search for distinct Mersenne Twisters, mtSeeds seed each twister found.
	/// </summary>
	public interface DynamicCreatorConfiguration
	{
		long[] mtSeeds();

		long[] dcSeeds();
	}
}
