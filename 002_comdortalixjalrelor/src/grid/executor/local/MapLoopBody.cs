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
			object input = this.inputs.get(index);
			// Each iteration writes only its own slot, so iterations with different indexes never
			// write the same position. set() does not change the list size, so writing distinct
			// slots at once does not resize it.
			this.outputs.set(index, this.function.eval(input));
		}
	}
}
