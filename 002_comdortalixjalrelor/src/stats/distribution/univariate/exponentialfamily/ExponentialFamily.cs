namespace com.dortalix.jalrelor.stats.distribution.univariate.exponentialfamily {
[IKVM.Attributes.SourceFileAttribute("tv")]
public class ExponentialFamily : java.lang.Object {
	[IKVM.Attributes.ModifiersAttribute((IKVM.Attributes.Modifiers)18)]
	private com.dortalix.jalrelor.stats.distribution.multivariate.exponentialfamily.MultivariateExponentialFamily family;
	
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	[IKVM.Attributes.LineNumberTableAttribute(new byte[] { (byte)31, (byte)237, (byte)159, (byte)185, (byte)232, (byte)77 })]
	public virtual com.dortalix.jalrelor.stats.distribution.univariate.ProbabilityDistribution getDistribution(com.dortalix.jalrelor.algebra.linear.vector.doubles.Vector theta) {
		// theta goes to the multivariate family unchanged. The returned distribution wraps that
		// result for use as a univariate distribution.
		com.dortalix.jalrelor.stats.distribution.multivariate.MultivariateProbabilityDistribution multivariate = family.getDistribution(theta);
		ExponentialFamilyDistribution distribution = new ExponentialFamilyDistribution(this, multivariate);
		return distribution;
	}
	
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	[IKVM.Attributes.LineNumberTableAttribute(new byte[] { (byte)84, (byte)232, (byte)159, (byte)125, (byte)233, (byte)77, (byte)239, (byte)160, (byte)191, (byte)240, (byte)97 })]
	public ExponentialFamily(com.dortalix.jalrelor.analysis.function.rn2r1.univariate.UnivariateRealFunction h, com.dortalix.jalrelor.analysis.function.rn2rm.RealVectorFunction eta, com.dortalix.jalrelor.analysis.function.rn2rm.AbstractR1RnFunction T, com.dortalix.jalrelor.analysis.function.rn2r1.RealScalarFunction A) {
		// The domain dimension 1 fixes the observation to a scalar. The statistic's range
		// dimension is taken from T itself, so T can be 2-dimensional as in the two-parameter
		// normal or 1-dimensional as in the fixed-sigma normal.
		VectorBaseMeasure baseMeasure = new VectorBaseMeasure(this, 1, h);
		VectorSufficientStatistic statistic = new VectorSufficientStatistic(this, 1, T.dimensionOfRange(), T);
		family = new com.dortalix.jalrelor.stats.distribution.multivariate.exponentialfamily.MultivariateExponentialFamily(baseMeasure, eta, statistic, A);
	}
}

}
