namespace com.dortalix.jalrelor.stats.distribution.univariate.exponentialfamily {

/// <summary>
/// Log-partition A(theta) for NormalOfExpFamily1, where theta holds mu only.
/// </summary>
[IKVM.Attributes.InnerClassAttribute(null, (IKVM.Attributes.Modifiers)8)]
[IKVM.Attributes.EnclosingMethodAttribute("com.dortalix.jalrelor.stats.distribution.univariate.exponentialfamily.NormalOfExpFamily1", "logPartition", "(D)Lcom.dortalix.jalrelor.analysis.function.rn2r1.RealScalarFunction;")]
[IKVM.Attributes.SourceFileAttribute("xab")]
internal sealed class ScaledLogPartition : com.dortalix.jalrelor.analysis.function.rn2r1.AbstractRealScalarFunction {
	[IKVM.Attributes.ModifiersAttribute((IKVM.Attributes.Modifiers)4112)]
	internal double sigma;
	
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	[IKVM.Attributes.LineNumberTableAttribute(136)]
	internal ScaledLogPartition(int dimension, double sigma) : base(dimension) {
		this.sigma = sigma;
	}
	
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	[IKVM.Attributes.LineNumberTableAttribute(new byte[] { (byte)160, (byte)126, (byte)233, (byte)159, (byte)79, (byte)253, (byte)160, (byte)212 })]
	public java.lang.Double evaluate(com.dortalix.jalrelor.algebra.linear.vector.doubles.Vector theta) {
		// With eta = mu/sigma this equals eta^2/2. For example, eta = 0.5 gives the same 0.125.
		double mu = theta.get(1);
		// The ln(sigma) term found in the two-parameter form is absent because it sits in the base
		// measure's normalizer. Example: mu = 1 and sigma = 2 give 0.125.
		double value = mu * mu / 2 / sigma / sigma;
		return java.lang.Double.valueOf(value);
	}
	
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	[IKVM.Attributes.ModifiersAttribute((IKVM.Attributes.Modifiers)4161)]
	[IKVM.Attributes.LineNumberTableAttribute(136)]
	public override object evaluate(object theta) {
		// Untyped entry point. A theta that is not a Vector fails the cast with
		// InvalidCastException.
		return evaluate((com.dortalix.jalrelor.algebra.linear.vector.doubles.Vector)theta);
	}
}

}
