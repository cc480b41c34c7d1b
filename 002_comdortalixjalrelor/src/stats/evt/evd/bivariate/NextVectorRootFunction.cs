/*
 * Turns the owner's conditional copula into a one-variable function of x, with the second argument
 * fixed at Point[1] and Point[0] subtracted, so its root gives the copula inverse that nextVector
 * needs.
 */
using com.dortalix.jalrelor.analysis.function.rn2r1.univariate;

namespace com.dortalix.jalrelor.stats.evt.evd.bivariate
{
	internal class NextVectorRootFunction : AbstractUnivariateRealFunction
	{
		internal readonly double[] Point;
		internal readonly BivariateEVDAsymmetricNegativeLogistic Owner;

		internal NextVectorRootFunction(BivariateEVDAsymmetricNegativeLogistic owner, double[] point)
		{
			this.Owner = owner;
			this.Point = point;
		}

		public override double evaluate(double x)
		{
			return BivariateEVDAsymmetricNegativeLogistic.EvaluateConditionalCopula(Owner, x, Point[1]) - Point[0];
		}
	}
}
