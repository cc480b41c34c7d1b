namespace com.dortalix.jalrelor.grid.executor.local
{
	/// <summary>
	/// Gives each worker thread its own map from randomized-function class to generator set, so
	/// threads never share or lock generators.
	/// </summary>
	[global::IKVM.Attributes.SourceFileAttribute("gdb")]
	[global::IKVM.Attributes.EnclosingMethodAttribute("com.dortalix.jalrelor.grid.executor.local.ThreadLocalRngGridExecutor", (string)null, (string)null)]
	[global::IKVM.Attributes.InnerClassAttribute((string)null, (global::IKVM.Attributes.Modifiers)0)]
	[global::IKVM.Attributes.SignatureAttribute("Ljava/lang/ThreadLocal<Ljava/util/Map<Ljava/lang/Class<Lcom/dortalix/jalrelor/grid/function/random/RandomizedFunction;>;Lcom/dortalix/jalrelor/grid/function/random/RNGs;>;>;")]
	internal class ThreadLocalMapFactory : global::java.lang.ThreadLocal
	{
		/// <summary>
		/// Back-reference to the executor that created this factory.
		/// </summary>
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Synthetic)]
		internal global::com.dortalix.jalrelor.grid.executor.local.ThreadLocalRngGridExecutor executor;

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		public static void EnsureClassInitialized()
		{
		}
		
		[global::IKVM.Attributes.LineNumberTableAttribute(121)]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal ThreadLocalMapFactory(com.dortalix.jalrelor.grid.executor.local.ThreadLocalRngGridExecutor executor)
			: base()
		{
			this.executor = executor;
		}
		
		[global::IKVM.Attributes.LineNumberTableAttribute(107)]
		[global::IKVM.Attributes.SignatureAttribute("()Ljava/util/Map<Ljava/lang/Class<Lcom/dortalix/jalrelor/grid/function/random" +
			"/RandomizedFunction;>;Lcom/dortalix/jalrelor/grid/function/random/RNGs;" +
			">;")]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override object initialValue()
		{
			// Each thread gets a fresh, empty map on its first get(). A thread with no entry for a
			// function class has to add one before it can draw numbers.
			return new global::java.util.HashMap();
		}
	}
}

namespace com.dortalix.jalrelor.grid.executor.local
{
	/// <summary>
	/// Runs a function over every input on local threads, using a ParallelExecutor, and keeps
	/// results in input order.
	/// </summary>
	[global::IKVM.Attributes.SourceFileAttribute("gbb")]
	[global::IKVM.Attributes.ImplementsAttribute(new string[] {
		"com.dortalix.jalrelor.grid.executor.local.LocalGridExecutor"})]
	public class LocalParallelGridExecutor : com.dortalix.jalrelor.grid.executor.AbstractGridExecutor, com.dortalix.jalrelor.grid.executor.local.LocalGridExecutor
	{
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private global::com.dortalix.jalrelor.grid.config.local.LocalConfiguration config;
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private global::com.dortalix.jalrelor.misc.parallel.ParallelExecutor parallelExecutor;

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		public static void EnsureClassInitialized2()
		{
		}
		
		// Both collaborators are fixed at construction and never replaced.
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 159, 145, 232, 160, 252, 231, 159, 110, 231, 159, 168 })]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private LocalParallelGridExecutor(com.dortalix.jalrelor.misc.parallel.ParallelExecutor parallelExecutor, com.dortalix.jalrelor.grid.config.local.LocalConfiguration config)
		{
			this.parallelExecutor = parallelExecutor;
			this.config = config;
		}
		
		// Returns a list that already holds size null slots, so workers can use set(index) in any
		// order. On an empty list set() throws, and add() from several threads would mix up the
		// order. Example: size 3 gives [null, null, null].
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 159, 152, 231, 160, 106, 230, 30, 232, 98, 230, 160, 76 })]
		[global::IKVM.Attributes.SignatureAttribute("<O:Ljava/lang/Object;>(I)Ljava/util/List<TO;>;")]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private global::java.util.List CreateNullList(int size)
		{
			global::java.util.ArrayList arrayList = new global::java.util.ArrayList(size);
			for (int i = 0; i < size; i++)
			{
				arrayList.add(null);
			}
			return arrayList;
		}
		
		// Null when the no-argument constructor was used.
		public virtual global::com.dortalix.jalrelor.grid.config.local.LocalConfiguration configuration()
		{
			return this.config;
		}
		
		// Stops the worker threads of this executor. Later calls to map may fail.
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 37, 237, 160, 121 })]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void shutdown()
		{
			this.parallelExecutor.shutdown();
		}
		
		// Has no configuration, so configuration() returns null.
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 160, 155, 238, 159, 31 })]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public LocalParallelGridExecutor()
			: this(new com.dortalix.jalrelor.misc.parallel.ParallelExecutor(), (com.dortalix.jalrelor.grid.config.local.LocalConfiguration)null)
		{
		}
		
		// Runs on config.concurrency() worker threads.
		public LocalParallelGridExecutor(com.dortalix.jalrelor.grid.config.local.LocalConfiguration config)
			: this(new com.dortalix.jalrelor.misc.parallel.ParallelExecutor("LocalParallelGridExecutor", config.concurrency()), config)
		{
		}
		
		// Makes sure the base class's static initializer, with its own check, runs before this
		// one.
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 159, 105, 165, 235, 159, 143 })]
		static LocalParallelGridExecutor()
		{
			com.dortalix.jalrelor.grid.executor.AbstractGridExecutor.EnsureClassInitialized();
			global::com.dortalix.jalrelor.misc.license.Package.validate("GRID");
		}
		
		// Result position i always holds f applied to xs position i, whatever order the threads
		// finish in.
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 160, 71, 231, 123, 232, 69, 255, 9, 75, 226, 79, 225, 72, 236, 159, 9 })]
		[global::IKVM.Attributes.SignatureAttribute("<O:Ljava/lang/Object;I:Ljava/lang/Object;>(Ljava/util/List<TI;>;Lcom/dortalix/jalrelor/grid/function/Function<+TO;-TI;>;)Ljava/util/List<TO;>;")]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override global::java.util.List map(global::java.util.List xs, com.dortalix.jalrelor.grid.function.Function f)
		{
			// The size is read once. If xs changes size during the run, indexes can fall outside
			// the result list.
			int num = xs.size();
			global::java.util.List list = this.CreateNullList(num);
			try
			{
				// Covers the indexes 0 up to num - 1. Each index reads its input and writes its
				// result slot.
				this.parallelExecutor.forLoop(0, num, new global::com.dortalix.jalrelor.grid.executor.local.MapLoopBody(this, xs, list, f));
			}
			catch (global::com.dortalix.jalrelor.misc.parallel.MultipleExecutionException listException)
			{
				global::com.dortalix.jalrelor.misc.parallel.MultipleExecutionException ex = listException;
				throw new global::java.lang.RuntimeException(ex);
			}
			return list;
		}
	}
}

namespace com.dortalix.jalrelor.grid.executor.local
{
	/// <summary>
	/// One iteration of map: reads input index and writes the result to the same index of outputs.
	/// </summary>
	[global::IKVM.Attributes.SourceFileAttribute("gbb")]
	[global::IKVM.Attributes.EnclosingMethodAttribute("com.dortalix.jalrelor.grid.executor.local.LocalParallelGridExecutor", "map", "(Ljava.util.List;Lcom.dortalix.jalrelor.grid.function.Function;)Ljava.util.List;")]
	[global::IKVM.Attributes.ImplementsAttribute(new string[] { "com.dortalix.jalrelor.misc.parallel.LoopBody" })]
	[global::IKVM.Attributes.InnerClassAttribute((string)null, (global::IKVM.Attributes.Modifiers)0)]
	internal class MapLoopBody : global::java.lang.Object, global::com.dortalix.jalrelor.misc.parallel.LoopBody
	{
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Synthetic)]
		internal com.dortalix.jalrelor.grid.executor.local.LocalParallelGridExecutor owner;
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Synthetic)]
		internal com.dortalix.jalrelor.grid.function.Function function;
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Synthetic)]
		internal global::java.util.List inputs;
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Synthetic)]
		internal global::java.util.List outputs;

		[global::IKVM.Attributes.LineNumberTableAttribute(249)]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal MapLoopBody(com.dortalix.jalrelor.grid.executor.local.LocalParallelGridExecutor owner, global::java.util.List inputs, global::java.util.List outputs, com.dortalix.jalrelor.grid.function.Function function)
			: base()
		{
			this.owner = owner;
			this.inputs = inputs;
			this.outputs = outputs;
			this.function = function;
		}
		
		[global::IKVM.Attributes.ThrowsAttribute(new string[] { "java.lang.Exception" })]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 69, 237, 160, 88, 249, 97 })]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void run(int index)
		{
			object obj = this.inputs.get(index);
			// Each iteration writes only its own slot, so iterations with different indexes never
			// write the same position. set() does not change the list size, so writing distinct
			// slots at once does not resize it.
			this.outputs.set(index, this.function.eval(obj));
		}
	}
}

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
		public static void EnsureClassInitialized()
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
			com.dortalix.jalrelor.grid.executor.local.LocalParallelGridExecutor.EnsureClassInitialized2();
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
