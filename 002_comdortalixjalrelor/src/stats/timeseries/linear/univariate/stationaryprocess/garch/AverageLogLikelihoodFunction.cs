/*
 * Scores a candidate GARCH parameter vector by the average log-likelihood of a squared-residual
 * series. evaluate asks the owning GARCHFit to turn the vector into a model. It seeds the first
 * max(p, q) conditional variances with the owner's sample variance, then runs the variance
 * recursion forward. It sums GARCHFit.LogLikelihoodTerm for each later observation and divides by
 * their count. NegatedLikelihoodFunction wraps an instance of this so that a minimizer can
 * maximize the result.
 */
using System;

namespace com.dortalix.jalrelor.stats.timeseries.linear.univariate.stationaryprocess.garch
{
    [global::IKVM.Attributes.SourceFile("vg")]
    [global::IKVM.Attributes.InnerClass((string)null, 0)]
    [global::IKVM.Attributes.EnclosingMethod("com.dortalix.jalrelor.stats.timeseries.linear.univariate.stationaryprocess.garch.GARCHFit", "try", "([DII)Lcom.dortalix.jalrelor.analysis.function.rn2r1.RealScalarFunction;")]
	internal class AverageLogLikelihoodFunction : com.dortalix.jalrelor.analysis.function.rn2r1.AbstractRealScalarFunction {
		/// <summary>
		/// Squared residuals, because GARCHFit squares the series before passing it down; entry j
		/// is read as e_j².
		/// </summary>
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Synthetic)]
		internal double[] Data;
		
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Synthetic)]
		internal GARCHFit owner;
		
		/// <summary>
		/// The number of leading observations that only seed the recursion and are never scored. It
		/// is also the first index at which all q lagged e² and p lagged variances exist.
		/// </summary>
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Final)]
		internal int maxPQ;
		
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Synthetic)]
		internal int ArchOrder;
		
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Synthetic)]
		internal int GarchOrder;
		
		/// <summary>
		/// p is stored as the count of lagged variances and q as the count of lagged e².
		/// dimOfDomain goes to the base type as the domain size; GARCHFit passes 1 + q + p.
		/// </summary>
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 159, 169, 255, 8, 160, 76})]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal AverageLogLikelihoodFunction(GARCHFit fit, int dimOfDomain, int p, int q, double[] e_t) : base(dimOfDomain) {
			owner = fit;
			GarchOrder = p;
			ArchOrder = q;
			Data = e_t;
            maxPQ = java.lang.Math.max(GarchOrder, ArchOrder);
		}

		[global::IKVM.Attributes.LineNumberTable(new byte[] { 160, 125, 254, 159, 158, 227, 105, 241, 54, 237, 22, 235, 159, 134, 239, 160, 122, 230, 160, 80, 230, 29, 
		246, 159, 151, 248, 18, 231, 108, 243, 160, 97, 231, 98, 239, 159, 103, 245, 19, 230, 160, 174, 235, 159, 189, 243, 110})]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual java.lang.Double evaluate(com.dortalix.jalrelor.algebra.linear.vector.doubles.Vector X) {
			com.dortalix.jalrelor.stats.timeseries.linear.univariate.stationaryprocess.garch.GARCHModel garchModel = GARCHFit.CreateModelFor(owner, X.toArray(), GarchOrder, ArchOrder);
			// A parameter vector whose model construction fails scores double.MinValue, the most
			// negative finite double, instead of throwing; after negation the minimizer sees a
			// huge objective there.
			if (garchModel == null) {
				return global::java.lang.Double.valueOf(double.MinValue);
			}
			// The series must be longer than max(p, q). A shorter one overruns sigma2 in the
			// seeding loop, and an equal one scores nothing, so 0.0 / 0 gives NaN below.
			double[] sigma2 = new double[Data.Length];
			for (int i = 0; i < maxPQ; i++) {
				sigma2[i] = GARCHFit.GetSampleVariance(owner);
			}
			double num = 0.0;
			for (int j = maxPQ; j < Data.Length; j++) {
				// After reversal the most recent lag comes first; e.g. q = 2, j = 5 copies
				// (Data[3], Data[4]) and reverses it to (Data[4], Data[3]). When q or p is 0 the
				// slice is empty.
				double[] aa_et2 = java.util.Arrays.copyOfRange(Data, j - ArchOrder, j);
				com.dortalix.jalrelor.number.DoubleUtils.reverse(aa_et2);
				double[] asigma = java.util.Arrays.copyOfRange(sigma2, j - GarchOrder, j);
				com.dortalix.jalrelor.number.DoubleUtils.reverse(asigma);
				// Each new variance is written back into sigma2 so that later steps read it as a
				// lag.
				sigma2[j] = garchModel.sigma2(aa_et2, asigma);
				double num2 = GARCHFit.LogLikelihoodTerm(sigma2[j], Data[j]);
				num += num2;
			}
			num /= (double)(Data.Length - maxPQ);
			return global::java.lang.Double.valueOf(num);
		}

        /// <summary>
        /// Casts to Vector, so an argument of any other type throws InvalidCastException.
        /// </summary>
        [global::IKVM.Attributes.LineNumberTable(27)]
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Bridge)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override object evaluate(object X) {
			return evaluate((com.dortalix.jalrelor.algebra.linear.vector.doubles.Vector)X);
		}
	}
}
