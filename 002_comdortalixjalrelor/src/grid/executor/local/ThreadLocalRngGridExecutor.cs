/*
 * Wraps another LocalGridExecutor so that randomized functions get random number generators drawn
 * from a supplied sequence. The map call checks whether the function is a RandomizedFunction. If
 * it is not, the call passes straight through to the wrapped executor. If it is, the function is
 * rebuilt with an RNG source backed by a fresh iterator over the generator sequence. The source
 * and iterator adapters reach this executor's generator sequence and per-thread map through the
 * static accessors. The configuration and shutdown calls are forwarded unchanged to the wrapped
 * executor.
 */
namespace com.dortalix.jalrelor.grid.executor.local
{
	[global::IKVM.Attributes.Implements(new string[] {
		"com.dortalix.jalrelor.grid.executor.local.LocalGridExecutor"})]
	[global::IKVM.Attributes.SourceFile("gdb")]
	public class ThreadLocalRngGridExecutor : global::com.dortalix.jalrelor.grid.executor.AbstractGridExecutor, global::com.dortalix.jalrelor.grid.executor.local.LocalGridExecutor
	{
		// Sequence of RandomLongGenerator instances that every RNG iterator made by this executor
		// reads from; each map call starts a new iterator over it.
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		[global::IKVM.Attributes.Signature("Ljava/lang/Iterable<Lcom/dortalix/jalrelor/stats/random/rng/univariate/RandomLongGenerator;>;")]
		private java.lang.Iterable rngIterable;

		// Per-thread map from a RandomizedFunction class to its RNGs, so each worker thread keeps
		// its own generators instead of sharing one set across threads.
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		[global::IKVM.Attributes.Signature("Ljava/lang/ThreadLocal<Ljava/util/Map<Ljava/lang/Class<Lcom/dortalix/jalrelor/grid/function/random/RandomizedFunction;>;Lcom/dortalix/jalrelor/grid/function/random/RNGs;>;>;")]
		private java.lang.ThreadLocal perThreadRngs;

		// Executor that does the actual work; every public operation here ends in a call on it.
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private global::com.dortalix.jalrelor.grid.executor.local.LocalGridExecutor gridExecutor;

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		public static void clinit()
		{
		}

		// Builds the RNG source handed to a randomized function; it pairs the function with a
		// newly created iterator, so two map calls never share an iterator's position.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 159, 152, 231, 160, 72 })]
		private global::com.dortalix.jalrelor.grid.function.random.RandomizedFunction.RNGSource CreateRngSource(global::com.dortalix.jalrelor.grid.function.random.RandomizedFunction function)
		{
			java.util.Iterator rngIterator = CreateRngIterator();
			return new global::com.dortalix.jalrelor.grid.executor.local.RngSourceAdapter(this, function, rngIterator);
		}

		// Returns an iterator adapter bound to this executor; the adapter reaches the generator
		// sequence through GetRngIterable.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("()Ljava/util/Iterator<Lcom/dortalix/jalrelor/stats/random/rng/univariate/RandomLongGenerator;>;")]
		[global::IKVM.Attributes.LineNumberTable(226)]
		private java.util.Iterator CreateRngIterator()
		{
			return new global::com.dortalix.jalrelor.grid.executor.local.RngIteratorAdapter(this);
		}

		// Static accessor that exposes the per-thread map to code outside this class, such as the
		// adapters created here.
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
		[global::IKVM.Attributes.LineNumberTable(151)]
		internal static java.lang.ThreadLocal GetPerThreadRngs(global::com.dortalix.jalrelor.grid.executor.local.ThreadLocalRngGridExecutor executor)
		{
			return executor.perThreadRngs;
		}

		// Runs the base class's static initialization first, then calls Package.validate with
		// "GRID" before any instance of this type is used.
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 159, 99, 101, 235, 26 })]
		static ThreadLocalRngGridExecutor()
		{
			global::com.dortalix.jalrelor.grid.executor.AbstractGridExecutor.clinit();
			global::com.dortalix.jalrelor.misc.license.Package.validate("GRID");
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(75)]
		public virtual global::com.dortalix.jalrelor.grid.config.local.LocalConfiguration configuration()
		{
			return gridExecutor.configuration();
		}

		// For example, with a plain Function the call is exactly gridExecutor.map(xs, f). With a
		// RandomizedFunction, the wrapped executor instead receives a copy built by withRngSource,
		// and the elements of xs are processed by that copy.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("<O:Ljava/lang/Object;I:Ljava/lang/Object;>(Ljava/util/List<TI;>;Lcom/dortalix/jalrelor/grid/function/Function<+TO;-TI;>;)Ljava/util/List<TO;>;")]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 160, 126, 242, 159, 79, 240, 160, 197 })]
		public override java.util.List map(java.util.List xs, global::com.dortalix.jalrelor.grid.function.Function f)
		{
			// The test is on the runtime class of f, so any subclass or implementer of
			// RandomizedFunction counts as randomized.
			if (!global::ikvm.@internal.ClassLiteral<global::com.dortalix.jalrelor.grid.function.random.RandomizedFunction>.Value.isAssignableFrom(java.lang.Object.instancehelper_getClass(f)))
				return gridExecutor.map(xs, f);
			return gridExecutor.map(xs, global::com.dortalix.jalrelor.grid.function.random.RandomizedFunction.withRngSource((global::com.dortalix.jalrelor.grid.function.random.RandomizedFunction)f, CreateRngSource((global::com.dortalix.jalrelor.grid.function.random.RandomizedFunction)f)));
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 160, 135, 237, 159, 143 })]
		public override void shutdown()
		{
			gridExecutor.shutdown();
		}

		// Stores the generator sequence and the wrapped executor without checking either one; a
		// null argument would only fail later, when map, configuration or shutdown uses it.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(Ljava/lang/Iterable<Lcom/dortalix/jalrelor/stats/random/rng/univariate/RandomLongGenerator;>;Lcom/dortalix/jalrelor/grid/executor/local/LocalGridExecutor;)V")]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 160, 166, 232, 158, 234, 236, 78, 231, 160, 142, 231, 91 })]
		public ThreadLocalRngGridExecutor(java.lang.Iterable rngIterable, global::com.dortalix.jalrelor.grid.executor.local.LocalGridExecutor gridExecutor) : 
				base()
		{
			// Each instance gets its own ThreadLocal, so two executors on the same thread keep
			// separate maps.
			perThreadRngs = new global::com.dortalix.jalrelor.grid.executor.local.ThreadLocalMapFactory(this);
			this.rngIterable = rngIterable;
			this.gridExecutor = gridExecutor;
		}

		// Static accessor that exposes the generator sequence to code outside this class, such as
		// the iterator adapter.
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
		[global::IKVM.Attributes.LineNumberTable(151)]
		internal static java.lang.Iterable GetRngIterable(global::com.dortalix.jalrelor.grid.executor.local.ThreadLocalRngGridExecutor executor)
		{
			return executor.rngIterable;
		}
	}
}
