/*
 * Gumbel case of ExtremeValueMC.MarginalDistributionType: turns a uniform value into a standard
 * Gumbel value by inverting exp(-exp(-x)).
 */
using System;

using IKVM.Attributes;

namespace com.dortalix.jalrelor.stats.evt.markovchain
{
	[Serializable]
	[InnerClass(null, Modifiers.Static | Modifiers.Enum)]
	[SourceFile("as")]
	[EnclosingMethod("com.dortalix.jalrelor.stats.evt.markovchain.ExtremeValueMC$MarginalDistributionType", null, null)]
	[Modifiers(Modifiers.Final | Modifiers.Super | Modifiers.Enum)]
	internal sealed class GumbelMarginal : ExtremeValueMC.MarginalDistributionType
	{
		[LineNumberTable(3)]
		internal GumbelMarginal(string name, int ordinal)
			: base(name, ordinal, null)
		{
			GC.KeepAlive(this);
		}

		[LineNumberTable(21)]
		internal override double convertFromUniform(double u)
		{
			// Example: u = e^-1 gives -ln(1) = 0, and u = 0.5 gives -ln(0.693) ≈ 0.367.
			return -java.lang.Math.log(-java.lang.Math.log(u));
		}
	}
}
