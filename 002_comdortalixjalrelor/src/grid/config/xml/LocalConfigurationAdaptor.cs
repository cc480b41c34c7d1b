/*
 * Adapts the parsed local section of the XML configuration to the LocalConfiguration interface.
 * The local executor factory can then read concurrency and dynamic-creator settings without
 * touching the XML types.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using com.dortalix.jalrelor.grid.config.dc;
using com.dortalix.jalrelor.grid.config.local;
using com.dortalix.jalrelor.grid.config.xml.schema;
using com.dortalix.jalrelor.grid.executor;
using java.lang;
using ikvm.@internal;
namespace com.dortalix.jalrelor.grid.config.xml
{
	[Implements(new string[] { "com.dortalix.jalrelor.grid.config.local.LocalConfiguration" })]
	internal class LocalConfigurationAdaptor : java.lang.Object, global::com.dortalix.jalrelor.grid.config.local.LocalConfiguration
	{
		[Modifiers(Modifiers.Final | Modifiers.Private)]
		private com.dortalix.jalrelor.grid.config.xml.schema.LocalConfig config;

		[Modifiers(Modifiers.Final | Modifiers.Private)]
		private com.dortalix.jalrelor.grid.config.dc.DynamicCreatorConfiguration dcConfig;

		[LineNumberTable(new byte[]
		{
			44, 232, 160, 82, 231, 159, 106, 231, 160, 245
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal LocalConfigurationAdaptor(com.dortalix.jalrelor.grid.config.xml.schema.LocalConfig config, com.dortalix.jalrelor.grid.config.dc.DynamicCreatorConfiguration dcConfig)
		{
			this.config = config;
			this.dcConfig = dcConfig;
		}

		// Returns the configured concurrency when it is set and non-zero. A missing element or the
		// schema default of 0 falls back to DefaultGridExecutorFactory.getDefaultConcurrency().
		// For example, 4 yields 4, while 0 yields the default.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			74, 236, 113
		})]
		public virtual int concurrency()
		{
			java.lang.Short concurrency = config.getConcurrency();
			if (concurrency != null && concurrency.shortValue() != 0)
			{
				return concurrency.shortValue();
			}
			return com.dortalix.jalrelor.grid.executor.DefaultGridExecutorFactory.getDefaultConcurrency();
		}

		// Returns the settings handed in at construction: the rng section's dynamic-creator
		// settings or the defaults.
		public virtual global::com.dortalix.jalrelor.grid.config.dc.DynamicCreatorConfiguration dynamicCreatorConfig()
		{
			return dcConfig;
		}
	}
}
