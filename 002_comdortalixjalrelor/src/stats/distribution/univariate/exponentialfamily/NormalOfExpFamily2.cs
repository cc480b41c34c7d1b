namespace com.dortalix.jalrelor.stats.distribution.univariate.exponentialfamily {
/// <summary>
/// Both mu and sigma are parameters here, so every function has dimension 2, and the constructor
/// takes no arguments.
/// </summary>
[IKVM.Attributes.SourceFileAttribute("dt")]
public class NormalOfExpFamily2 : ExponentialFamily {
	private static com.dortalix.jalrelor.analysis.function.rn2rm.AbstractR1RnFunction sufficientStatistic;
	private static com.dortalix.jalrelor.analysis.function.rn2r1.RealScalarFunction logPartition;
	private static com.dortalix.jalrelor.analysis.function.rn2rm.RealVectorFunction naturalParameters;
	private static com.dortalix.jalrelor.analysis.function.rn2r1.univariate.UnivariateRealFunction baseMeasure;
	
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	[System.Runtime.CompilerServices.SpecialName]
	public static void clinit() {
	}
	
	/// <summary>
	/// The four functions are built once and shared by every instance, so any state they held would
	/// be seen by all of them.
	/// </summary>
	[IKVM.Attributes.LineNumberTableAttribute(new byte[] { (byte)47, (byte)234, (byte)88, (byte)236, (byte)160, (byte)134, (byte)235, (byte)89 })]
	static NormalOfExpFamily2() {
		baseMeasure = new BaseMeasure();
		naturalParameters = new NaturalParameterMap(2, 2);
		sufficientStatistic = new SufficientStatistic(2);
		logPartition = new NormalLogPartition(2);
	}
	
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	[IKVM.Attributes.LineNumberTableAttribute(new byte[] { (byte)160, (byte)157, (byte)252, (byte)159, (byte)136 })]
	public NormalOfExpFamily2() : base(baseMeasure, naturalParameters, sufficientStatistic, logPartition) {
	}
}

}
