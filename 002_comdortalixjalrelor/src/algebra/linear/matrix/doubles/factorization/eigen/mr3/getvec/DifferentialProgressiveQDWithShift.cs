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
	internal class DifferentialProgressiveQDWithShift
	{
		/// <summary>
		/// Runs the progressive recurrence from N down to the twist index, counting negative
		/// pivots. Only entries at or after the twist index are written.
		/// </summary>
		internal virtual QDDecomposition compute(LDDecomposition LDLt, double lambda, int twistIndex, double minPivot)
		{
			int N = LDLt.size();

			double[] subDiagonal = new double[N + 1];
			int negCount = 0;
			double[] p = new double[N + 1];

			Vector D = LDLt.D();
			Vector L = LDLt.L();
			Vector LLD = LDLt.LLD();

			// Seeds the backward recurrence at the last diagonal entry, shifted by lambda.
			p[N] = D.get(N) - lambda;

			for (int i = N - 1; i >= twistIndex; --i)
			{
				double pivot = LLD.get(i) + p[i + 1];
				double oplus = D.get(i) / pivot;

				if (pivot < 0.0)
				{
					negCount++;
				}

				subDiagonal[i] = L.get(i) * oplus;
				p[i] = p[i + 1] * oplus - lambda;
			}

			// Only the term at the twist is checked, because NaN carries forward to it through the
			// recurrence.
			bool sawNaN = double.IsNaN(p[twistIndex]);

			if (sawNaN) //fall back to overflow protected version
			{
				negCount = 0;

				for (int i = N - 1; i >= twistIndex; --i)
				{
					double pivot = LLD.get(i) + p[i + 1];
					if (Math.Abs(pivot) < minPivot)
					{
						pivot = -minPivot;
					}

					double oplus = D.get(i) / pivot;

					if (pivot < 0.0)
					{
						negCount++;
					}

					subDiagonal[i] = L.get(i) * oplus;
					p[i] = p[i + 1] * oplus - lambda;
					// A zero ratio means the product could be infinite times zero, so the term is
					// rebuilt from D(i) alone.
					if (oplus == 0.0)
					{
						p[i] = D.get(i) - lambda;
					}
				}
			}

			return new QDDecomposition(subDiagonal, negCount, p, sawNaN);
		}
	}
}
