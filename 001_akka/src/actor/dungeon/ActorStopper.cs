/*
 * Wraps one ActorCell in a one-argument function that, given an ActorRef, asks that cell to stop
 * it, so a stop can be passed wherever a function over actor references is expected. The
 * constructor captures the cell, the typed apply forwards each actor to cell.stop, and the
 * object-typed apply adapts untyped callers. The cell is the only state, and serialization writes
 * and restores it.
 */
using System.Runtime.CompilerServices;

namespace akka.actor.dungeon
{
	using global::System.Runtime.Serialization;
	
#pragma warning disable 1591

	[global::IKVM.Attributes.Signature("Lscala/runtime/AbstractFunction1<Lakka/actor/ActorRef;Lscala/runtime/BoxedUnit;>;Lscala/Serializable;")]
	[global::IKVM.Attributes.EnclosingMethod("akka.actor.dungeon.FaultHandling", "terminate", "()V")]
	[global::System.Serializable]
	[global::IKVM.Attributes.SourceFile("FaultHandling.scala")]
	[global::IKVM.Attributes.InnerClass(null, global::IKVM.Attributes.Modifiers.Public)]
	[global::IKVM.Attributes.Implements(new[] { "scala.Serializable" })]
	sealed public class ActorStopper : global::scala.runtime.AbstractFunction1, global::scala.Serializable, global::java.io.Serializable.__Interface, global::System.Runtime.Serialization.ISerializable
	{
		[global::IKVM.Attributes.LineNumberTable(145)]
		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public void apply(global::akka.actor.ActorRef actor)
		{
			// Delegates entirely to the cell; the stopper adds no checks of its own and produces
			// no result.
			cell.stop(actor);
		}
		
		[global::IKVM.Attributes.LineNumberTable(145)]
		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Synthetic)]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		sealed public override object apply(object v1)
		{
			// A non-ActorRef argument fails at this cast with an InvalidCastException before
			// reaching the cell, while a null passes the cast and goes on to cell.stop.
			apply((global::akka.actor.ActorRef) v1);
			// The object-typed function contract needs a return value, so the shared unit value
			// stands in for the empty result.
			return global::scala.runtime.BoxedUnit.UNIT;
		}

		[global::IKVM.Attributes.LineNumberTable(145)]
		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public ActorStopper(ActorCell cell)
		{
			// Rejects a null cell when the stopper is created, so a later apply can't fail on a
			// null cell.
			if (cell == null)
			{
				throw new global::java.lang.NullPointerException();
			}
			this.cell = cell;
		}
		
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Synthetic)]
		ActorCell cell;

		public const long serialVersionUID = 0L;

		[global::System.Security.SecurityCritical]
		[global::IKVM.Attributes.HideFromJava]
		protected void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			global::ikvm.@internal.Serialization.writeObject(this, info);
		}

		// Routes .NET serialization requests through the protected method, which writes the cell.
		void global::System.Runtime.Serialization.ISerializable.GetObjectData(SerializationInfo p0, StreamingContext p1)
		{
			GetObjectData(p0, p1);
		}

		[global::IKVM.Attributes.HideFromJava]
		protected ActorStopper(SerializationInfo info, StreamingContext context)
			: base()
		{
			// Restores the cell through the runtime's Java-style serialization, so the deserialized
			// stopper acts on the cell that was written.
			global::ikvm.@internal.Serialization.readObject(this, info);
		}
	}
#pragma warning restore 1591

}
