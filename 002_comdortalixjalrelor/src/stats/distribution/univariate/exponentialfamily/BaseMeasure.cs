namespace com.dortalix.jalrelor.stats.distribution.univariate.exponentialfamily {

[IKVM.Attributes.InnerClassAttribute(null, (IKVM.Attributes.Modifiers)8)]
[IKVM.Attributes.EnclosingMethodAttribute("com.dortalix.jalrelor.stats.distribution.univariate.exponentialfamily.NormalOfExpFamily2", null, null)]
[IKVM.Attributes.SourceFileAttribute("dt")]
internal sealed class BaseMeasure : com.dortalix.jalrelor.analysis.function.rn2r1.univariate.AbstractUnivariateRealFunction {
	
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	[System.Runtime.CompilerServices.SpecialName]
	public static void clinit() {
	}
	
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	[IKVM.Attributes.LineNumberTableAttribute(97)]
	internal BaseMeasure() {
	}
	
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	[IKVM.Attributes.LineNumberTableAttribute(42)]
	public override double evaluate(double x) {
		// The value 6.283185307179586 is 2*pi, so this returns 1/sqrt(2*pi) for every x. The
		// x-dependent part of the normal density is carried entirely by the natural-parameter and
		// statistic terms.
		return 1 / java.lang.Math.sqrt(6.283185307179586);
	}
	
	[IKVM.Attributes.HideFromJavaAttribute]
	static BaseMeasure() {
		com.dortalix.jalrelor.analysis.function.rn2r1.univariate.AbstractUnivariateRealFunction.clinit();
	}
}

}
