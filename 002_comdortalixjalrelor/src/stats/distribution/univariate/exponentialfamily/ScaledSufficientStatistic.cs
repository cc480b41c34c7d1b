namespace com.dortalix.jalrelor.stats.distribution.univariate.exponentialfamily {

/// <summary>
/// T(x) = x/sigma as a vector of length 1. sigma must equal the one in the natural parameter map,
/// or the cross term stops being mu*x/sigma^2.
/// </summary>
[IKVM.Attributes.InnerClassAttribute(null, (IKVM.Attributes.Modifiers)8)]
[IKVM.Attributes.EnclosingMethodAttribute("com.dortalix.jalrelor.stats.distribution.univariate.exponentialfamily.NormalOfExpFamily1", "sufficientStatistic", "(D)Lcom.dortalix.jalrelor.analysis.function.rn2rm.AbstractR1RnFunction;")]
[IKVM.Attributes.SourceFileAttribute("xab")]
internal sealed class ScaledSufficientStatistic : com.dortalix.jalrelor.analysis.function.rn2rm.AbstractR1RnFunction {
	[IKVM.Attributes.ModifiersAttribute((IKVM.Attributes.Modifiers)4112)]
	internal double sigma;
	
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	[IKVM.Attributes.LineNumberTableAttribute(188)]
	internal ScaledSufficientStatistic(int dimension, double sigma) : base(dimension) {
		this.sigma = sigma;
	}
	
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	[IKVM.Attributes.LineNumberTableAttribute(new byte[] { (byte)160, (byte)166, (byte)235, (byte)158, (byte)248 })]
	public override com.dortalix.jalrelor.algebra.linear.vector.doubles.Vector evaluate(double x) {
		// Dividing by sigma here and in the natural parameter gives a product of
		// (mu/sigma)*(x/sigma) = mu*x/sigma^2, which is the cross term of the normal exponent.
		double scaled = x / sigma;
		// Example: x = 3 and sigma = 2 give 1.5. With eta = 1.5, the product is 2.25 = 9/4.
		com.dortalix.jalrelor.algebra.linear.vector.doubles.dense.DenseVector.clinit();
		return new com.dortalix.jalrelor.algebra.linear.vector.doubles.dense.DenseVector(new double[]{scaled});
	}
}

}
