namespace com.dortalix.jalrelor.stats.distribution.univariate.exponentialfamily {

/// <summary>
/// Base measure for NormalOfExpFamily1. It stores the variance, not sigma.
/// </summary>
[IKVM.Attributes.InnerClassAttribute(null, (IKVM.Attributes.Modifiers)8)]
[IKVM.Attributes.EnclosingMethodAttribute("com.dortalix.jalrelor.stats.distribution.univariate.exponentialfamily.NormalOfExpFamily1", "baseMeasure", "(D)Lcom.dortalix.jalrelor.analysis.function.rn2r1.univariate.UnivariateRealFunction;")]
[IKVM.Attributes.SourceFileAttribute("xab")]
internal sealed class ScaledBaseMeasure : com.dortalix.jalrelor.analysis.function.rn2r1.univariate.AbstractUnivariateRealFunction {
	[IKVM.Attributes.ModifiersAttribute((IKVM.Attributes.Modifiers)4112)]
	internal double sigmaSquared;
	
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	[System.Runtime.CompilerServices.SpecialName]
	public static void clinit() {
	}
	
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	[IKVM.Attributes.LineNumberTableAttribute(173)]
	internal ScaledBaseMeasure(double sigmaSquared) {
		// A variance of 0 makes every value NaN. The exponent becomes 0/0 or -infinity, and the
		// divisor becomes 0.
		this.sigmaSquared = sigmaSquared;
	}
	
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	[IKVM.Attributes.LineNumberTableAttribute(new byte[] { (byte)160, (byte)167, (byte)254, (byte)158, (byte)233, (byte)249, (byte)160, (byte)119 })]
	public override double evaluate(double x) {
		// This is the zero-mean normal density with variance sigmaSquared, which carries the
		// exp(-x^2/(2 sigma^2)) factor and the normalizer. Example: with sigmaSquared = 1 and x =
		// 0 it returns 1/sqrt(2*pi), about 0.399.
		double density = java.lang.Math.exp(-x * x / 2 / sigmaSquared);
		// The constant is 2*pi, so this divides by sqrt(2*pi*sigma^2). sigmaSquared = 4 gives a
		// divisor of about 5.013.
		density = density / java.lang.Math.sqrt(6.283185307179586 * sigmaSquared);
		return density;
	}

	[IKVM.Attributes.HideFromJavaAttribute]
	static ScaledBaseMeasure() {
		// Java sets up a superclass's statics before a subclass's, but C# does not, so that setup
		// is called here.
		com.dortalix.jalrelor.analysis.function.rn2r1.univariate.AbstractUnivariateRealFunction.clinit();
	}
}

}
