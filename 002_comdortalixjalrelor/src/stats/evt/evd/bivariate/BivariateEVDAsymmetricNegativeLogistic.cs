/*
 * Models a bivariate extreme-value distribution with an asymmetric negative logistic dependence
 * structure, giving its cdf, density, dependence and spectral functions, and drawing random pairs.
 * Each marginal first maps its input through its own transform, and the dependence formula then
 * combines the two results. nextVector runs that path backwards: it draws two uniforms, finds the
 * first coordinate by a root search on the conditional copula, and applies each marginal's inverse
 * transform. The root solver is static and shared by all instances, while each instance has its
 * own uniform generator, which seed reseeds.
 */
using java.lang;
using com.dortalix.jalrelor.analysis.root.univariate;
using com.dortalix.jalrelor.misc;
using com.dortalix.jalrelor.stats.evt.evd.univariate;
using com.dortalix.jalrelor.stats.random;
using com.dortalix.jalrelor.stats.random.rng.multivariate;
using com.dortalix.jalrelor.stats.random.rng.univariate.uniform;

namespace com.dortalix.jalrelor.stats.evt.evd.bivariate
{
	public class BivariateEVDAsymmetricNegativeLogistic : Object, BivariateEVD, RandomVectorGenerator, Seedable
	{
		/// <summary>
		/// Built once in the static constructor, after the EVT package check, and reused by
		/// nextVector in every instance.
		/// </summary>
		private static readonly Uniroot uniroot;
		private readonly double dependenceParameter;
		private readonly double asymmetry1;
		private readonly double asymmetry2;
		private readonly GeneralizedEVD marginal1;
		private readonly GeneralizedEVD marginal2;
		private readonly UniformRNG generator;

		static BivariateEVDAsymmetricNegativeLogistic()
		{
			global::com.dortalix.jalrelor.misc.license.Package.validate("EVT");
			uniroot = new BrentRoot(Constants.PRECISION, int.MaxValue);
		}

		/// <summary>
		/// Works on -log of both arguments, so x and y must lie strictly inside (0,1). For example,
		/// with asymmetries 1, dependence 1 and x=y=e^-1, both nus are 1 and taolambda1 is 2, which
		/// gives e^0.5 * e^-1 * (1 - 0.25), about 0.455.
		/// </summary>
		private double innerConditionalCopula(double x, double y)
		{
			double nu12 = -Math.log(x);
			double nu21 = -Math.log(y);
			double o1 = 1 / dependenceParameter;
			double taolambda1 = Math.pow(asymmetry1 * nu12, -dependenceParameter) + Math.pow(asymmetry2 * nu21, -dependenceParameter);
			return Math.exp(Math.pow(taolambda1, -o1)) * x * (1 - Math.pow(asymmetry2, -dependenceParameter) * Math.pow(nu21, -dependenceParameter - 1) * Math.pow(taolambda1, -o1 - 1));
		}

		public BivariateEVDAsymmetricNegativeLogistic(double dependence, double asymmetry1, double asymmetry2) : this(dependence, asymmetry1, asymmetry2, new GeneralizedEVD())
		{
		}

		/// <summary>
		/// The same marginal object serves both components.
		/// </summary>
		public BivariateEVDAsymmetricNegativeLogistic(double dependence, double asymmetry1, double asymmetry2, GeneralizedEVD marginal) : this(dependence, asymmetry1, asymmetry2, marginal, marginal)
		{
		}

		public BivariateEVDAsymmetricNegativeLogistic(double dependence, double asymmetry1, double asymmetry2, GeneralizedEVD marginal1, GeneralizedEVD marginal2)
		{
			generator = new UniformRNG();
			// Dependence is used both as 1/r and as a negative exponent, so it must be positive.
			ArgumentAssertion.assertPositive(Double.valueOf(dependence), "dependence");
			ArgumentAssertion.assertRange(Double.valueOf(asymmetry1), Double.valueOf(0.0), Double.valueOf(1.0), "asymmetry1");
			ArgumentAssertion.assertRange(Double.valueOf(asymmetry2), Double.valueOf(0.0), Double.valueOf(1.0), "asymmetry2");
			this.dependenceParameter = dependence;
			this.asymmetry1 = asymmetry1;
			this.asymmetry2 = asymmetry2;
			this.marginal1 = marginal1;
			this.marginal2 = marginal2;
		}

		public virtual void seed(params long[] seeds)
		{
			generator.seed(seeds);
		}

		public virtual double spectralDensity(double x)
		{
			// With asymmetries 1, dependence 1 and x=0.5, the factors are 2, 1, 1 and 1^-3, so the
			// result is 2.
			ArgumentAssertion.assertRange(Double.valueOf(x), Double.valueOf(0.0), Double.valueOf(1.0), "x");
			return (1 + dependenceParameter) * Math.pow(asymmetry1 * asymmetry2, -dependenceParameter) * Math.pow(x * (1 - x), dependenceParameter - 1) * Math.pow(Math.pow(x / asymmetry1, dependenceParameter) + Math.pow((1 - x) / asymmetry2, dependenceParameter), -1 / dependenceParameter - 2);
		}

		public virtual double cdf(double x1, double x2)
		{
			double nu1 = marginal1.marginalTransform(x1);
			double nu2 = marginal2.marginalTransform(x2);
			double val = nu1 + nu2 - Math.pow(Math.pow(nu1 * asymmetry1, -dependenceParameter) + Math.pow(nu2 * asymmetry2, -dependenceParameter), -1 / dependenceParameter);
			return Math.exp(-val);
		}

		public virtual double conditionalCopula(double x1, double x2)
		{
			// The open bounds keep -log away from infinity at 0 and from zero at 1.
			ArgumentAssertion.assertRangeOpen(Double.valueOf(x1), Double.valueOf(0.0), Double.valueOf(1.0), "x1");
			ArgumentAssertion.assertRangeOpen(Double.valueOf(x2), Double.valueOf(0.0), Double.valueOf(1.0), "x2");
			return innerConditionalCopula(x1, x2);
		}

		/// <summary>
		/// Gives NextVectorRootFunction access to the private computation without the range checks;
		/// the root search bounds x itself.
		/// </summary>
		internal static double EvaluateConditionalCopula(BivariateEVDAsymmetricNegativeLogistic owner, double x, double y)
		{
			return owner.innerConditionalCopula(x, y);
		}

		/// <summary>
		/// The symmetric case sets both asymmetries to 1, and one default GeneralizedEVD serves
		/// both margins.
		/// </summary>
		public BivariateEVDAsymmetricNegativeLogistic(double dependence) : this(dependence, 1.0, 1.0)
		{
		}

		public virtual double[] nextVector()
		{
			double[] components = new double[]
			{
				generator.nextDouble(),
				generator.nextDouble()
			};
			// brFunc holds this same array and reads components[0] as its target, so that slot
			// must keep the drawn uniform until solve returns.
			NextVectorRootFunction brFunc = new NextVectorRootFunction(this, components);
			try
			{
				// Search stays inside (EPSILON, 1 - EPSILON) so -log in the copula never sees 0 or 1.
				components[0] = uniroot.solve(brFunc, Constants.EPSILON, 1.0 - Constants.EPSILON);
			}
			catch (NoRootFoundException ex)
			{
				// On failure the draw goes on with the exception's x() value rather than throwing.
				NoRootFoundException e = ex;
				components[0] = e.x();
			}
			// The first coordinate is the solved root and the second is the raw uniform; both pass
			// through -log before the inverse marginal transform.
			double v1 = this.marginal1.marginalInverseTransform(-Math.log(components[0]));
			double v2 = this.marginal2.marginalInverseTransform(-Math.log(components[1]));
			return new double[]
			{
				v1,
				v2
			};
		}

		public virtual double density(double x1, double x2)
		{
			double v1 = marginal1.marginalTransform(x1);
			double v2 = marginal2.marginalTransform(x2);
			double result;
			// A zero or infinite transformed value would break the logarithms below, so the result
			// is set to -infinity and exp then returns 0.
			if (v1 == 0.0 || v2 == 0.0 || Double.isInfinite(v1) || Double.isInfinite(v2))
			{
				result = double.NegativeInfinity;
			}
			else
			{
				// The density is built on the log scale and exponentiated once at the end.
				double o = 1 / dependenceParameter;
				double vsum = Math.pow(Math.pow(v1 * asymmetry1, -dependenceParameter) + Math.pow(v2 * asymmetry2, -dependenceParameter), -o);
				double @base = v1 + v2 - vsum;
				double aa = -dependenceParameter * Math.log(asymmetry1);
				double ab = -dependenceParameter * Math.log(asymmetry2);
				double lv1 = Math.log(v1);
				double lv2 = Math.log(v2);
				double lpow1 = (-dependenceParameter - 1) * lv1;
				double lpow2 = (-dependenceParameter - 1) * lv2;
				double num = (1 + marginal1.getShape()) * lv1 + (1 + marginal2.getShape()) * lv2 - Math.log(marginal1.getScale() * marginal2.getScale());
				double num1 = aa + lpow1;
				double num2 = ab + lpow2;
				double num3 = (1 + dependenceParameter) * Math.log(vsum) + Math.log(Math.exp(num1) + Math.exp(num2));
				double num4 = aa + ab + lpow1 + lpow2 + (1 + 2 * dependenceParameter) * Math.log(vsum) + Math.log(dependenceParameter + 1 + vsum);
				result = Math.log(1 - Math.exp(num3) + Math.exp(num4)) - @base + num;
			}
			return Math.exp(result);
		}

		public virtual double dependence(double x)
		{
			ArgumentAssertion.assertRange(Double.valueOf(x), Double.valueOf(0.0), Double.valueOf(1.0), "x");
			// With asymmetries 1, dependence 1 and x=0.5, the sum is 2+2=4, 4^-1 is 0.25, and the
			// result is 0.75.
			return 1 - Math.pow(Math.pow(asymmetry1 * x, -dependenceParameter) + Math.pow(asymmetry2 * (1 - x), -dependenceParameter), -1 / dependenceParameter);
		}
	}
}
