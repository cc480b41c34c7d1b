namespace com.dortalix.jalrelor.stats.distribution.univariate.exponentialfamily {

/// <summary>
/// Maps mu to the single natural parameter eta = mu/sigma, returned as a vector of length 1.
/// </summary>
[IKVM.Attributes.InnerClassAttribute(null, (IKVM.Attributes.Modifiers)8)]
[IKVM.Attributes.EnclosingMethodAttribute("com.dortalix.jalrelor.stats.distribution.univariate.exponentialfamily.NormalOfExpFamily1", "naturalParameters", "(D)Lcom.dortalix.jalrelor.analysis.function.rn2rm.RealVectorFunction;")]
[IKVM.Attributes.SourceFileAttribute("xab")]
internal sealed class ScaledNaturalParameterMap : com.dortalix.jalrelor.analysis.function.rn2rm.AbstractRealVectorFunction {
	[IKVM.Attributes.ModifiersAttribute((IKVM.Attributes.Modifiers)4112)]
	internal double sigma;
	
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	[IKVM.Attributes.LineNumberTableAttribute(160)]
	internal ScaledNaturalParameterMap(int dimensionOfDomain, int dimensionOfRange, double sigma) : base(dimensionOfDomain, dimensionOfRange) {
		this.sigma = sigma;
	}
	
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	[IKVM.Attributes.LineNumberTableAttribute(new byte[] { (byte)160, (byte)83, (byte)233, (byte)159, (byte)132, (byte)234, (byte)125 })]
	public com.dortalix.jalrelor.algebra.linear.vector.doubles.Vector evaluate(com.dortalix.jalrelor.algebra.linear.vector.doubles.Vector theta) {
		// The domain has dimension 1, so get(1) reads its only coordinate. sigma must match the
		// one given to the sufficient statistic.
		double mu = theta.get(1);
		// Example: mu = 3 and sigma = 2 give 1.5.
		double eta = mu / sigma;
		// Runs DenseVector's static setup before the first vector is made.
		com.dortalix.jalrelor.algebra.linear.vector.doubles.dense.DenseVector.clinit();
		return new com.dortalix.jalrelor.algebra.linear.vector.doubles.dense.DenseVector(new double[]{eta});
	}
	
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	[IKVM.Attributes.ModifiersAttribute((IKVM.Attributes.Modifiers)4161)]
	[IKVM.Attributes.LineNumberTableAttribute(160)]
	public override object evaluate(object theta) {
		// Untyped entry point. Anything other than a Vector fails the cast.
		return evaluate((com.dortalix.jalrelor.algebra.linear.vector.doubles.Vector)theta);
	}
}

}
