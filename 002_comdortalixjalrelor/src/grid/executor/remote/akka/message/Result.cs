/*
 * Carries the outcome of one numbered item: an index, an optional value and a Type tag. The
 * constructor is private, so a Result can only be made through success, temporaryFailure or
 * finalFailure. success is the only one of these that stores a value; both failure kinds store
 * null. Type is an enum-style class with three fixed instances, created once in its static
 * constructor.
 */
#pragma warning disable 1591

namespace com.dortalix.jalrelor.grid.executor.remote.akka.message
{
	using IKVM.Attributes;

	[Signature("<T:Ljava/lang/Object;>Ljava/lang/Object;")]
	[SourceFile("kcb")]
	public sealed class Result : object
	{
		[Signature("Ljava/lang/Enum<Lcom/dortalix/jalrelor/grid/executor/remote/akka/message/Result$Type;>;")]
		[SourceFile("kcb")]
		[System.Serializable]
		public sealed class Type : java.lang.Enum
		{
			/// <summary>
			/// Shared instance for SUCCESS. The public SUCCESS property returns it.
			/// </summary>
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final), Signature("Lcom/dortalix/jalrelor/grid/executor/remote/akka/message/Result$Type;")]
			internal static Type SuccessType;

			/// <summary>
			/// Holds all constants in ordinal order. values returns a clone of it, never the array
			/// itself.
			/// </summary>
			[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final | Modifiers.Synthetic)]
			private static Type[] valuesArray;
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final), Signature("Lcom/dortalix/jalrelor/grid/executor/remote/akka/message/Result$Type;")]
			internal static Type FinalFailureType;
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final), Signature("Lcom/dortalix/jalrelor/grid/executor/remote/akka/message/Result$Type;")]
			internal static Type TemporaryFailureType;

			[Modifiers(Modifiers.Private), LineNumberTable(232), Signature("()V")]
			private Type(string name, int ordinal) : base(name, ordinal)
			{
				// Keeps the instance reachable until the base constructor has finished.
				global::System.GC.KeepAlive(this);
			}

			[LineNumberTable(232)]
			public static Type valueOf(string name)
			{
				// Delegates to java.lang.Enum.valueOf. A name such as "SUCCESS" returns
				// SuccessType, and an unknown name throws IllegalArgumentException.
				return (Type) java.lang.Enum.valueOf(ikvm.@internal.ClassLiteral<Result.Type>.Value, name);
			}

			[LineNumberTable(new byte[]{160, 157, 240, 159, 109, 240, 36, 240, 160, 136})]
			static Type()
			{
				// Ordinals follow the order of creation: SUCCESS is 0, TEMPORARY_FAILURE is 1 and
				// FINAL_FAILURE is 2. valuesArray lists the constants in the same order.
				SuccessType = new Result.Type("SUCCESS", 0);
				TemporaryFailureType = new Result.Type("TEMPORARY_FAILURE", 1);
				FinalFailureType = new Result.Type("FINAL_FAILURE", 2);
				valuesArray = new Result.Type[]{SuccessType, TemporaryFailureType, FinalFailureType};
			}

			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Synthetic), LineNumberTable(232)]
			public static Type[] values()
			{
				// Returns a copy, so a caller that changes the returned array leaves later calls
				// unaffected.
				return (Type[])valuesArray.Clone();
			}

			public static Type SUCCESS
			{
				get
				{
					return SuccessType;
				}
			}

			public static Type FINAL_FAILURE
			{
				get
				{
					return FinalFailureType;
				}
			}

			public static Type TEMPORARY_FAILURE
			{
				get
				{
					return TemporaryFailureType;
				}
			}
		}
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private Result.Type resultType;

		/// <summary>
		/// Null for both failure kinds. Only success stores a value here.
		/// </summary>
		[Modifiers(Modifiers.Private), Signature("TT;")]
		private object resultValue;

		/// <summary>
		/// The index passed to the factory method. index returns it unchanged.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private int position;

		[LineNumberTable(new byte[]{159, 186, 232, 160, 153, 231, 159, 132, 231, 125, 231, 159, 125}), Signature("(ITT;Lcom/dortalix/jalrelor/grid/executor/remote/akka/message/Result$Type;)V")]
		private Result(int index, object value, Result.Type type)
		{
			position = index;
			resultValue = value;
			resultType = type;
		}

		public int index()
		{
			return position;
		}

		[LineNumberTable(280), Signature("(I)Lcom/dortalix/jalrelor/grid/executor/remote/akka/message/Result<Ljava/lang/Void;>;")]
		public static Result temporaryFailure(int index)
		{
			// Has no value, so value returns null for this result.
			return new Result(index, null, Result.Type.TemporaryFailureType);
		}

		[LineNumberTable(119), Signature("(I)Lcom/dortalix/jalrelor/grid/executor/remote/akka/message/Result<Ljava/lang/Object;>;")]
		public static Result finalFailure(int index)
		{
			// Like temporaryFailure, carries no value; only the Type tag differs.
			return new Result(index, null, Result.Type.FinalFailureType);
		}

		[Signature("()TT;")]
		public object value()
		{
			return resultValue;
		}

		[LineNumberTable(10), Signature("<T:Ljava/lang/Object;>(ITT;)Lcom/dortalix/jalrelor/grid/executor/remote/akka/message/Result<TT;>;")]
		public static Result success(int index, object value)
		{
			// The value may be any object, including null.
			return new Result(index, value, Result.Type.SuccessType);
		}

		public Type type()
		{
			return resultType;
		}
	}
}
