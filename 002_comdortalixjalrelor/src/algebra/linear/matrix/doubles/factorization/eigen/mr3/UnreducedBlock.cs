using com.dortalix.jalrelor.algebra.linear.vector.doubles;
using com.dortalix.jalrelor.algebra.linear.vector.doubles.dense;
using com.dortalix.jalrelor.misc;

namespace com.dortalix.jalrelor.algebra.linear.matrix.doubles.factorization.eigen.mr3
{
	/// <summary>
	/// One unreduced block of a symmetric tridiagonal matrix: rows begin..end (1-based, inclusive)
	/// of the whole matrix, with no negligible coupling inside. It holds its root representation
	/// L D L^t = T - sigma I, positive definite with sigma just below the smallest eigenvalue, and
	/// the information on each of its eigenvalues, 1..size in ascending order.
	/// </summary>
	internal class UnreducedBlock : java.lang.Object
	{
		/// <summary>
		/// the 1-based position of the block among the blocks of the matrix
		/// </summary>
		internal readonly int index;

		internal readonly int begin;

		internal readonly int end;

		internal readonly int size;

		private readonly Vector diagonal;

		private readonly Vector offDiagonalSquared;

		private readonly double lowerBound;

		private readonly double upperBound;

		private readonly LDDecomposition rootRepresentation;

		private readonly EigenInfo[] eigenInfo;

		/// <param name="D"> the diagonal of the block </param>
		/// <param name="E"> the off-diagonal of the block; null for a block of size 1 </param>
		/// <param name="E2"> the squared off-diagonal; null for a block of size 1 </param>
		internal UnreducedBlock(int index, int begin, int end, int size, Vector D, Vector E, Vector E2)
		{
			this.index = index;
			this.begin = begin;
			this.end = end;
			this.size = size;
			this.diagonal = D;
			this.offDiagonalSquared = E2;

			// Gershgorin's interval holds every eigenvalue.
			double low = double.PositiveInfinity;
			double high = double.NegativeInfinity;
			for (int i = 1; i <= size; ++i)
			{
				double radius = (i > 1 ? System.Math.Abs(E.get(i - 1)) : 0.0) + (i < size ? System.Math.Abs(E.get(i)) : 0.0);
				low = System.Math.Min(low, D.get(i) - radius);
				high = System.Math.Max(high, D.get(i) + radius);
			}
			lowerBound = low;
			upperBound = high;

			eigenInfo = new EigenInfo[size + 1];
			for (int i = 1; i <= size; ++i)
			{
				eigenInfo[i] = new EigenInfo();
			}

			if (size == 1)
			{
				rootRepresentation = new LDDecomposition(new DenseVector(new double[] { 0.0 }), new DenseVector(0), D.get(1));
				eigenInfo[1].setEigenvalue(D.get(1));
				return;
			}

			rootRepresentation = computeRootRepresentation(E);
			// Before refinement every eigenvalue is only known to lie in Gershgorin's interval,
			// shifted by the root's sigma.
			for (int i = 1; i <= size; ++i)
			{
				eigenInfo[i].setShiftedEigenvalue(0.5 * (lowerBound + upperBound) - rootRepresentation.sigma());
				eigenInfo[i].setError(0.5 * (upperBound - lowerBound));
			}
		}

		/// <summary>
		/// Places sigma just below the smallest eigenvalue, located by bisection with Sturm counts
		/// of T, and moves it further down until T - sigma I factors with positive pivots.
		/// </summary>
		private LDDecomposition computeRootRepresentation(Vector E)
		{
			double left = lowerBound;
			double right = upperBound;
			while (right - left > 4.0 * Constants.EPS * System.Math.Max(System.Math.Abs(left), System.Math.Abs(right)))
			{
				double middle = 0.5 * (left + right);
				if (middle == left || middle == right)
				{
					break;
				}
				if (countBelow(middle) >= 1)
				{
					right = middle;
				}
				else
				{
					left = middle;
				}
			}

			double margin = System.Math.Max(4.0 * Constants.EPS * System.Math.Max(System.Math.Abs(left), getSpectralDiameter()), Constants.VERY_SMALL_MACHINE_EPS);
			while (true)
			{
				LDDecomposition representation = LDDecomposition.factor(diagonal, E, left - margin);
				if (isPositive(representation.D()))
				{
					return representation;
				}
				margin *= 2.0;
			}
		}

		private static bool isPositive(Vector D)
		{
			for (int i = 1; i <= D.size(); ++i)
			{
				// The negated test also refuses NaN.
				if (!(D.get(i) > 0.0) || double.IsInfinity(D.get(i)))
				{
					return false;
				}
			}
			return true;
		}

		/// <returns> the number of eigenvalues of the block less than x, from the pivots of T - x I </returns>
		private int countBelow(double x)
		{
			int count = 0;
			double q = 0.0;
			for (int i = 1; i <= size; ++i)
			{
				q = diagonal.get(i) - x - (i > 1 ? offDiagonalSquared.get(i - 1) / q : 0.0);
				// A zero pivot is taken as a tiny negative one.
				if (q == 0.0)
				{
					q = -Constants.VERY_SMALL_MACHINE_EPS;
				}
				if (q < 0.0)
				{
					++count;
				}
			}
			return count;
		}

		/// <param name="i"> 1-based index of the eigenvalue in the block, in ascending order </param>
		internal virtual EigenInfo getEigenInfo(int i)
		{
			return eigenInfo[i];
		}

		/// <returns> the width of Gershgorin's interval of the block </returns>
		internal virtual double getSpectralDiameter()
		{
			return upperBound - lowerBound;
		}

		internal virtual LDDecomposition getRootRepresentation()
		{
			return rootRepresentation;
		}
	}
}
