using com.dortalix.jalrelor.algebra.linear.matrix.doubles;
using com.dortalix.jalrelor.algebra.linear.vector.doubles;
using com.dortalix.jalrelor.analysis.function.rn2r1.univariate;
using com.dortalix.jalrelor.analysis.root.univariate;
using com.dortalix.jalrelor.optimization.multivariate.unconstrained.steepestdescent;
using com.dortalix.jalrelor.optimization.problem;
using QuasiNewtonDirectionImpl = __WorkaroundBaseClass__.com.dortalix.jalrelor.optimization.multivariate.unconstrained.quasinewton.QuasiNewtonDirectionImpl;

namespace com.dortalix.jalrelor.optimization.multivariate.unconstrained.quasinewton
{
	/// <summary>
	/// A quasi-Newton minimizer searches along d = -H g(x), where H approximates the inverse of
	/// the Hessian of f and is updated from each step taken and the change of the gradient over
	/// it; each subclass has its own update. The line search is either exact (the root of the
	/// directional derivative along d) or inexact (backtracking).
	/// </summary>
	public abstract class QuasiNewtonMinimizer : SteepestDescentMinimizer
	{
		protected internal readonly bool isExactLineSearch;

		/// <param name="isExactLineSearch"> true for an exact line search, false for backtracking </param>
		/// <param name="epsilon"> the precision of the minimum </param>
		/// <param name="maxIterations"> the largest number of steps a search takes </param>
		protected QuasiNewtonMinimizer(bool isExactLineSearch, double epsilon, int maxIterations) : base(epsilon, maxIterations)
		{
			this.isExactLineSearch = isExactLineSearch;
		}

		/// <summary>
		/// One quasi-Newton search: the approximate inverse Hessian H and the point and gradient
		/// of the step before, from which the concrete direction updates H.
		/// </summary>
		public abstract class QuasiNewtonImpl : QuasiNewtonDirectionImpl
		{
			protected internal Matrix H;
			protected internal Vector previousX;
			protected internal Vector previousG;

			protected internal QuasiNewtonImpl(QuasiNewtonMinimizer minimizer, C2OptimProblem problem) : base(minimizer, problem)
			{
			}

			public override void setInitials(params Vector[] initials)
			{
				base.setInitials(initials);
				this.H = null;
				this.previousX = null;
				this.previousG = null;
			}

			/// <summary>
			/// With an exact line search, the increment is the root of phi'(a) = g(x + a d)'d,
			/// bracketed by doubling a from 1; when no bracket is found, or f is not a number on
			/// the way, the backtracking search is used instead.
			/// </summary>
			protected internal override double getIncrement(Vector x, Vector d)
			{
				if (!((QuasiNewtonMinimizer)owner).isExactLineSearch || !(gradient(x).innerProduct(d) < 0.0))
				{
					return base.getIncrement(x, d);
				}
				DirectionalDerivative phi = new DirectionalDerivative(this, x, d);
				double lower = 0.0;
				double upper = 1.0;
				while (phi.evaluate(upper) < 0.0 && upper < 1e10)
				{
					lower = upper;
					upper *= 2.0;
				}
				if (!(phi.evaluate(upper) >= 0.0))
				{
					return base.getIncrement(x, d);
				}
				return new BrentRoot(owner.epsilon * 1e-2, 200).solve(phi, lower, upper);
			}

			/// <summary>
			/// phi'(a) = g(x + a d)'d, the slope of f along d at x + a d.
			/// </summary>
			private sealed class DirectionalDerivative : AbstractUnivariateRealFunction
			{
				private readonly QuasiNewtonImpl search;
				private readonly Vector x;
				private readonly Vector d;

				internal DirectionalDerivative(QuasiNewtonImpl search, Vector x, Vector d)
				{
					this.search = search;
					this.x = x;
					this.d = d;
				}

				public override double evaluate(double a)
				{
					return search.gradient(x.add(d.scaled(a))).innerProduct(d);
				}
			}
		}
	}
}
