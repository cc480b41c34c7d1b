namespace com.dortalix.jalrelor.misc
{
	[IKVM.Attributes.SourceFile("okb")]
	public sealed class StringUtils : global::java.lang.Object
	{
		[System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[]
		{
			160, 97, 232, 84
		})]
		private StringUtils()
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Signature("(Ljava/util/Collection<Ljava/lang/String;>;Ljava/lang/String;)Ljava/lang/String;")]
		[IKVM.Attributes.LineNumberTable(new byte[]
		{
			57, 8, 230, 159, 163, 231, 161, 1, 241, 159,
			31, 232, 160, 153, 250, 159, 62
		})]
		public static string paste(global::java.util.Collection collection, string delimiter)
		{
			// An empty collection gives an empty string; otherwise the first element is written
			// without a leading delimiter, so three items give "a,b,c" for delimiter ",".
			if (collection.isEmpty())
			{
				return "";
			}
			global::java.util.Iterator iterator = collection.iterator();
			// Every element is cast to string, so a non-string element throws a cast exception.
			global::java.lang.StringBuilder stringBuilder = new global::java.lang.StringBuilder((string)iterator.next());
			while (iterator.hasNext())
			{
				stringBuilder.append(delimiter).append((string)iterator.next());
			}
			return stringBuilder.toString();
		}

		[System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(97)]
		public static bool isNullOrEmpty(string s)
		{
			return s == null || s.Length == 0;
		}
	}
}
