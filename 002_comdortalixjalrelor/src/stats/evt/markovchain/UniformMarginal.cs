/*
 * Identity case of ExtremeValueMC.MarginalDistributionType: nextDouble returns the chain's
 * uniform-scale state unchanged, so the output equals the stored state.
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
	internal sealed class UniformMarginal : ExtremeValueMC.MarginalDistributionType
	{
		[LineNumberTable(105)]
		internal UniformMarginal(string name, int ordinal)
			: base(name, ordinal, null)
		{
			GC.KeepAlive(this);
		}

		internal override double convertFromUniform(double u)
		{
			// With no transform, the state the solver found is also the value the caller gets.
			return u;
		}
	}
}
