namespace com.dortalix.jalrelor.stats.distribution.univariate.exponentialfamily {
/// <summary>
/// The normal family with sigma fixed and mu as the only parameter. The exponent is split as
/// (mu/sigma)*(x/sigma), and the x^2 term sits in the base measure.
/// </summary>
[IKVM.Attributes.SourceFileAttribute("xab")]
public class NormalOfExpFamily1 : ExponentialFamily {
	
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	[IKVM.Attributes.LineNumberTableAttribute(new byte[] { (byte)74, (byte)231, (byte)113 })]
	private static com.dortalix.jalrelor.analysis.function.rn2r1.univariate.UnivariateRealFunction baseMeasure(double sigma) {
		// The base measure gets the variance, not sigma. sigma = 2 gives 4, and sigma = -2 gives
		// the same density.
		double sigmaSquared = sigma * sigma;
		return new ScaledBaseMeasure(sigmaSquared);
	}
	
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	[IKVM.Attributes.LineNumberTableAttribute(160)]
	private static com.dortalix.jalrelor.analysis.function.rn2rm.RealVectorFunction naturalParameters(double sigma) {
		return new ScaledNaturalParameterMap(1, 1, sigma);
	}
	
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	[IKVM.Attributes.LineNumberTableAttribute(188)]
	private static com.dortalix.jalrelor.analysis.function.rn2rm.AbstractR1RnFunction sufficientStatistic(double sigma) {
		return new ScaledSufficientStatistic(1, sigma);
	}
	
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	[IKVM.Attributes.LineNumberTableAttribute(136)]
	private static com.dortalix.jalrelor.analysis.function.rn2r1.RealScalarFunction logPartition(double sigma) {
		return new ScaledLogPartition(1, sigma);
	}
	
	/// <summary>
	/// sigma must be nonzero. Every piece divides by sigma or its square, and 0 yields NaN or
	/// infinities rather than an exception.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	[IKVM.Attributes.LineNumberTableAttribute(new byte[] { (byte)160, (byte)157, (byte)255, (byte)5, (byte)159, (byte)136 })]
	public NormalOfExpFamily1(double sigma) : base(baseMeasure(sigma), naturalParameters(sigma), sufficientStatistic(sigma), logPartition(sigma)) {
	}
}

}
