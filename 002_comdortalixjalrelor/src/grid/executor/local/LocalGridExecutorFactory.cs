namespace com.dortalix.jalrelor.grid.executor.local
{
	/// <summary>
	/// Builds local executors whose worker threads get generators seeded from the dynamic-creator
	/// settings of the configuration.
	/// </summary>
	[global::IKVM.Attributes.SourceFileAttribute("gjb")]
	[global::IKVM.Attributes.ImplementsAttribute(new string[] { "com.dortalix.jalrelor.grid.executor.GridExecutorFactory" })]
	public class LocalGridExecutorFactory : global::java.lang.Object, com.dortalix.jalrelor.grid.executor.GridExecutorFactory
	{
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private global::com.dortalix.jalrelor.grid.config.local.LocalConfiguration config;

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		public static void clinit()
		{
		}
		
		// Seeds come only from the configuration, so two executors built from equal settings seed
		// their generators the same way. A null config, or null dynamic-creator settings, throws
		// NullPointerException here.
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 160, 83, 236, 159, 132, 241, 12, 237, 160, 167 })]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private com.dortalix.jalrelor.grid.executor.GridExecutor CreateRngExecutor(com.dortalix.jalrelor.grid.executor.local.LocalGridExecutor executor)
		{
			global::com.dortalix.jalrelor.grid.config.dc.DynamicCreatorConfiguration dynamicCreatorConfiguration = this.config.dynamicCreatorConfig();
			global::com.dortalix.jalrelor.stats.random.rng.univariate.uniform.mersennetwister.dynamiccreation.DynamicCreator dynamicCreator = new global::com.dortalix.jalrelor.stats.random.rng.univariate.uniform.mersennetwister.dynamiccreation.DynamicCreator(com.dortalix.jalrelor.stats.random.rng.univariate.uniform.mersennetwister.dynamiccreation.MersenneExponent.bsq,
				dynamicCreatorConfiguration.dcSeeds());
			global::com.dortalix.jalrelor.stats.random.rng.ConstantSeeder seeder = new global::com.dortalix.jalrelor.stats.random.rng.ConstantSeeder(dynamicCreator,
				dynamicCreatorConfiguration.mtSeeds());
			return new com.dortalix.jalrelor.grid.executor.local.ThreadLocalRngGridExecutor(seeder, executor);
		}
		
		// Each call creates a new parallel executor with its own threads. The caller owns it and
		// should call shutdown when done.
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 55, 241, 119 })]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual com.dortalix.jalrelor.grid.executor.GridExecutor newExecutor()
		{
			com.dortalix.jalrelor.grid.executor.local.LocalParallelGridExecutor.clinit();
			com.dortalix.jalrelor.grid.executor.local.LocalParallelGridExecutor localParallelGridExecutor = new com.dortalix.jalrelor.grid.executor.local.LocalParallelGridExecutor(this.config);
			return this.CreateRngExecutor(localParallelGridExecutor);
		}
		
		// Stored as given and only read when an executor is created.
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 160, 167, 232, 158, 233, 231, 160, 119 })]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public LocalGridExecutorFactory(com.dortalix.jalrelor.grid.config.local.LocalConfiguration config)
			: base()
		{
			this.config = config;
		}
		
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 159, 168, 235, 160, 245 })]
		static LocalGridExecutorFactory()
		{
			global::com.dortalix.jalrelor.misc.license.Package.validate("GRID");
		}
	}
}
