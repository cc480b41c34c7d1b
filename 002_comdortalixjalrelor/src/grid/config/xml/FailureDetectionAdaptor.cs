using System.Runtime.CompilerServices;
using IKVM.Attributes;
namespace com.dortalix.jalrelor.grid.config.xml
{
	/// <summary>
	/// Passes the schema values through unchanged. Timeout and scan interval are treated as
	/// milliseconds.
	/// </summary>
	[Implements(new string[] { "com.dortalix.jalrelor.grid.config.remote.RemoteConfiguration$FailureDetectionConfiguration" })]
	internal class FailureDetectionAdaptor : java.lang.Object, global::com.dortalix.jalrelor.grid.config.remote.RemoteConfiguration.FailureDetectionConfiguration
	{
		[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
		internal RemoteConfigurationAdaptor adaptor;

		[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
		internal com.dortalix.jalrelor.grid.config.xml.schema.FailureDetectionConfig failureDetection;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(207)]
		internal FailureDetectionAdaptor(RemoteConfigurationAdaptor adaptor, com.dortalix.jalrelor.grid.config.xml.schema.FailureDetectionConfig failureDetection)
		{
			this.adaptor = adaptor;
			this.failureDetection = failureDetection;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(275)]
		public virtual long timeoutMillis()
		{
			// GridConfigXmlUtils accepts 0 to 65535 here, so the timeout is at most 65535 ms,
			// about 65.5 seconds.
			return failureDetection.getTimeout();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(186)]
		public virtual long timeoutScanIntervalMillis()
		{
			// GridConfigXmlUtils accepts 0 to 65535 here, as for the timeout.
			return failureDetection.getScanInterval();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(82)]
		public virtual int maximumRetries()
		{
			// Widened from short. The schema limits it to 0 to 255.
			return failureDetection.getMaximumRetries();
		}
	}
}
