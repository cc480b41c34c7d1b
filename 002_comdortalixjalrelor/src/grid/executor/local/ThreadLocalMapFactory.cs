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
		public static void clinit()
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
