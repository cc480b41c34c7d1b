/*
 * Frechet case of ExtremeValueMC.MarginalDistributionType: turns a uniform value into a standard
 * Frechet value by inverting exp(-1/x).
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
	internal sealed class FrechetMarginal : ExtremeValueMC.MarginalDistributionType
	{
		[LineNumberTable(280)]
		internal FrechetMarginal(string name, int ordinal)
			: base(name, ordinal, null)
		{
			GC.KeepAlive(this);
		}

		[LineNumberTable(185)]
		internal override double convertFromUniform(double u)
		{
			// Example: u = e^-1 ≈ 0.368 gives ln u = -1 and a result of 1; u near 0 gives results
			// near 0, and the result grows with u.
			return -1.0 / java.lang.Math.log(u);
		}
	}
}
