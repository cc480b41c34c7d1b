/*
 * Holds the timeout, scan interval and maximum retry count of a failure-detection element, bound
 * by JAXB in that element order. The fields are primitives, so any value that was never set reads
 * as 0.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using javax.xml.bind.annotation;
namespace com.dortalix.jalrelor.grid.config.xml.schema
{
	[global::javax.xml.bind.annotation.XmlAccessorType(global::javax.xml.bind.annotation.XmlAccessType.FIELD)]
	[global::javax.xml.bind.annotation.XmlType(Name = "failureDetectionConfig", PropOrder = new string[]
	{
		"timeout",
		"scanInterval",
		"maximumRetries"
	})]
	public class FailureDetectionConfig : java.lang.Object
	{
		// An unsignedByte (0 to 255) is held in a short because that range does not fit a signed
		// byte. Likewise, the unsignedShort fields below use int to hold 0 to 65535.
		[global::javax.xml.bind.annotation.XmlSchemaType(Name = "unsignedByte")]
		protected internal short maximumRetries;
		
		[javax.xml.bind.annotation.XmlSchemaType(Name = "unsignedShort")]
		protected internal int timeout;

		[javax.xml.bind.annotation.XmlSchemaType(Name = "unsignedShort")]
		protected internal int scanInterval;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(151)]
		public FailureDetectionConfig()
		{
		}

		public virtual short getMaximumRetries()
		{
			return maximumRetries;
		}

		public virtual void setScanInterval(int value)
		{
			scanInterval = value;
		}
		
		public virtual int getTimeout()
		{
			return timeout;
		}

		public virtual int getScanInterval()
		{
			return scanInterval;
		}

		public virtual void setMaximumRetries(short value)
		{
			maximumRetries = value;
		}
		
		public virtual void setTimeout(int value)
		{
			timeout = value;
		}
	}
}
