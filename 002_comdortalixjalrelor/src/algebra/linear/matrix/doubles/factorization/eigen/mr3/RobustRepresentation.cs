using com.dortalix.jalrelor.algebra.linear.matrix.doubles.factorization.eigen.mr3.getvec;
using com.dortalix.jalrelor.algebra.linear.vector.doubles;
using com.dortalix.jalrelor.algebra.linear.vector.doubles.dense;
using com.dortalix.jalrelor.misc;

namespace com.dortalix.jalrelor.algebra.linear.matrix.doubles.factorization.eigen.mr3
{
	/// <summary>
	/// Finds the representation of a child cluster: L+ D+ L+^t = L D L^t - tau I, with the new
	/// shift tau placed just outside one end of the cluster begin..end, so that the cluster's
	/// eigenvalues become small next to their gaps. The transform is the differential stationary
	/// qd. A shift is accepted when its pivots are finite and do not grow beyond a bound set by
	/// the spectral diameter; both ends are tried, moving away from the cluster step by step.
	/// </summary>
	internal class RobustRepresentation : java.lang.Object
	{
		/// <summary>
		/// the largest pivot accepted, as a multiple of the spectral diameter of the block
		/// </summary>
		private const double MAXIMUM_GROWTH = 8.0;

		/// <summary>
		/// the number of times the distance from the cluster is doubled
		/// </summary>
		private const int MAXIMUM_TRIES = 12;

		private LDDecomposition newRepresentation;

		private double additionalShift;

		/// <param name="parent"> the representation the cluster's shifted eigenvalues refer to </param>
		/// <param name="leftGap"> the gap between the cluster and the eigenvalue below it </param>
		/// <param name="rightGap"> the gap between the cluster and the eigenvalue above it </param>
		/// <param name="tolerance"> the smallest pivot magnitude </param>
		internal RobustRepresentation(UnreducedBlock block, LDDecomposition parent, int begin, int end, double leftGap, double rightGap, double tolerance)
		{
			EigenInfo first = block.getEigenInfo(begin);
			EigenInfo last = block.getEigenInfo(end);
			double left = first.getShiftedEigenvalue() - first.getError();
			double right = last.getShiftedEigenvalue() + last.getError();
			double bound = MAXIMUM_GROWTH * block.getSpectralDiameter();
			double leftDelta = System.Math.Max(4.0 * Constants.EPS * System.Math.Abs(left), tolerance);
			double rightDelta = System.Math.Max(4.0 * Constants.EPS * System.Math.Abs(right), tolerance);

			double bestGrowth = double.PositiveInfinity;
			for (int k = 0; k < MAXIMUM_TRIES; ++k)
			{
				// The side with the wider gap is tried first.
				double[] shifts = leftGap >= rightGap ? new double[] { left - leftDelta, right + rightDelta } : new double[] { right + rightDelta, left - leftDelta };
				foreach (double tau in shifts)
				{
					LDDecomposition candidate = shift(parent, tau, tolerance);
					double growth = candidate == null ? double.PositiveInfinity : maximumPivot(candidate);
					if (growth < bestGrowth)
					{
						bestGrowth = growth;
						newRepresentation = candidate;
						additionalShift = tau;
					}
					if (growth <= bound)
					{
						return;
					}
				}
				leftDelta *= 2.0;
				rightDelta *= 2.0;
			}

			if (newRepresentation == null)
			{
				throw new java.lang.RuntimeException("compute eigenvector fails, cannot find RRR of a child");
			}
		}

		/// <returns> the factors of L D L^t - tau I, or null when a pivot is zero or not finite </returns>
		private static LDDecomposition shift(LDDecomposition parent, double tau, double tolerance)
		{
			QDDecomposition qd = new DifferentialStationaryQDWithShift().computeAll(parent, tau, tolerance);
			if (qd.sawNaN)
			{
				return null;
			}
			int n = parent.size();
			Vector D = new DenseVector(n);
			Vector L = new DenseVector(n - 1);
			for (int i = 1; i <= n; ++i)
			{
				// The stationary transform gives D+(i) = D(i) + s(i).
				double pivot = parent.D().get(i) + qd.intermediate[i];
				if (pivot == 0.0 || double.IsNaN(pivot) || double.IsInfinity(pivot))
				{
					return null;
				}
				D.set(i, pivot);
				if (i < n)
				{
					L.set(i, qd.subDiagonal[i]);
				}
			}
			return new LDDecomposition(D, L, parent.sigma() + tau);
		}

		private static double maximumPivot(LDDecomposition representation)
		{
			double max = 0.0;
			for (int i = 1; i <= representation.size(); ++i)
			{
				max = System.Math.Max(max, System.Math.Abs(representation.D().get(i)));
			}
			return max;
		}

		internal virtual LDDecomposition getNewRepresentation()
		{
			return newRepresentation;
		}

		/// <returns> tau, the shift of the new representation relative to its parent </returns>
		internal virtual double getAdditionalShift()
		{
			return additionalShift;
		}
	}
}
