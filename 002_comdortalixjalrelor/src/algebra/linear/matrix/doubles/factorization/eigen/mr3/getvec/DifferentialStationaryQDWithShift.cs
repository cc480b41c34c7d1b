using System;
using com.dortalix.jalrelor.algebra.linear.vector.doubles;

namespace com.dortalix.jalrelor.algebra.linear.matrix.doubles.factorization.eigen.mr3.getvec
{
	/// <summary>
	/// An implementation of LAPACK's dlar1vb.
	/// The starting index is one! The 0th index of all arrays are left untouched.
	/// </summary>
	/// <seealso cref= <a href="http://www.netlib.org/lapack/double/dlar1v.f">DLAR1V</a> </seealso>
	/// <seealso cref= <a href="http://www.netlib.org/lapack/double/dlar1vb.f">DLAR1VB</a> </seealso>
	/// <seealso cref= <a href="http://www.netlib.org/lapack/double/dlaqds.f">DLAQDS</a> </seealso>
	internal class DifferentialStationaryQDWithShift
	{

		/// <param name="lambda"> is the shift </param>
		internal virtual QDDecomposition computeAll(LDDecomposition LDLt, double lambda, double minPivot)
		{
			int N = LDLt.size();

			double[] subDiagonal = new double[N + 1];
			double[] s = new double[N + 1];

			Vector D = LDLt.D();
			Vector L = LDLt.L();
			Vector LD = LDLt.LD();
			Vector LLD = LDLt.LLD();

			// Stationary recurrence of the running shifted term s(i). It starts
			// from -lambda because nothing precedes index 1.
			s[1] = -lambda;
			for (int i = 1; i <= N - 1; ++i)
			{
				double pivot = D.get(i) + s[i];
				subDiagonal[i] = LD.get(i) / pivot;
				s[i + 1] = s[i] * subDiagonal[i] * L.get(i) - lambda;
			}

			// A NaN in the final term marks an overflow or a 0/0 somewhere along the way, so the
			// whole sweep is recomputed in the guarded form.
			bool sawNaN = double.IsNaN(s[N]);

			if (sawNaN) //fall back to overflow protected version
			{
				for (int i = 1; i <= N - 1; ++i)
				{
					double pivot = D.get(i) + s[i];
					// A pivot that is too small is replaced by -minPivot, so the division stays
					// finite and the pivot counts as negative.
					if (Math.Abs(pivot) < minPivot)
					{
						pivot = -minPivot;
					}
					subDiagonal[i] = LD.get(i) / pivot;
					s[i + 1] = s[i] * subDiagonal[i] * L.get(i);
					// A zero ratio here would turn an infinite times zero into NaN, so the term is
					// taken directly from LLD(i).
					if (subDiagonal[i] == 0.0)
					{
						s[i + 1] = LLD.get(i);
					}
					s[i + 1] -= lambda;
				}
			}

			return new QDDecomposition(subDiagonal, 0, s, sawNaN);
		}

		/// <summary>
		/// Same recurrence as computeAll, but it stops at the twist and counts negative pivots.
		/// Entries at and after the twist are left at zero.
		/// </summary>
		internal virtual QDDecomposition computeUntilTwist(LDDecomposition LDLt, double lambda, int twistIndex, double minPivot)
		{
			int N = LDLt.size();

			double[] subDiagonal = new double[N + 1];
			int negCount = 0;
			double[] s = new double[N + 1];

			Vector D = LDLt.D();
			Vector L = LDLt.L();
			Vector LD = LDLt.LD();
			Vector LLD = LDLt.LLD();

			s[1] = -lambda;
			for (int i = 1; i <= twistIndex - 1; ++i)
			{
				double pivot = D.get(i) + s[i];
				if (pivot < 0.0)
				{
					negCount++;
				}
				subDiagonal[i] = LD.get(i) / pivot;
				s[i + 1] = s[i] * subDiagonal[i] * L.get(i) - lambda;
			}

			bool sawNaN = double.IsNaN(s[twistIndex]);

			if (sawNaN) //fall back to overflow protected version
			{
				// The counts from the unguarded pass are discarded, since the guarded pass
				// recounts every pivot.
				negCount = 0;
				s[1] = -lambda;

				for (int i = 1; i <= twistIndex - 1; ++i)
				{
					double pivot = D.get(i) + s[i];
					if (Math.Abs(pivot) < minPivot)
					{
						pivot = -minPivot;
					}

					if (pivot < 0.0)
					{
						negCount++;
					}
					subDiagonal[i] = LD.get(i) / pivot;
					s[i + 1] = s[i] * subDiagonal[i] * L.get(i);
					if (subDiagonal[i] == 0.0)
					{
						s[i + 1] = LLD.get(i);
					}
					s[i + 1] -= lambda;
				}
			}

			return new QDDecomposition(subDiagonal, negCount, s, sawNaN);
		}
	}
}
