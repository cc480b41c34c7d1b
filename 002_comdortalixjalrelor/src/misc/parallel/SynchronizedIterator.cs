namespace com.dortalix.jalrelor.misc.parallel
{
	[IKVM.Attributes.Signature("<T:Ljava/lang/Object;>Ljava/lang/Object;")]
	[IKVM.Attributes.SourceFile("pcb")]
	internal partial class SynchronizedIterator : global::java.lang.Object
	{
		[IKVM.Attributes.InnerClass(null, global::IKVM.Attributes.Modifiers.Static)]
		[IKVM.Attributes.Signature("<T:Ljava/lang/Object;>Ljava/lang/Object;")]
		[IKVM.Attributes.SourceFile("pcb")]
		internal partial class Element : global::java.lang.Object
		{
			/// <summary>
			/// True for elements built from an item of the source. False marks the end-of-input
			/// element.
			/// </summary>
			[IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
			private bool hasValue;

			/// <summary>
			/// May be null even when hasValue is true, because the source iterator may yield null.
			/// </summary>
			[IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
			[IKVM.Attributes.Signature("TT;")]
			private object value;

			[System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[IKVM.Attributes.Signature("(ZTT;)V")]
			[IKVM.Attributes.LineNumberTable(new byte[]
			{
				159, 142, 130, 232, 160, 119, 231, 113, 231, 159,
				117
			})]
			private Element(bool flag, object element)
			{
				hasValue = flag;
				value = element;
			}

			/// <summary>
			/// next passes null for the marker. The marker only makes this overload distinct from
			/// the private constructor.
			/// </summary>
			internal Element(bool flag, object element, ElementConstructorMarker marker)
				: this(flag, element)
			{
			}

			/// <summary>
			/// Check this before calling get, because get throws NoSuchElementException on the
			/// end-of-input element.
			/// </summary>
			internal virtual bool exists()
			{
				return hasValue;
			}

			[System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[IKVM.Attributes.Signature("()TT;")]
			[IKVM.Attributes.LineNumberTable(new byte[]
			{
				159, 186, 232, 160, 153, 235, 1
			})]
			internal virtual object @get()
			{
				// hasValue, not a null check, marks emptiness, because null is an allowed element
				// value.
				if (!hasValue)
				{
					throw new global::java.util.NoSuchElementException();
				}
				return value;
			}
		}

		/// <summary>
		/// Carries no data. It exists only to pick the internal Element constructor.
		/// </summary>
		[global::IKVM.Attributes.InnerClass(null, global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
		[global::IKVM.Attributes.EnclosingMethod("com.dortalix.jalrelor.misc.parallel.SynchronizedIterator", null, null)]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Super | global::IKVM.Attributes.Modifiers.Synthetic)]
		[global::IKVM.Attributes.SourceFile("pcb")]
		internal class ElementConstructorMarker : global::java.lang.Object
		{
			internal ElementConstructorMarker()
			{
			}
		}

		/// <summary>
		/// Touched only inside the synchronized next, so the lock on this object guards every use
		/// of it.
		/// </summary>
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		[global::IKVM.Attributes.Signature("Ljava/util/Iterator<TT;>;")]
		private global::java.util.Iterator iterator;

		/// <summary>
		/// Synchronized so that hasNext and next run as one step; otherwise two threads could both
		/// see an element left, and one of them would fail on next.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining | global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		[IKVM.Attributes.Signature("()Lcom/dortalix/jalrelor/misc/parallel/SynchronizedIterator$Element<TT;>;")]
		[IKVM.Attributes.LineNumberTable(new byte[]
		{
			160, 93, 237, 97, 245, 99
		})]
		internal virtual global::com.dortalix.jalrelor.misc.parallel.SynchronizedIterator.Element next()
		{
			if (iterator.hasNext())
			{
				// The item is taken and wrapped while the lock is held. So each item reaches
				// exactly one caller, even when it is null.
				return new com.dortalix.jalrelor.misc.parallel.SynchronizedIterator.Element(true, iterator.next(), null);
			}
			// End of input is reported as an Element with exists() false rather than as an
			// exception, so a worker can test it without catching anything.
			return new com.dortalix.jalrelor.misc.parallel.SynchronizedIterator.Element(false, null, null);
		}

		/// <summary>
		/// All workers must share one SynchronizedIterator, because the lock is this object:
		/// separate wrappers around one source do not exclude each other.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Signature("(Ljava/util/Iterator<TT;>;)V")]
		[IKVM.Attributes.LineNumberTable(new byte[]
		{
			160, 166, 232, 158, 248, 231, 160, 142
		})]
		internal SynchronizedIterator(global::java.util.Iterator source)
		{
			// Kept without copying. Code that keeps calling source directly after this is not
			// covered by the lock.
			iterator = source;
		}
	}
}
