using com.dortalix.jalrelor.algebra.linear.matrix.doubles.matrixtype.dense;
using com.dortalix.jalrelor.algebra.linear.matrix.doubles.matrixtype.dense.diagonal;

namespace com.dortalix.jalrelor.algebra.linear.matrix.doubles.factorization.diagonalization
{
	/// <summary>
	/// A = Q T Q^t for a symmetric matrix A, with T symmetric tridiagonal and Q orthogonal, by
	/// Householder reflections: the k-th reflection zeroes column k of A below the subdiagonal.
	/// </summary>
	public class SymmetricTridiagonalDecomposition : java.lang.Object
	{
		private readonly TridiagonalMatrix t;

		private readonly Matrix q;

		/// <param name="A"> a symmetric matrix; only its lower triangle is read </param>
		public SymmetricTridiagonalDecomposition(Matrix A)
		{
			int n = A.nRows();
			double[][] a = new double[n][];
			double[][] Q = new double[n][];
			for (int i = 0; i < n; ++i)
			{
				a[i] = new double[n];
				Q[i] = new double[n];
				Q[i][i] = 1.0;
				for (int j = 0; j < n; ++j)
				{
					a[i][j] = i >= j ? A.get(i + 1, j + 1) : A.get(j + 1, i + 1);
				}
			}

			for (int k = 0; k < n - 2; ++k)
			{
				// x = a[k+1..n-1][k]; a column that is already zero below its first entry is left
				// as it is.
				double tail = 0.0;
				for (int i = k + 2; i < n; ++i)
				{
					tail += a[i][k] * a[i][k];
				}
				if (tail == 0.0)
				{
					continue;
				}
				double x0 = a[k + 1][k];
				double alpha = System.Math.Sqrt(x0 * x0 + tail);
				if (x0 > 0.0)
				{
					alpha = -alpha;
				}
				// v = x - alpha e1, scaled to unit length; H = I - 2 v v^t maps x to alpha e1.
				double[] v = new double[n];
				v[k + 1] = x0 - alpha;
				for (int i = k + 2; i < n; ++i)
				{
					v[i] = a[i][k];
				}
				double vnorm = System.Math.Sqrt(v[k + 1] * v[k + 1] + tail);
				for (int i = k + 1; i < n; ++i)
				{
					v[i] /= vnorm;
				}

				// a = H a H on rows and columns k..n-1; rows and columns before k are already
				// zero there.
				for (int j = k; j < n; ++j)
				{
					double s = 0.0;
					for (int i = k + 1; i < n; ++i)
					{
						s += v[i] * a[i][j];
					}
					for (int i = k + 1; i < n; ++i)
					{
						a[i][j] -= 2.0 * v[i] * s;
					}
				}
				for (int i = k; i < n; ++i)
				{
					double s = 0.0;
					for (int j = k + 1; j < n; ++j)
					{
						s += a[i][j] * v[j];
					}
					for (int j = k + 1; j < n; ++j)
					{
						a[i][j] -= 2.0 * s * v[j];
					}
				}
				// Q = Q H
				for (int i = 0; i < n; ++i)
				{
					double s = 0.0;
					for (int j = k + 1; j < n; ++j)
					{
						s += Q[i][j] * v[j];
					}
					for (int j = k + 1; j < n; ++j)
					{
						Q[i][j] -= 2.0 * s * v[j];
					}
				}
			}

			double[] diagonal = new double[n];
			double[] subDiagonal = new double[System.Math.Max(n - 1, 0)];
			for (int i = 0; i < n; ++i)
			{
				diagonal[i] = a[i][i];
				if (i < n - 1)
				{
					subDiagonal[i] = a[i + 1][i];
				}
			}
			t = new TridiagonalMatrix(new double[][] { subDiagonal, diagonal, subDiagonal });
			q = new DenseMatrix(Q);
		}

		/// <returns> the tridiagonal matrix T </returns>
		public virtual TridiagonalMatrix T()
		{
			return t;
		}

		/// <returns> the orthogonal matrix Q </returns>
		public virtual Matrix Q()
		{
			return q;
		}
	}
}
