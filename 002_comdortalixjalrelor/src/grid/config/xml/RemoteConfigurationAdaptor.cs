/*
 * Adapts the parsed remote section to the RemoteConfiguration interface used by the remote
 * executor factory. Most answers come straight from the XML object. Slave entries are turned into
 * Host values, failure detection is wrapped only when configured, and a zero or missing queue size
 * becomes a default. The dynamic-creator settings and the repeatable flag are not part of the
 * remote section, so they are passed in separately at construction.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using com.dortalix.jalrelor.grid.config.dc;
using com.dortalix.jalrelor.grid.config.remote;
using com.dortalix.jalrelor.grid.config.xml.schema;
using ikvm.@internal;
namespace com.dortalix.jalrelor.grid.config.xml
{
	[Implements(new string[] { "com.dortalix.jalrelor.grid.config.remote.RemoteConfiguration" })]
	internal class RemoteConfigurationAdaptor : java.lang.Object, global::com.dortalix.jalrelor.grid.config.remote.RemoteConfiguration
	{
		[Modifiers(Modifiers.Final | Modifiers.Private)]
		private global::com.dortalix.jalrelor.grid.config.dc.DynamicCreatorConfiguration dcConfig;
		
		[Modifiers(Modifiers.Final | Modifiers.Private)]
		private global::com.dortalix.jalrelor.grid.config.xml.schema.RemoteConfig config;

		[Modifiers(Modifiers.Final | Modifiers.Private)]
		private bool isRepeatable;

		// Copies the slave entries, in document order, into a new list of Host objects built from
		// each hostname and port. A fresh list is built on every call, so changes to it do not
		// reach the parsed config. This requires the remote section to contain a slaves element.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("()Ljava/util/List<Lcom/dortalix/jalrelor/grid/config/remote/Host;>;")]
		[LineNumberTable(new byte[]
		{
			159, 154, 241, 96, 236, 160, 153, 251, 159, 132,
			250, 160, 152
		})]
		public virtual global::java.util.List slaves()
		{
			global::java.util.List list = config.getSlaves().getSlave();
			global::java.util.ArrayList arrayList = new global::java.util.ArrayList(list.size());
			global::java.util.Iterator iterator = list.iterator();
			while (iterator.hasNext())
			{
				com.dortalix.jalrelor.grid.config.xml.schema.SlaveConfig slaveConfig = (com.dortalix.jalrelor.grid.config.xml.schema.SlaveConfig)iterator.next();
				arrayList.add(new com.dortalix.jalrelor.grid.config.remote.Host(slaveConfig.getHostname(), slaveConfig.getPort()));
			}
			return arrayList;
		}
		
		// Returns null when no failure-detection element was given; otherwise returns a new
		// adaptor over that element on each call.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			160, 115, 236, 84, 227, 159, 143, 226, 160, 71
		})]
		public virtual global::com.dortalix.jalrelor.grid.config.remote.RemoteConfiguration.FailureDetectionConfiguration failureDetectionConfiguration()
		{
			com.dortalix.jalrelor.grid.config.xml.schema.FailureDetectionConfig failureDetection = config.getFailureDetection();
			if (failureDetection == null)
			{
				return null;
			}
			return new FailureDetectionAdaptor(this, failureDetection);
		}

		public virtual global::com.dortalix.jalrelor.grid.config.dc.DynamicCreatorConfiguration dynamicCreatorConfig()
		{
			return dcConfig;
		}
		
		// Fixed at construction from the rng section's repeatable setting.
		public virtual bool repeatable()
		{
			return isRepeatable;
		}
		
		// A missing or zero queue size means no limit and is reported as int.MaxValue; a
		// configured 500 is returned as 500.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			160, 166, 236, 158, 248
		})]
		public virtual int remoteQueueSize()
		{
			java.lang.Integer queueSize = config.getQueueSize();
			if (queueSize != null && queueSize.intValue() != 0)
			{
				return queueSize.intValue();
			}
			return int.MaxValue;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			159, 99, 98, 232, 26, 231, 159, 163, 231, 118,
			231, 160, 185
		})]
		internal RemoteConfigurationAdaptor(com.dortalix.jalrelor.grid.config.xml.schema.RemoteConfig config, com.dortalix.jalrelor.grid.config.dc.DynamicCreatorConfiguration dcConfig, bool repeatable)
		{
			this.config = config;
			this.dcConfig = dcConfig;
			isRepeatable = repeatable;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(31)]
		public virtual string hostname()
		{
			return config.getHostname();
		}
	}
}
