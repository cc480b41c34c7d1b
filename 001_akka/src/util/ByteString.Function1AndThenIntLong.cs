using IKVM.Attributes;
using System.Runtime.CompilerServices;
using scala;

namespace akka.util
{
	public abstract partial class ByteString
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("<A:Ljava/lang/Object;>(Lscala/Function1<Ljava/lang/Object;TA;>;)Lscala/Function1<Ljava/lang/Object;TA;>;")]
		public virtual Function1 ComposeWithFunction(Function1 g)
		{
			return ByteStringOps.kpc(this, g);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("<A:Ljava/lang/Object;>(Lscala/Function1<Ljava/lang/Object;TA;>;)Lscala/Function1<Ljava/lang/Object;TA;>;")]
		public virtual Function1 AndThenFunction(Function1 g)
		{
			return ByteStringOps.kpd(this, g);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("<A:Ljava/lang/Object;>(Lscala/Function1<Ljava/lang/Object;TA;>;)Lscala/Function1<Ljava/lang/Object;TA;>;")]
		public virtual Function1 OrElseFunction(Function1 g)
		{
			return ByteStringOps.kpe(this, g);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("<A:Ljava/lang/Object;>(Lscala/Function1<Ljava/lang/Object;TA;>;)Lscala/Function1<Ljava/lang/Object;TA;>;")]
		public virtual Function1 LiftFunction(Function1 g)
		{
			return ByteStringOps.kpf(this, g);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("<A:Ljava/lang/Object;>(Lscala/Function1<Ljava/lang/Object;TA;>;)Lscala/Function1<Ljava/lang/Object;TA;>;")]
		public virtual Function1 CombineFunction(Function1 g)
		{
			return ByteStringOps.kpg(this, g);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("<A:Ljava/lang/Object;>(Lscala/Function1<Lscala/runtime/BoxedUnit;TA;>;)Lscala/Function1<Ljava/lang/Object;TA;>;")]
		public virtual Function1 AdaptUnitFunction(Function1 g)
		{
			return ByteStringOps.kph(this, g);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("<A:Ljava/lang/Object;>(Lscala/Function1<Ljava/lang/Object;TA;>;)Lscala/Function1<Ljava/lang/Object;TA;>;")]
		public virtual Function1 ChainFunction(Function1 g)
		{
			return ByteStringOps.kpi(this, g);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("<A:Ljava/lang/Object;>(Lscala/Function1<Ljava/lang/Object;TA;>;)Lscala/Function1<Ljava/lang/Object;TA;>;")]
		public virtual Function1 PipeFunction(Function1 g)
		{
			return ByteStringOps.kpj(this, g);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("<A:Ljava/lang/Object;>(Lscala/Function1<Ljava/lang/Object;TA;>;)Lscala/Function1<Ljava/lang/Object;TA;>;")]
		public virtual Function1 WrapFunction(Function1 g)
		{
			return ByteStringOps.kpk(this, g);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("<A:Ljava/lang/Object;>(Lscala/Function1<Ljava/lang/Object;TA;>;)Lscala/Function1<Ljava/lang/Object;TA;>;")]
		public virtual Function1 TransformFunction(Function1 g)
		{
			return ByteStringOps.kpl(this, g);
		}
	}
}
