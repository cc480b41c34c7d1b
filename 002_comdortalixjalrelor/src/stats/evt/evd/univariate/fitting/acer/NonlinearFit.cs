/*
 * Fits the four ACER parameters (q, b, a, c) to pairs of barrier level and mean exceedance rate by
 * minimizing a weighted residual sum of squares in log space. The main fit path keeps only usable
 * points, weights each by the inverse squared log width of its confidence band, and starts from a
 * linear fit. From there an SQP active-set minimizer refines the parameters under six inequality
 * constraints. Each constraint is one of the small scalar function classes below. A point counts
 * as feasible when its function value is non-negative.
 */
using System;

namespace com.dortalix.jalrelor.stats.evt.evd.univariate.fitting.acer
{
using AbstractRealScalarFunction = com.dortalix.jalrelor.analysis.function.rn2r1.AbstractRealScalarFunction;
using RealScalarFunction = com.dortalix.jalrelor.analysis.function.rn2r1.RealScalarFunction;
using DenseVector = com.dortalix.jalrelor.algebra.linear.vector.doubles.dense.DenseVector;
using Vector = com.dortalix.jalrelor.algebra.linear.vector.doubles.Vector;
using ArgumentAssertion = com.dortalix.jalrelor.misc.ArgumentAssertion;
using Package = com.dortalix.jalrelor.misc.license.Package;
using DoubleArrayMath = com.dortalix.jalrelor.number.doublearray.DoubleArrayMath;
using SimpleDoubleArrayOperation = com.dortalix.jalrelor.number.doublearray.SimpleDoubleArrayOperation;
using DoubleUtils = com.dortalix.jalrelor.number.DoubleUtils;
using WeightedRSS = com.dortalix.jalrelor.stats.regression.WeightedRSS;
using EmpiricalACER = com.dortalix.jalrelor.stats.evt.evd.univariate.fitting.acer.empirical.EmpiricalACER;
using GreaterThanConstraints = com.dortalix.jalrelor.optimization.multivariate.constrained.constraint.GreaterThanConstraints;
using GeneralGreaterThanConstraints = com.dortalix.jalrelor.optimization.multivariate.constrained.constraint.general.GeneralGreaterThanConstraints;
using SQPActiveSetOnlyInequalityConstraintMinimizer = com.dortalix.jalrelor.optimization.multivariate.constrained.general.sqp.activeset.SQPActiveSetOnlyInequalityConstraintMinimizer;
using IterativeMinimizer = com.dortalix.jalrelor.optimization.problem.IterativeMinimizer;


/// <summary>
/// Implement Embrechts p. 328 equation 6.6.3 weighted sum of squared error minimization estimation, <i>but</i> with
/// all constraints satisfied (non-negativity constraints of q, b, a, c).
/// <para>
/// Note that Embrechts p. 328 equation 6.6.3 does not mention constraints. Wrong.
/// </para>
/// </summary>
public class NonlinearFit
{

	/// <summary>
	/// Shared by every instance. It is created once in the static constructor and supplies the
	/// starting parameters for fitWithWeights.
	/// </summary>
	private static LinearFit linearFit;

	static NonlinearFit()
	{
		// Runs before linearFit is created, so a failed package check stops the class from
		// initializing.
		Package.validate("EVT");
		linearFit = new LinearFit();
	}

	public virtual Result fit(double[] eta, double[] epsilon, double[] confWidth, double peakMean, double tailMarker)
	{
		int[] indices = this.selectIndices(epsilon, confWidth, eta, tailMarker);
		// Throws when no point passes selectIndices. The message carries the full epsilon array
		// for diagnosis.
		ArgumentAssertion.assertTrue(indices.Length > 0, "failed to fit parameter: too bad estimates", java.util.Arrays.toString(epsilon));

		double[] eta_ = DoubleUtils.subarray(eta, indices);
		double[] epsilon_ = DoubleUtils.subarray(epsilon, indices);
		double[] conf_ = DoubleUtils.subarray(confWidth, indices);
		double[] weights = computeWeights(epsilon_, conf_);

		// minLevel is the smallest level in the full eta array, not in the filtered one. It later
		// becomes the lower bound on b.
		return fitWithWeights(eta_, epsilon_, weights, peakMean, DoubleArrayMath.min(eta), tailMarker);
	}

	/// <summary>
	/// Select the data points to use for fitting.
	/// Keeps only those data points that satisfy epsilon_i > 0, confWidth_i < epsilon_i, and eta_i > tailMarker.
	/// 
	/// <para>
	/// Embrechts p.318 says that epsilon can be zero or negaive.
	/// But the model has an "ln" term, so we can't deal with zero or negative epsilon.
	/// </para>
	/// </summary>
	/// <param name="epsilon"> the vector of (empirical) mean of barrier exceedance time in years </param>
	/// <param name="confWidth"> the vector of confidence width (high - low) on the (empirical) mean </param>
	/// <param name="eta"> the vector of barrier level </param>
	/// <returns> selected indices </returns>
	private int[] selectIndices(double[] epsilon, double[] confWidth, double[] eta, double tailMarker)
	{
	  // Copies matching indices into an oversized buffer, then trims it. For example, epsilon [2,
	  // 0, 1], eta [1, 2, 3], confWidth [1, 0.1, 1.5] and tailMarker 0.5 give [0]. Index 1 fails
	  // because epsilon is zero, and index 2 fails because 1.5 is not below 1.
	  int N = epsilon.Length;
	  int[] indices = new int[N];
	  int i = 0;
	  for (int l = 0; l < N; l++)
	  {
	// Requiring confWidth below epsilon keeps epsilon minus confWidth positive, so computeWeights
	// can take its logarithm.
	if (epsilon[l] > 0 && eta[l] > tailMarker && confWidth[l] < epsilon[l])
	  {
	  indices[i++] = l;
	  }
	  }
	  return java.util.Arrays.copyOf(indices, i);
	}

	public static double[] computeWeights(double[] epsilon, double[] confint)
	{
		SimpleDoubleArrayOperation ops = new SimpleDoubleArrayOperation();
		double[] ups = ops.add(epsilon, confint);
		double[] downs = ops.minus(epsilon, confint);

		// Each weight is (ln(eps+conf) - ln(eps-conf))^-2. For eps 1 and conf 0.5, this is
		// ln(3)^-2, about 0.828 before normalization. Narrower bands in log space therefore get
		// larger weights.
		double[] weights = DoubleArrayMath.pow(ops.minus(DoubleArrayMath.log(ups), DoubleArrayMath.log(downs)), -2);

		double sum = DoubleArrayMath.sum(weights);
		// Rescales the weights so they add up to 1.
		weights = DoubleArrayMath.scale(weights, 1 / sum);

		return weights;
	}

	public virtual Result fitWithWeights(double[] eta, double[] epsilon, double[] weights, double peakMean, double minLevel, double tailMarker)
	{
		// The linear fit supplies the starting point. This overload relies on it because the
		// caller gives no initial parameters.
		ACERFunction.ACERParameter @params = linearFit.fit(eta, epsilon, peakMean);

		return fitWithWeightsAndInitial(eta, epsilon, weights, @params, minLevel, tailMarker);
	}

	/// <summary>
	/// Fits the given barrier level & mean exceedance time pairs with weights.
	/// </summary>
	public virtual Result fitWithWeightsAndInitial(double[] eta, double[] epsilon, double[] weights, ACERFunction.ACERParameter initial, double minLevel, double tailMarker)
	{
		// Upper bound for b. When tailMarker is at or below minLevel, the two b constraints meet
		// and force b to equal minLevel. For example, minLevel 2 and tailMarker 1 give 2 <= b <=
		// 2.
		double maxMinLevel = DoubleArrayMath.max(new double[] {tailMarker, minLevel});

		RealScalarFunction loss = new WeightedRssFunction(this, 4, eta, epsilon, weights);

		// Vector components are addressed from 1 and ordered q, b, a, c. In that order the
		// constraints are: q >= 0, b >= minLevel, a >= 0, c >= 0, b <= maxMinLevel and c <= 5.
		GreaterThanConstraints constraint = new GeneralGreaterThanConstraints(
		new FirstParameterFunction(this, 4), new SecondParameterGapFunction(this, 4, minLevel), new ThirdParameterFunction(this, 4), new LastParameterFunction(this, 4), new ThresholdGapFunction(this, 4, maxMinLevel), new UpperBoundFunction(this, 4));

		// Both tolerances are 1e-8 and the iteration cap is int.MaxValue, so the solver stops on
		// its tolerances rather than on an iteration count.
		SQPActiveSetOnlyInequalityConstraintMinimizer minimizer = new SQPActiveSetOnlyInequalityConstraintMinimizer(1e-8, 1e-8, int.MaxValue);
		try
		{
		IterativeMinimizer result = minimizer.solve(loss, constraint);
		// The starting point raises q, a and c to at least 0 and b to at least minLevel. It does
		// not apply the upper bounds on b or c.
		Vector minimum = (Vector) result.search(new DenseVector(DoubleArrayMath.max(new double[] {initial.q(), 0}), DoubleArrayMath.max(new double[] {initial.b(), minLevel}), DoubleArrayMath.max(new double[] {initial.a(), 0}), DoubleArrayMath.max(new double[] {initial.c(), 0})));

		// Only reached when the solver succeeds. Any exception skips this line, and the starting
		// parameters from initial are returned unchanged.
		initial = new ACERFunction.ACERParameter(minimum.toArray());
		}
		catch (Exception)
		{
		}

		// The RSS is recomputed for whichever parameter ends up in initial. It therefore matches
		// the returned parameter whether or not the minimizer succeeded.
		double rss = computeWeightedRSS(initial, eta, epsilon, weights);

		return new Result(initial, weights, rss);
	}

	public static double computeWeightedRSS(ACERFunction.ACERParameter param, double[] barrierLevels, double[] epsilons, double[] weights)
	{
		// The residuals compare ln(epsilon) with the ACER log function at each barrier level.
		// Every epsilon must be positive, which selectIndices guarantees on the fit path.
		double[] epsilons_ = DoubleArrayMath.log(epsilons);
		WeightedRSS rss = new WeightedRSS(new ACERLogFunction(param));
		return rss.value(barrierLevels, epsilons_, weights);
	}

	public virtual Result fit(EmpiricalACER estimates, double tailMarker)
	{
		// Forwards the empirical barrier levels, means, confidence widths and peak mean to the
		// array-based fit.
		return fit(estimates.getBarrierLevels(), estimates.getMeans(), estimates.getConfidenceWidths(), estimates.getPeakMean(), tailMarker);
	}

	/// <summary>
	/// Holds the fitted parameter, the normalized weights used for the fit and the weighted RSS at
	/// that parameter.
	/// </summary>
	public class Result
	{
		private readonly double rss;
		private readonly double[] weights;

		private readonly ACERFunction.ACERParameter parameter;

		internal Result(ACERFunction.ACERParameter @params, double[] weights, double rss)
		{
		  this.parameter = @params;
		  this.weights = weights;
		  this.rss = rss;
		}

		public virtual ACERFunction.ACERParameter getParameter()
		{
		  return this.parameter;
		}

		public virtual double[] getWeights()
		{
		  // Returns a copy, so callers cannot change the stored weights.
		  return java.util.Arrays.copyOf(this.weights, this.weights.Length);
		}

		public virtual double getRSS()
		{
		  return this.rss;
		}
	}
}

/// <summary>
/// The objective the minimizer sees. It wraps computeWeightedRSS over fixed data arrays, which are
/// stored as passed, not copied.
/// </summary>
internal class WeightedRssFunction : AbstractRealScalarFunction
{
	internal readonly NonlinearFit owner;

	internal readonly double[] barrierLevels;
	internal readonly double[] epsilons;
	internal readonly double[] weights;

	internal WeightedRssFunction(NonlinearFit owner, int dimension, double[] eta, double[] epsilon, double[] weights) : base(dimension)
	{
		this.owner = owner;
		this.barrierLevels = eta;
		this.epsilons = epsilon;
		this.weights = weights;
	}

	public virtual java.lang.Double evaluate(Vector vector)
	{
	  // The candidate vector is turned back into a parameter in the same q, b, a, c order used for
	  // the starting point.
	  ACERFunction.ACERParameter param = new ACERFunction.ACERParameter(vector.toArray());
	  return java.lang.Double.valueOf(NonlinearFit.computeWeightedRSS(param, barrierLevels, epsilons, weights));
	}
	public override object evaluate(object x)
	{
		return this.evaluate((Vector) x);
	}
}

internal class FirstParameterFunction : AbstractRealScalarFunction
{
	internal readonly NonlinearFit owner;

	internal FirstParameterFunction(NonlinearFit owner, int dimension) : base(dimension)
	{
		this.owner = owner;
	}

	public virtual java.lang.Double evaluate(Vector x)
	{
	  // Constraint q >= 0.
	  return java.lang.Double.valueOf(x.get(1));
	}
	public override object evaluate(object x)
	{
		return this.evaluate((Vector) x);
	}
}

internal class SecondParameterGapFunction : AbstractRealScalarFunction
{
	internal readonly NonlinearFit owner;

	internal readonly double offset;

	internal SecondParameterGapFunction(NonlinearFit owner, int dimension, double minLevel) : base(dimension)
	{
		this.owner = owner;
		this.offset = minLevel;
	}

	public virtual java.lang.Double evaluate(Vector x)
	{
	  // Constraint b >= minLevel, written as b - minLevel >= 0.
	  return java.lang.Double.valueOf(x.get(2) - offset);
	}
	public override object evaluate(object x)
	{
		return this.evaluate((Vector) x);
	}
}

internal class ThirdParameterFunction : AbstractRealScalarFunction
{
	internal readonly NonlinearFit owner;

	internal ThirdParameterFunction(NonlinearFit owner, int dimension) : base(dimension)
	{
		this.owner = owner;
	}

	public virtual java.lang.Double evaluate(Vector x)
	{
		// Constraint a >= 0.
		return java.lang.Double.valueOf(x.get(3));
	}
	public override object evaluate(object x)
	{
		return this.evaluate((Vector) x);
	}
}

internal class LastParameterFunction : AbstractRealScalarFunction
{
	internal readonly NonlinearFit owner;

	internal LastParameterFunction(NonlinearFit owner, int dimension) : base(dimension)
	{
		this.owner = owner;
	}

	public virtual java.lang.Double evaluate(Vector x)
	{
	  // Constraint c >= 0.
	  return java.lang.Double.valueOf(x.get(4));
	}
	public override object evaluate(object x)
	{
		return this.evaluate((Vector) x);
	}
}

/// <summary>
/// Together with SecondParameterGapFunction, this bounds component 2 from above by max(tailMarker,
/// minLevel).
/// </summary>
internal class ThresholdGapFunction : AbstractRealScalarFunction
{
	internal readonly NonlinearFit owner;

	internal readonly double threshold;

	internal ThresholdGapFunction(NonlinearFit owner, int dimension, double maxMinLevel) : base(dimension)
	{
		this.owner = owner;
		this.threshold = maxMinLevel;
	}

	public virtual java.lang.Double evaluate(Vector x)
	{
	  // Becomes negative, and so infeasible, once b exceeds the threshold.
	  return java.lang.Double.valueOf(threshold - x.get(2));
	}
	public override object evaluate(object x)
	{
		return this.evaluate((Vector) x);
	}
}

internal class UpperBoundFunction : AbstractRealScalarFunction
{
	internal readonly NonlinearFit owner;

	internal UpperBoundFunction(NonlinearFit owner, int dimension) : base(dimension)
	{
		this.owner = owner;
	}

	public virtual java.lang.Double evaluate(Vector x)
	{
	  // Caps c at 5, written as 5 - c >= 0.
	  return java.lang.Double.valueOf(5.0 - x.get(4));
	}
	public override object evaluate(object x)
	{
		return this.evaluate((Vector) x);
	}
}

}
