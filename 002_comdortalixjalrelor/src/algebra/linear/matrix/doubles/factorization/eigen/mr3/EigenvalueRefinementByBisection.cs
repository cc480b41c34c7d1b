using com.dortalix.jalrelor.interval;

namespace com.dortalix.jalrelor.algebra.linear.matrix.doubles.factorization.eigen.mr3
{
	/// <summary>
	/// Refines the eigenvalues from..to (1-based, ascending) of an unreduced block by bisection.
	/// A subclass says how to bracket eigenvalue i, how many eigenvalues lie below a point, when an
	/// interval is narrow enough, and what to do with the converged intervals.
	/// </summary>
	internal abstract class EigenvalueRefinementByBisection : java.lang.Object
	{
		private readonly int from;
		private readonly int to;
		private readonly int maximumIterations;

		/// <param name="absoluteTolerance"> the smallest width an interval is bisected to </param>
		/// <param name="spectralDiameter"> the width of an interval that holds the whole spectrum </param>
		internal EigenvalueRefinementByBisection(UnreducedBlock ub, int from, int to, double absoluteTolerance, double spectralDiameter)
		{
			this.from = from;
			this.to = to;
			// The number of halvings that take an interval of the spectral diameter down to the
			// absolute tolerance, plus two.
			maximumIterations = (int)((System.Math.Log(spectralDiameter + absoluteTolerance) - System.Math.Log(absoluteTolerance)) / System.Math.Log(2.0)) + 2;
		}

		/// <summary>
		/// Records the converged intervals in the block.
		/// </summary>
		internal abstract void updateEigenvalues(EigenvalueParameter evp);

		/// <summary>
		/// Widens the initial interval of eigenvalue i where the subclass needs it.
		/// </summary>
		internal abstract RealInterval extendBoundaries(int i, double initialLow, double initialHigh);

		/// <summary>
		/// Tells whether an interval of the given width around eigenvalue i is narrow enough;
		/// magnitude is the larger absolute value of its two ends.
		/// </summary>
		internal abstract bool isConverged(int i, double length, double magnitude);

		/// <returns> the number of eigenvalues less than lambda </returns>
		internal abstract int computeEigenCount(double lambda);

		/// <returns> an interval that holds eigenvalue i </returns>
		internal abstract RealInterval computeBoundaries(int i);

		/// <summary>
		/// Bisects the interval of each eigenvalue until it converges: eigenvalue i lies in
		/// [left, right) as long as fewer than i eigenvalues lie below left and at least i below
		/// right.
		/// </summary>
		internal virtual void compute()
		{
			EigenvalueParameter evp = new EigenvalueParameter(to);
			for (int i = from; i <= to; ++i)
			{
				RealInterval initial = computeBoundaries(i);
				RealInterval extended = extendBoundaries(i, ((java.lang.Double)initial.begin()).doubleValue(), ((java.lang.Double)initial.end()).doubleValue());
				evp.leftBoundary[i] = ((java.lang.Double)extended.begin()).doubleValue();
				evp.rightBoundary[i] = ((java.lang.Double)extended.end()).doubleValue();
			}

			for (int iteration = 0; iteration < maximumIterations; ++iteration)
			{
				bool done = true;
				for (int i = from; i <= to; ++i)
				{
					if (evp.converged[i])
					{
						continue;
					}
					double left = evp.leftBoundary[i];
					double right = evp.rightBoundary[i];
					double middle = 0.5 * (left + right);
					// An interval whose midpoint is one of its ends cannot be halved any more.
					if (isConverged(i, right - left, System.Math.Max(System.Math.Abs(left), System.Math.Abs(right))) || middle == left || middle == right)
					{
						evp.converged[i] = true;
						continue;
					}
					done = false;
					if (computeEigenCount(middle) >= i)
					{
						evp.rightBoundary[i] = middle;
					}
					else
					{
						evp.leftBoundary[i] = middle;
					}
				}
				if (done)
				{
					break;
				}
			}

			updateEigenvalues(evp);
		}
	}
}
