/*
 * Estimates a sparse covariance matrix W from the sample matrix S by block coordinate descent,
 * with the penalty delta taken from problem.t(). The constructor runs estimate at once, so both
 * getters read finished state. In each sweep, coordinateDescent soft-thresholds one column of the
 * coefficient matrix B with softEq and returns W times that column. setRowAndColumn then writes
 * the result into the matching row and column of W, keeping the diagonal. The precision getter
 * turns B and W into the inverse column by column.
 */
using System;

using System.Runtime.CompilerServices;

using com.dortalix.jalrelor;
using com.dortalix.jalrelor.algebra.linear.matrix.doubles;
using com.dortalix.jalrelor.algebra.linear.matrix.doubles.operation;
using com.dortalix.jalrelor.algebra.linear.vector.doubles;
using com.dortalix.jalrelor.algebra.linear.vector.doubles.dense;
using com.dortalix.jalrelor.misc;


namespace com.dortalix.jalrelor.stats.covarianceselection
{
	/// <summary>
	/// A more efficient graphical LASSO covariance selection.
	/// </summary>
	public class CovarianceSelectionGLASSOFAST
	{
		private readonly int d;
		private readonly double epsilon;
		/// <summary>
		/// Inner stop level: coordinateDescent ends once no coefficient moves by rho or more. It is
		/// set only on the iterative path.
		/// </summary>
		private double rho;
		/// <summary>
		/// Outer stop level. For example, d = 3 with an absolute off-diagonal sum of 6 gives thr =
		/// 6 * 0.0001 / 2 = 0.0003 and rho = 0.0001, before the 2 * epsilon floor.
		/// </summary>
		private double thr;
		private Matrix W;
		private Matrix S;
		private readonly double delta;
		/// <summary>
		/// Column j holds the coefficients for variable j. B(j, j) is never set and stays 0, so the
		/// diagonal term adds nothing to the inner product in the precision getter.
		/// </summary>
		private Matrix B;

		private const int MAX_ITER = 1000;
		private const double SCOPE = 0.0001;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public CovarianceSelectionGLASSOFAST(CovarianceSelectionProblem problem, double epsilon)
		{
			S = problem.S();
			d = S.nCols();

			delta = problem.t();

			this.epsilon = epsilon;

			estimate();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public CovarianceSelectionGLASSOFAST(CovarianceSelectionProblem problem) : this(problem, PrecisionUtils.autoEpsilon(problem.S()))
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void estimate()
		{
			thr = 0.0;

			int j;
			for (j = 1; j <= d; j++)
			{
				thr += (S.getColumn(j).norm(1) - java.lang.Math.abs(S.get(j, j)));
			}

			// A diagonal S needs no iteration: W is S plus delta on the diagonal and every
			// regression coefficient in B is 0.
			if (thr == 0)
			{
				W = S.add(S.ONE().scaled(delta));
				B = W.ZERO();
			}
			else
			{
				//Off-diagonal elements
				thr *= SCOPE / (d - 1);
				rho = thr / d;

				if (rho < 2 * epsilon)
				{
					rho = 2 * epsilon;
				}

				W = S;
				B = W.ZERO();
				W = W.add(W.ONE().scaled(delta));

				for (int iter = 1; iter <= MAX_ITER; iter++)
				{
					double w = 0.0;
					for (int jj = 1; jj <= d; jj++)
					{
						// Rebuilds W times column jj of B from scratch, skipping zero
						// coefficients, because W has changed since this column was last solved.
						Vector originalRowJJ = new DenseVector(d);
						for (int ii = 1; ii <= d; ii++)
						{
							if (B.get(ii, jj) != 0.0)
							{
								originalRowJJ = originalRowJJ.add(W.getColumn(ii).scaled(B.get(ii, jj)));
							}
						}
						Vector newColJJ = coordinateDescent(jj, originalRowJJ, B, W);
						Vector oldColJJ = W.getColumn(jj);
						newColJJ.set(jj, oldColJJ.get(jj));
						double change = newColJJ.minus(oldColJJ).norm(1);
						w = java.lang.Math.max(w, change);
						setRowAndColumn(newColJJ, jj, W);
					}
					if (w <= thr)
					{
						break;
					}
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private Vector coordinateDescent(int j, Vector lastW, Matrix B, Matrix A)
		{

			while (true)
			{
				double w = 0.0;
				int k;
				for (k = 1; k <= d; k++)
				{
					if (k != j)
					{
						// Closed-form update for coordinate k, where bTemp is the step. lastW is
						// then shifted by the step times column k, so it stays equal to A times
						// column j of B. For example, with S(k, j) 0.5, lastW(k) 0, B(k, j) 0,
						// delta 0.2 and A(k, k) 1, B(k, j) becomes 0.3.
						double bTemp = (softEq(S.get(k, j) - lastW.get(k) + A.get(k, k) * B.get(k, j), delta) / A.get(k, k)) - B.get(k, j);
						if (bTemp != 0.0)
						{
							B.set(k, j, bTemp + B.get(k, j));
							lastW = lastW.add(A.getColumn(k).scaled(bTemp));
							w = java.lang.Math.max(w, java.lang.Math.abs(bTemp));
						}
					}
				}
				if (w < rho)
				{
					break;
				}
			}

			return lastW;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private Matrix setRowAndColumn(Vector W_j, int j, Matrix B)
		{
			double temp = B.get(j, j);
			for (int i = 1; i <= d; i++)
			{
				B.set(i, j, W_j.get(i));
				B.set(j, i, W_j.get(i));
			}
			B.set(j, j, temp);

			return B;
		}

		//soft thresholding
		private double softEq(double y, double thr)
		{
			double elem = 0.0;
			if (y > thr)
			{
				elem = y - thr;
			}
			else if (y < -thr)
			{
				elem = y + thr;
			}
			return elem;
		}

		/// <summary>
		/// Get covariance matrix
		/// </summary>
		public virtual Matrix getEstimatedCovarianceMatrix()
		{
			return W;
		}

		/// <summary>
		/// Get precision matrix
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual Matrix getInverseEstimatedCovarianceMatrix()
		{
			// This works on a copy of B, so the coefficients stay for the next call; it needs
			// estimate to have run, which the constructor does.
			Matrix B = this.B.deepCopy();
			for (int j = 1; j <= d; j++)
			{
				// Diagonal entry of the precision matrix, 1 / (W(j, j) - b_j'w_j). Its
				// off-diagonal column is -wDiv times the coefficients.
				double wDiv = 1.0 / (W.get(j, j) - B.getColumn(j).innerProduct(W.getColumn(j)));
				for (int i = 1; i <= d; i++)
				{
					B.set(i, j, -wDiv * B.get(i, j));
				}
				B.set(j, j, wDiv);
			}

			//make it symmetric
			B = B.add(B.t()).scaled(0.5);
			return B;
		}
	}
}
