/*
 * Describes one unit of work: an index, a Function, the input data, and a flag that asks for
 * deterministic assignment. Every field is set in the constructor and read back only through
 * accessors; nothing in the class changes them afterwards. The three-argument constructor forwards
 * to the four-argument one with the flag set to false.
 */
#pragma warning disable 1591

namespace com.dortalix.jalrelor.grid.executor.remote.akka.message
{
	using IKVM.Attributes;

	using Function = com.dortalix.jalrelor.grid.function.Function;

	[Signature("<T:Ljava/lang/Object;>Ljava/lang/Object;")]
	[SourceFile("jgb")]
	public sealed class Work : object
	{
		[Modifiers(Modifiers.Private)]
		private int position;

		/// <summary>
		/// The function to apply to payload. It is stored as given and may be null.
		/// </summary>
		[Modifiers(Modifiers.Private), Signature("Lcom/dortalix/jalrelor/grid/function/Function<*-TT;>;")]
		private Function function;

		/// <summary>
		/// False unless the four-argument constructor is called with true.
		/// </summary>
		[Modifiers(Modifiers.Private)]
		private bool deterministic;

		[Modifiers(Modifiers.Private), Signature("TT;")]
		private object payload;

		[LineNumberTable(new byte[]{159, 75, 99, 232, 159, 31, 231, 160, 153, 231, 159, 132, 231, 125, 231, 159, 125}), Signature("(ILcom/dortalix/jalrelor/grid/function/Function<*-TT;>;TT;Z)V")]
		public Work(int index, Function f, object data, bool useDeterministicAssignment)
		{
			position = index;
			function = f;
			payload = data;
			deterministic = useDeterministicAssignment;
		}

		[Signature("()Lcom/dortalix/jalrelor/grid/function/Function<*-TT;>;")]
		public Function GetFunction()
		{
			return function;
		}

		/// <summary>
		/// Same as calling Work(index, f, data, false).
		/// </summary>
		[LineNumberTable(new byte[]{159, 184, 236, 118}), Signature("(ILcom/dortalix/jalrelor/grid/function/Function<*-TT;>;TT;)V")]
		public Work(int index, Function f, object data) : this(index, f, data, false)
		{
		}

		public bool useDeterministicAssignment()
		{
			return deterministic;
		}

		[Signature("()TT;")]
		public object data()
		{
			return payload;
		}

		public int index()
		{
			return position;
		}
	}
}
