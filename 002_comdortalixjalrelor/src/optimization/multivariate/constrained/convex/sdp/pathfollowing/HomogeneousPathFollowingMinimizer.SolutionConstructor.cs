using com.dortalix.jalrelor.algebra.linear.matrix.doubles.matrixtype.dense;
using com.dortalix.jalrelor.algebra.linear.vector.doubles.dense;
using com.dortalix.jalrelor.optimization.multivariate.constrained.convex.sdp.problem;

namespace com.dortalix.jalrelor.optimization.multivariate.constrained.convex.sdp.pathfollowing
{
	public partial class HomogeneousPathFollowingMinimizer
	{
		public partial class Solution
		{
			/// <summary>
			/// Sets up the homogeneous embedding: with tau and kappa added to (X, y, S), the
			/// primal rows A(X) - tau b = 0 and the gap row -C.X + b'y = kappa are written as
			/// svecA() svec(X) + augmentedMatrix (y, tau) = rhs, so augmentedMatrix holds -b in its
			/// last column and b' in its last row, and rhs is (0, ..., 0, kappa). kappa starts at 1.
			/// </summary>
			internal Solution(HomogeneousPathFollowingMinimizer owner, PrimalDualPathFollowingMinimizer minimizer, SDPDualProblem problem, double gamma0, double sigma0) : base(minimizer, problem)
			{
				this.Owner = owner;
				this.gamma = gamma0;
				this.sigma = sigma0;
				this.kappa = 1.0;
				this.kappa0 = this.kappa;
				int p = problem.p();
				DenseVector.clinit();
				this.rhs = new DenseVector(p + 1);
				this.rhs.set(p + 1, this.kappa);
				DenseMatrix.clinit();
				this.augmentedMatrix = new DenseMatrix(p + 1, p + 1);
				for (int i = 1; i <= p; ++i)
				{
					this.augmentedMatrix.set(i, p + 1, -problem.b().get(i));
					this.augmentedMatrix.set(p + 1, i, problem.b().get(i));
				}
			}
		}
	}
}
