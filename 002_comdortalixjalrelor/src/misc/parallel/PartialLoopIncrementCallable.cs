namespace com.dortalix.jalrelor.misc.parallel
{
	[IKVM.Attributes.Implements(new string[] { "java.util.concurrent.Callable" })]
	[IKVM.Attributes.Signature("Ljava/lang/Object;Ljava/util/concurrent/Callable<Ljava/lang/Void;>;")]
	[IKVM.Attributes.SourceFile("qgb")]
	internal class PartialLoopIncrementCallable : global::java.lang.Object, global::java.util.concurrent.Callable
	{
		[IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private int start;

		[IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private int exclusiveUpperBound;

		[IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private int stepSize;

		[IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private global::com.dortalix.jalrelor.misc.parallel.LoopBody loopBody;

		[IKVM.Attributes.Throws(new string[] { "java.lang.Exception" })]
		[System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[]
		{
			123, 240, 26, 236, 102, 235, 159, 179
		})]
		public virtual global::java.lang.Void call()
		{
			// Visits start, start + stepSize, and so on, while below the bound; start 1, step 3,
			// bound 10 visits 1, 4 and 7. stepSize must be positive, or the loop never ends. When
			// start is already at or past the bound, nothing runs.
			int num = start;
			while (num < exclusiveUpperBound)
			{
				loopBody.run(num);
				num += stepSize;
			}
			// The result type is Void, so null is the only value to return; an exception from the
			// loop body propagates to whoever runs this task.
			return null;
		}

		[IKVM.Attributes.Throws(new string[] { "java.lang.Exception" })]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Bridge)]
		[System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(59)]
		object global::java.util.concurrent.Callable.call()
		{
			return call();
		}

		[System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[]
		{
			63, 232, 45, 231, 160, 82, 231, 159, 106, 231,
			160, 245, 232, 159, 136
		})]
		internal PartialLoopIncrementCallable(int start, int exclusiveUpperBound, int stepSize, global::com.dortalix.jalrelor.misc.parallel.LoopBody loopBody)
		{
			this.start = start;
			this.exclusiveUpperBound = exclusiveUpperBound;
			this.stepSize = stepSize;
			this.loopBody = loopBody;
		}
	}
}
