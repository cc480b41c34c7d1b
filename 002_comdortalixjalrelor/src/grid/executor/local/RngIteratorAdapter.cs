namespace com.dortalix.jalrelor.grid.executor.local
{
	/// <summary>
	/// Lets several threads take generators, one at a time, from the owner's rng iterable. Each
	/// call to hasNext, next and remove locks this adapter, so the shared iterator is never used by
	/// two threads at once.
	/// </summary>
	[global::IKVM.Attributes.InnerClass(null, 0)]
	[global::IKVM.Attributes.Implements(new string[] {
		"java.util.Iterator"})]
	[global::IKVM.Attributes.Signature("Ljava/lang/Object;Ljava/util/Iterator<Lcom/dortalix/jalrelor/stats/random/rng/univariate/RandomLongGenerator;>;")]
	[global::IKVM.Attributes.EnclosingMethod("com.dortalix.jalrelor.grid.executor.local.ThreadLocalRngGridExecutor", "for", "()Ljava.util.Iterator;")]
	[global::IKVM.Attributes.SourceFile("gdb")]
	internal class RngIteratorAdapter : java.lang.Object, java.util.Iterator
	{
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		[global::IKVM.Attributes.Signature("Ljava/util/Iterator<Lcom/dortalix/jalrelor/stats/random/rng/univariate/RandomLongGenerator;>;")]
		private java.util.Iterator iterator;

		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Synthetic)]
		internal global::com.dortalix.jalrelor.grid.executor.local.ThreadLocalRngGridExecutor Owner;

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 160, 112, 239, 88 })]
		internal RngIteratorAdapter(global::com.dortalix.jalrelor.grid.executor.local.ThreadLocalRngGridExecutor owner) : 
				base()
		{
			this.Owner = owner;
			// The iterator is taken once, here. All threads share this one pass, so each generator
			// goes to one caller only; a new adapter calls iterator() again.
			this.iterator = global::com.dortalix.jalrelor.grid.executor.local.ThreadLocalRngGridExecutor.GetRngIterable(this.Owner).iterator();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining | global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		[global::IKVM.Attributes.LineNumberTable(259)]
		public virtual global::com.dortalix.jalrelor.stats.random.rng.univariate.RandomLongGenerator NextGenerator()
		{
			// Throws when rngIterable is exhausted. This happens if more thread-and-class pairs
			// need RNGs than there are generators left in one call.
			return (global::com.dortalix.jalrelor.stats.random.rng.univariate.RandomLongGenerator)iterator.next();
		}

		// Whether remove works depends on the underlying iterator. Because the iterator is shared,
		// remove acts on the generator most recently returned to any thread.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining | global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 160, 105, 237, 159, 91 })]
		public virtual void remove()
		{
			iterator.remove();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Synthetic)]
		[global::IKVM.Attributes.LineNumberTable(226)]
		public virtual object next()
		{
			// Bridge for the untyped Iterator contract. It goes through the synchronized
			// NextGenerator, so it keeps the same locking.
			return NextGenerator();
		}

		// The lock covers only this call. Another thread can take the last generator between
		// hasNext and next, so next can still throw.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining | global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		[global::IKVM.Attributes.LineNumberTable(213)]
		public virtual bool hasNext()
		{
			return iterator.hasNext();
		}
	}
}
