namespace com.dortalix.jalrelor.misc.parallel
{
	[IKVM.Attributes.Signature("<T:Ljava/lang/Object;>Ljava/lang/Object;")]
	[IKVM.Attributes.SourceFile("hkb")]
	public class Reference : global::java.lang.Object
	{
		[IKVM.Attributes.Signature("TT;")]
		private object value;

		[System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[]
		{
			26, 232, 127
		})]
		public Reference()
		{
			value = null;
		}

		/// <summary>
		/// Returns the value that was replaced, so the caller can see what it overwrote. The stored
		/// value starts as null.
		/// </summary>
		[IKVM.Attributes.Signature("(TT;)TT;")]
		public virtual object @set(object newValue)
		{
			object obj = value;
			value = newValue;
			return obj;
		}

		[IKVM.Attributes.Signature("()TT;")]
		public virtual object @get()
		{
			return value;
		}
	}
}
