/*
 * Computes an eigenvector of the LDLt factorization for the shift lambda from a twisted
 * factorization, with all work done in the constructor. A stationary qd pass from the top and a
 * progressive pass from the bottom feed delta, which forms the twist element gamma and, when the
 * given twist index is zero, picks the index with the smallest |gamma|. The vector is then set to
 * one at that index and filled outward in both directions from the two passes' sub-diagonals,
 * stopping early where entries become negligible. Its squared norm and gamma give the residual and
 * the Rayleigh quotient correction that the getters return.
 */
using System;
using com.dortalix.jalrelor.misc;
using com.dortalix.jalrelor.algebra.linear.vector.doubles;
using com.dortalix.jalrelor.algebra.linear.vector.doubles.dense;

namespace com.dortalix.jalrelor.algebra.linear.matrix.doubles.factorization.eigen.mr3.getvec
{
	/// <summary>
	/// An implementation of LAPACK's dlagv2 </summary>
	/// <seealso cref= <a href="http://www.netlib.org/lapack/double/dlagv2.f">DLAGVC</a> </seealso>
	public class Getvec
	{
		/// <summary>
		/// These two bounds enclose the entries that were computed. They keep their starting values
		/// of 1 and the block size unless a sweep stops early.
		/// </summary>
		private int firstNonZeroIndex = 1;
		private readonly Vector eigenvector;
		private int lastNonZeroIndex;
		private double residual;
		/// <summary>
		/// A value of zero asks for a search over all indices. delta replaces it with the index it
		/// chooses, which getTwistIndex then reports.
		/// </summary>
		private int twistIndex;
		private static readonly double eps = Constants.EPS;
		private readonly LDDecomposition LDLt;
		private int negCount;
		private readonly double lambda;
		private double inverseNorm;
		private double rqCorrection;
		private readonly double gapTolerance;

		public virtual double getInverseNorm()
		{
			return inverseNorm;
		}

		public virtual int getNegCount()
		{
			return negCount;
		}

		public virtual double getResidual()
		{
			return residual;
		}

		public virtual double getRQCorrection()
		{
			return rqCorrection;
		}

		/// <param name="minPivot"> the minimum pivot used in a factorization </param>
		public Getvec(LDDecomposition LDLt, double lambda, int twistIndex, double gapTolerance, double minPivot)
		{
			this.LDLt = LDLt;
			this.twistIndex = twistIndex;
			this.lambda = lambda;
			this.gapTolerance = gapTolerance;
			firstNonZeroIndex = 1;
			lastNonZeroIndex = LDLt.size();
			eigenvector = new DenseVector(LDLt.size());
			// All results are computed here, so the getters are valid as soon as construction
			// returns.
			getvec(minPivot);
		}

		/// <summary>
		/// Gets the computed eigenvector.
		/// </summary>
		/// <returns> a Vector, rounded to double precision </returns>
		public virtual Vector getEigenvector()
		{
			return eigenvector;
		}

		/// <summary>
		/// Gets the twist index used.
		/// </summary>
		/// <returns> an int </returns>
		public virtual int getTwistIndex()
		{
			return twistIndex;
		}

		/// <summary>
		/// Gets the first index of the element whose value may not be zero.
		/// </summary>
		/// <returns> an int </returns>
		public virtual int getFirstNonZeroIndex()
		{
			return firstNonZeroIndex;
		}

		/// <summary>
		/// Gets the last index of the element whose value may not be zero.
		/// </summary>
		/// <returns> an int </returns>
		public virtual int getLastNonZeroIndex()
		{
			return lastNonZeroIndex;
		}

		private void getvec(double minPivot)
		{
			QDDecomposition top;
			QDDecomposition bottom;

			int start, end;
			// Zero makes both passes cover the whole range so delta can compare gamma at every
			// index. Otherwise both passes stop at the given twist, start equals end, and the
			// search loop in delta never runs.
			if (twistIndex == 0)
			{
				start = 1;
				end = LDLt.size();

				top = (new DifferentialStationaryQDWithShift()).computeAll(LDLt, lambda, minPivot);
				bottom = (new DifferentialProgressiveQDWithShift()).compute(LDLt, lambda, 1, minPivot);
			}
			else
			{
				start = twistIndex;
				end = twistIndex;
				top = (new DifferentialStationaryQDWithShift()).computeUntilTwist(LDLt, lambda, twistIndex, minPivot);
				bottom = (new DifferentialProgressiveQDWithShift()).compute(LDLt, lambda, twistIndex, minPivot);
			}

			double gammakZero = delta(top, start, bottom, end); //the twisted factorization

			// The twist entry is fixed at one, and the sweeps start their norm sums at 1.0 to
			// count it.
			eigenvector.set(twistIndex, 1.0);
			double norm = computeEigenvector(top, bottom);
			// norm is a sum of squares, so this is 1/||z||^2. For example, entries 1, 0.5 and 0.5
			// give norm 1.5 and inverseNorm about 0.816, so a gamma of 0.01 yields a residual of
			// about 0.00816 and an rqCorrection of about 0.00667.
			double inverseNormSquared = 1.0 / norm;
			inverseNorm = Math.Sqrt(inverseNormSquared);

			residual = Math.Abs(gammakZero) * inverseNorm;
			rqCorrection = gammakZero * inverseNormSquared;
		}

		private double delta(QDDecomposition top, int twist, QDDecomposition bottom, int N)
		{
			//the twisted factorization
			double gammakZero = top.intermediate[twist] + bottom.intermediate[twist] + lambda;

			// The negative count is taken at the starting index, before the search below may move
			// the twist.
			negCount = top.negCount + ((gammakZero < 0) ? 1 : 0) + bottom.negCount;

			// An exactly zero gamma is replaced by eps times the top term plus the shift, a small
			// value on the scale of that entry.
			if (Math.Abs(gammakZero) == 0.0)
			{
				gammakZero = eps * (top.intermediate[twist] + lambda);
			}

			twistIndex = twist;
			for (int i = twist; i <= N - 1; ++i)
			{
				double gammak = top.intermediate[i + 1] + bottom.intermediate[i + 1] + lambda;
				if (gammak == 0.0)
				{
					gammak = eps * (top.intermediate[i + 1] + lambda);
				}
				// Because the test uses <=, a later index wins ties, so of several equal |gamma|
				// values the highest index is kept.
				if (Math.Abs(gammak) <= Math.Abs(gammakZero))
				{
					gammakZero = gammak;
					twistIndex = i + 1;
				}
			}
			return gammakZero;
		}

		private double computeEigenvector(QDDecomposition top, QDDecomposition bottom)
		{
			double norm = 1.0;
			norm = computeEigenvectorUpper(top, bottom, norm);
			norm = computeEigenvectorLower(top, bottom, norm);
			return norm;
		}

		private double computeEigenvectorUpper(QDDecomposition top, QDDecomposition bottom, double norm)
		{
			double r1 = norm;
			Vector LD = LDLt.LD();

			if (!top.sawNaN && !bottom.sawNaN)
			{
				//Differential stationary qd with shift
				for (int i = twistIndex - 1; i >= 1; --i)
				{
					// Each entry comes from its neighbour nearer the twist. When that pair,
					// weighted by |LD(i)|, drops below gapTolerance, the entry is zeroed,
					// firstNonZeroIndex is recorded and the loop breaks. Entries further out are
					// not written.
					eigenvector.set(i, -1.0 * (top.subDiagonal[i] * eigenvector.get(i + 1)));
					if ((Math.Abs(eigenvector.get(i)) + Math.Abs(eigenvector.get(i + 1))) * Math.Abs(LD.get(i)) < gapTolerance)
					{
						eigenvector.set(i, 0.0);
						firstNonZeroIndex = i + 1;
						break;
					}
					r1 += eigenvector.get(i) * eigenvector.get(i);
				}
			}
			else
			{
				/*
				 * account for NaN
				 */

				//Differential stationary qd with shift
				for (int i = twistIndex - 1; i >= 1; --i)
				{
					if (eigenvector.get(i + 1) == 0.0)
					{
						// If the neighbour is zero, the sub-diagonal product would also be zero,
						// so the entry two steps in is scaled by an LD ratio instead. At i =
						// twistIndex - 1 the neighbour is the fixed 1, so this path first applies
						// further out.
						eigenvector.set(i, -1.0 * (LD.get(i + 1) / LD.get(i)) * eigenvector.get(i + 2));
					}
					else
					{
						eigenvector.set(i, -1.0 * (top.subDiagonal[i] * eigenvector.get(i + 1)));
					}
					if ((Math.Abs(eigenvector.get(i)) + Math.Abs(eigenvector.get(i + 1))) * Math.Abs(LD.get(i)) < gapTolerance)
					{
						eigenvector.set(i, 0.0);
						firstNonZeroIndex = i + 1;
						break;
					}
					r1 += eigenvector.get(i) * eigenvector.get(i);
				}
			}
			return r1;
		}

		private double computeEigenvectorLower(QDDecomposition top, QDDecomposition bottom, double norm)
		{
			double r2 = norm;
			Vector LD = LDLt.LD();

			if (!top.sawNaN && !bottom.sawNaN)
			{
				//Differential progressive qd with shift
				for (int i = twistIndex; i <= LDLt.size() - 1; ++i)
				{
					// This mirrors the upper sweep with the bottom sub-diagonals, recording the
					// last written index as lastNonZeroIndex when it stops early.
					eigenvector.set(i + 1, -1.0 * (bottom.subDiagonal[i] * eigenvector.get(i)));
					if ((Math.Abs(eigenvector.get(i)) + Math.Abs(eigenvector.get(i + 1))) * Math.Abs(LD.get(i)) < gapTolerance)
					{
						eigenvector.set(i + 1, 0.0);
						lastNonZeroIndex = i;
						break;
					}
					r2 += eigenvector.get(i + 1) * eigenvector.get(i + 1);
				}
			}
			else
			{
				/*
				 * account for NaN
				 */

				//Differential progressive qd with shift
				for (int i = twistIndex; i <= LDLt.size() - 1; ++i)
				{
					if (eigenvector.get(i) == 0.0)
					{
						// If the current entry is zero, the entry one step back is scaled by an LD
						// ratio instead. At i = twistIndex the current entry is the fixed 1, so
						// this branch is not taken there.
						eigenvector.set(i + 1, -1.0 * (LD.get(i - 1) / LD.get(i)) * eigenvector.get(i - 1));
					}
					else
					{
						eigenvector.set(i + 1, -1.0 * (bottom.subDiagonal[i] * eigenvector.get(i)));
					}
					if ((Math.Abs(eigenvector.get(i)) + Math.Abs(eigenvector.get(i + 1))) * Math.Abs(LD.get(i)) < gapTolerance)
					{
						eigenvector.set(i + 1, 0.0);
						lastNonZeroIndex = i;
						break;
					}
					r2 += eigenvector.get(i + 1) * eigenvector.get(i + 1);
				}
			}
			return r2;
		}
	}
}
