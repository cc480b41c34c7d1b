/*
 * Root object of a parsed grid document, holding the optional remote, local and rng sections in
 * that element order. Any of them may be null. GridExecutorFactoryFromConfig needs local or remote
 * and prefers local when both are set. The rng section only supplies dynamic-creator settings and
 * the repeatable flag.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using javax.xml.bind.annotation;
namespace com.dortalix.jalrelor.grid.config.xml.schema
{
	[global::javax.xml.bind.annotation.XmlAccessorType(global::javax.xml.bind.annotation.XmlAccessType.FIELD)]
	[global::javax.xml.bind.annotation.XmlType(Name = "gridConfig", PropOrder = new string[]
	{
		"remote",
		"local",
		"rng"
	})]
	public class GridConfig : java.lang.Object
	{
		// JAXB fills these fields directly through field access, without calling the setters.
		protected internal global::com.dortalix.jalrelor.grid.config.xml.schema.RemoteConfig remote;

		protected internal global::com.dortalix.jalrelor.grid.config.xml.schema.RngConfig rng;
		
		protected internal global::com.dortalix.jalrelor.grid.config.xml.schema.LocalConfig local;

		[LineNumberTable(38)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public GridConfig()
		{
		}
		
		public virtual void setRemote(global::com.dortalix.jalrelor.grid.config.xml.schema.RemoteConfig value)
		{
			remote = value;
		}
		
		public virtual void setLocal(global::com.dortalix.jalrelor.grid.config.xml.schema.LocalConfig value)
		{
			local = value;
		}

		public virtual global::com.dortalix.jalrelor.grid.config.xml.schema.LocalConfig getLocal()
		{
			return local;
		}

		public virtual void setRng(global::com.dortalix.jalrelor.grid.config.xml.schema.RngConfig value)
		{
			rng = value;
		}

		public virtual global::com.dortalix.jalrelor.grid.config.xml.schema.RemoteConfig getRemote()
		{
			return remote;
		}

		public virtual global::com.dortalix.jalrelor.grid.config.xml.schema.RngConfig getRng()
		{
			return rng;
		}
	}
}
