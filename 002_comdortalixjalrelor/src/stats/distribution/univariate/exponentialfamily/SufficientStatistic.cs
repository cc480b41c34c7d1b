namespace com.dortalix.jalrelor.stats.distribution.univariate.exponentialfamily {

/// <summary>
/// T(x) for NormalOfExpFamily2, built once in its static constructor with dimension 2.
/// </summary>
[IKVM.Attributes.InnerClassAttribute(null, (IKVM.Attributes.Modifiers)8)]
[IKVM.Attributes.EnclosingMethodAttribute("com.dortalix.jalrelor.stats.distribution.univariate.exponentialfamily.NormalOfExpFamily2", null, null)]
[IKVM.Attributes.SourceFileAttribute("dt")]
internal sealed class SufficientStatistic : com.dortalix.jalrelor.analysis.function.rn2rm.AbstractR1RnFunction {
	
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	[IKVM.Attributes.LineNumberTableAttribute(255)]
	internal SufficientStatistic(int dimension) : base(dimension) {
	}
	
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	[IKVM.Attributes.LineNumberTableAttribute(188)]
	public override com.dortalix.jalrelor.algebra.linear.vector.doubles.Vector evaluate(double x) {
		// Example: x = 3 gives (3, 9). x^2 overflows to infinity once |x| exceeds about 1.34e154.
		com.dortalix.jalrelor.algebra.linear.vector.doubles.dense.DenseVector.clinit();
		// The result is (x, x^2), which pairs with the natural parameters (mu/sigma^2, -1/(2
		// sigma^2)), so their dot product gives mu*x/sigma^2 - x^2/(2 sigma^2).
		return new com.dortalix.jalrelor.algebra.linear.vector.doubles.dense.DenseVector(new double[]{x, x * x});
	}
}

}
