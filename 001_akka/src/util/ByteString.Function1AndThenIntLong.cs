/*
 * Gives ByteString a set of AndThen methods, one for each pairing of an Int or Long input with a
 * result kind. Each method passes this instance and the supplied function g to the static method
 * of the same name on Function1Class, and returns the Function1 that call produces. The methods
 * keep no state and need no call order; they differ only in which helper they reach.
 */
using IKVM.Attributes;
using System.Runtime.CompilerServices;
using scala;

namespace akka.util
{
	public abstract partial class ByteString
	{
		/// <summary>
		/// The Signature string records the JVM generic type, a Function1 from Object to A taken
		/// and returned, which the untyped Function1 parameter and result cannot express.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("<A:Ljava/lang/Object;>(Lscala/Function1<Ljava/lang/Object;TA;>;)Lscala/Function1<Ljava/lang/Object;TA;>;")]
		public virtual Function1 AndThenIntToBoolean(Function1 g)
		{
			// g is not checked for null here, so the static helper alone decides what happens with
			// a null g.
			return Function1Class.AndThenIntToBoolean(this, g);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("<A:Ljava/lang/Object;>(Lscala/Function1<Ljava/lang/Object;TA;>;)Lscala/Function1<Ljava/lang/Object;TA;>;")]
		public virtual Function1 AndThenIntToDouble(Function1 g)
		{
			return Function1Class.AndThenIntToDouble(this, g);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("<A:Ljava/lang/Object;>(Lscala/Function1<Ljava/lang/Object;TA;>;)Lscala/Function1<Ljava/lang/Object;TA;>;")]
		public virtual Function1 AndThenIntToFloat(Function1 g)
		{
			return Function1Class.AndThenIntToFloat(this, g);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("<A:Ljava/lang/Object;>(Lscala/Function1<Ljava/lang/Object;TA;>;)Lscala/Function1<Ljava/lang/Object;TA;>;")]
		public virtual Function1 AndThenIntToInt(Function1 g)
		{
			return Function1Class.AndThenIntToInt(this, g);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("<A:Ljava/lang/Object;>(Lscala/Function1<Ljava/lang/Object;TA;>;)Lscala/Function1<Ljava/lang/Object;TA;>;")]
		public virtual Function1 AndThenIntToLong(Function1 g)
		{
			return Function1Class.AndThenIntToLong(this, g);
		}

		/// <summary>
		/// Unlike its siblings, this Signature types g's input as BoxedUnit rather than Object,
		/// while the returned function is still typed from Object to A.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("<A:Ljava/lang/Object;>(Lscala/Function1<Lscala/runtime/BoxedUnit;TA;>;)Lscala/Function1<Ljava/lang/Object;TA;>;")]
		public virtual Function1 AndThenIntToUnit(Function1 g)
		{
			return Function1Class.AndThenIntToUnit(this, g);
		}

		/// <summary>
		/// The Long variants follow the same pattern as the Int ones above and differ only in the
		/// helper they call.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("<A:Ljava/lang/Object;>(Lscala/Function1<Ljava/lang/Object;TA;>;)Lscala/Function1<Ljava/lang/Object;TA;>;")]
		public virtual Function1 AndThenLongToBoolean(Function1 g)
		{
			return Function1Class.AndThenLongToBoolean(this, g);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("<A:Ljava/lang/Object;>(Lscala/Function1<Ljava/lang/Object;TA;>;)Lscala/Function1<Ljava/lang/Object;TA;>;")]
		public virtual Function1 AndThenLongToDouble(Function1 g)
		{
			return Function1Class.AndThenLongToDouble(this, g);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("<A:Ljava/lang/Object;>(Lscala/Function1<Ljava/lang/Object;TA;>;)Lscala/Function1<Ljava/lang/Object;TA;>;")]
		public virtual Function1 AndThenLongToFloat(Function1 g)
		{
			return Function1Class.AndThenLongToFloat(this, g);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("<A:Ljava/lang/Object;>(Lscala/Function1<Ljava/lang/Object;TA;>;)Lscala/Function1<Ljava/lang/Object;TA;>;")]
		public virtual Function1 AndThenLongToInt(Function1 g)
		{
			// The helper's result is returned as is, so Function1Class alone decides what
			// Function1 comes back.
			return Function1Class.AndThenLongToInt(this, g);
		}
	}
}
