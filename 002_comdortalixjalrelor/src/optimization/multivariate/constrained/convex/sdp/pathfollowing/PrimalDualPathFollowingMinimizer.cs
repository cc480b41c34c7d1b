using System.Runtime.CompilerServices;
using com.dortalix.jalrelor.algebra.linear.matrix.doubles;
using com.dortalix.jalrelor.algebra.linear.matrix.doubles.factorization.eigen;
using com.dortalix.jalrelor.algebra.linear.matrix.doubles.factorization.triangle.cholesky;
using com.dortalix.jalrelor.algebra.linear.matrix.doubles.matrixtype.dense;
using com.dortalix.jalrelor.algebra.linear.matrix.doubles.matrixtype.dense.triangle;
using com.dortalix.jalrelor.algebra.linear.matrix.doubles.operation;
using com.dortalix.jalrelor.algebra.linear.vector.doubles;
using com.dortalix.jalrelor.algebra.linear.vector.doubles.dense;
using com.dortalix.jalrelor.misc.algorithm.iterative;
using com.dortalix.jalrelor.optimization.multivariate.constrained.convex.sdp.problem;

namespace com.dortalix.jalrelor.optimization.multivariate.constrained.convex.sdp.pathfollowing
{
	/// <summary>
	/// The primal-dual path-following method for a semidefinite program (see SDPDualProblem),
	/// from a start (X, y, S) with X and S positive definite that need not be feasible. Each step
	/// is a Newton step toward the point of the central path with X S = mu I, mu = sigma tr(XS)/n,
	/// symmetrized as (X S + S X) / 2 = mu I (the direction of Alizadeh, Haeberly and Overton):
	///   A(dX) = b - A(X),   sum dy_i A_i + dS = C - S - sum y_i A_i,   E dX + F dS = rc,
	/// with E = S (x) I and F = X (x) I symmetric Kronecker products on svec, solved through the
	/// Schur complement A E^-1 F A'. X moves by the largest step up to 1 that keeps it positive
	/// definite with the fraction gamma of the way to the boundary, y and S likewise. The search
	/// stops when tr(XS)/n and the relative infeasibility are both below epsilon.
	/// </summary>
	public class PrimalDualPathFollowingMinimizer : java.lang.Object, ConstrainedMinimizer
	{
		private readonly double gamma0;
		private readonly double sigma0;
		private readonly double epsilon;

		/// <summary>
		/// The static setup hook that callers run before they use the class.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void clinit()
		{
		}

		/// <param name="gamma0"> the first fraction of the way to the boundary a step may go, in (0, 1) </param>
		/// <param name="sigma0"> the first centring parameter, in (0, 1) </param>
		/// <param name="epsilon"> the precision of the solution </param>
		public PrimalDualPathFollowingMinimizer(double gamma0, double sigma0, double epsilon)
		{
			this.gamma0 = gamma0;
			this.sigma0 = sigma0;
			this.epsilon = epsilon;
		}

		/// <returns> a new search over the problem; it starts from the CentralPath given to it </returns>
		public virtual PrimalDualPathFollowingMinimizer.Solution solve(SDPDualProblem problem)
		{
			return new Solution(this, problem);
		}

		public virtual object solve(object problem)
		{
			return solve((SDPDualProblem)problem);
		}

		/// <summary>
		/// One search: the problem, its constraint matrices as the rows svec(A_i)', and the point
		/// reached.
		/// </summary>
		public class Solution : java.lang.Object, IterativeMethod
		{
			private readonly PrimalDualPathFollowingMinimizer minimizer;

			/// <summary>
			/// the problem
			/// </summary>
			protected internal readonly SDPDualProblem problem;

			/// <summary>
			/// the n x n identity
			/// </summary>
			protected internal readonly Matrix I;

			/// <summary>
			/// the matrix whose rows are svec(A_i)' (see svecA)
			/// </summary>
			protected internal readonly Matrix A;

			/// <summary>
			/// n, the dimension of the matrices
			/// </summary>
			protected internal readonly int n;

			/// <summary>
			/// the point reached
			/// </summary>
			protected internal CentralPath path;

			/// <summary>
			/// the complementarity measure tr(XS)/n of the point reached
			/// </summary>
			protected internal double delta;

			/// <summary>
			/// the relative infeasibility of the point reached
			/// </summary>
			protected internal double phi;

			protected internal double sigma;
			protected internal double gamma;

			/// <summary>
			/// the number of steps taken
			/// </summary>
			protected internal int iter;

			public Solution(PrimalDualPathFollowingMinimizer minimizer, SDPDualProblem problem)
			{
				this.minimizer = minimizer;
				this.problem = problem;
				this.n = problem.n();
				this.I = MatrixFactory.identity(n, n);
				this.gamma = minimizer.gamma0;
				this.sigma = minimizer.sigma0;
				this.A = this.svecA();
			}

			/// <returns> the p x n(n+1)/2 matrix whose i-th row is svec(A_i)' </returns>
			protected internal virtual Matrix svecA()
			{
				int m = n * (n + 1) / 2;
				DenseMatrix result = new DenseMatrix(problem.p(), m);
				for (int i = 1; i <= problem.p(); ++i)
				{
					SVEC.clinit();
					SVEC row = new SVEC(problem.A(i));
					for (int j = 1; j <= m; ++j)
					{
						result.set(i, j, row.get(j));
					}
				}
				return result;
			}

			/// <returns> true after a step, false when the point reached is the solution </returns>
			public virtual java.lang.Boolean step()
			{
				Matrix X = path.X;
				Vector y = path.y;
				Matrix S = path.S;
				double gap = MatrixMeasure.tr(X.multiply(S));
				delta = gap / n;
				DenseVector.clinit();
				DenseVector AX = new DenseVector(problem.p());
				Matrix Ay = new DenseMatrix(n, n);
				for (int i = 1; i <= problem.p(); ++i)
				{
					AX.set(i, MatrixMeasure.tr(problem.A(i).multiply(X)));
					Ay = Ay.add(problem.A(i).scaled(y.get(i)));
				}
				Vector rp = problem.b().minus(AX);
				Matrix dualResidual = problem.C().minus(S).minus(Ay);
				phi = java.lang.Math.max(rp.norm() / java.lang.Math.max(1.0, problem.b().norm()), MatrixMeasure.Frobenius(dualResidual) / java.lang.Math.max(1.0, MatrixMeasure.Frobenius(problem.C())));
				if (delta < minimizer.epsilon && phi < minimizer.epsilon)
				{
					return java.lang.Boolean.valueOf(false);
				}
				double mu = sigma * delta;
				SymmetricKronecker.clinit();
				Matrix E = new SymmetricKronecker(S, I);
				Matrix F = new SymmetricKronecker(X, I);
				SVEC.clinit();
				Vector rc = new SVEC(I.scaled(mu).minus(new SymmetricProjector().evaluate(X.multiply(S))));
				Vector rd = new SVEC(dualResidual);
				Matrix Einv = new Inverse(E);
				Matrix AEinv = A.multiply(Einv);
				Matrix schur = AEinv.multiply(F).multiply(A.t());
				Vector dy = new Inverse(schur).multiply(rp.add(AEinv.multiply(F.multiply(rd).minus(rc))));
				Vector svecDS = rd.minus(A.t().multiply(dy));
				Vector svecDX = Einv.multiply(rc.minus(F.multiply(svecDS)));
				MAT.clinit();
				Matrix dX = new MAT(svecDX);
				Matrix dS = new MAT(svecDS);
				double alphaX = stepLength(X, dX);
				double alphaS = stepLength(S, dS);
				path = new CentralPath(X.add(dX.scaled(alphaX)), y.add(dy.scaled(alphaS)), S.add(dS.scaled(alphaS)));
				// Long steps let the next step aim further along the path and closer to the
				// boundary; short ones keep it centred.
				gamma = 0.9 + 0.09 * java.lang.Math.min(alphaX, alphaS);
				sigma = 1.0 - 0.9 * java.lang.Math.min(alphaX, alphaS);
				return java.lang.Boolean.valueOf(true);
			}

			/// <summary>
			/// The largest step a up to 1 with X + a dX positive definite, times gamma: with
			/// X = L L', X + a dX = L (I + a L^-1 dX L^-T) L', so the bound is -1/lambda for the
			/// least eigenvalue lambda of the symmetric L^-1 dX L^-T, when it is negative.
			/// </summary>
			private double stepLength(Matrix X, Matrix dX)
			{
				Matrix Linv = new Inverse(new Chol(X).L());
				Matrix M = Linv.multiply(dX).multiply(Linv.t());
				Eigen eigen = new Eigen(new SymmetricMatrix(M), Eigen.Method.MR3, minimizer.epsilon);
				double[] values = eigen.getRealEigenvalues();
				double least = values[values.Length - 1];
				return least < 0.0 ? java.lang.Math.min(1.0, -gamma / least) : 1.0;
			}

			public virtual object StepAsObject()
			{
				return this.step();
			}

			object IterativeMethod.step()
			{
				return this.StepAsObject();
			}

			/// <summary>
			/// Steps from the initial point until the solution is reached.
			/// </summary>
			/// <param name="initial"> the start, with X and S positive definite </param>
			/// <returns> the solution </returns>
			public virtual CentralPath search(CentralPath initial)
			{
				this.path = initial;
				while (this.step().booleanValue())
				{
					this.iter++;
				}
				return this.path;
			}

			public virtual void setInitials(object[] initials)
			{
				this.path = (CentralPath)initials[0];
			}

			public virtual object search(object[] initials)
			{
				return this.search((CentralPath)initials[0]);
			}
		}
	}
}
