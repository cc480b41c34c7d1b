/*
 * Reversed Weibull case of ExtremeValueMC.MarginalDistributionType: maps a uniform value to a
 * value at or below zero by inverting exp(x) for x ≤ 0.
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
	internal sealed class ReversedWeibullMarginal : ExtremeValueMC.MarginalDistributionType
	{
		[LineNumberTable(212)]
		internal ReversedWeibullMarginal(string name, int ordinal)
			: base(name, ordinal, null)
		{
			GC.KeepAlive(this);
		}

		[LineNumberTable(240)]
		internal override double convertFromUniform(double u)
		{
			// Example: u = 0.5 gives ln 0.5 ≈ -0.693, and u = 1 gives 0, the upper end of the
			// range.
			return java.lang.Math.log(u);
		}
	}
}
