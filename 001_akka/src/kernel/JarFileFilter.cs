/*
 * Tests whether an entry in a jar archive names another jar, so deploy-jar loading can pick out
 * nested jars. As a Scala one-argument function, the typed apply does the test and the
 * object-typed apply adapts it for generic callers. The serialization members pass state to and
 * from the IKVM runtime helpers.
 */
using System;
using akka.kernel;
using IKVM.Attributes;
using IKVM.Runtime;
using java.io;
using java.lang;
using java.util.jar;
using java.util.zip;
using System.Runtime.Serialization;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using System.Security;
using scala;
using ikvm.@internal;
using scala.runtime;

namespace akka.kernel
{
	[Implements(new string[] {
		"scala.Serializable"
	})]
	[EnclosingMethod("akka.kernel.Main$", "loadDeployJars", "(Ljava.io.File;)Ljava.lang.ClassLoader;")]
	[InnerClass((string)null, Modifiers.Public)]
	[System.Serializable]
	[Signature("Lscala/runtime/AbstractFunction1<Ljava/util/jar/JarEntry;Ljava/lang/Object;>;Lscala/Serializable;")]
	[SourceFile("Main.scala")]
	public sealed class JarFileFilter : AbstractFunction1, scala.Serializable, java.io.Serializable.__Interface, ISerializable
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(114)]
		public bool apply(JarEntry a)
		{
			// The match is case-sensitive and checks only the suffix, so "lib/a.jar" passes but
			// "lib/a.JAR" does not.
			return java.lang.String.instancehelper_endsWith(a.getName(), ".jar");
		}

		[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Bridge | Modifiers.Synthetic)]
		[LineNumberTable(114)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public sealed override object apply(object v1)
		{
			// Generic callers pass an untyped entry, so it is cast before the test and the result
			// is boxed; any other type fails the cast.
			return BoxesRunTime.boxToBoolean(apply((JarEntry) v1));
		}

		[LineNumberTable(114)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public JarFileFilter(DeployJarsLoader a)
		{
		}

		[HideFromJava]
		[SecurityCritical]
		protected void GetObjectData(SerializationInfo a, StreamingContext b)
		{
			Serialization.writeObject(this, a);
		}

		void ISerializable.GetObjectData(SerializationInfo p0, StreamingContext p1)
		{
			// Explicit interface entry for .NET serialization, routed to the protected method.
			GetObjectData(p0, p1);
		}

		[HideFromJava]
		protected JarFileFilter(SerializationInfo a, StreamingContext b)
		{
			Serialization.readObject(this, a);
		}

		public const long serialVersionUID = 0L;
	}
}
