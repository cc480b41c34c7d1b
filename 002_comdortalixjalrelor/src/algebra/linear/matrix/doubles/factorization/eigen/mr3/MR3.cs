using System.Runtime.CompilerServices;
using com.dortalix.jalrelor.algebra.linear.matrix.doubles.operation;
using com.dortalix.jalrelor.algebra.linear.vector.doubles;
using com.dortalix.jalrelor.misc;

namespace com.dortalix.jalrelor.algebra.linear.matrix.doubles.factorization.eigen.mr3
{
	/// <summary>
	/// The eigenvalues, and if asked the eigenvectors, of a symmetric tridiagonal matrix by
	/// multiple relatively robust representations (MR3). The matrix is split into unreduced
	/// blocks; each block gets a positive definite root representation whose eigenvalues are
	/// found by bisection; the eigenvectors are then computed block by block, isolated
	/// eigenvalues directly and clusters through new representations shifted near them.
	/// The eigenvalues are given in ascending order, the eigenvectors in the same order.
	/// </summary>
	public class MR3 : java.lang.Object
	{
		/// <summary>
		/// the relative gap below which neighbouring eigenvalues are treated as a cluster
		/// </summary>
		private const double MINIMUM_RELATIVE_GAP = 1e-3;

		private readonly java.util.List eigenvalues;

		private readonly Matrix eigenvectorMatrix;

		/// <summary>
		/// The static setup hook that callers run before they use the class.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void clinit()
		{
		}

		/// <param name="diagonal"> the n diagonal entries </param>
		/// <param name="offDiagonal"> the n - 1 entries next to the diagonal </param>
		/// <param name="wantEigenvector"> whether the eigenvectors are computed too </param>
		public MR3(Vector diagonal, Vector offDiagonal, bool wantEigenvector)
		{
			int n = diagonal.size();
			double norm = 0.0;
			double maxOffDiagonalSquared = 0.0;
			double lowerBound = double.PositiveInfinity;
			for (int i = 1; i <= n; ++i)
			{
				double e = i < n ? System.Math.Abs(offDiagonal.get(i)) : 0.0;
				double radius = e + (i > 1 ? System.Math.Abs(offDiagonal.get(i - 1)) : 0.0);
				norm = System.Math.Max(norm, System.Math.Max(System.Math.Abs(diagonal.get(i)), e));
				maxOffDiagonalSquared = System.Math.Max(maxOffDiagonalSquared, e * e);
				lowerBound = System.Math.Min(lowerBound, diagonal.get(i) - radius);
			}
			// The smallest pivot magnitude allowed, as in the Sturm counts of T.
			double minPivot = Constants.VERY_SMALL_MACHINE_EPS * System.Math.Max(1.0, maxOffDiagonalSquared);

			// A negative threshold selects the absolute test: a coupling is dropped when it is
			// below machine precision times the largest entry.
			UnreducedBlock[] blocks = new BlockSplitting(-Constants.EPS, norm).split(diagonal, offDiagonal);
			foreach (UnreducedBlock block in blocks)
			{
				if (block.size > 1)
				{
					computeRootEigenvalues(block, minPivot);
				}
			}

			java.util.List vectors = null;
			if (wantEigenvector)
			{
				vectors = new BlockVector(n, lowerBound, minPivot, MINIMUM_RELATIVE_GAP).computeEigenvectors(blocks);
			}

			// Blocks give their eigenvalues in ascending order, block after block; the whole is
			// sorted, by a stable insertion sort, with the vectors kept alongside.
			double[] values = new double[n];
			int[] order = new int[n];
			foreach (UnreducedBlock block in blocks)
			{
				for (int j = 1; j <= block.size; ++j)
				{
					values[block.begin + j - 2] = block.getEigenInfo(j).getEigenvalue();
				}
			}
			for (int k = 0; k < n; ++k)
			{
				int position = k;
				while (position > 0 && values[order[position - 1]] > values[k])
				{
					order[position] = order[position - 1];
					--position;
				}
				order[position] = k;
			}

			eigenvalues = new java.util.ArrayList(n);
			java.util.List sortedVectors = new java.util.ArrayList(n);
			for (int k = 0; k < n; ++k)
			{
				eigenvalues.add(java.lang.Double.valueOf(values[order[k]]));
				if (vectors != null)
				{
					sortedVectors.add(vectors.get(order[k]));
				}
			}
			eigenvectorMatrix = vectors != null ? MatrixFactory.cbind(sortedVectors) : null;
		}

		/// <summary>
		/// Bisects the eigenvalues of the block's root representation, from Gershgorin's
		/// interval, to a few units of machine precision relative to their size.
		/// </summary>
		private static void computeRootEigenvalues(UnreducedBlock block, double minPivot)
		{
			LDDecomposition root = block.getRootRepresentation();
			new EigenvalueRefinementForRRR(block, 1, block.size, 0.0, 4.0 * Constants.EPS, minPivot, block.getSpectralDiameter(), block.size, root).compute();
			for (int i = 1; i <= block.size; ++i)
			{
				EigenInfo info = block.getEigenInfo(i);
				info.setEigenvalue(info.getShiftedEigenvalue() + root.sigma());
			}
		}

		/// <returns> the eigenvalues in ascending order </returns>
		public virtual java.util.List getEigenvalues()
		{
			return java.util.Collections.unmodifiableList(eigenvalues);
		}

		/// <returns> the matrix whose columns are the eigenvectors, in the order of the eigenvalues;
		/// null when the eigenvectors were not asked for </returns>
		public virtual Matrix getEigenvectorMatrix()
		{
			return eigenvectorMatrix;
		}
	}
}
