namespace com.dortalix.jalrelor.grid.executor.local
{
	[global::IKVM.Attributes.InnerClass(null, 0)]
	[global::IKVM.Attributes.Implements(new string[] {
		"com.dortalix.jalrelor.grid.function.random.RandomizedFunction$RNGSource"})]
	[global::IKVM.Attributes.EnclosingMethod("com.dortalix.jalrelor.grid.executor.local.ThreadLocalRngGridExecutor", "for", "(Lcom.dortalix.jalrelor.grid.function.random.RandomizedFunction;)Lcom.dortalix.jalrelor.grid.function.random.RandomizedFunction$RNGSource;")]
	[global::IKVM.Attributes.SourceFile("gdb")]
	internal class RngSourceAdapter : java.lang.Object, global::com.dortalix.jalrelor.grid.function.random.RandomizedFunction.RNGSource
	{
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Synthetic)]
		internal global::com.dortalix.jalrelor.grid.executor.local.ThreadLocalRngGridExecutor Owner;

		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Synthetic)]
		internal global::com.dortalix.jalrelor.grid.function.random.RandomizedFunction Function;

		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Synthetic)]
		internal java.util.Iterator RngIterator;

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(82)]
		internal RngSourceAdapter(global::com.dortalix.jalrelor.grid.executor.local.ThreadLocalRngGridExecutor owner, global::com.dortalix.jalrelor.grid.function.random.RandomizedFunction function, java.util.Iterator rngIterator)
		{
			this.Owner = owner;
			this.Function = function;
			this.RngIterator = rngIterator;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 7, 246, 160, 191, 236, 159, 182, 237, 160, 99, 227, 159, 181, 255, 2, 159, 170, 233, 160, 131 })]
		public virtual global::com.dortalix.jalrelor.grid.function.random.RNGs GetRngs()
		{
			// ThreadLocal.get returns the current thread's map, so the lookup and insert below
			// need no locking between threads.
			java.util.Map rngsByClass = (java.util.Map)global::com.dortalix.jalrelor.grid.executor.local.ThreadLocalRngGridExecutor.GetPerThreadRngs(Owner).get();
			java.lang.Class functionClass = Function.getClass();
			global::com.dortalix.jalrelor.grid.function.random.RNGs rngs = (global::com.dortalix.jalrelor.grid.function.random.RNGs)rngsByClass.get(functionClass);
			// Runs only on the first use of this function class on this thread. Later calls reuse
			// the same RNGs, even across separate map calls, while the thread lives.
			if (rngs == null)
			{
				global::com.dortalix.jalrelor.grid.function.random.RandomizedFunction.RNGFactory factory = Function.getRNGFactory();
				// One seed generator is used per new entry, which ties the number of generators
				// consumed to the number of distinct threads and classes.
				global::com.dortalix.jalrelor.stats.random.rng.univariate.RandomLongGenerator seedGenerator = (global::com.dortalix.jalrelor.stats.random.rng.univariate.RandomLongGenerator)RngIterator.next();
				rngs = factory.newRNGs(seedGenerator);
				rngsByClass.put(functionClass, rngs);
			}
			return rngs;
		}

		global::com.dortalix.jalrelor.grid.function.random.RNGs global::com.dortalix.jalrelor.grid.function.random.RandomizedFunction.RNGSource.rngs()
		{
			return GetRngs();
		}
	}
}
