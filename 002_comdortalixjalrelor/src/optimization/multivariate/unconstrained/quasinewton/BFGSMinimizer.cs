using com.dortalix.jalrelor.algebra.linear.matrix.doubles;
using com.dortalix.jalrelor.algebra.linear.matrix.doubles.matrixtype.dense;
using com.dortalix.jalrelor.algebra.linear.matrix.doubles.operation;
using com.dortalix.jalrelor.algebra.linear.vector.doubles;
using com.dortalix.jalrelor.optimization.problem;

namespace com.dortalix.jalrelor.optimization.multivariate.unconstrained.quasinewton
{
	/// <summary>
	/// The Broyden-Fletcher-Goldfarb-Shanno quasi-Newton minimizer. With s the step taken and
	/// y the change of the gradient over it, the inverse Hessian approximation is updated by
	/// H+ = (I - s y'/y's) H (I - y s'/y's) + s s'/y's, which keeps H positive definite as long as
	/// y's &gt; 0; a step with y's &lt;= 0 leaves H as it is. H starts as the identity, scaled after
	/// the first step by y's/y'y.
	/// </summary>
	public class BFGSMinimizer : QuasiNewtonMinimizer
	{
		/// <param name="isExactLineSearch"> true for an exact line search, false for backtracking </param>
		/// <param name="epsilon"> the precision of the minimum </param>
		/// <param name="maxIterations"> the largest number of steps a search takes </param>
		public BFGSMinimizer(bool isExactLineSearch, double epsilon, int maxIterations) : base(isExactLineSearch, epsilon, maxIterations)
		{
		}

		public override IterativeMinimizer solve(C2OptimProblem problem)
		{
			return new BFGSImpl(this, problem);
		}

		private sealed class BFGSImpl : QuasiNewtonImpl
		{
			internal BFGSImpl(BFGSMinimizer minimizer, C2OptimProblem problem) : base(minimizer, problem)
			{
			}

			/// <summary>
			/// Whether H has been scaled since it was last set to the identity.
			/// </summary>
			private bool isScaled;

			protected internal override Vector getDirection(Vector x)
			{
				Vector g = gradient(x);
				int n = x.size();
				if (H == null)
				{
					H = MatrixFactory.identity(n, n);
					isScaled = false;
				}
				else
				{
					Vector s = x.minus(previousX);
					Vector y = g.minus(previousG);
					double ys = y.innerProduct(s);
					if (ys > 0.0)
					{
						if (!isScaled)
						{
							H = H.scaled(ys / y.innerProduct(y));
							isScaled = true;
						}
						Vector Hy = H.multiply(y);
						double yHy = y.innerProduct(Hy);
						Matrix ss = outer(s, s).scaled((ys + yHy) / (ys * ys));
						Matrix cross = outer(Hy, s).add(outer(s, Hy)).scaled(1.0 / ys);
						H = H.add(ss).minus(cross);
					}
				}
				previousX = x;
				previousG = g;
				Vector d = H.multiply(g).opposite();
				// When rounding has spoilt H so that d no longer descends, start again from the
				// steepest descent.
				if (!(g.innerProduct(d) < 0.0))
				{
					H = MatrixFactory.identity(n, n);
					isScaled = false;
					d = g.opposite();
				}
				return d;
			}

			private static Matrix outer(Vector u, Vector v)
			{
				return new DenseMatrix(u).multiply(new DenseMatrix(v).t());
			}
		}
	}
}
