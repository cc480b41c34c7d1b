/*
 * Turns the average log-likelihood into a quantity to minimize. The constructor gets an
 * AverageLogLikelihoodFunction for the squared series through GARCHFit.CreateObjectiveFor.
 * evaluate returns the negative of that function's value, so the minimizers in GARCHFit end up
 * maximizing the likelihood. Domain and range sizes are taken from the inner function.
 */
using System;

namespace com.dortalix.jalrelor.stats.timeseries.linear.univariate.stationaryprocess.garch
{
    [global::IKVM.Attributes.Implements(new string[] { "com.dortalix.jalrelor.analysis.function.rn2r1.RealScalarFunction" })]
	[global::IKVM.Attributes.SourceFile("vg")]
	[global::IKVM.Attributes.EnclosingMethod("com.dortalix.jalrelor.stats.timeseries.linear.univariate.stationaryprocess.garch.GARCHFit", "<init>", "([DIIDILcom.dortalix.jalrelor.stats.timeseries.linear.univariate.stationaryprocess.garch.GARCHFit$GRADIENT;)V")]
	[global::IKVM.Attributes.InnerClass((string) null, 0)]
	internal class NegatedLikelihoodFunction : java.lang.Object, com.dortalix.jalrelor.analysis.function.rn2r1.RealScalarFunction, com.dortalix.jalrelor.analysis.function.Function {
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Synthetic)]
		internal int ArchOrder;
		
		// Built once in the constructor and reused by every evaluation. Each evaluation still
		// calls back into owner for the sample variance and for model construction.
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Final)]
		internal global::com.dortalix.jalrelor.analysis.function.rn2r1.RealScalarFunction Inner;
		
		// The squared series; it is stored only so the constructor can pass it to Inner.
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Synthetic)]
		internal double[] Data;
		
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Synthetic)]
		internal int GarchOrder;
		
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Synthetic)]
		internal GARCHFit owner;
		
		// The arguments come in the order (series, p, q), unlike the gradient's (p, q, series). p
		// and q reach Inner as the counts of lagged variances and lagged e².
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 160, 161, 255, 6, 72})]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal NegatedLikelihoodFunction(GARCHFit fit, double[] e_t, int p, int q) {
			owner = fit;
			Data = e_t;
			GarchOrder = p;
			ArchOrder = q;
            Inner = GARCHFit.CreateObjectiveFor(owner, Data, GarchOrder, ArchOrder);
		}

        [global::IKVM.Attributes.LineNumberTable(186)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual java.lang.Double evaluate(com.dortalix.jalrelor.algebra.linear.vector.doubles.Vector X) {
			// A rejected parameter vector, which Inner scores as double.MinValue, comes out here
			// as about +1.8e308, so the minimizer sees it as a very poor point.
			return global::java.lang.Double.valueOf(-((java.lang.Double)Inner.evaluate(X)).doubleValue());
		}

		// Casts to Vector, so an argument of any other type throws InvalidCastException.
		[global::IKVM.Attributes.LineNumberTable(275)]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Bridge)]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual object evaluate(object X) {
			return evaluate((com.dortalix.jalrelor.algebra.linear.vector.doubles.Vector)X);
		}

		[global::IKVM.Attributes.LineNumberTable(82)]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual int dimensionOfDomain() {
			return Inner.dimensionOfDomain();
		}

		[global::IKVM.Attributes.LineNumberTable(47)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual int dimensionOfRange() {
			return Inner.dimensionOfRange();
		}
	}
}
