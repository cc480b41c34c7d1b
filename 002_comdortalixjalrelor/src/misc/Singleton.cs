namespace com.dortalix.jalrelor.misc
{
	/// <summary>
	/// The one instance is kept in Inner and is reached only through getInstance. The constructor
	/// is private, so no other code can create one.
	/// </summary>
	[global::IKVM.Attributes.SourceFile("ckb")]
	internal class Singleton : global::java.lang.Object
	{
		/// <summary>
		/// Lets Inner reach the private constructor through the internal overload. It carries no
		/// data, and null is passed for it.
		/// </summary>
		[global::IKVM.Attributes.InnerClass(null, global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
		[global::IKVM.Attributes.EnclosingMethod("com.dortalix.jalrelor.misc.Singleton", null, null)]
		[global::IKVM.Attributes.SourceFile("ckb")]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Super | global::IKVM.Attributes.Modifiers.Synthetic)]
		internal class PrivateConstructorMarker : global::java.lang.Object
		{
			internal PrivateConstructorMarker()
			{
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			44, 232, 160, 82
		})]
		private Singleton()
		{
		}

		/// <summary>
		/// Inner calls this with null. The parameter exists only so that this overload differs from
		/// the private constructor.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Synthetic)]
		[global::IKVM.Attributes.LineNumberTable(104)]
		internal Singleton(Singleton.PrivateConstructorMarker x)
			: this()
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(121)]
		public static Singleton getInstance()
		{
			// Always returns the same instance.
			return global::com.dortalix.jalrelor.misc.Singleton.Inner.GetHeldInstance();
		}

		[global::IKVM.Attributes.InnerClass(null, global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static)]
		[global::IKVM.Attributes.SourceFile("ckb")]
		internal class Inner : global::java.lang.Object
		{
			/// <summary>
			/// Assigned only in Inner's static constructor.
			/// </summary>
			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
			private static global::com.dortalix.jalrelor.misc.Singleton instance;

			[System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::System.Runtime.CompilerServices.SpecialName]
			public static void clinit()
			{
			}

			/// <summary>
			/// Inner has an explicit static constructor, so it runs before this first reads
			/// instance. Because of that, callers never see null here.
			/// </summary>
			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
			internal static Singleton GetHeldInstance()
			{
				return global::com.dortalix.jalrelor.misc.Singleton.Inner.instance;
			}

			/// <summary>
			/// Holder idiom: this static constructor runs only on first access to Inner, so the
			/// single instance is created lazily, and the runtime's type initialization makes that
			/// creation happen once even under concurrent calls.
			/// </summary>
			[global::IKVM.Attributes.LineNumberTable(38)]
			static Inner()
			{
				global::com.dortalix.jalrelor.misc.Singleton.Inner.instance = new global::com.dortalix.jalrelor.misc.Singleton(null);
			}

			/// <summary>
			/// Private, because Inner only holds the instance and is never instantiated.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.LineNumberTable(271)]
			private Inner()
			{
			}
		}
	}
}
