/*
 * Holds the local section of a grid document, which carries one optional concurrency value.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using java.lang;
using javax.xml.bind.annotation;
namespace com.dortalix.jalrelor.grid.config.xml.schema
{
	[global::javax.xml.bind.annotation.XmlAccessorType(global::javax.xml.bind.annotation.XmlAccessType.FIELD)]
	[global::javax.xml.bind.annotation.XmlType(Name = "localConfig", PropOrder = new string[]
	{
		"concurrency"
	})]
	public class LocalConfig : java.lang.Object
	{
		// Nullable, so a missing element stays null. LocalConfigurationAdaptor treats null and the
		// schema default of 0 the same way, and both give the default concurrency. The
		// unsignedByte range of 0 to 255 fits in a Short.
		[global::javax.xml.bind.annotation.XmlElement(DefaultValue = "0")]
		[global::javax.xml.bind.annotation.XmlSchemaType(Name = "unsignedByte")]
		protected internal global::java.lang.Short concurrency;
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(176)]
		public LocalConfig()
		{
		}

		public virtual void setConcurrency(global::java.lang.Short value)
		{
			concurrency = value;
		}
		
		public virtual global::java.lang.Short getConcurrency()
		{
			return concurrency;
		}
	}
}
