/*
 * Holds the two seed lists of a dynamicCreator element as bound by JAXB, dcSeeds first and mtSeeds
 * second. Each is a list of Long values written as one whitespace-separated XML list. The getters
 * create an empty list on first call, so they never return null. They return the live list, so
 * adding to it changes this object.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using java.util;
using javax.xml.bind.annotation;
namespace com.dortalix.jalrelor.grid.config.xml.schema
{
	[global::javax.xml.bind.annotation.XmlAccessorType(global::javax.xml.bind.annotation.XmlAccessType.FIELD)]
	[global::javax.xml.bind.annotation.XmlType(Name = "dynamicCreatorConfig", PropOrder = new string[]
	{
		"dcSeeds",
		"mtSeeds"
	})]
	public class DynamicCreatorConfig : java.lang.Object
	{
		// JAXB fills this field directly through field access. It stays null until parsed or until
		// getMtSeeds is called.
		[Signature("Ljava/util/List<Ljava/lang/Long;>;")]
		[global::javax.xml.bind.annotation.XmlList]
		[global::javax.xml.bind.annotation.XmlElement(Type = typeof(global::java.lang.Long))]
		protected internal global::java.util.List mtSeeds;

		[Signature("Ljava/util/List<Ljava/lang/Long;>;")]
		[global::javax.xml.bind.annotation.XmlElement(Type = typeof(global::java.lang.Long))]
		[global::javax.xml.bind.annotation.XmlList]
		protected internal global::java.util.List dcSeeds;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(38)]
		public DynamicCreatorConfig()
		{
		}

		[Signature("()Ljava/util/List<Ljava/lang/Long;>;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			160, 88, 232, 159, 111, 235, 160, 191
		})]
		public virtual global::java.util.List getMtSeeds()
		{
			if (mtSeeds == null)
			{
				mtSeeds = new global::java.util.ArrayList();
			}
			return mtSeeds;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			159, 158, 232, 160, 142, 235, 160, 86
		})]
		[Signature("()Ljava/util/List<Ljava/lang/Long;>;")]
		public virtual global::java.util.List getDcSeeds()
		{
			if (dcSeeds == null)
			{
				dcSeeds = new global::java.util.ArrayList();
			}
			return dcSeeds;
		}
	}
}
