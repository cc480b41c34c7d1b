/*
 * Supplies the function-interface members of IO.Chain. A Chain acts as a function from an Input to
 * a pair of the next Iteratee and the leftover Input, and it holds three parts: a current step
 * (cur) and two immutable lists of pending steps (queueOut and queueIn). Nearly every member
 * passes this chain and one argument to the static helper of the same name in
 * scala.Function1Class, and returns the function that helper builds. ComposeIteratee is the one
 * member that grows a chain. It returns a new Chain with the step added to queueIn, and the
 * receiver stays as it was. copy, its three default-value members, productPrefix and productArity
 * each work from the same three parts, in the same order.
 */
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
			/// NoInlining keeps each of these members as a real call rather than letting it be
			/// folded into its caller. The Signature string records the generic shape that the raw
			/// scala.Function1 parameter and return types drop: here, a g from A to a value, and a
			/// result from A to a value.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			[Signature("<A:Ljava/lang/Object;>(Lscala/Function1<TA;Ljava/lang/Object;>;)Lscala/Function1<TA;Ljava/lang/Object;>;")]
			[LineNumberTable(762)]
			public scala.Function1 ComposeDoubleToFloat(scala.Function1 g)
			{
				// The ComposeXToY members each return a function that first applies g and then
				// this chain; all of the work is in the shared helper of the same name. Each one
				// exists so that this class can fill one primitive-specialised slot of the
				// function interface.
				return scala.Function1Class.ComposeDoubleToFloat(this, g);
			}

			/// <summary>
			/// This carries the same Signature string as ComposeDoubleToFloat and differs only in
			/// the helper it names. Each slot is chosen purely by method name and helper name, so a
			/// renamed or added variant must keep the two matched.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			[Signature("<A:Ljava/lang/Object;>(Lscala/Function1<TA;Ljava/lang/Object;>;)Lscala/Function1<TA;Ljava/lang/Object;>;")]
			[LineNumberTable(762)]
			public scala.Function1 ComposeDoubleToInt(scala.Function1 g)
			{
				return scala.Function1Class.ComposeDoubleToInt(this, g);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[Signature("<A:Ljava/lang/Object;>(Lscala/Function1<TA;Ljava/lang/Object;>;)Lscala/Function1<TA;Ljava/lang/Object;>;")]
			[LineNumberTable(762)]
			public scala.Function1 ComposeDoubleToLong(scala.Function1 g)
			{
				return scala.Function1Class.ComposeDoubleToLong(this, g);
			}

			/// <summary>
			/// The Signature's result here is Function1 of A to BoxedUnit, while g is still typed
			/// from A to Object like its siblings. Only the result side marks this as a Unit slot.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			[Signature("<A:Ljava/lang/Object;>(Lscala/Function1<TA;Ljava/lang/Object;>;)Lscala/Function1<TA;Lscala/runtime/BoxedUnit;>;")]
			[LineNumberTable(762)]
			public scala.Function1 ComposeDoubleToUnit(scala.Function1 g)
			{
				// As with the other compose variants, but the signature's result type is BoxedUnit
				// here, as in every ComposeXToUnit variant.
				return scala.Function1Class.ComposeDoubleToUnit(this, g);
			}

			/// <summary>
			/// In the Float group, the Boolean slot's Signature gives its result as plain Object,
			/// exactly like the numeric slots. So nothing in the types tells ComposeFloatToBoolean
			/// apart from ComposeFloatToDouble; only the method and helper names do.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			[Signature("<A:Ljava/lang/Object;>(Lscala/Function1<TA;Ljava/lang/Object;>;)Lscala/Function1<TA;Ljava/lang/Object;>;")]
			[LineNumberTable(762)]
			public scala.Function1 ComposeFloatToBoolean(scala.Function1 g)
			{
				return scala.Function1Class.ComposeFloatToBoolean(this, g);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[Signature("<A:Ljava/lang/Object;>(Lscala/Function1<TA;Ljava/lang/Object;>;)Lscala/Function1<TA;Ljava/lang/Object;>;")]
			[LineNumberTable(762)]
			public scala.Function1 ComposeFloatToDouble(scala.Function1 g)
			{
				return scala.Function1Class.ComposeFloatToDouble(this, g);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[Signature("<A:Ljava/lang/Object;>(Lscala/Function1<TA;Ljava/lang/Object;>;)Lscala/Function1<TA;Ljava/lang/Object;>;")]
			[LineNumberTable(762)]
			public scala.Function1 ComposeFloatToFloat(scala.Function1 g)
			{
				return scala.Function1Class.ComposeFloatToFloat(this, g);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[Signature("<A:Ljava/lang/Object;>(Lscala/Function1<TA;Ljava/lang/Object;>;)Lscala/Function1<TA;Ljava/lang/Object;>;")]
			[LineNumberTable(762)]
			public scala.Function1 ComposeFloatToInt(scala.Function1 g)
			{
				return scala.Function1Class.ComposeFloatToInt(this, g);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[Signature("<A:Ljava/lang/Object;>(Lscala/Function1<TA;Ljava/lang/Object;>;)Lscala/Function1<TA;Ljava/lang/Object;>;")]
			[LineNumberTable(762)]
			public scala.Function1 ComposeFloatToLong(scala.Function1 g)
			{
				return scala.Function1Class.ComposeFloatToLong(this, g);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[Signature("<A:Ljava/lang/Object;>(Lscala/Function1<TA;Ljava/lang/Object;>;)Lscala/Function1<TA;Lscala/runtime/BoxedUnit;>;")]
			[LineNumberTable(762)]
			public scala.Function1 ComposeFloatToUnit(scala.Function1 g)
			{
				return scala.Function1Class.ComposeFloatToUnit(this, g);
			}

			/// <summary>
			/// The Int group repeats the Float group slot for slot: Boolean, Double, Float, Int,
			/// Long and Unit. Each member is a one-line forward with the same argument order: this
			/// chain first, then g.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			[Signature("<A:Ljava/lang/Object;>(Lscala/Function1<TA;Ljava/lang/Object;>;)Lscala/Function1<TA;Ljava/lang/Object;>;")]
			[LineNumberTable(762)]
			public scala.Function1 ComposeIntToBoolean(scala.Function1 g)
			{
				return scala.Function1Class.ComposeIntToBoolean(this, g);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[Signature("<A:Ljava/lang/Object;>(Lscala/Function1<TA;Ljava/lang/Object;>;)Lscala/Function1<TA;Ljava/lang/Object;>;")]
			[LineNumberTable(762)]
			public scala.Function1 ComposeIntToDouble(scala.Function1 g)
			{
				return scala.Function1Class.ComposeIntToDouble(this, g);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[Signature("<A:Ljava/lang/Object;>(Lscala/Function1<TA;Ljava/lang/Object;>;)Lscala/Function1<TA;Ljava/lang/Object;>;")]
			[LineNumberTable(762)]
			public scala.Function1 ComposeIntToFloat(scala.Function1 g)
			{
				return scala.Function1Class.ComposeIntToFloat(this, g);
			}

			/// <summary>
			/// The Int-to-Int slot is forwarded like every other slot, with no shortcut for the
			/// case where the input and output kinds match.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			[Signature("<A:Ljava/lang/Object;>(Lscala/Function1<TA;Ljava/lang/Object;>;)Lscala/Function1<TA;Ljava/lang/Object;>;")]
			[LineNumberTable(762)]
			public scala.Function1 ComposeIntToInt(scala.Function1 g)
			{
				return scala.Function1Class.ComposeIntToInt(this, g);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[Signature("<A:Ljava/lang/Object;>(Lscala/Function1<TA;Ljava/lang/Object;>;)Lscala/Function1<TA;Ljava/lang/Object;>;")]
			[LineNumberTable(762)]
			public scala.Function1 ComposeIntToLong(scala.Function1 g)
			{
				return scala.Function1Class.ComposeIntToLong(this, g);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[Signature("<A:Ljava/lang/Object;>(Lscala/Function1<TA;Ljava/lang/Object;>;)Lscala/Function1<TA;Lscala/runtime/BoxedUnit;>;")]
			[LineNumberTable(762)]
			public scala.Function1 ComposeIntToUnit(scala.Function1 g)
			{
				return scala.Function1Class.ComposeIntToUnit(this, g);
			}

			/// <summary>
			/// The Long group mirrors the Int group. Any change made to how one group forwards to
			/// its helpers needs repeating in every group, because each member calls its own helper
			/// directly.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			[Signature("<A:Ljava/lang/Object;>(Lscala/Function1<TA;Ljava/lang/Object;>;)Lscala/Function1<TA;Ljava/lang/Object;>;")]
			[LineNumberTable(762)]
			public scala.Function1 ComposeLongToBoolean(scala.Function1 g)
			{
				return scala.Function1Class.ComposeLongToBoolean(this, g);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[Signature("<A:Ljava/lang/Object;>(Lscala/Function1<TA;Ljava/lang/Object;>;)Lscala/Function1<TA;Ljava/lang/Object;>;")]
			[LineNumberTable(762)]
			public scala.Function1 ComposeLongToDouble(scala.Function1 g)
			{
				return scala.Function1Class.ComposeLongToDouble(this, g);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[Signature("<A:Ljava/lang/Object;>(Lscala/Function1<TA;Ljava/lang/Object;>;)Lscala/Function1<TA;Ljava/lang/Object;>;")]
			[LineNumberTable(762)]
			public scala.Function1 ComposeLongToFloat(scala.Function1 g)
			{
				return scala.Function1Class.ComposeLongToFloat(this, g);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[Signature("<A:Ljava/lang/Object;>(Lscala/Function1<TA;Ljava/lang/Object;>;)Lscala/Function1<TA;Ljava/lang/Object;>;")]
			[LineNumberTable(762)]
			public scala.Function1 ComposeLongToInt(scala.Function1 g)
			{
				return scala.Function1Class.ComposeLongToInt(this, g);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[Signature("<A:Ljava/lang/Object;>(Lscala/Function1<TA;Ljava/lang/Object;>;)Lscala/Function1<TA;Ljava/lang/Object;>;")]
			[LineNumberTable(762)]
			public scala.Function1 ComposeLongToLong(scala.Function1 g)
			{
				return scala.Function1Class.ComposeLongToLong(this, g);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[Signature("<A:Ljava/lang/Object;>(Lscala/Function1<TA;Ljava/lang/Object;>;)Lscala/Function1<TA;Lscala/runtime/BoxedUnit;>;")]
			[LineNumberTable(762)]
			public scala.Function1 ComposeLongToUnit(scala.Function1 g)
			{
				return scala.Function1Class.ComposeLongToUnit(this, g);
			}

			/// <summary>
			/// Unlike the typed variants, andThen's Signature shows the chain's own types. g
			/// receives the pair that this chain produces from an Input (the next Iteratee and the
			/// leftover Input), and the result maps an Input straight to g's value. For example,
			/// with a g that returns the pair's Iteratee, the result maps an Input to the Iteratee
			/// the chain steps to.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			[Signature("<A:Ljava/lang/Object;>(Lscala/Function1<Lscala/Tuple2<Lakka/actor/IO$Iteratee<TA;>;Lakka/actor/IO$Input;>;TA;>;)Lscala/Function1<Lakka/actor/IO$Input;TA;>;")]
			[LineNumberTable(762)]
			public scala.Function1 andThen(scala.Function1 g)
			{
				return scala.Function1Class.andThen(this, g);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[Signature("<A:Ljava/lang/Object;>(Lscala/Function1<Ljava/lang/Object;TA;>;)Lscala/Function1<Ljava/lang/Object;TA;>;")]
			[LineNumberTable(762)]
			public scala.Function1 AndThenDoubleToBoolean(scala.Function1 g)
			{
				// The AndThenXToY members each return a function that applies this chain first
				// and then g, with the work done in the helper of the same name. The AndThenXToUnit
				// variants take a g whose input is BoxedUnit, as their signatures state.
				return scala.Function1Class.AndThenDoubleToBoolean(this, g);
			}

			/// <summary>
			/// The Signature gives g as Object to A and the result as Object to A, so the primitive
			/// kind in the name is all that separates this slot from the other AndThen slots.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			[Signature("<A:Ljava/lang/Object;>(Lscala/Function1<Ljava/lang/Object;TA;>;)Lscala/Function1<Ljava/lang/Object;TA;>;")]
			[LineNumberTable(762)]
			public scala.Function1 AndThenDoubleToDouble(scala.Function1 g)
			{
				return scala.Function1Class.AndThenDoubleToDouble(this, g);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[Signature("<A:Ljava/lang/Object;>(Lscala/Function1<Ljava/lang/Object;TA;>;)Lscala/Function1<Ljava/lang/Object;TA;>;")]
			[LineNumberTable(762)]
			public scala.Function1 AndThenDoubleToFloat(scala.Function1 g)
			{
				return scala.Function1Class.AndThenDoubleToFloat(this, g);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[Signature("<A:Ljava/lang/Object;>(Lscala/Function1<Ljava/lang/Object;TA;>;)Lscala/Function1<Ljava/lang/Object;TA;>;")]
			[LineNumberTable(762)]
			public scala.Function1 AndThenDoubleToInt(scala.Function1 g)
			{
				return scala.Function1Class.AndThenDoubleToInt(this, g);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[Signature("<A:Ljava/lang/Object;>(Lscala/Function1<Ljava/lang/Object;TA;>;)Lscala/Function1<Ljava/lang/Object;TA;>;")]
			[LineNumberTable(762)]
			public scala.Function1 AndThenDoubleToLong(scala.Function1 g)
			{
				return scala.Function1Class.AndThenDoubleToLong(this, g);
			}

			/// <summary>
			/// Only this slot and its Float, Int and Long twins take a g typed from BoxedUnit.
			/// Their results are still Function1 of Object to A, the same as the non-Unit slots.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			[Signature("<A:Ljava/lang/Object;>(Lscala/Function1<Lscala/runtime/BoxedUnit;TA;>;)Lscala/Function1<Ljava/lang/Object;TA;>;")]
			[LineNumberTable(762)]
			public scala.Function1 AndThenDoubleToUnit(scala.Function1 g)
			{
				return scala.Function1Class.AndThenDoubleToUnit(this, g);
			}

			/// <summary>
			/// The Float AndThen group follows the Double group's order and adds a Boolean slot
			/// first. Each member forwards this chain and g to its helper without touching either.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			[Signature("<A:Ljava/lang/Object;>(Lscala/Function1<Ljava/lang/Object;TA;>;)Lscala/Function1<Ljava/lang/Object;TA;>;")]
			[LineNumberTable(762)]
			public scala.Function1 AndThenFloatToBoolean(scala.Function1 g)
			{
				return scala.Function1Class.AndThenFloatToBoolean(this, g);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[Signature("<A:Ljava/lang/Object;>(Lscala/Function1<Ljava/lang/Object;TA;>;)Lscala/Function1<Ljava/lang/Object;TA;>;")]
			[LineNumberTable(762)]
			public scala.Function1 AndThenFloatToDouble(scala.Function1 g)
			{
				return scala.Function1Class.AndThenFloatToDouble(this, g);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[Signature("<A:Ljava/lang/Object;>(Lscala/Function1<Ljava/lang/Object;TA;>;)Lscala/Function1<Ljava/lang/Object;TA;>;")]
			[LineNumberTable(762)]
			public scala.Function1 AndThenFloatToFloat(scala.Function1 g)
			{
				return scala.Function1Class.AndThenFloatToFloat(this, g);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[Signature("<A:Ljava/lang/Object;>(Lscala/Function1<Ljava/lang/Object;TA;>;)Lscala/Function1<Ljava/lang/Object;TA;>;")]
			[LineNumberTable(762)]
			public scala.Function1 AndThenFloatToInt(scala.Function1 g)
			{
				return scala.Function1Class.AndThenFloatToInt(this, g);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[Signature("<A:Ljava/lang/Object;>(Lscala/Function1<Ljava/lang/Object;TA;>;)Lscala/Function1<Ljava/lang/Object;TA;>;")]
			[LineNumberTable(762)]
			public scala.Function1 AndThenFloatToLong(scala.Function1 g)
			{
				return scala.Function1Class.AndThenFloatToLong(this, g);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[Signature("<A:Ljava/lang/Object;>(Lscala/Function1<Lscala/runtime/BoxedUnit;TA;>;)Lscala/Function1<Ljava/lang/Object;TA;>;")]
			[LineNumberTable(762)]
			public scala.Function1 AndThenFloatToUnit(scala.Function1 g)
			{
				return scala.Function1Class.AndThenFloatToUnit(this, g);
			}

			/// <summary>
			/// The Int AndThen group forwards in the same way. The Signature strings are identical
			/// across the numeric slots, so a wrong helper name here would not be caught by the
			/// declared types.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			[Signature("<A:Ljava/lang/Object;>(Lscala/Function1<Ljava/lang/Object;TA;>;)Lscala/Function1<Ljava/lang/Object;TA;>;")]
			[LineNumberTable(762)]
			public scala.Function1 AndThenIntToBoolean(scala.Function1 g)
			{
				return scala.Function1Class.AndThenIntToBoolean(this, g);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[Signature("<A:Ljava/lang/Object;>(Lscala/Function1<Ljava/lang/Object;TA;>;)Lscala/Function1<Ljava/lang/Object;TA;>;")]
			[LineNumberTable(762)]
			public scala.Function1 AndThenIntToDouble(scala.Function1 g)
			{
				return scala.Function1Class.AndThenIntToDouble(this, g);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[Signature("<A:Ljava/lang/Object;>(Lscala/Function1<Ljava/lang/Object;TA;>;)Lscala/Function1<Ljava/lang/Object;TA;>;")]
			[LineNumberTable(762)]
			public scala.Function1 AndThenIntToFloat(scala.Function1 g)
			{
				return scala.Function1Class.AndThenIntToFloat(this, g);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[Signature("<A:Ljava/lang/Object;>(Lscala/Function1<Ljava/lang/Object;TA;>;)Lscala/Function1<Ljava/lang/Object;TA;>;")]
			[LineNumberTable(762)]
			public scala.Function1 AndThenIntToInt(scala.Function1 g)
			{
				return scala.Function1Class.AndThenIntToInt(this, g);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[Signature("<A:Ljava/lang/Object;>(Lscala/Function1<Ljava/lang/Object;TA;>;)Lscala/Function1<Ljava/lang/Object;TA;>;")]
			[LineNumberTable(762)]
			public scala.Function1 AndThenIntToLong(scala.Function1 g)
			{
				return scala.Function1Class.AndThenIntToLong(this, g);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[Signature("<A:Ljava/lang/Object;>(Lscala/Function1<Lscala/runtime/BoxedUnit;TA;>;)Lscala/Function1<Ljava/lang/Object;TA;>;")]
			[LineNumberTable(762)]
			public scala.Function1 AndThenIntToUnit(scala.Function1 g)
			{
				return scala.Function1Class.AndThenIntToUnit(this, g);
			}

			/// <summary>
			/// The Long AndThen group closes the set with the same six slots as the Int group.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			[Signature("<A:Ljava/lang/Object;>(Lscala/Function1<Ljava/lang/Object;TA;>;)Lscala/Function1<Ljava/lang/Object;TA;>;")]
			[LineNumberTable(762)]
			public scala.Function1 AndThenLongToBoolean(scala.Function1 g)
			{
				return scala.Function1Class.AndThenLongToBoolean(this, g);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[Signature("<A:Ljava/lang/Object;>(Lscala/Function1<Ljava/lang/Object;TA;>;)Lscala/Function1<Ljava/lang/Object;TA;>;")]
			[LineNumberTable(762)]
			public scala.Function1 AndThenLongToDouble(scala.Function1 g)
			{
				return scala.Function1Class.AndThenLongToDouble(this, g);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[Signature("<A:Ljava/lang/Object;>(Lscala/Function1<Ljava/lang/Object;TA;>;)Lscala/Function1<Ljava/lang/Object;TA;>;")]
			[LineNumberTable(762)]
			public scala.Function1 AndThenLongToFloat(scala.Function1 g)
			{
				return scala.Function1Class.AndThenLongToFloat(this, g);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[Signature("<A:Ljava/lang/Object;>(Lscala/Function1<Ljava/lang/Object;TA;>;)Lscala/Function1<Ljava/lang/Object;TA;>;")]
			[LineNumberTable(762)]
			public scala.Function1 AndThenLongToInt(scala.Function1 g)
			{
				return scala.Function1Class.AndThenLongToInt(this, g);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[Signature("<A:Ljava/lang/Object;>(Lscala/Function1<Ljava/lang/Object;TA;>;)Lscala/Function1<Ljava/lang/Object;TA;>;")]
			[LineNumberTable(762)]
			public scala.Function1 AndThenLongToLong(scala.Function1 g)
			{
				return scala.Function1Class.AndThenLongToLong(this, g);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[Signature("<A:Ljava/lang/Object;>(Lscala/Function1<Lscala/runtime/BoxedUnit;TA;>;)Lscala/Function1<Ljava/lang/Object;TA;>;")]
			[LineNumberTable(762)]
			public scala.Function1 AndThenLongToUnit(scala.Function1 g)
			{
				return scala.Function1Class.AndThenLongToUnit(this, g);
			}

			/// <summary>
			/// The string form comes from the shared Function1 helper, and only this chain is
			/// passed to it. A change to how a chain prints therefore belongs here or in that
			/// helper, not in productPrefix alone.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(762)]
			public override string toString()
			{
				return scala.Function1Class.toString(this);
			}

			/// <summary>
			/// Builds a chain that keeps this chain's cur and queueOut and puts f at the head of
			/// queueIn. The Signature shows f taking the A this chain yields to an Iteratee of B,
			/// so the new chain's type moves from A to B. For example, calling this with f1 and
			/// then, on the result, with f2 leaves queueIn as f2 then f1, newest first.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			[Signature("<B:Ljava/lang/Object;>(Lscala/Function1<TA;Lakka/actor/IO$Iteratee<TB;>;>;)Lakka/actor/IO$Chain<TB;>;")]
			[LineNumberTable(764)]
			public IO.Chain ComposeIteratee(scala.Function1 f)
			{
				// Prepend on the immutable list returns a new list. Any chain that still holds the
				// old queueIn keeps seeing it without f, so chains built from one base do not
				// disturb each other.
				return new IO.Chain(cur(), queueOut(), queueIn().Prepend(f));
			}

			/// <summary>
			/// Wraps the three given parts into a new chain without checking or reordering them.
			/// Both lists hold steps from Object to an Iteratee of Object, which is what lets
			/// ComposeIteratee place an f of any A and B into queueIn. Passing the three
			/// CopyDefault values gives a chain with the same parts as this one.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			[Signature("<A:Ljava/lang/Object;>(Lscala/Function1<Lakka/actor/IO$Input;Lscala/Tuple2<Lakka/actor/IO$Iteratee<Ljava/lang/Object;>;Lakka/actor/IO$Input;>;>;Lscala/collection/immutable/List<Lscala/Function1<Ljava/lang/Object;Lakka/actor/IO$Iteratee<Ljava/lang/Object;>;>;>;Lscala/collection/immutable/List<Lscala/Function1<Ljava/lang/Object;Lakka/actor/IO$Iteratee<Ljava/lang/Object;>;>;>;)Lakka/actor/IO$Chain<TA;>;")]
			[LineNumberTable(762)]
			public IO.Chain copy(scala.Function1 cur, scala.collection.immutable.List queueOut, scala.collection.immutable.List queueIn)
			{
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

			/// <summary>
			/// The name that a product view of the chain reports, matching the class name. It is a
			/// constant, so it is the same for every chain, whatever its parts.
			/// </summary>
			public string productPrefix()
			{
				return "Chain";
			}

			/// <summary>
			/// Three, one for each constructor part: cur, queueOut and queueIn. If a part is added
			/// or removed, this count, copy and the CopyDefault members have to change together, so
			/// that they keep describing the same parts in the same order.
			/// </summary>
			public int productArity()
			{
				return 3;
			}
		}
	}
}
