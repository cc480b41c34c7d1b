using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace akka.actor
{
	public sealed partial class IO
	{
		public sealed partial class Chain
		{
			/// <summary>
			/// Every forwarding member here carries NoInlining together with Signature and
			/// LineNumberTable attributes. The Signature string keeps the generic type that the JVM
			/// side sees, so the string must be changed together with any change to the parameters
			/// or return type.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			[Signature("<A:Ljava/lang/Object;>(Lscala/Function1<TA;Ljava/lang/Object;>;)Lscala/Function1<TA;Ljava/lang/Object;>;")]
			[LineNumberTable(762)]
			public scala.Function1 ComposeSpecialized1(scala.Function1 g)
			{
				// The ComposeSpecializedN members each return a function that first applies g and
				// then this chain; all of the work is in the shared helper of the same number.
				// Each one exists so that this class can fill one primitive-specialised slot of
				// the function interface, so a method must stay paired with the helper that has
				// the same number.
				return scala.ByteStringOps.ComposeSpecialized1(this, g);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[Signature("<A:Ljava/lang/Object;>(Lscala/Function1<TA;Ljava/lang/Object;>;)Lscala/Function1<TA;Ljava/lang/Object;>;")]
			[LineNumberTable(762)]
			public scala.Function1 ComposeSpecialized2(scala.Function1 g)
			{
				return scala.ByteStringOps.ComposeSpecialized2(this, g);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[Signature("<A:Ljava/lang/Object;>(Lscala/Function1<TA;Ljava/lang/Object;>;)Lscala/Function1<TA;Ljava/lang/Object;>;")]
			[LineNumberTable(762)]
			public scala.Function1 ComposeSpecialized3(scala.Function1 g)
			{
				return scala.ByteStringOps.ComposeSpecialized3(this, g);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[Signature("<A:Ljava/lang/Object;>(Lscala/Function1<TA;Ljava/lang/Object;>;)Lscala/Function1<TA;Lscala/runtime/BoxedUnit;>;")]
			[LineNumberTable(762)]
			public scala.Function1 ComposeSpecialized4(scala.Function1 g)
			{
				// As with the other compose variants, but the signature's result type is BoxedUnit
				// here; in this group every sixth variant (4, 10, 16, 22) has that shape.
				return scala.ByteStringOps.ComposeSpecialized4(this, g);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[Signature("<A:Ljava/lang/Object;>(Lscala/Function1<TA;Ljava/lang/Object;>;)Lscala/Function1<TA;Ljava/lang/Object;>;")]
			[LineNumberTable(762)]
			public scala.Function1 ComposeSpecialized5(scala.Function1 g)
			{
				return scala.ByteStringOps.ComposeSpecialized5(this, g);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[Signature("<A:Ljava/lang/Object;>(Lscala/Function1<TA;Ljava/lang/Object;>;)Lscala/Function1<TA;Ljava/lang/Object;>;")]
			[LineNumberTable(762)]
			public scala.Function1 ComposeSpecialized6(scala.Function1 g)
			{
				return scala.ByteStringOps.ComposeSpecialized6(this, g);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[Signature("<A:Ljava/lang/Object;>(Lscala/Function1<TA;Ljava/lang/Object;>;)Lscala/Function1<TA;Ljava/lang/Object;>;")]
			[LineNumberTable(762)]
			public scala.Function1 ComposeSpecialized7(scala.Function1 g)
			{
				return scala.ByteStringOps.ComposeSpecialized7(this, g);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[Signature("<A:Ljava/lang/Object;>(Lscala/Function1<TA;Ljava/lang/Object;>;)Lscala/Function1<TA;Ljava/lang/Object;>;")]
			[LineNumberTable(762)]
			public scala.Function1 ComposeSpecialized8(scala.Function1 g)
			{
				return scala.ByteStringOps.ComposeSpecialized8(this, g);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[Signature("<A:Ljava/lang/Object;>(Lscala/Function1<TA;Ljava/lang/Object;>;)Lscala/Function1<TA;Ljava/lang/Object;>;")]
			[LineNumberTable(762)]
			public scala.Function1 ComposeSpecialized9(scala.Function1 g)
			{
				return scala.ByteStringOps.ComposeSpecialized9(this, g);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[Signature("<A:Ljava/lang/Object;>(Lscala/Function1<TA;Ljava/lang/Object;>;)Lscala/Function1<TA;Lscala/runtime/BoxedUnit;>;")]
			[LineNumberTable(762)]
			public scala.Function1 ComposeSpecialized10(scala.Function1 g)
			{
				return scala.ByteStringOps.ComposeSpecialized10(this, g);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[Signature("<A:Ljava/lang/Object;>(Lscala/Function1<TA;Ljava/lang/Object;>;)Lscala/Function1<TA;Ljava/lang/Object;>;")]
			[LineNumberTable(762)]
			public scala.Function1 ComposeSpecialized11(scala.Function1 g)
			{
				return scala.ByteStringOps.ComposeSpecialized11(this, g);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[Signature("<A:Ljava/lang/Object;>(Lscala/Function1<TA;Ljava/lang/Object;>;)Lscala/Function1<TA;Ljava/lang/Object;>;")]
			[LineNumberTable(762)]
			public scala.Function1 ComposeSpecialized12(scala.Function1 g)
			{
				return scala.ByteStringOps.ComposeSpecialized12(this, g);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[Signature("<A:Ljava/lang/Object;>(Lscala/Function1<TA;Ljava/lang/Object;>;)Lscala/Function1<TA;Ljava/lang/Object;>;")]
			[LineNumberTable(762)]
			public scala.Function1 ComposeSpecialized13(scala.Function1 g)
			{
				return scala.ByteStringOps.ComposeSpecialized13(this, g);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[Signature("<A:Ljava/lang/Object;>(Lscala/Function1<TA;Ljava/lang/Object;>;)Lscala/Function1<TA;Ljava/lang/Object;>;")]
			[LineNumberTable(762)]
			public scala.Function1 ComposeSpecialized14(scala.Function1 g)
			{
				return scala.ByteStringOps.ComposeSpecialized14(this, g);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[Signature("<A:Ljava/lang/Object;>(Lscala/Function1<TA;Ljava/lang/Object;>;)Lscala/Function1<TA;Ljava/lang/Object;>;")]
			[LineNumberTable(762)]
			public scala.Function1 ComposeSpecialized15(scala.Function1 g)
			{
				return scala.ByteStringOps.ComposeSpecialized15(this, g);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[Signature("<A:Ljava/lang/Object;>(Lscala/Function1<TA;Ljava/lang/Object;>;)Lscala/Function1<TA;Lscala/runtime/BoxedUnit;>;")]
			[LineNumberTable(762)]
			public scala.Function1 ComposeSpecialized16(scala.Function1 g)
			{
				return scala.ByteStringOps.ComposeSpecialized16(this, g);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[Signature("<A:Ljava/lang/Object;>(Lscala/Function1<TA;Ljava/lang/Object;>;)Lscala/Function1<TA;Ljava/lang/Object;>;")]
			[LineNumberTable(762)]
			public scala.Function1 ComposeSpecialized17(scala.Function1 g)
			{
				return scala.ByteStringOps.ComposeSpecialized17(this, g);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[Signature("<A:Ljava/lang/Object;>(Lscala/Function1<TA;Ljava/lang/Object;>;)Lscala/Function1<TA;Ljava/lang/Object;>;")]
			[LineNumberTable(762)]
			public scala.Function1 ComposeSpecialized18(scala.Function1 g)
			{
				return scala.ByteStringOps.ComposeSpecialized18(this, g);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[Signature("<A:Ljava/lang/Object;>(Lscala/Function1<TA;Ljava/lang/Object;>;)Lscala/Function1<TA;Ljava/lang/Object;>;")]
			[LineNumberTable(762)]
			public scala.Function1 ComposeSpecialized19(scala.Function1 g)
			{
				return scala.ByteStringOps.ComposeSpecialized19(this, g);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[Signature("<A:Ljava/lang/Object;>(Lscala/Function1<TA;Ljava/lang/Object;>;)Lscala/Function1<TA;Ljava/lang/Object;>;")]
			[LineNumberTable(762)]
			public scala.Function1 ComposeSpecialized20(scala.Function1 g)
			{
				return scala.ByteStringOps.ComposeSpecialized20(this, g);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[Signature("<A:Ljava/lang/Object;>(Lscala/Function1<TA;Ljava/lang/Object;>;)Lscala/Function1<TA;Ljava/lang/Object;>;")]
			[LineNumberTable(762)]
			public scala.Function1 ComposeSpecialized21(scala.Function1 g)
			{
				return scala.ByteStringOps.ComposeSpecialized21(this, g);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[Signature("<A:Ljava/lang/Object;>(Lscala/Function1<TA;Ljava/lang/Object;>;)Lscala/Function1<TA;Lscala/runtime/BoxedUnit;>;")]
			[LineNumberTable(762)]
			public scala.Function1 ComposeSpecialized22(scala.Function1 g)
			{
				return scala.ByteStringOps.ComposeSpecialized22(this, g);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[Signature("<A:Ljava/lang/Object;>(Lscala/Function1<Lscala/Tuple2<Lakka/actor/IO$Iteratee<TA;>;Lakka/actor/IO$Input;>;TA;>;)Lscala/Function1<Lakka/actor/IO$Input;TA;>;")]
			[LineNumberTable(762)]
			public scala.Function1 andThen(scala.Function1 g)
			{
				// Plain andThen: the result feeds an Input to this chain and then passes the
				// resulting (Iteratee, Input) pair to g, so g has to accept that pair type.
				return scala.ByteStringOps.andThen(this, g);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[Signature("<A:Ljava/lang/Object;>(Lscala/Function1<Ljava/lang/Object;TA;>;)Lscala/Function1<Ljava/lang/Object;TA;>;")]
			[LineNumberTable(762)]
			public scala.Function1 AndThenSpecialized1(scala.Function1 g)
			{
				// The AndThenSpecializedN members each return a function that applies this chain
				// first and then g, with the work done in the matching helper. Variants 6, 12, 18
				// and 24 take a g whose input is BoxedUnit, as their signatures state.
				return scala.ByteStringOps.AndThenSpecialized1(this, g);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[Signature("<A:Ljava/lang/Object;>(Lscala/Function1<Ljava/lang/Object;TA;>;)Lscala/Function1<Ljava/lang/Object;TA;>;")]
			[LineNumberTable(762)]
			public scala.Function1 AndThenSpecialized2(scala.Function1 g)
			{
				return scala.ByteStringOps.AndThenSpecialized2(this, g);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[Signature("<A:Ljava/lang/Object;>(Lscala/Function1<Ljava/lang/Object;TA;>;)Lscala/Function1<Ljava/lang/Object;TA;>;")]
			[LineNumberTable(762)]
			public scala.Function1 AndThenSpecialized3(scala.Function1 g)
			{
				return scala.ByteStringOps.AndThenSpecialized3(this, g);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[Signature("<A:Ljava/lang/Object;>(Lscala/Function1<Ljava/lang/Object;TA;>;)Lscala/Function1<Ljava/lang/Object;TA;>;")]
			[LineNumberTable(762)]
			public scala.Function1 AndThenSpecialized4(scala.Function1 g)
			{
				return scala.ByteStringOps.AndThenSpecialized4(this, g);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[Signature("<A:Ljava/lang/Object;>(Lscala/Function1<Ljava/lang/Object;TA;>;)Lscala/Function1<Ljava/lang/Object;TA;>;")]
			[LineNumberTable(762)]
			public scala.Function1 AndThenSpecialized5(scala.Function1 g)
			{
				return scala.ByteStringOps.AndThenSpecialized5(this, g);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[Signature("<A:Ljava/lang/Object;>(Lscala/Function1<Lscala/runtime/BoxedUnit;TA;>;)Lscala/Function1<Ljava/lang/Object;TA;>;")]
			[LineNumberTable(762)]
			public scala.Function1 AndThenSpecialized6(scala.Function1 g)
			{
				return scala.ByteStringOps.AndThenSpecialized6(this, g);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[Signature("<A:Ljava/lang/Object;>(Lscala/Function1<Ljava/lang/Object;TA;>;)Lscala/Function1<Ljava/lang/Object;TA;>;")]
			[LineNumberTable(762)]
			public scala.Function1 AndThenSpecialized7(scala.Function1 g)
			{
				return scala.ByteStringOps.AndThenSpecialized7(this, g);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[Signature("<A:Ljava/lang/Object;>(Lscala/Function1<Ljava/lang/Object;TA;>;)Lscala/Function1<Ljava/lang/Object;TA;>;")]
			[LineNumberTable(762)]
			public scala.Function1 AndThenSpecialized8(scala.Function1 g)
			{
				return scala.ByteStringOps.AndThenSpecialized8(this, g);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[Signature("<A:Ljava/lang/Object;>(Lscala/Function1<Ljava/lang/Object;TA;>;)Lscala/Function1<Ljava/lang/Object;TA;>;")]
			[LineNumberTable(762)]
			public scala.Function1 AndThenSpecialized9(scala.Function1 g)
			{
				return scala.ByteStringOps.AndThenSpecialized9(this, g);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[Signature("<A:Ljava/lang/Object;>(Lscala/Function1<Ljava/lang/Object;TA;>;)Lscala/Function1<Ljava/lang/Object;TA;>;")]
			[LineNumberTable(762)]
			public scala.Function1 AndThenSpecialized10(scala.Function1 g)
			{
				return scala.ByteStringOps.AndThenSpecialized10(this, g);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[Signature("<A:Ljava/lang/Object;>(Lscala/Function1<Ljava/lang/Object;TA;>;)Lscala/Function1<Ljava/lang/Object;TA;>;")]
			[LineNumberTable(762)]
			public scala.Function1 AndThenSpecialized11(scala.Function1 g)
			{
				return scala.ByteStringOps.AndThenSpecialized11(this, g);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[Signature("<A:Ljava/lang/Object;>(Lscala/Function1<Lscala/runtime/BoxedUnit;TA;>;)Lscala/Function1<Ljava/lang/Object;TA;>;")]
			[LineNumberTable(762)]
			public scala.Function1 AndThenSpecialized12(scala.Function1 g)
			{
				return scala.ByteStringOps.AndThenSpecialized12(this, g);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[Signature("<A:Ljava/lang/Object;>(Lscala/Function1<Ljava/lang/Object;TA;>;)Lscala/Function1<Ljava/lang/Object;TA;>;")]
			[LineNumberTable(762)]
			public scala.Function1 AndThenSpecialized13(scala.Function1 g)
			{
				return scala.ByteStringOps.AndThenSpecialized13(this, g);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[Signature("<A:Ljava/lang/Object;>(Lscala/Function1<Ljava/lang/Object;TA;>;)Lscala/Function1<Ljava/lang/Object;TA;>;")]
			[LineNumberTable(762)]
			public scala.Function1 AndThenSpecialized14(scala.Function1 g)
			{
				return scala.ByteStringOps.AndThenSpecialized14(this, g);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[Signature("<A:Ljava/lang/Object;>(Lscala/Function1<Ljava/lang/Object;TA;>;)Lscala/Function1<Ljava/lang/Object;TA;>;")]
			[LineNumberTable(762)]
			public scala.Function1 AndThenSpecialized15(scala.Function1 g)
			{
				return scala.ByteStringOps.AndThenSpecialized15(this, g);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[Signature("<A:Ljava/lang/Object;>(Lscala/Function1<Ljava/lang/Object;TA;>;)Lscala/Function1<Ljava/lang/Object;TA;>;")]
			[LineNumberTable(762)]
			public scala.Function1 AndThenSpecialized16(scala.Function1 g)
			{
				return scala.ByteStringOps.AndThenSpecialized16(this, g);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[Signature("<A:Ljava/lang/Object;>(Lscala/Function1<Ljava/lang/Object;TA;>;)Lscala/Function1<Ljava/lang/Object;TA;>;")]
			[LineNumberTable(762)]
			public scala.Function1 AndThenSpecialized17(scala.Function1 g)
			{
				return scala.ByteStringOps.AndThenSpecialized17(this, g);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[Signature("<A:Ljava/lang/Object;>(Lscala/Function1<Lscala/runtime/BoxedUnit;TA;>;)Lscala/Function1<Ljava/lang/Object;TA;>;")]
			[LineNumberTable(762)]
			public scala.Function1 AndThenSpecialized18(scala.Function1 g)
			{
				return scala.ByteStringOps.AndThenSpecialized18(this, g);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[Signature("<A:Ljava/lang/Object;>(Lscala/Function1<Ljava/lang/Object;TA;>;)Lscala/Function1<Ljava/lang/Object;TA;>;")]
			[LineNumberTable(762)]
			public scala.Function1 AndThenSpecialized19(scala.Function1 g)
			{
				return scala.ByteStringOps.AndThenSpecialized19(this, g);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[Signature("<A:Ljava/lang/Object;>(Lscala/Function1<Ljava/lang/Object;TA;>;)Lscala/Function1<Ljava/lang/Object;TA;>;")]
			[LineNumberTable(762)]
			public scala.Function1 AndThenSpecialized20(scala.Function1 g)
			{
				return scala.ByteStringOps.AndThenSpecialized20(this, g);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[Signature("<A:Ljava/lang/Object;>(Lscala/Function1<Ljava/lang/Object;TA;>;)Lscala/Function1<Ljava/lang/Object;TA;>;")]
			[LineNumberTable(762)]
			public scala.Function1 AndThenSpecialized21(scala.Function1 g)
			{
				return scala.ByteStringOps.AndThenSpecialized21(this, g);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[Signature("<A:Ljava/lang/Object;>(Lscala/Function1<Ljava/lang/Object;TA;>;)Lscala/Function1<Ljava/lang/Object;TA;>;")]
			[LineNumberTable(762)]
			public scala.Function1 AndThenSpecialized22(scala.Function1 g)
			{
				return scala.ByteStringOps.AndThenSpecialized22(this, g);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[Signature("<A:Ljava/lang/Object;>(Lscala/Function1<Ljava/lang/Object;TA;>;)Lscala/Function1<Ljava/lang/Object;TA;>;")]
			[LineNumberTable(762)]
			public scala.Function1 AndThenSpecialized23(scala.Function1 g)
			{
				return scala.ByteStringOps.AndThenSpecialized23(this, g);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[Signature("<A:Ljava/lang/Object;>(Lscala/Function1<Lscala/runtime/BoxedUnit;TA;>;)Lscala/Function1<Ljava/lang/Object;TA;>;")]
			[LineNumberTable(762)]
			public scala.Function1 AndThenSpecialized24(scala.Function1 g)
			{
				return scala.ByteStringOps.AndThenSpecialized24(this, g);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(762)]
			public override string toString()
			{
				// Printing is left to the shared helper so it matches the other case classes,
				// which is why the result depends on productPrefix and the field accessors.
				return scala.ByteStringOps.toString(this);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[Signature("<B:Ljava/lang/Object;>(Lscala/Function1<TA;Lakka/actor/IO$Iteratee<TB;>;>;)Lakka/actor/IO$Chain<TB;>;")]
			[LineNumberTable(764)]
			public IO.Chain ComposeIteratee(scala.Function1 f)
			{
				// Adds f as a further step by prepending it to queueIn while keeping cur and
				// queueOut unchanged; a new Chain is returned and this one is never modified, so
				// copies made earlier keep their old steps. Because f goes on the front, queueIn
				// holds the newest step first: after adding f1 then f2 it reads f2, f1. Code that
				// drains queueIn has to reverse it to run steps in the order they were added.
				return new IO.Chain(cur(), queueOut(), queueIn().Prepend(f));
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[Signature("<A:Ljava/lang/Object;>(Lscala/Function1<Lakka/actor/IO$Input;Lscala/Tuple2<Lakka/actor/IO$Iteratee<Ljava/lang/Object;>;Lakka/actor/IO$Input;>;>;Lscala/collection/immutable/List<Lscala/Function1<Ljava/lang/Object;Lakka/actor/IO$Iteratee<Ljava/lang/Object;>;>;>;Lscala/collection/immutable/List<Lscala/Function1<Ljava/lang/Object;Lakka/actor/IO$Iteratee<Ljava/lang/Object;>;>;>;)Lakka/actor/IO$Chain<TA;>;")]
			[LineNumberTable(762)]
			public IO.Chain copy(scala.Function1 cur, scala.collection.immutable.List queueOut, scala.collection.immutable.List queueIn)
			{
				// Builds a new Chain from exactly the three values given, with no defaults and no
				// check; passing this chain's own cur, queueOut and queueIn yields an equal chain.
				// It is one of the case-class members, so the parameter order cur, queueOut,
				// queueIn must match the constructor and productArity.
				return new IO.Chain(cur, queueOut, queueIn);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[Signature("<A:Ljava/lang/Object;>()Lscala/Function1<Lakka/actor/IO$Input;Lscala/Tuple2<Lakka/actor/IO$Iteratee<Ljava/lang/Object;>;Lakka/actor/IO$Input;>;>;")]
			[LineNumberTable(762)]
			public scala.Function1 CopyDefaultCur()
			{
				// The default of copy's cur: the current step, which maps an Input to a pair of
				// the resulting Iteratee and the Input left over, as the signature states.
				return cur();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[Signature("<A:Ljava/lang/Object;>()Lscala/collection/immutable/List<Lscala/Function1<Ljava/lang/Object;Lakka/actor/IO$Iteratee<Ljava/lang/Object;>;>;>;")]
			[LineNumberTable(762)]
			public scala.collection.immutable.List CopyDefaultQueueOut()
			{
				// The default of copy's queueOut: the list of pending steps; each one maps a value
				// to the next Iteratee.
				return queueOut();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[Signature("<A:Ljava/lang/Object;>()Lscala/collection/immutable/List<Lscala/Function1<Ljava/lang/Object;Lakka/actor/IO$Iteratee<Ljava/lang/Object;>;>;>;")]
			[LineNumberTable(762)]
			public scala.collection.immutable.List CopyDefaultQueueIn()
			{
				// The default of copy's queueIn, which ComposeIteratee prepends to; its head is
				// the most recently added step.
				return queueIn();
			}

			public string productPrefix()
			{
				// This name is the prefix that the product-based toString and hashing use, so
				// renaming it changes how a Chain prints and hashes.
				return "Chain";
			}

			public int productArity()
			{
				// This count must equal the number of constructor fields (cur, queueOut, queueIn);
				// the equality, hashing and printing built on the product members rely on the two
				// agreeing, so a change to one needs the same change to the other.
				return 3;
			}
		}
	}
}
