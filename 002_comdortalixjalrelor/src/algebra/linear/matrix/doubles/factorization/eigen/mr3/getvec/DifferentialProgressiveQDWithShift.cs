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

			double[] intermediate = new double[N + 1];
			int negCount = 0;
			double[] dPlus = new double[N + 1];

			Vector D = LDLt.D();
			Vector L = LDLt.L();
			Vector LLD = LDLt.LLD();

			// Seeds the backward recurrence at the last diagonal entry, shifted by lambda.
			dPlus[N] = D.get(N) - lambda;

			for (int i = N - 1; i >= twistIndex; --i)
			{
				double ld = LLD.get(i) + dPlus[i + 1];
				double oplus = D.get(i) / ld;

				if (ld < 0.0)
				{
					negCount++;
				}

				intermediate[i] = L.get(i) * oplus;
				dPlus[i] = dPlus[i + 1] * oplus - lambda;
			}

			// Only the term at the twist is checked, because NaN carries forward to it through the
			// recurrence.
			bool sawNaN = double.IsNaN(dPlus[twistIndex]);

			if (sawNaN) //fall back to overflow protected version
			{
				negCount = 0;

				for (int i = N - 1; i >= twistIndex; --i)
				{
					double ld = LLD.get(i) + dPlus[i + 1];
					if (Math.Abs(ld) < minPivot)
					{
						ld = -minPivot;
					}

					double oplus = D.get(i) / ld;

					if (ld < 0.0)
					{
						negCount++;
					}

					intermediate[i] = L.get(i) * oplus;
					dPlus[i] = dPlus[i + 1] * oplus - lambda;
					// A zero ratio means the product could be infinite times zero, so the term is
					// rebuilt from D(i) alone.
					if (oplus == 0.0)
					{
						dPlus[i] = D.get(i) - lambda;
					}
				}
			}

			return new QDDecomposition(intermediate, negCount, dPlus, sawNaN);
		}
	}
}
