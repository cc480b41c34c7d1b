/*
 * Squares a single value; GARCHFit maps it over the residual series with DoubleUtils.foreach to
 * produce the e² data that the likelihood and the gradient read.
 */
namespace com.dortalix.jalrelor.stats.timeseries.linear.univariate.stationaryprocess.garch
{
    [global::IKVM.Attributes.InnerClass((string) null, 0)]
	[global::IKVM.Attributes.EnclosingMethod("com.dortalix.jalrelor.stats.timeseries.linear.univariate.stationaryprocess.garch.GARCHFit", "<init>", "([DIIDILcom.dortalix.jalrelor.stats.timeseries.linear.univariate.stationaryprocess.garch.GARCHFit$GRADIENT;)V")]
	[global::IKVM.Attributes.SourceFile("vg")]
	internal class SquareFunction : com.dortalix.jalrelor.analysis.function.rn2r1.univariate.AbstractUnivariateRealFunction {
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Synthetic)]
		internal GARCHFit owner;

		[global::IKVM.Attributes.LineNumberTable(249)]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal SquareFunction(GARCHFit fit) {
			owner = fit;
		}

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        public static void clinit() {
		}

		/// <summary>
		/// No clamping or checks: -3 gives 9, and NaN stays NaN.
		/// </summary>
		public override double evaluate(double x) {
			return x * x;
		}

        /// <summary>
        /// Calls the base type's clinit when this class is initialized.
        /// </summary>
        [global::IKVM.Attributes.HideFromJava]
		static SquareFunction() {
			com.dortalix.jalrelor.analysis.function.rn2r1.univariate.AbstractUnivariateRealFunction.clinit();
		}
	}
}
