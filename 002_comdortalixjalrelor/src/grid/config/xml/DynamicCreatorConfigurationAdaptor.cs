namespace com.dortalix.jalrelor.grid.config.xml
{
	/// <summary>
	/// Adapts the dynamicCreator element of the grid XML to DynamicCreatorConfiguration. A seed list
	/// that the element leaves out gives the default seed.
	/// </summary>
	internal class DynamicCreatorConfigurationAdaptor : java.lang.Object, com.dortalix.jalrelor.grid.config.dc.DynamicCreatorConfiguration
	{
		private readonly com.dortalix.jalrelor.grid.config.xml.schema.DynamicCreatorConfig config;

		internal DynamicCreatorConfigurationAdaptor(com.dortalix.jalrelor.grid.config.xml.schema.DynamicCreatorConfig config)
		{
			this.config = config;
		}

		public virtual long[] mtSeeds()
		{
			return toArray(config.getMtSeeds(), com.dortalix.jalrelor.grid.config.dc.DefaultDynamicCreatorConfiguration.DEFAULT_MT_SEED);
		}

		public virtual long[] dcSeeds()
		{
			return toArray(config.getDcSeeds(), com.dortalix.jalrelor.grid.config.dc.DefaultDynamicCreatorConfiguration.DEFAULT_DC_SEED);
		}

		private static long[] toArray(java.util.List seeds, long defaultSeed)
		{
			if (seeds.isEmpty())
			{
				return new long[] { defaultSeed };
			}
			long[] array = new long[seeds.size()];
			for (int i = 0; i < array.Length; i++)
			{
				array[i] = ((java.lang.Long)seeds.get(i)).longValue();
			}
			return array;
		}
	}
}
