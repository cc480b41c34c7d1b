/*
 * Fits a GARCH(p, q) model to a residual series by maximizing likelihood and keeps the result for
 * getModel. The constructor squares the series and builds the negated average log-likelihood
 * (NegatedLikelihoodFunction over AverageLogLikelihoodFunction) and its analytic gradient
 * (GradientVectorFunction). It runs a Nelder-Mead search from a fixed start, then refines that
 * point with BFGS steps for as long as each new point still yields a model. The helper classes
 * call back through the internal static accessors for the parameter count, the sample variance and
 * model construction. Parameters are laid out as (constant, q ARCH coefficients, p GARCH
 * coefficients).
 */
using System;

namespace com.dortalix.jalrelor.stats.timeseries.linear.univariate.stationaryprocess.garch {
	[global::IKVM.Attributes.SourceFile("vg")]
	public class GARCHFit : global::java.lang.Object {
		/// <summary>
		/// Fitted model; null when createModel rejects the final parameter vector.
		/// </summary>
		private global::com.dortalix.jalrelor.stats.timeseries.linear.univariate.stationaryprocess.garch.GARCHModel model;

		/// <summary>
		/// 1 + q + p: the length of every parameter vector and the domain size of the objective.
		/// </summary>
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private int parameterCount;

		/// <summary>
		/// Variance of the raw, unsquared series. It seeds the first max(p, q) conditional
		/// variances in both the likelihood and the gradient.
		/// </summary>
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private double sampleVariance;

		/// <summary>
		/// Returns -0.5 * (ln σ² + e²/σ²), a Gaussian log-density of one observation without its
		/// constant; e2 arrives already squared. Example: σ² = 2, e² = 2 gives -0.5 * (0.693 + 1) ≈
		/// -0.847. A σ² of zero or less gives an infinite or NaN result.
		/// </summary>
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 161, 55, 233, 99, 233, 
		159, 142, 237, 5})]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static double computeLogLikelihoodTerm(double sigma2, double e2) {
			double result = java.lang.Math.log(sigma2);
			result += e2 / sigma2;
			result *= -0.5;
			return result;
		}
		
		/// <summary>
		/// Splits the vector into parameters[0] as the constant, parameters[1..q] as ARCH
		/// coefficients and parameters[q+1..parameterCount-1] as GARCH coefficients. For example, p
		/// = 1, q = 2 and (w, a1, a2, b1) give w, (a1, a2) and (b1). A java.lang.Exception during
		/// construction returns null, which is how callers detect a rejected vector; any other
		/// exception propagates.
		/// </summary>
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 160, 224, 255, 32, 160, 
		116, 225, 159, 99})]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private global::com.dortalix.jalrelor.stats.timeseries.linear.univariate.stationaryprocess.garch.GARCHModel createModel(double[] parameters, int p, int q) {
			try {
				GARCHModel.clinit();
				return new global::com.dortalix.jalrelor.stats.timeseries.linear.univariate.stationaryprocess.garch.GARCHModel(parameters[0], java.util.Arrays.copyOfRange(parameters, 1, q + 1), java.util.Arrays.copyOfRange(parameters, q + 1, parameterCount));
			}
			catch (global::System.Exception exx) {
				if (global::IKVM.Runtime.ByteCodeHelper.MapException<global::java.lang.Exception>(exx, global::IKVM.Runtime.ByteCodeHelper.MapFlags.Unused) == null) {
					throw;
				}
				return null;
			}
		}

		/// <summary>
		/// The objective's domain size is parameterCount.
		/// </summary>
		[global::IKVM.Attributes.LineNumberTable(27)]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private global::com.dortalix.jalrelor.analysis.function.rn2r1.RealScalarFunction createLogLikelihood(double[] e_t2, int p, int q) {
			return new AverageLogLikelihoodFunction(this, parameterCount, p, q, e_t2);
		}

		[global::IKVM.Attributes.LineNumberTable(43)]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private global::com.dortalix.jalrelor.analysis.function.rn2rm.RealVectorFunction createGradient(double[] e_t2, int p, int q) {
			return new GradientVectorFunction(this, p, q, e_t2);
		}

		[global::IKVM.Attributes.LineNumberTable(new byte[] { 159, 158, 232, 160, 142, 
		235, 160, 86, 242, 159, 68, 237, 160, 219, 234, 37, 
		234, 89, 234, 159, 181, 251, 159, 170, 255, 8, 160, 131, 
		250, 26, 236, 159, 106, 235, 89, 244, 159, 180, 237, 160, 254, 
		235, 159, 62, 233, 160, 131, 238, 123, 233, 73, 236, 159, 68, 
		226, 160, 88, 228, 159, 157, 251, 23, 226, 160, 228, 225, 159, 125, 
		233, 160, 158, 240, 159, 95})]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public GARCHFit(double[] e_t, int p, int q, double epsilon, int maxIterations, global::com.dortalix.jalrelor.stats.timeseries.linear.univariate.stationaryprocess.garch.GARCHFit.GRADIENT grad) {
			// These two fields must be set before the helper objects below are created, because
			// those objects read them through the static accessors.
			parameterCount = 1 + q + p;
			this.sampleVariance = new global::com.dortalix.jalrelor.stats.descriptive.moment.Variance(e_t).value();
			// The likelihood and the gradient both work on e², while sampleVariance above comes
			// from the raw series.
			double[] array = com.dortalix.jalrelor.number.DoubleUtils.@foreach(e_t, new SquareFunction(this));
			java.lang.Object obj = new NegatedLikelihoodFunction(this, array, p, q);
			global::com.dortalix.jalrelor.analysis.function.rn2rm.RealVectorFunction grad2 = this.createGradient(array, p, q);
			global::com.dortalix.jalrelor.algebra.linear.vector.doubles.dense.DenseVector.clinit();
			// The starting point is 0.05 in every entry, then the entry at index 1 becomes
			// sampleVariance * (0.8 - 0.05 * (q + p)). For example, variance 2 with p = q = 1
			// gives 2 * 0.7 = 1.4.
			global::com.dortalix.jalrelor.algebra.linear.vector.doubles.dense.DenseVector denseVector = new global::com.dortalix.jalrelor.algebra.linear.vector.doubles.dense.DenseVector(parameterCount, 0.05);
			denseVector.set(1, sampleVariance * (0.8 - 0.05 * (double)(q + p)));
			// With NumericalGradientMode the problem carries only the objective; with the other
			// mode GradientVectorFunction is attached as its gradient.
			global::com.dortalix.jalrelor.optimization.problem.C2OptimProblemImpl optProblem = (grad == com.dortalix.jalrelor.stats.timeseries.linear.univariate.stationaryprocess.garch.GARCHFit.GRADIENT.NumericalGradientMode ? (new global::com.dortalix.jalrelor.optimization.problem.C2OptimProblemImpl((global::com.dortalix.jalrelor.analysis.function.rn2r1.RealScalarFunction)obj)) : new global::com.dortalix.jalrelor.optimization.problem.C2OptimProblemImpl((global::com.dortalix.jalrelor.analysis.function.rn2r1.RealScalarFunction)obj, grad2));
			global::com.dortalix.jalrelor.optimization.multivariate.unconstrained.NelderMeadMinimizer nelderMeadMinimizer = new global::com.dortalix.jalrelor.optimization.multivariate.unconstrained.NelderMeadMinimizer(epsilon, maxIterations);
			global::com.dortalix.jalrelor.optimization.multivariate.unconstrained.NelderMeadMinimizer.Solution minimum = nelderMeadMinimizer.solve(optProblem);
			// The simplex search needs no gradient. Its result is where the quasi-Newton stage
			// starts, and the fallback answer if that stage fails.
			global::com.dortalix.jalrelor.algebra.linear.vector.doubles.Vector vector = minimum.search(new global::com.dortalix.jalrelor.algebra.linear.vector.doubles.Vector[1] { denseVector });
			// BFGS starts from the simplex result and is stepped one iterate at a time, so each
			// iterate can be checked before it is accepted.
			try {
				global::com.dortalix.jalrelor.optimization.multivariate.unconstrained.quasinewton.BFGSMinimizer bFGSMinimizer = new global::com.dortalix.jalrelor.optimization.multivariate.unconstrained.quasinewton.BFGSMinimizer(false, epsilon, maxIterations);
				global::com.dortalix.jalrelor.optimization.problem.IterativeMinimizer iterativeMinimizer2 = bFGSMinimizer.solve(optProblem);
				iterativeMinimizer2.setInitials(vector);
				// Runs at most maxIterations steps. The first step whose parameters createModel
				// rejects ends the loop, and vector keeps the last accepted point.
				for (int i = 0; i < maxIterations; i++) {
					global::com.dortalix.jalrelor.algebra.linear.vector.doubles.Vector vector2 = (global::com.dortalix.jalrelor.algebra.linear.vector.doubles.Vector)iterativeMinimizer2.step();
					double[] array2 = vector2.toArray();
					if (this.createModel(array2, p, q) == null) {
						break;
					}
					vector = vector2;
				}
			}
			catch (global::System.Exception exx) {
				// A java.lang.Exception thrown in the BFGS stage is swallowed and the last
				// accepted point stands; any other exception is rethrown.
				if (global::IKVM.Runtime.ByteCodeHelper.MapException<global::java.lang.Exception>(exx, global::IKVM.Runtime.ByteCodeHelper.MapFlags.Unused) == null) {
					throw;
				}
			}

			double[] values = vector.toArray();
			// The model is rebuilt from the final point; if that point is rejected, model stays
			// null.
			model = this.createModel(values, p, q);
		}
		
		[global::IKVM.Attributes.LineNumberTable(42)]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static double LogLikelihoodTerm(double sigma2, double e2) {
			return GARCHFit.computeLogLikelihoodTerm(sigma2, e2);
		}

		/// <summary>
		/// Defaults: tolerance 1e-8, at most 300 iterations for each stage, and the analytic
		/// gradient.
		/// </summary>
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 82, 254, 34})]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public GARCHFit(double[] e_t, int p, int q) : this(e_t, p, q, 1E-08, 300, global::com.dortalix.jalrelor.stats.timeseries.linear.univariate.stationaryprocess.garch.GARCHFit.GRADIENT.AnalyticalGradientMode) {
		}
		
		/// <summary>
		/// This and the other internal static accessors give the helper classes read access to
		/// private state and methods.
		/// </summary>
		[global::IKVM.Attributes.LineNumberTable(42)]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
		internal static int GetParameterCount(GARCHFit fit) {
			return fit.parameterCount;
		}
		
		/// <summary>
		/// Returns the average log-likelihood, not negated, for a series that is already squared.
		/// </summary>
		[global::IKVM.Attributes.LineNumberTable(42)]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static global::com.dortalix.jalrelor.analysis.function.rn2r1.RealScalarFunction CreateObjectiveFor(GARCHFit fit, double[] e_t2, int p, int q) {
			return fit.createLogLikelihood(e_t2, p, q);
		}
		
		/// <summary>
		/// Returns null for a rejected parameter vector; see createModel.
		/// </summary>
		[global::IKVM.Attributes.LineNumberTable(42)]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static global::com.dortalix.jalrelor.stats.timeseries.linear.univariate.stationaryprocess.garch.GARCHModel CreateModelFor(GARCHFit fit, double[] parameters, int p, int q) {
			return fit.createModel(parameters, p, q);
		}

		public virtual global::com.dortalix.jalrelor.stats.timeseries.linear.univariate.stationaryprocess.garch.GARCHModel getModel() {
			return model;
		}

        [global::IKVM.Attributes.LineNumberTable(42)]
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
        internal static double GetSampleVariance(GARCHFit fit) {
			return fit.sampleVariance;
		}

		/// <summary>
		/// Chooses whether the optimization problem gets the analytic gradient or no gradient at
		/// all.
		/// </summary>
		[global::System.Serializable]
		[global::IKVM.Attributes.InnerClass((string)null, global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Enum)]
		[global::IKVM.Attributes.Signature("Ljava/lang/Enum<Lcom/dortalix/jalrelor/stats/timeseries/linear/univariate/stationaryproce" +
			"ss/garch/GARCHFit$GRADIENT;>;")]
		[global::IKVM.Attributes.SourceFile("vg")]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Super | global::IKVM.Attributes.Modifiers.Enum)]
		public sealed class GRADIENT : global::java.lang.Enum {
			/// <summary>
			/// Both constants in ordinal order; values() hands out a copy, so callers cannot change
			/// this array.
			/// </summary>
			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Synthetic)]
			private static GARCHFit.GRADIENT[] allValues;

			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
			internal static GARCHFit.GRADIENT NumericalGradientMode;

			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
			internal static GARCHFit.GRADIENT AnalyticalGradientMode;

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::System.Runtime.CompilerServices.SpecialName]
			public static void clinit() {
			}

			[global::IKVM.Attributes.LineNumberTable(2)]
			[global::IKVM.Attributes.Signature("()V")]
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			private GRADIENT(string name, int ordinal) : base(name, ordinal) {
                GC.KeepAlive(this);
            }

            /// <summary>
            /// Accepts only "ANALYTICAL" and "NUMERICAL"; any other name makes
            /// java.lang.Enum.valueOf throw.
            /// </summary>
            [global::IKVM.Attributes.LineNumberTable(2)]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static GARCHFit.GRADIENT valueOf(string name) {
				return (GARCHFit.GRADIENT)global::java.lang.Enum.valueOf(global::ikvm.@internal.ClassLiteral<GARCHFit.GRADIENT>.Value, name);
			}
			
			[global::IKVM.Attributes.LineNumberTable(new byte[] { 159, 173, 240, 160, 74, 240, 159, 153})]
			static GRADIENT() {
				// ANALYTICAL gets ordinal 0 and NUMERICAL ordinal 1. allValues is filled only
				// after both constants exist.
				GARCHFit.GRADIENT.AnalyticalGradientMode = new GARCHFit.GRADIENT("ANALYTICAL", 0);
				GARCHFit.GRADIENT.NumericalGradientMode = new GARCHFit.GRADIENT("NUMERICAL", 1);
				GARCHFit.GRADIENT.allValues = new global::com.dortalix.jalrelor.stats.timeseries.linear.univariate.stationaryprocess.garch.GARCHFit.GRADIENT[2] { AnalyticalGradientMode, NumericalGradientMode };
			}
			
			[global::IKVM.Attributes.LineNumberTable(2)]
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public static GARCHFit.GRADIENT[] values() {
				return (GARCHFit.GRADIENT[])GARCHFit.GRADIENT.allValues.Clone();
			}

            [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Enum)]
            public static global::com.dortalix.jalrelor.stats.timeseries.linear.univariate.stationaryprocess.garch.GARCHFit.GRADIENT NUMERICAL {
                [global::IKVM.Attributes.HideFromJava]
                get {
				    return NumericalGradientMode;
			    }
		    }

            [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Enum)]
            public static global::com.dortalix.jalrelor.stats.timeseries.linear.univariate.stationaryprocess.garch.GARCHFit.GRADIENT ANALYTICAL {
                [global::IKVM.Attributes.HideFromJava]
                get {
				    return AnalyticalGradientMode;
			    }
		    }

            /// <summary>
            /// These numbers are not the ordinals: NUMERICAL is 1 and ANALYTICAL is 2 here, but
            /// their ordinals are 1 and 0.
            /// </summary>
            [global::System.Serializable]
            [global::IKVM.Attributes.HideFromJava]
            public enum __Enum
            {
                NUMERICAL = 1,
                ANALYTICAL = 2,
            }
        }
    }
}
