/*
 * Computes the gradient of the negated average log-likelihood over the parameter vector; GARCHFit
 * uses it as the analytic gradient of its optimization problem. evaluate replays the variance
 * recursion of AverageLogLikelihoodFunction from the same sample-variance seed. Alongside it, the
 * method carries a vector d[l] for each observation, built from a constant 1, the lagged e² and
 * the lagged σ², plus earlier vectors weighted by the GARCH coefficients. Each scored observation
 * adds d[l] times the derivative of its log-likelihood term, and the sum is then averaged and
 * negated.
 */
using System;

namespace com.dortalix.jalrelor.stats.timeseries.linear.univariate.stationaryprocess.garch
{
    [global::IKVM.Attributes.Implements(new string[] { "com.dortalix.jalrelor.analysis.function.rn2rm.RealVectorFunction" })]
	[global::IKVM.Attributes.SourceFile("vg")]
	[global::IKVM.Attributes.EnclosingMethod("com.dortalix.jalrelor.stats.timeseries.linear.univariate.stationaryprocess.garch.GARCHFit", "break", "([DII)Lcom.dortalix.jalrelor.analysis.function.rn2rm.RealVectorFunction;")]
	[global::IKVM.Attributes.InnerClass((string) null, 0)]
	internal class GradientVectorFunction : java.lang.Object, com.dortalix.jalrelor.analysis.function.rn2rm.RealVectorFunction, com.dortalix.jalrelor.analysis.function.Function {
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Synthetic)]
		internal int ArchOrder;
		
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Final)]
		internal int maxPQ;
		
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Synthetic)]
		internal double[] Data;
		
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Synthetic)]
		internal int GarchOrder;
		
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Synthetic)]
		internal GARCHFit owner;
		
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 159, 185, 255, 6, 160, 128})]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal GradientVectorFunction(GARCHFit fit, int p, int q, double[] e_t) {
			owner = fit;
			GarchOrder = p;
			ArchOrder = q;
			Data = e_t;
			
			maxPQ = java.lang.Math.max(GarchOrder, ArchOrder);
		}

		[global::IKVM.Attributes.LineNumberTable(new byte[] { 117, 255, 0, 159, 179, 254, 160, 186, 237, 159, 42, 235, 160, 66, 253, 59, 238, 3, 230, 160, 215, 238, 159, 116, 237, 106, 241, 22, 232, 83, 252, 160, 123, 246, 158, 246, 248, 79, 231, 41, 244, 160, 142, 231, 160, 127, 240, 159, 15, 255, 21, 160, 158, 237, 2, 244, 159, 145, 239, 160, 173, 232, 88, 250, 159, 58, 254, 161, 52, 255, 3, 18, 235, 160, 151, 255, 22, 38})]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual com.dortalix.jalrelor.algebra.linear.vector.doubles.Vector evaluate(com.dortalix.jalrelor.algebra.linear.vector.doubles.Vector X) {
			// The p GARCH coefficients: entries q+1 through parameterCount-1 of the layout used by
			// createModel.
			double[] array = java.util.Arrays.copyOfRange(X.toArray(), ArchOrder + 1, GARCHFit.GetParameterCount(owner));
			com.dortalix.jalrelor.stats.timeseries.linear.univariate.stationaryprocess.garch.GARCHModel garchModel = GARCHFit.CreateModelFor(owner, X.toArray(), GarchOrder, ArchOrder);
			com.dortalix.jalrelor.algebra.linear.vector.doubles.Vector[] d_et2 = new com.dortalix.jalrelor.algebra.linear.vector.doubles.Vector[Data.Length];
			// Seed vectors for the first max(p, q) observations: all zero except a 1.0 at index 1.
			for (int i = 0; i < maxPQ; i++) {
				com.dortalix.jalrelor.algebra.linear.vector.doubles.dense.DenseVector.clinit();
				d_et2[i] = new com.dortalix.jalrelor.algebra.linear.vector.doubles.dense.DenseVector(GARCHFit.GetParameterCount(owner), 0.0);
				d_et2[i].set(1, 1.0);
			}
			double[] sigma2 = new double[Data.Length];
			for (int j = 0; j < maxPQ; j++) {
				sigma2[j] = GARCHFit.GetSampleVariance(owner);
			}
			com.dortalix.jalrelor.algebra.linear.vector.doubles.dense.DenseVector.clinit();
			// Running sum of the contributions from each scored observation, one entry per
			// parameter.
			object obj = new com.dortalix.jalrelor.algebra.linear.vector.doubles.dense.DenseVector(GARCHFit.GetParameterCount(owner), 0.0);
			for (int l = maxPQ; l < Data.Length; l++) {
				double[] aa_et2 = java.util.Arrays.copyOfRange(Data, l - ArchOrder, l);
				com.dortalix.jalrelor.number.DoubleUtils.reverse(aa_et2);
				double[] asigma = java.util.Arrays.copyOfRange(sigma2, l - GarchOrder, l);
				com.dortalix.jalrelor.number.DoubleUtils.reverse(asigma);
				sigma2[l] = garchModel.sigma2(aa_et2, asigma);
				com.dortalix.jalrelor.algebra.linear.vector.doubles.dense.DenseVector.clinit();
				// The direct part, ordered like the parameter vector: 1 for the constant, then the
				// q reversed lagged e², then the p reversed lagged σ². Its length is 1 + q + p
				// because the slices hold q and p entries.
				d_et2[l] = new com.dortalix.jalrelor.algebra.linear.vector.doubles.dense.DenseVector(com.dortalix.jalrelor.number.DoubleUtils.concat(new double[][] { (new double[]
				{
					1.0
				}), aa_et2, asigma }));
				// Adds β_m times the vector from m steps back, which carries the dependence on
				// earlier σ² forward. l - m never goes below 0, because l ≥ max(p, q) ≥ m.
				for (int m = 1; m <= GarchOrder; m++) {
					com.dortalix.jalrelor.algebra.linear.vector.doubles.Vector v = d_et2[l - m].scaled(array[m - 1]);
					d_et2[l] = d_et2[l].add(v);
				}
				// Chain rule on -0.5 * (ln σ² + e²/σ²): the factor is 0.5/σ² * (e²/σ² - 1). For
				// example, σ² = 2 and e² = 4 give 0.25 * (2 - 1) = 0.25.
				com.dortalix.jalrelor.algebra.linear.vector.doubles.Vector d_sigma2 = d_et2[l].scaled(0.5 / sigma2[l]);
				d_sigma2 = d_sigma2.scaled(Data[l] / sigma2[l] - 1.0);
				obj = ((com.dortalix.jalrelor.algebra.linear.vector.doubles.Vector)obj).add(d_sigma2);
			}
			// Averages over the scored observations only, negated: the minimizer's objective is
			// the negated likelihood. This divides by zero when the series is no longer than
			// max(p, q).
			double num = -1.0 / (double)(Data.Length - maxPQ);
			return ((com.dortalix.jalrelor.algebra.linear.vector.doubles.Vector)obj).scaled(num);
		}

		[global::IKVM.Attributes.LineNumberTable(43)]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Bridge)]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual object evaluate(object X) {
			return evaluate((com.dortalix.jalrelor.algebra.linear.vector.doubles.Vector)X);
		}

		// Equals parameterCount, the length of the vectors evaluate accepts.
		[global::IKVM.Attributes.LineNumberTable(290)]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual int dimensionOfDomain() {
			return GARCHFit.GetParameterCount(owner);
		}

        public virtual int dimensionOfRange() {
			return 1;
		}
	}
}
