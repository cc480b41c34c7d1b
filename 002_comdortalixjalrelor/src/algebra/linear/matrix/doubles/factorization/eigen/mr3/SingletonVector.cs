namespace com.dortalix.jalrelor.algebra.linear.matrix.doubles.factorization.eigen.mr3
{
	using DenseVector = com.dortalix.jalrelor.algebra.linear.vector.doubles.dense.DenseVector;
	using Vector = com.dortalix.jalrelor.algebra.linear.vector.doubles.Vector;
	using Getvec = com.dortalix.jalrelor.algebra.linear.matrix.doubles.factorization.eigen.mr3.getvec.Getvec;
	using Constants = com.dortalix.jalrelor.misc.Constants;
	using System;


	/// <summary>
	/// This is internal class, in which the properly represented eigenvector
	/// is computed for an eigenvalue of an unreduced block. Twisted factorizations
	/// and Rayleigh quotient corrections are used to refine the eigenvalue
	/// before the eigenvector is returned.
	/// </summary>
	internal class SingletonVector
	{
		static SingletonVector()
		{
			STEP_FACTOR = Constants.VERY_SMALL_MACHINE_EPS;
			MINIMUM_RELATIVE_GAP = 2.0 * STEP_FACTOR;
		}

		/// <summary>
		/// The machine precision used to scale gaps and errors.
		/// </summary>
		private static readonly double STEP_FACTOR;

		/// <summary>
		/// The smallest relative correction for which the iteration goes on.
		/// </summary>
		private static readonly double MINIMUM_RELATIVE_GAP;

		/// <summary>
		/// The residual tolerance, relative to the gap, below which the iteration stops.
		/// </summary>
		private double TOLERANCE;

		/// <summary>
		/// Represents the unreduced block with the eigenvalue to be retrieved.
		/// </summary>
		private UnreducedBlock block;

		/// <summary>
		/// It holds the index of the current eigenvalue in the unreduced block.
		/// </summary>
		private int position;

		/// <summary>
		/// This field holds the aim relative precision.
		/// </summary>
		private double PRECISION;

		/// <summary>
		/// The representation of the block.
		/// </summary>
		private LDDecomposition ldDecomposition;

		/// <summary>
		/// Eigenvector to be retrieved.
		/// </summary>
		private Vector z;

		/// <summary>
		/// The position of the last nonzero element at a previous step.  Represented globally.
		/// </summary>
		private int iterationMaxNz;

		/// <summary>
		/// First position of nonzero element at previous step.
		/// </summary>
		private int iterationMinNz;

		/// <summary>
		/// The twist index of the last twisted factorization.
		/// </summary>
		private int twistedIndex;

		/// <summary>
		/// The maximum number of correction iterations.
		/// </summary>
		private const int maximumIterationCount = 10;

		/// <param name="lambda"> initial estimate of the shifted eigenvalue </param>
		/// <returns> found and FP-refined, representative eigenvalue </returns>
		private double eigenvalueRayleigh(double lambda)
		{
			// The interval lEigenvalue ± error brackets the shifted eigenvalue, and the correction
			// steps keep the shift inside it.
			EigenInfo einfo = block.getEigenInfo(position);
			double lEigenvalue = einfo.getShiftedEigenvalue();
			double accuracy = einfo.getError();
			double left = lEigenvalue - accuracy;
			double right = lEigenvalue + accuracy;

			double rightGap = nearestGap(left, right);
			double aimerror = exactError(rightGap);
			// The old right gap is read before it is overwritten, because scale() needs it as the
			// lower limit for the new gap to the right neighbour.
			double prevRightGap = einfo.getRightGap();
			einfo.setRightGap(rightGap);

			FPVectorParameter p = new FPVectorParameter(lambda, left, right);

			bool doCalc = false;
			// There are at most maximumIterationCount + 2 steps: the last one carries out the
			// recompute that the last allowed index requests. The loop stops as soon as a step
			// reports completion.
			for (int i = 0; i <= maximumIterationCount + 1 && doCalc == false; ++i)
			{
				doCalc = step(i, p, TOLERANCE, rightGap, aimerror);
			}

			// scale() recomputes the gaps from the stored eigenvalues, so the refined one is stored
			// first.
			einfo.setEigenvalue(FPVectorParameter.GetShift(p) + ldDecomposition.sigma());
			// This must run only once per compute(), because scale() shifts iterationMinNz and
			// iterationMaxNz from block-local to global indices in place.
			scale(FPVectorParameter.GetInverseNorm(p), prevRightGap);

			return FPVectorParameter.GetShift(p);
		}

		/// <param name="left"> left margin - previously defined, accounted for </param>
		/// <param name="right"> right margin </param>
		/// <returns> the gap to the nearer neighbouring eigenvalue </returns>
		private double nearestGap(double left, double right)
		{
			double prevGap;
			// An end of the block has no neighbour on one side. There the gap is a relative
			// machine-precision fraction of the interval's largest magnitude.
			if (position == 1)
			{
				prevGap = STEP_FACTOR * Math.Max(Math.Abs(left), Math.Abs(right));
			}
			else
			{
				int prev = Math.Max(position - 1, 1);
				prevGap = block.getEigenInfo(prev).getRightGap();
			}

			double nextGap;
			if (position == block.size)
			{
				nextGap = STEP_FACTOR * Math.Max(Math.Abs(left), Math.Abs(right));
			}
			else
			{
				nextGap = block.getEigenInfo(position).getRightGap();
			}

			// The smaller of the two gaps is used, so the tolerance follows the nearest neighbour.
			return Math.Min(prevGap, nextGap);
		}

		private double exactError(double gap)
		{
			double result;

			// The aimed error is nonzero only for interior eigenvalues. At either end of the block
			// it is 0.
			if (position != 1 && position != block.size)
			{
				result = gap * STEP_FACTOR;
			}
			else
			{
				result = 0;
			}

			return result;
		}

		private void scale(double scaleFactor, double lastDifference)
		{
			// The nonzero range is kept in block-local, 1-based indices. Adding begin - 1 maps it
			// into z. For example, begin = 5 and local 1..3 become entries 5..7.
			int @base = block.begin - 1;
			iterationMinNz += @base;
			iterationMaxNz += @base;

			for (int i = iterationMinNz; i <= iterationMaxNz; ++i)
			{
				z.set(i, scaleFactor * z.get(i));
			}

			if (position > 1)
			{
				EigenInfo einfo1 = block.getEigenInfo(position - 1);
				EigenInfo einfo2 = block.getEigenInfo(position);
				double rGap;
				rGap = einfo1.getRightGap();
				// A gap never shrinks below its stored value. It is the larger of that value and
				// the distance between the error intervals of the two neighbours.
				double endpointsError = Math.Max(rGap, einfo2.getEigenvalue() - einfo2.getError() - einfo1.getEigenvalue() - einfo1.getError());
				einfo1.setRightGap(endpointsError);
			}

			if (position < block.size)
			{
				EigenInfo einfo1 = block.getEigenInfo(position);
				EigenInfo einfo2 = block.getEigenInfo(position + 1);
				double gap = Math.Max(lastDifference, einfo2.getEigenvalue() - einfo2.getError() - einfo1.getEigenvalue() - einfo1.getError());
				einfo1.setRightGap(gap);
			}
		}

		private double eigenvalueZeroshift()
		{
			EigenvalueRefinementForRRR eigenvalueRefinementForRRR = new EigenvalueRefinementForRRR(block, position, position, 0.0, 2.0 * STEP_FACTOR, PRECISION, block.getSpectralDiameter(), twistedIndex, ldDecomposition);
			eigenvalueRefinementForRRR.compute();
			double newLambda = block.getEigenInfo(position).getShiftedEigenvalue();
			// Resetting the twist index to 0 after the zero-shift refinement lets the next Getvec
			// choose its own twist.
			twistedIndex = 0;
			return newLambda;
		}

		private Getvec getvec(double mu, double gapTolerance)
		{
			Getvec g = new Getvec(ldDecomposition, mu, twistedIndex, gapTolerance, PRECISION);
			Vector w = g.getEigenvector();
			// The block's vector entries j = 1..size go to z at begin + j - 1. Entries of z
			// outside the block are not touched.
			for (int j = 1; j <= block.size; ++j)
			{
				z.set(block.begin + j - 1, w.get(j));
			}
			twistedIndex = g.getTwistIndex();

			int firstZ = g.getFirstNonZeroIndex();
			int lastZ = g.getLastNonZeroIndex();
			// The nonzero range only widens across iterations. It starts as 1..size in the
			// constructor, so scaling covers every entry any step may have written.
			iterationMinNz = Math.Min(firstZ, iterationMinNz);
			iterationMaxNz = Math.Max(lastZ, iterationMaxNz);
			return g;
		}

		private double sign(int i)
		{
			// A negative count of at least position means the eigenvalue lies at or below the
			// shift, giving -1. A count of -1, which marks a converged step, always gives +1.
			return position <= i ? -1.0 : 1.0;
		}

		/// <param name="lastChange"> the Rayleigh quotient correction </param>
		/// <param name="anchor"> the side indicated by the negative count </param>
		/// <param name="i"> iteration number </param>
		private void testLambda(double lastChange, double anchor, FPVectorParameter p, int i)
		{
			double shift = FPVectorParameter.GetShift(p);
			// The Rayleigh correction is applied only if it points the same way as the negative
			// count and keeps the shift inside [lower, upper]. Otherwise the next step falls back
			// to a zero-shift refinement.
			if (lastChange * anchor >= 0 && shift + lastChange <= FPVectorParameter.GetUpperBound(p) && shift + lastChange >= FPVectorParameter.GetLowerBound(p))
			{
				FPVectorParameter.SetLeftBoundFixed(p, true);
				refineShiftedValues(anchor, p, lastChange);
			}
			else
			{
				FPVectorParameter.SetNeedsRecompute(p, true);
			}

			// Convergence means the bracket is narrower than 2·eps·|shift|. For example, with
			// shift 1 that is a width below 2·eps.
			if (FPVectorParameter.GetUpperBound(p) - FPVectorParameter.GetLowerBound(p) < MINIMUM_RELATIVE_GAP * Math.Abs(FPVectorParameter.GetShift(p)))
			{
				FPVectorParameter.SetConverged(p, true);
			}
			else
			{
				if (i >= maximumIterationCount)
				{
					// At the last allowed index the code requests a zero-shift recompute instead
					// of failing.
					if (i == maximumIterationCount)
					{
						FPVectorParameter.SetNeedsRecompute(p, true);
					}
					else
					{
						throw new java.lang.RuntimeException("Compute eigenvector fails, maximum number of iteration is reached.");
					}
				}
			}
		}

		private void testLambda(FPVectorParameter p, double residual, double aimingExactError)
		{
			// If an earlier shift had a residual no larger than the current one, the vector is
			// recomputed at that shift. This keeps z consistent with the best shift found.
			if (FPVectorParameter.GetHasLeftBound(p) && FPVectorParameter.GetConverged(p) && FPVectorParameter.GetBestResidual(p) <= residual)
			{
				FPVectorParameter.SetShift(p, FPVectorParameter.GetBestShift(p));
				Getvec g = getvec(FPVectorParameter.GetShift(p), aimingExactError);
				FPVectorParameter.SetInverseNorm(p, g.getInverseNorm());
			}
		}

		private void refineShiftedValues(double direction, FPVectorParameter p, double lastChange)
		{
			// A direction of +1 means the eigenvalue lies above the shift, so the shift becomes
			// the new lower end of the bracket. Otherwise it becomes the upper end.
			if (direction == 1.0)
			{
				FPVectorParameter.SetLowerBound(p, FPVectorParameter.GetShift(p));
			}
			else
			{
				FPVectorParameter.SetUpperBound(p, FPVectorParameter.GetShift(p));
			}

			EigenInfo einfo = block.getEigenInfo(position);
			// The midpoint and half-width describe the shrunken bracket. For example, lower 1 and
			// upper 3 give eigenvalue 2 with error 1.
			einfo.setShiftedEigenvalue(0.5 * (FPVectorParameter.GetUpperBound(p) + FPVectorParameter.GetLowerBound(p)));
			// The shift moves only after the midpoint has been taken from the bounds, which do not
			// include this correction.
			FPVectorParameter.AddToShift(p, lastChange);
			einfo.setError(0.5 * (FPVectorParameter.GetUpperBound(p) - FPVectorParameter.GetLowerBound(p)));
		}

		private bool step(int i, SingletonVector.FPVectorParameter p, double tolerance, double rightGap, double aimingExactError)
		{
			int loopend = 0;

			if (FPVectorParameter.GetNeedsRecompute(p))
			{
				// After a zero-shift refinement the step is marked converged. The vector is
				// rebuilt at the refined value, the correction branch is skipped, and the loop
				// ends.
				FPVectorParameter.SetShift(p, eigenvalueZeroshift());
				FPVectorParameter.SetConverged(p, true);
			}
			Getvec g = getvec(FPVectorParameter.GetShift(p), aimingExactError);
			FPVectorParameter.SetInverseNorm(p, g.getInverseNorm());

			// The negative count is needed only while corrections may still be applied. A
			// converged step uses -1.
			int checkNegCount = !FPVectorParameter.GetConverged(p) ? g.getNegCount() : -1;

			double residual = g.getResidual();
			double changeTotal = g.getRQCorrection();
			// The first step always sets the best residual, so the initial 0.0 in
			// FPVectorParameter is never compared against.
			if (i == 0 || residual < FPVectorParameter.GetBestResidual(p))
			{
				FPVectorParameter.SetBestResidual(p, residual);
				FPVectorParameter.SetBestShift(p, FPVectorParameter.GetShift(p));
			}

			// A correction is made only while all of these hold: the residual exceeds the
			// gap-relative tolerance, the correction is above relative machine precision, and the
			// step has not converged.
			if (residual > tolerance * rightGap && Math.Abs(changeTotal) > MINIMUM_RELATIVE_GAP * Math.Abs(FPVectorParameter.GetShift(p)) && !FPVectorParameter.GetConverged(p))
			{
				double scaleFactor = sign(checkNegCount);
				testLambda(changeTotal, scaleFactor, p, i);
			}
			else
			{
				testLambda(p, residual, aimingExactError);
				block.getEigenInfo(position).setShiftedEigenvalue(FPVectorParameter.GetShift(p));
				loopend = 1;
			}
			return loopend != 0;
		}

		/// <summary>
		/// Creates a new instance of <seealso cref="SingletonVector"/>.
		/// </summary>
		internal SingletonVector(int length, UnreducedBlock block, LDDecomposition decomposition, int position, double epsilon)
		{
			this.block = block;
			this.position = position;
			this.PRECISION = epsilon;
			this.ldDecomposition = decomposition;
			z = new DenseVector(length);
			iterationMinNz = 1;
			iterationMaxNz = block.size;
			twistedIndex = 0;
			// The tolerance grows with the logarithm of the block size. For size 1 it is 0. For
			// size 100 it is about 18.4·eps.
			TOLERANCE = 4.0 * Math.Log((double)block.size) * STEP_FACTOR;
		}

		/// <summary>
		/// Performs FP-correction.
		/// </summary>
		/// <returns> a computed with high accuracy eigenvector </returns>
		public virtual Vector compute()
		{
			EigenInfo curr = block.getEigenInfo(position);
			double lambda = curr.getShiftedEigenvalue();
			if (!isForApproximationChecked())
			{
				lambda = eigenvalueRayleigh(lambda);
			}

			// The eigenvalue was refined relative to the representation's shift, so sigma is added
			// back to give the unshifted value.
			curr.setEigenvalue(lambda + ldDecomposition.sigma());
			return z;
		}

		/// <summary>
		/// This holds the mutable state of one refinement: the bracket, the current shift, the best
		/// shift and residual seen, and the convergence flags.
		/// </summary>
		internal class FPVectorParameter
		{
			private double bestResidual;
			private bool leftBoundFixed;
			private bool needsRecompute;
			private double bestShift;
			private double lowerBound;
			private double shift;
			private double upperBound;
			private bool converged;
			private double inverseNorm;

			/// <param name="shift"> the initial shift </param>
			/// <param name="lowerBound"> the lower end of the eigenvalue interval </param>
			/// <param name="upperBound"> the upper end of the eigenvalue interval </param>
			internal FPVectorParameter(double shift, double lowerBound, double upperBound)
			{
				this.shift = shift;
				inverseNorm = 0.0;
				converged = false;
				leftBoundFixed = false;
				needsRecompute = false;
				this.lowerBound = lowerBound;
				this.upperBound = upperBound;
				bestResidual = 0.0;
				bestShift = 0.0;
			}

			internal static double GetInverseNorm(FPVectorParameter p)
			{
				return p.inverseNorm;
			}

			internal static double GetShift(FPVectorParameter p)
			{
				return p.shift;
			}

			internal static bool GetNeedsRecompute(FPVectorParameter p)
			{
				return p.needsRecompute;
			}

			internal static double SetShift(FPVectorParameter p, double value)
			{
				p.shift = value;
				return value;
			}

			internal static bool SetConverged(FPVectorParameter p, bool value)
			{
				p.converged = value;
				return value;
			}

			internal static double SetInverseNorm(FPVectorParameter p, double value)
			{
				p.inverseNorm = value;
				return value;
			}

			internal static bool GetConverged(FPVectorParameter p)
			{
				return p.converged;
			}

			internal static double GetBestResidual(FPVectorParameter p)
			{
				return p.bestResidual;
			}

			internal static double SetBestResidual(FPVectorParameter p, double value)
			{
				p.bestResidual = value;
				return value;
			}

			internal static double SetBestShift(FPVectorParameter p, double value)
			{
				p.bestShift = value;
				return value;
			}

			internal static double GetUpperBound(FPVectorParameter p)
			{
				return p.upperBound;
			}

			internal static double GetLowerBound(FPVectorParameter p)
			{
				return p.lowerBound;
			}

			internal static bool SetLeftBoundFixed(FPVectorParameter p, bool value)
			{
				p.leftBoundFixed = value;
				return value;
			}

			internal static bool SetNeedsRecompute(FPVectorParameter p, bool value)
			{
				p.needsRecompute = value;
				return value;
			}

			internal static bool GetHasLeftBound(FPVectorParameter p)
			{
				return p.leftBoundFixed;
			}

			internal static double GetBestShift(FPVectorParameter p)
			{
				return p.bestShift;
			}

			internal static double SetLowerBound(FPVectorParameter p, double value)
			{
				p.lowerBound = value;
				return value;
			}

			internal static double SetUpperBound(FPVectorParameter p, double value)
			{
				p.upperBound = value;
				return value;
			}

			internal static double AddToShift(FPVectorParameter p, double delta)
			{
				p.shift = p.shift + delta;
				return p.shift;
			}
		}

		/// <summary>
		/// There should be taken additional actions to compute desired eigenvectors
		/// correctly only when the initial guess is not considered to be accurate.
		/// </summary>
		/// <returns> whether the guess was accurate or not </returns>
		private bool isForApproximationChecked()
		{
			return false;
		}
	}
}
