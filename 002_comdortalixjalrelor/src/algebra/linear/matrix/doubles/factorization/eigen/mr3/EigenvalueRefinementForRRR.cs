using com.dortalix.jalrelor.interval;
using System;

namespace com.dortalix.jalrelor.algebra.linear.matrix.doubles.factorization.eigen.mr3
{
	/// <summary>
	/// Refines eigencluster in LDLt decomposition. </summary>
	/// <seealso cref= <a href="http://icl.cs.utk.edu/lapack-forum/archives/lapack/msg05545.html">LAPACK documentation</a> </seealso>
	internal class EigenvalueRefinementForRRR : EigenvalueRefinementByBisection
	{
		private readonly LDDecomposition LDLt;
		private readonly double absoluteTolerance;

		private readonly int @from;
		private readonly int to;
		private readonly UnreducedBlock ub;

		private readonly double looseRelativeFactor;
		private readonly double magnitudeFactor;
		private readonly int twistIndex;

		/// <param name="looseRelativeFactor"> a tolerance factor applied to the gaps in the convergence criterion </param>
		/// <param name="magnitudeFactor"> a tolerance factor applied to the magnitude of the interval's ends in the convergence criterion </param>
		/// <param name="absoluteTolerance"> the absolute tolerance of the base eigenvalue </param>
		/// <param name="twistIndex"> the twist index of the Sturm counts.
		/// The range of twistIndex is one to the size of the block, inclusively. </param>
		/// <param name="LDLt"> the decomposition </param>
		internal EigenvalueRefinementForRRR(UnreducedBlock ub, int from, int to, double looseRelativeFactor, double magnitudeFactor, double absoluteTolerance, double spectralDiameter, int twistIndex, LDDecomposition LDLt) : base(ub, from, to, absoluteTolerance, spectralDiameter)
		{
			this.from = from;
			this.to = to;
			this.looseRelativeFactor = looseRelativeFactor;
			this.magnitudeFactor = magnitudeFactor;
			this.ub = ub;
			// Stored doubled, and used alone as a fallback stop test in isConverged. The base
			// class receives the value as passed.
			this.absoluteTolerance = 2.0 * absoluteTolerance;
			// Out-of-range indices, including zero and negative ones, fall back to the full block
			// size.
			this.twistIndex = (twistIndex >= 1 && twistIndex <= ub.size) ? twistIndex : ub.size;
			this.LDLt = LDLt;
		}

		internal override void updateEigenvalues(EigenvalueParameter evp)
		{
			for (int i = from; i <= to; ++i)
			{
				if (evp.converged[i])
				{
					// A converged eigenvalue becomes its interval midpoint, with the half-width as
					// its error. For example, an interval of [1.0, 1.2] gives 1.1 with an error of
					// 0.1.
					double eigenvalue = 0.5 * (evp.leftBoundary[i] + evp.rightBoundary[i]);
					EigenInfo info = ub.getEigenInfo(i);
					info.setShiftedEigenvalue(eigenvalue);
					info.setError(evp.rightBoundary[i] - eigenvalue);
				}
			}

			for (int i = from + 1; i <= to; ++i)
			{
				EigenInfo previous = ub.getEigenInfo(i - 1);
				EigenInfo current = ub.getEigenInfo(i);

				// The gap is measured between error bounds and clamped at zero, so intervals that
				// overlap give a gap of 0 rather than a negative one.
				double gap = Math.Max(0.0, current.getShiftedEigenvalue() - current.getError() - (previous.getShiftedEigenvalue() + previous.getError()));
				previous.setRightGap(gap);
			}
		}

		internal override RealInterval extendBoundaries(int i, double initialLow, double initialHigh)
		{
			return new RealInterval(initialLow, initialHigh);
		}

		internal override bool isConverged(int i, double length, double magnitude)
		{
			double leftGap;
			// The first index has no left neighbour, so its own right gap serves as both gaps.
			if (i <= 1)
			{
				leftGap = ub.getEigenInfo(i).getRightGap();
			}
			else
			{
				//Quote: The right gap of the (i-1)"th eigenvalue is stored in GAPS(2*(i-1))
				leftGap = ub.getEigenInfo(i - 1).getRightGap();
			}

			double rightGap = ub.getEigenInfo(i).getRightGap();
			double gap = Math.Min(leftGap, rightGap);

			// The tolerance is the looser of the relative gap bound and the bound relative to the
			// magnitude.
			double halfwidth = Math.Max(looseRelativeFactor * gap, magnitudeFactor * magnitude);

			return length <= halfwidth || length <= this.absoluteTolerance;
		}

		internal override int computeEigenCount(double lambda)
		{
			SturmCount sc = new SturmCount(LDLt, twistIndex);
			return sc.count(lambda);
		}

		internal override RealInterval computeBoundaries(int i)
		{
			EigenInfo ei = ub.getEigenInfo(i);

			double error = ei.getError();
			double initialLowerBound = ei.getShiftedEigenvalue() - error;
			// A zero error starts the steps at the absolute tolerance, or the bound never moves.
			double increment = error > 0.0 ? error : absoluteTolerance;

			// Starts at int.MaxValue so that no real count can match it before the first Sturm
			// count.
			int count = int.MaxValue;
			//decrease the initial lower bound until it is left of the ith eigenvalue

			do
			{
				SturmCount sc = new SturmCount(LDLt, twistIndex);
				count = sc.count(initialLowerBound);
				// The interval is widened by doubling steps until the count shows the bound lies
				// left of eigenvalue i. For example, with an error of e the bound moves by e, then
				// 2e, then 4e.
				if (count > i - 1)
				{
					initialLowerBound -= increment;
					increment *= 2;
				}
			} while (count > i - 1);

			double initialUpperBound = ei.getShiftedEigenvalue() + error;
			increment = error > 0.0 ? error : absoluteTolerance;

			//continue until we are right of the ith eigenvalue
			do
			{
				SturmCount sc = new SturmCount(LDLt, twistIndex);
				count = sc.count(initialUpperBound);
				// The upper bound is widened the same way until at least i eigenvalues lie below
				// it.
				if (count < i)
				{
					initialUpperBound += increment;
					increment *= 2;
				}
			} while (count < i);

			return new RealInterval(initialLowerBound, initialUpperBound);
		}
	}
}
