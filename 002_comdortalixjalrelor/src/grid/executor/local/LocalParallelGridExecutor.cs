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
		public static void clinit()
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
			: this(new com.dortalix.jalrelor.misc.parallel.ParallelExecutor(), null)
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
			com.dortalix.jalrelor.grid.executor.AbstractGridExecutor.clinit();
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
			int size = xs.size();
			global::java.util.List list = this.CreateNullList(size);
			try
			{
				// Covers the indexes 0 up to size - 1. Each index reads its input and writes its
				// result slot.
				this.parallelExecutor.forLoop(0, size, new global::com.dortalix.jalrelor.grid.executor.local.MapLoopBody(this, xs, list, f));
			}
			catch (global::com.dortalix.jalrelor.misc.parallel.MultipleExecutionException ex)
			{
				throw new global::java.lang.RuntimeException(ex);
			}
			return list;
		}
	}
}
