/*
 * Base for grid executors. Subclasses supply map, which applies a function to the elements of a
 * list and returns a list of results, and they also supply shutdown. forLoop turns an integer
 * range into a list of Integer indices and passes it through the subclass's map, so range loops
 * run on whatever executor the subclass provides. Loading the class first runs a GRID package
 * validation in the static constructor.
 */
namespace com.dortalix.jalrelor.grid.executor
{
	[global::IKVM.Attributes.SourceFileAttribute("jlb")]
	[global::IKVM.Attributes.ImplementsAttribute(new string[] { "com.dortalix.jalrelor.grid.executor.GridExecutor" })]
	public abstract class AbstractGridExecutor : global::java.lang.Object, com.dortalix.jalrelor.grid.executor.GridExecutor
	{
		[global::IKVM.Attributes.SignatureAttribute("<O:Ljava/lang/Object;I:Ljava/lang/Object;>(Ljava/util/List<TI;>;Lcom/dortalix/jalrelor/grid/function/Function<+TO;-TI;>;)Ljava/util/List<TO;>;")]
		public abstract global::java.util.List map(global::java.util.List l, com.dortalix.jalrelor.grid.function.Function f);

		[global::IKVM.Attributes.HideFromReflectionAttribute]
		public abstract void shutdown();

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		protected internal static void clinit()
		{
		}
		
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 159, 144, 240, 160, 119, 228, 113, 232, 1, 19, 230, 118, 237, 10, 230, 159, 163 })]
		[global::IKVM.Attributes.SignatureAttribute("<O:Ljava/lang/Object;>(IIILcom/dortalix/jalrelor/grid/function/Function" +
			"<TO;Ljava/lang/Integer;>;)Ljava/util/List<TO;>;")]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual global::java.util.List forLoop(int start, int end, int increment, com.dortalix.jalrelor.grid.function.Function f)
		{
			// The increment is checked before the range is inspected, so a zero or negative step
			// goes to the assertion even when the range is empty.
			com.dortalix.jalrelor.misc.ArgumentAssertion.assertPositive(global::java.lang.Integer.valueOf(increment), "increment");
			// The end bound is exclusive. When end < start, an empty list is returned without
			// calling map, while end == start still reaches map with an empty list.
			if (end < start)
			{
				return global::java.util.Collections.emptyList();
			}
			// This is only an initial size hint, and the list grows as needed. For start 0, end 10
			// and increment 3 the hint is 3, yet the loop adds 0, 3, 6 and 9.
			int capacity = (end - start) / increment;
			global::java.util.ArrayList arrayList = new global::java.util.ArrayList(capacity);
			for (int i = start; i < end; i += increment)
			{
				arrayList.add(global::java.lang.Integer.valueOf(i));
			}
			return this.map(arrayList, f);
		}
		
		[global::IKVM.Attributes.LineNumberTableAttribute(173)]
		[global::IKVM.Attributes.SignatureAttribute("<O:Ljava/lang/Object;>(IILcom/dortalix/jalrelor/grid/function/Function" +
			"<TO;Ljava/lang/Integer;>;)Ljava/util/List<TO;>;")]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual global::java.util.List forLoop(int start, int end, com.dortalix.jalrelor.grid.function.Function f)
		{
			// Uses a step of 1, so forLoop(0, 3, f) maps f over 0, 1 and 2.
			return this.forLoop(start, end, 1, f);
		}
		
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 44, 235, 160, 82 })]
		static AbstractGridExecutor()
		{
			// Runs once when the class is initialized, before any static or instance use of it,
			// including the construction of any subclass.
			global::com.dortalix.jalrelor.misc.license.Package.validate("GRID");
		}

		[global::IKVM.Attributes.LineNumberTableAttribute(231)]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public AbstractGridExecutor()
			: base()
		{
		}
	}
}
