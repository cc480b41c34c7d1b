namespace com.dortalix.jalrelor.grid.config.dc
{
	/// <summary>
	/// The seeds used when the grid XML gives none. They are fixed, so runs repeat.
	/// </summary>
	public class DefaultDynamicCreatorConfiguration : java.lang.Object, DynamicCreatorConfiguration
	{
		public const long DEFAULT_MT_SEED = 5489L;

		public const long DEFAULT_DC_SEED = 4172L;

		public virtual long[] mtSeeds()
		{
			return new long[] { DEFAULT_MT_SEED };
		}

		public virtual long[] dcSeeds()
		{
			return new long[] { DEFAULT_DC_SEED };
		}
	}
}
