using System;
using com.dortalix.jalrelor.analysis.function.rn2r1.univariate;
using com.dortalix.jalrelor.analysis.root.univariate;
using com.dortalix.jalrelor.misc;
using com.dortalix.jalrelor.misc.license;
using com.dortalix.jalrelor.stats.evt.evd.univariate;
using com.dortalix.jalrelor.stats.random;
using com.dortalix.jalrelor.stats.random.rng.multivariate;
using com.dortalix.jalrelor.stats.random.rng.univariate.uniform;

namespace com.dortalix.jalrelor.stats.evt.evd.bivariate
{
	/// <summary>
	/// This class encapsulates the negative bilogistic EVD. It can be used to model extremes in financial time-series.
	/// </summary>
	/// <seealso cref= BivariateEVD </seealso>
	/// <seealso cref= GumbelEVD </seealso>
	/// <seealso cref= <a href = 'http://ideas.repec.org/p/zur/eiwwiz/313.html'>
	/// Tiago de Oliveira@ "Bivariate Models For Extremes", 1958</a> </seealso>
	public class BivariateEVDNegativeBilogistic : BivariateEVD, RandomVectorGenerator, Seedable
	{
	  private readonly double alpha;
	  private static Uniroot invertFunction;
	  private readonly GeneralizedEVD marginal1;
	  private readonly GeneralizedEVD marginal2;
	  private readonly UniformRNG randomUniform;
	  private readonly double beta;

	  static BivariateEVDNegativeBilogistic()
	  {
		Package.validate("EVT");
		// One solver is shared by every instance and every thread, so solve must keep no per-call
		// state.
		invertFunction = new BrentRoot(Constants.PRECISION, int.MaxValue);
	  }

	  /// <summary>
	  /// construct a negative bilogistic distribution with symmetric parameters </summary>
	  /// <param name="alpha"> the shape parameter </param>
	  /// <param name="beta"> the shape parameter </param>
	  /// <param name="marginal"> the shared marginal distribution </param>
	  public BivariateEVDNegativeBilogistic(double alpha, double beta, GeneralizedEVD marginal) : this(alpha, beta, marginal, marginal)
	  {
	  }

	  /// <summary>
	  /// construct a negative bilogistic distribution </summary>
	  /// <param name="alpha"> the shape parameter </param>
	  /// <param name="beta"> the shape parameter </param>
	  /// <param name="marginal1"> the marginal distribution of the first random variable </param>
	  /// <param name="marginal2"> the marginal distribution of the second random variable </param>
	  public BivariateEVDNegativeBilogistic(double alpha, double beta, GeneralizedEVD marginal1, GeneralizedEVD marginal2)
	  {
		// Each instance owns its own uniform generator, so seeding one never affects another.
		this.randomUniform = new UniformRNG();
		// Both shapes must be strictly positive; zero would make Math.Log(alpha) infinite in the
		// density.
		ArgumentAssertion.assertPositive(java.lang.Double.valueOf(alpha), "alpha");
		ArgumentAssertion.assertPositive(java.lang.Double.valueOf(beta), "beta");

		this.alpha = alpha;
		this.beta = beta;
		this.marginal1 = marginal1;
		this.marginal2 = marginal2;
	  }

	  /// <summary>
	  /// Construct a symmetric negative bilogistic disribution with the default marginal distribution </summary>
	  /// <param name="alpha"> the shape parameter </param>
	  /// <param name="beta"> the shape parameter </param>
	  public BivariateEVDNegativeBilogistic(double alpha, double beta) : this(alpha, beta, new GeneralizedEVD())
	  {
	  }

	  /// <summary>
	  /// Bivariate (2-dimensional) cumulative distribution function </summary>
	  /// <param name="x1"> the first element of the random vector </param>
	  /// <param name="x2"> the second element of the random vector </param>
	  /// <returns> the probability $\mathbb{P}\{X_1 \leq x_1, X_2 \leq x_2\}$ </returns>
	  public virtual double cdf(double x1, double x2)
	  {
		double z1 = marginal1.marginalTransform(x1);
		double z2 = marginal2.marginalTransform(x2);

		double t = invertForCdf(z1, z2);

		// An infinite transform lies outside a marginal's support, where the cdf is 0.
		if (double.IsInfinity(z1) || double.IsInfinity(z2))
		{
		  return 0.0;
		}

		return Math.Exp(-(z1 + z2 - z1 * Math.Pow(t, 1.0 + alpha) - z2 * Math.Pow(1.0 - t, 1.0 + beta)));
	  }

	  /// <summary>
	  /// Bivariate (2-dimensional) probability density function </summary>
	  /// <param name="x1"> the first element of the random vector </param>
	  /// <param name="x2"> the second element of the random vector </param>
	  /// <returns> the joint density </returns>
	  public virtual double density(double x1, double x2)
	  {
		double z1 = marginal1.marginalTransform(x1);
		double z2 = marginal2.marginalTransform(x2);

		double t = invertForDensity(z1, z2);

		// The root is solved before this guard, but its result is discarded here; zero or infinite
		// z would make the logs below infinite.
		if (z1 == 0.0 || z2 == 0.0 || double.IsInfinity(z1) || double.IsInfinity(z2))
		{
		  return 0.0;
		}

		// Same exponent as in cdf, so the result is the cdf multiplied by the bracketed factor.
		double aze = z1 + z2 - z1 * Math.Pow(t, 1.0 + alpha) - z2 * Math.Pow(1.0 - t, 1.0 + beta);

		double logZ1 = Math.Log(z1);
		double logZ2 = Math.Log(z2);
		double part0 = (1.0 + marginal1.getShape()) * logZ1 + (1.0 + marginal2.getShape()) * logZ2 - Math.Log(marginal1.getScale() * marginal2.getScale());
		double part1 = (1 - Math.Pow(t, 1 + alpha)) * (1 - Math.Pow(1 - t, 1 + beta));
		// Products and powers are built as sums of logs and exponentiated once to avoid overflow
		// and underflow for large shapes.
		double part2 = Math.Exp(Math.Log(1.0 + alpha) + Math.Log(1.0 + beta) + alpha * Math.Log(t) + beta * Math.Log(1.0 - t));
		double part3 = Math.Exp(Math.Log(1.0 + alpha) + Math.Log(alpha) + (alpha - 1) * Math.Log(t) + logZ1) + Math.Exp(Math.Log(1.0 + beta) + Math.Log(beta) + (beta - 1) * Math.Log(1.0 - t) + logZ2);

		// Everything stays on the log scale until the final Exp.
		double z = Math.Log(part1 + part2 / part3) - aze + part0;

		return Math.Exp(z);
	  }

	  /// <summary>
	  /// Conditional copula density
	  /// @since 3.0.1
	  /// </summary>
	  /// <param name="x1"> a value in $(0,1)$ </param>
	  /// <param name="x2"> a value in $(0,1)$ </param>
	  /// <returns> the conditional copula density ($x_1 | x_2$) </returns>
	  public virtual double conditionalCopula(double x1, double x2)
	  {
		ArgumentAssertion.assertRangeOpen(java.lang.Double.valueOf(x1), java.lang.Double.valueOf(0.0), java.lang.Double.valueOf(1.0), "x1");
		ArgumentAssertion.assertRangeOpen(java.lang.Double.valueOf(x2), java.lang.Double.valueOf(0.0), java.lang.Double.valueOf(1.0), "x2");

		return this.invert(x1, x2);
	  }

	  /// <summary>
	  /// Spectral density.
	  /// @since 3.0.1
	  /// </summary>
	  /// <param name="x"> a value in $[0,1]$ </param>
	  /// <returns> the spectral density (representing dependence) </returns>
	  public virtual double spectralDensity(double x)
	  {
		ArgumentAssertion.assertRange(java.lang.Double.valueOf(x), java.lang.Double.valueOf(0.0), java.lang.Double.valueOf(1.0), "x");

		// At x=0 the density tends to 0, (1+beta)^2/2 or infinity as alpha is below, at or above
		// 1, and at x=1 likewise with alpha and beta swapped.
		if (x == 0.0 || x == 1.0)
		{
		  double a = x == 0.0 ? alpha : beta;
		  double b = x == 0.0 ? beta : alpha;
		  return a < 1.0 ? 0.0 : a == 1.0 ? (1.0 + b) * (1.0 + b) / 2.0 : double.PositiveInfinity;
		}

		double bx = this.invertForSpectralDensity(x);
		// Denominator of the spectral density.
		double A = Math.Exp(Math.Log(1.0 + alpha) + Math.Log(alpha) + (alpha - 1) * Math.Log(bx) + Math.Log(1.0 - x)) + Math.Exp(Math.Log(1.0 + beta) + Math.Log(beta) + (beta - 1) * Math.Log(1.0 - bx) + Math.Log(x));

		// Overwrites A with the full density computed in log space.
		A = Math.Exp(Math.Log(1.0 + alpha) + Math.Log(1.0 + beta) + alpha * Math.Log(bx) + beta * Math.Log(1.0 - bx) - Math.Log(x * (1.0 - x)) - Math.Log(A));

		return A;
	  }

	  /// <summary>
	  /// Dependence model
	  /// @since 3.0.1
	  /// </summary>
	  /// <param name="x"> a value in $[0,1]$ </param>
	  public virtual double dependence(double x)
	  {
		ArgumentAssertion.assertRange(java.lang.Double.valueOf(x), java.lang.Double.valueOf(0.0), java.lang.Double.valueOf(1.0), "x");

		// With these endpoint values the dependence function is 1 at both x=0 and x=1, as every
		// Pickands dependence function must be.
		double bx = this.invertForDependence(x);

		return 1.0 - x * Math.Pow(bx, 1.0 + alpha) - (1.0 - x) * Math.Pow(1 - bx, 1 + beta);
	  }

	  /// <summary>
	  /// Generate a random vector from the bivariate negative bilogistic distribution.
	  /// </summary>
	  /// <returns> random numbers </returns>
	  public virtual double[] nextVector()
	  {
		double[] rn = new double[]{randomUniform.nextDouble(), randomUniform.nextDouble()};

		ConditionalCdfResidual f = new ConditionalCdfResidual(this, rn);
		double root;
		try
		{
		  // The bracket stays strictly inside (0,1) because invert takes -log of its argument,
		  // which is infinite at 0.
		  root = invertFunction.solve(f, Constants.EPSILON, 1 - Constants.EPSILON);
		}
		catch (NoRootFoundException e)
		{
		  root = e.x();
		}
		// The first uniform is replaced by the sampled conditional quantile; the second uniform is
		// kept as drawn.
		rn[0] = root;

		// -log turns each uniform back to the standardised scale that marginalInverseTransform
		// expects.
		double v1 = marginal1.marginalInverseTransform(-Math.Log(rn[0]));
		double v2 = marginal2.marginalInverseTransform(-Math.Log(rn[1]));
		return new double[]{v1, v2};
	  }

	  /// <summary>
	  /// Maps both uniforms to the unit-Frechet-type scale with -log, so a and b must lie in (0,1)
	  /// to give finite positive x and y.
	  /// </summary>
	  private double invert(double a, double b)
	  {
		double x = -Math.Log(a);
		double y = -Math.Log(b);

		// construct an one-dimensional function for the equation of the conditional copula
		ConditionalCdfRoot func = new ConditionalCdfRoot(this, x, y);
		double e;
		try
		{
		  // For x, y > 0 the function below is -(1+beta)y at t=0 and (1+alpha)x at t=1, so a sign
		  // change, and hence a root, lies in [0,1].
		  e = BivariateEVDNegativeBilogistic.invertFunction.solve(func, 0.0, 1.0);
		}
		catch (NoRootFoundException f)
		{
		  // If the solver gives up, its last estimate is used instead of failing the whole
		  // evaluation.
		  e = f.x();
		}

		double exponent = -x - y + x * Math.Pow(e, 1 + alpha) + y * Math.Pow(1 - e, 1 + beta);

		// Derivative of the joint cdf with respect to the second margin divided by the density of
		// that margin, i.e. P(U1 <= a | U2 = b).
		return Math.Exp(exponent) * (1.0 / b) * (1 - Math.Pow(1 - e, 1 + beta));
	  }

	  private double marginalEquationA(double a, double b)
	  {
		return (1.0 + alpha) * a * Math.Pow(b, alpha) - (1.0 + beta) * (1.0 - a) * Math.Pow(1.0 - b, beta);
	  }

	  private double marginalEquationB(double a, double b)
	  {
		return (1.0 + alpha) * (1.0 - a) * Math.Pow(b, alpha) - (1.0 + beta) * a * Math.Pow(1.0 - b, beta);
	  }

	  private double jointEquation(double a, double b, double t)
	  {
		return (1.0 + alpha) * a * Math.Pow(t, alpha) - (1.0 + beta) * b * Math.Pow(1.0 - t, beta);
	  }

	  private double jointEquationForward(double a, double b, double t)
	  {
		return (1.0 + alpha) * a * Math.Pow(t, alpha) - (1.0 + beta) * b * Math.Pow(1.0 - t, beta);
	  }

	  private double invertForDensity(double a, double b)
	  {
		DensityRootFunction f = new DensityRootFunction(this, a, b);
		double y;
		try
		{
		  y = BivariateEVDNegativeBilogistic.invertFunction.solve(f, 0.0, 1.0);
		}
		catch (NoRootFoundException e)
		{
		  y = e.x();
		}

		return y;
	  }

	  private double invertForCdf(double a, double b)
	  {
		// At a=0 the first term vanishes from the cdf, so t=1 makes the second term cancel exactly
		// as well.
		if (a == 0.0)
		{
		  return 1;
		}

		if (b == 0.0)
		{
		  return 0;
		}

		// The infinite return only signals the limit; cdf returns 0 there without using it.
		if (double.IsInfinity(a) || double.IsInfinity(b))
		{
		  return double.PositiveInfinity;
		}

		CdfRootFunction f = new CdfRootFunction(this, a, b);
		double y;
		try
		{
		  y = BivariateEVDNegativeBilogistic.invertFunction.solve(f, 0.0, 1.0);
		}
		catch (NoRootFoundException e)
		{
		  y = e.x();
		}

		return y;
	  }

	  private double invertForSpectralDensity(double x)
	  {
		// Endpoints are fixed so the solver never runs where one side of the equation is
		// identically zero.
		if (x == 0.0)
		{
		  return 1;
		}

		if (x == 1.0)
		{
		  return 0;
		}

		SpectralDensityRootFunction f = new SpectralDensityRootFunction(this, x);
		double y;
		try
		{
		  y = BivariateEVDNegativeBilogistic.invertFunction.solve(f, 0.0, 1.0);
		}
		catch (NoRootFoundException e)
		{
		  y = e.x();
		}

		return y;
	  }

	  private double invertForDependence(double x)
	  {
		if (x == 0.0)
		{
		  return 1;
		}

		if (x == 1.0)
		{
		  return 0;
		}

		DependenceRootFunction f = new DependenceRootFunction(this, x);
		double y;
		try
		{
		  y = BivariateEVDNegativeBilogistic.invertFunction.solve(f, 0.0, 1.0);
		}
		catch (NoRootFoundException e)
		{
		  y = e.x();
		}

		return y;
	  }

	  internal static double GetAlpha(BivariateEVDNegativeBilogistic distribution)
	  {
		return distribution.alpha;
	  }

	  internal static double GetBeta(BivariateEVDNegativeBilogistic distribution)
	  {
		return distribution.beta;
	  }

	  internal static double InvokeConditionalCdf(BivariateEVDNegativeBilogistic distribution, double a, double b)
	  {
		return distribution.invert(a, b);
	  }

	  internal static double InvokeJointEquationForward(BivariateEVDNegativeBilogistic distribution, double a, double b, double t)
	  {
		return distribution.jointEquationForward(a, b, t);
	  }

	  internal static double InvokeJointEquation(BivariateEVDNegativeBilogistic distribution, double a, double b, double t)
	  {
		return distribution.jointEquation(a, b, t);
	  }

	  internal static double InvokeMarginalEquationA(BivariateEVDNegativeBilogistic distribution, double a, double b)
	  {
		return distribution.marginalEquationA(a, b);
	  }

	  internal static double InvokeMarginalEquationB(BivariateEVDNegativeBilogistic distribution, double a, double b)
	  {
		return distribution.marginalEquationB(a, b);
	  }

	  /// <summary>
	  /// Set a seed to reproduce the random numbers
	  /// </summary>
	  /// <param name="seeds"> a list of random generator seed
	  /// @since 3.0.1 </param>
	  public virtual void seed(params long[] seeds)
	  {
		// Only the uniform stream is seeded; the solver is deterministic, so the same seeds
		// reproduce the same vectors.
		randomUniform.seed(seeds);
	  }
	}

	internal class ConditionalCdfResidual : AbstractUnivariateRealFunction
	{
		internal double[] Uniforms;
		internal BivariateEVDNegativeBilogistic Owner;

		internal ConditionalCdfResidual(BivariateEVDNegativeBilogistic owner, double[] uniforms)
		{
			this.Owner = owner;
			this.Uniforms = uniforms;
		}

		public override double evaluate(double x)
		{
			// Zero when the conditional cdf at x given the second uniform equals the first
			// uniform, which is inverse-transform sampling of the first coordinate.
			return BivariateEVDNegativeBilogistic.InvokeConditionalCdf(Owner, x, Uniforms[1]) - Uniforms[0];
		}
	}

	internal class ConditionalCdfRoot : AbstractUnivariateRealFunction
	{
		internal BivariateEVDNegativeBilogistic Owner;
		internal double NegLogU;
		internal double NegLogV;

		internal ConditionalCdfRoot(BivariateEVDNegativeBilogistic owner, double negLogU, double negLogV)
		{
			this.Owner = owner;
			this.NegLogU = negLogU;
			this.NegLogV = negLogV;
		}

		/// <summary>
		/// Example: alpha=beta=1, NegLogU=NegLogV=1 gives 2t - 2(1-t), which is zero at t=0.5.
		/// </summary>
		public override double evaluate(double t)
		{
			return (1.0 + BivariateEVDNegativeBilogistic.GetAlpha(Owner)) * NegLogU * Math.Pow(t, BivariateEVDNegativeBilogistic.GetAlpha(Owner)) - (1.0 + BivariateEVDNegativeBilogistic.GetBeta(Owner)) * NegLogV * Math.Pow(1.0 - t, BivariateEVDNegativeBilogistic.GetBeta(Owner));
		}
	}

}
