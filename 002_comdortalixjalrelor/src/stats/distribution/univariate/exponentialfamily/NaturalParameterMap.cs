namespace com.dortalix.jalrelor.stats.distribution.univariate.exponentialfamily {

/// <summary>
/// Maps the normal's (mu, sigma) to its natural parameters (mu / sigma^2, -1 / (2 sigma^2)).
/// </summary>
[IKVM.Attributes.InnerClassAttribute(null, (IKVM.Attributes.Modifiers)8)]
[IKVM.Attributes.EnclosingMethodAttribute("com.dortalix.jalrelor.stats.distribution.univariate.exponentialfamily.NormalOfExpFamily2", null, null)]
[IKVM.Attributes.SourceFileAttribute("dt")]
internal sealed class NaturalParameterMap : com.dortalix.jalrelor.analysis.function.rn2rm.AbstractRealVectorFunction {
	
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	[IKVM.Attributes.LineNumberTableAttribute(121)]
	internal NaturalParameterMap(int dimensionOfDomain, int dimensionOfRange) : base(dimensionOfDomain, dimensionOfRange) {
	}
	
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	[IKVM.Attributes.LineNumberTableAttribute(new byte[] { (byte)55, (byte)233, (byte)118, (byte)105, (byte)229, (byte)160, (byte)109, (byte)229, (byte)159, (byte)31, (byte)238, (byte)160, (byte)153 })]
	public com.dortalix.jalrelor.algebra.linear.vector.doubles.Vector evaluate(com.dortalix.jalrelor.algebra.linear.vector.doubles.Vector theta) {
		double mu = theta.get(1);
		double sigma = theta.get(2);
		// Only sigma squared is used here, so the sign of sigma does not change the parameters.
		double variance = sigma * sigma;
		// With sigma = 0 both divisions are by zero: eta2 becomes negative infinity, and eta1
		// becomes infinite or NaN.
		double eta1 = mu / variance;
		// Example: mu = 1 and sigma = 2 give the parameters (0.25, -0.125). The second parameter
		// is always negative for a finite, nonzero sigma.
		double eta2 = -0.5 / variance;
		com.dortalix.jalrelor.algebra.linear.vector.doubles.dense.DenseVector.clinit();
		return new com.dortalix.jalrelor.algebra.linear.vector.doubles.dense.DenseVector(new double[]{eta1, eta2});
	}
	
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	[IKVM.Attributes.ModifiersAttribute((IKVM.Attributes.Modifiers)4161)]
	[IKVM.Attributes.LineNumberTableAttribute(121)]
	public override object evaluate(object theta) {
		// The untyped overload. A theta that is not a Vector throws InvalidCastException on the
		// cast.
		return evaluate((com.dortalix.jalrelor.algebra.linear.vector.doubles.Vector)theta);
	}
}

}
