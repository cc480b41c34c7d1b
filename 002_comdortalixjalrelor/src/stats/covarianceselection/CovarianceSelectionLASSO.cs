/*
 * Estimates a penalized covariance matrix by repeated sweeps over its columns, finding each column
 * with a constrained LASSO solved by LARS. getEstimatedCovarianceMatrix starts from S with 1e-8
 * added to the diagonal, and never changes that diagonal afterwards. For column j it takes the
 * minor of the previous sweep's matrix and regresses column j of S, without entry j, on it. It
 * then writes W11 times the coefficients into row and column j. Sweeps repeat until two successive
 * matrices differ by less than EPSILON in Frobenius norm. Nothing is cached, so each getter call
 * runs the whole iteration.
 */
using System.Runtime.CompilerServices;

using com.dortalix.jalrelor;
using com.dortalix.jalrelor.algebra.linear.matrix.doubles;
using com.dortalix.jalrelor.algebra.linear.matrix.doubles.factorization.triangle.cholesky;
using com.dortalix.jalrelor.algebra.linear.matrix.doubles.matrixtype.dense;
using com.dortalix.jalrelor.algebra.linear.matrix.doubles.matrixtype.dense.triangle;
using com.dortalix.jalrelor.algebra.linear.matrix.doubles.operation;
using com.dortalix.jalrelor.algebra.linear.vector.doubles;
using com.dortalix.jalrelor.algebra.linear.vector.doubles.operation;
using com.dortalix.jalrelor.misc;
using com.dortalix.jalrelor.number;
using com.dortalix.jalrelor.stats.regression.linear.lasso;
using System;
namespace com.dortalix.jalrelor.stats.covarianceselection
{
	/// <summary>
	/// LASSO Covariance Selection
	/// </summary>
	public class CovarianceSelectionLASSO
	{

		private readonly CovarianceSelectionProblem problem;
		private readonly double EPSILON;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public CovarianceSelectionLASSO(CovarianceSelectionProblem problem, double epsilon)
		{
			this.problem = problem;
			this.EPSILON = epsilon;
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		public CovarianceSelectionLASSO(CovarianceSelectionProblem problem) : this(problem, java.lang.Math.sqrt(Constants.Tolerance))
		{
		}

		public virtual CovarianceSelectionProblem getProblem()
		{
			return problem;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual Matrix getEstimatedCovarianceMatrix()
		{
			ImmutableMatrix S = problem.S();
			double t = problem.t();
			int n = S.nCols();
			Matrix previousW = null;
			Matrix W = S.add(new DenseMatrix(n, n).ONE().scaled(1E-8));

			while (true)
			{
				if (previousW != null && converged(previousW, W, EPSILON))
				{
					break;
				}
				// Every minor in this sweep comes from this copy, so columns updated earlier in
				// the sweep do not feed later ones until the next sweep.
				previousW = W.deepCopy();

				for (int j = 1; j <= n; j++)
				{
					Matrix W11 = MatrixFactory.minorMatrix(previousW, j, j);
					Vector s_j = subVector(S.getColumn(j), j);

					LowerTriangularMatrix W11UpperChol = (new Chol(W11)).L();
					Inverse inverse = new Inverse(W11UpperChol);
					Vector partialBeta = inverse.multiply(s_j);
					// Chol gives the lower factor L of W11 = L L'; the regressors are the upper
					// factor L', so that their product X'X is W11 and X'y is s_j.
					ConstrainedLASSOProblem cLASSOproblem = new ConstrainedLASSOProblem(partialBeta, W11UpperChol.t(), t);
					ImmutableVector betaStar = (new ConstrainedLASSObyLARS(cLASSOproblem)).beta().betaHat();

					//set w_j = W11 * Beta
					Vector w_j = W11.multiply(betaStar); //WtimeBeta

					for (int i = 1; i <= n - 1; i++)
					{
						// Maps the n - 1 positions of w_j back around index j. For n = 4 and j =
						// 2, i = 1, 2, 3 go to 1, 3, 4.
						int k = i < j ? 0 : 1;
						W.set(j, i + k, w_j.get(i));
						W.set(i + k, j, w_j.get(i));
					}
				}
			}
			// Returns the earlier of the two matrices that passed the convergence check.
			return previousW;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool converged(Matrix W_old, Matrix W_new, double epsilon)
		{
			Matrix difference = W_old.minus(W_new);
			return (MatrixMeasure.Frobenius(difference) < epsilon);
		}

		//Utility to temporarily remove an element of a Vector
		[MethodImpl(MethodImplOptions.NoInlining)]
		private Vector subVector(Vector vector, int removeIndex)
		{
			return VectorFactory.subVector(vector, DoubleUtils.select(DoubleUtils.seq(1, vector.size()), new ColumnExcludingPredicate(this, removeIndex)));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual Matrix getInverseEstimatedCovarianceMatrix()
		{
			Matrix estimatedCov = getEstimatedCovarianceMatrix();
			return new Inverse(estimatedCov);
		}

	}

	/// <summary>
	/// isTrue receives 0-based positions, hence i + 1 is compared against the 1-based excluded
	/// column. Every other position is kept.
	/// </summary>
	internal class ColumnExcludingPredicate : DoubleUtils.which
	{
		internal int excludedColumn;

		internal CovarianceSelectionLASSO owner;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal ColumnExcludingPredicate(CovarianceSelectionLASSO owner, int excludedColumn)
		{
			this.owner = owner;
			this.excludedColumn = excludedColumn;
		}

		public virtual bool isTrue(double d, int i)
		{
			return (!(i + 1 == excludedColumn));
		}
	}

}
