namespace com.dortalix.jalrelor.stats.distribution.univariate.exponentialfamily {

[IKVM.Attributes.InnerClassAttribute(null, (IKVM.Attributes.Modifiers)8)]
[IKVM.Attributes.EnclosingMethodAttribute("com.dortalix.jalrelor.stats.distribution.univariate.exponentialfamily.NormalOfExpFamily2", null, null)]
[IKVM.Attributes.SourceFileAttribute("dt")]
internal sealed class NormalLogPartition : com.dortalix.jalrelor.analysis.function.rn2r1.AbstractRealScalarFunction {
	
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	[IKVM.Attributes.LineNumberTableAttribute(280)]
	internal NormalLogPartition(int dimension) : base(dimension) {
	}
	
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	[IKVM.Attributes.LineNumberTableAttribute(new byte[] { (byte)160, (byte)130, (byte)233, (byte)159, (byte)68, (byte)233, (byte)160, (byte)193, (byte)243, (byte)159, (byte)143, (byte)237, (byte)160, 
	(byte)76, (byte)230, (byte)159, (byte)163 })]
	public java.lang.Double evaluate(com.dortalix.jalrelor.algebra.linear.vector.doubles.Vector theta) {
		// theta is read at indices 1 and 2, so mu is the first entry and sigma the second, using
		// the vector's 1-based indexing.
		double mu = theta.get(1);
		double sigma = theta.get(2);
		// This step divides by sigma twice. A sigma of 0 gives infinity or NaN, since no check is
		// made here.
		double quadratic = mu * mu / 2 / sigma / sigma;
		// The absolute value lets a negative sigma give the same log partition as its positive
		// counterpart.
		double logSigma = java.lang.Math.log(java.lang.Math.abs(sigma));
		// Example: mu = 1 and sigma = 2 give 1/8 + ln 2, which is about 0.818.
		double value = quadratic + logSigma;
		return java.lang.Double.valueOf(value);
	}
	
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	[IKVM.Attributes.ModifiersAttribute((IKVM.Attributes.Modifiers)4161)]
	[IKVM.Attributes.LineNumberTableAttribute(280)]
	public override object evaluate(object theta) {
		return evaluate((com.dortalix.jalrelor.algebra.linear.vector.doubles.Vector)theta);
	}
}

}
