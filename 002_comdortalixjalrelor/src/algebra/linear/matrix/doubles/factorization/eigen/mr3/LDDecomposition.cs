using com.dortalix.jalrelor.algebra.linear.vector.doubles;
using com.dortalix.jalrelor.algebra.linear.vector.doubles.dense;

namespace com.dortalix.jalrelor.algebra.linear.matrix.doubles.factorization.eigen.mr3
{
	/// <summary>
	/// A representation L D L^t = T - sigma I of a shifted symmetric tridiagonal block, where L is
	/// unit lower bidiagonal. The vectors are 1-based: D has n entries; L, LD = L(i) D(i) and
	/// LLD = L(i)^2 D(i) have n - 1.
	/// </summary>
	public class LDDecomposition : java.lang.Object
	{
		private readonly Vector d;
		private readonly Vector l;
		private readonly Vector ld;
		private readonly Vector lld;
		private readonly double shift;

		/// <param name="D"> the n pivots </param>
		/// <param name="L"> the n - 1 subdiagonal entries of L </param>
		/// <param name="sigma"> the shift of the block that this decomposition represents </param>
		public LDDecomposition(Vector D, Vector L, double sigma)
		{
			this.d = D;
			this.l = L;
			this.shift = sigma;
			ld = new DenseVector(L.size());
			lld = new DenseVector(L.size());
			for (int i = 1; i <= L.size(); ++i)
			{
				ld.set(i, L.get(i) * D.get(i));
				lld.set(i, L.get(i) * ld.get(i));
			}
		}

		/// <summary>
		/// Factors T - sigma I, for T with the given diagonal and off-diagonal, by the plain
		/// recurrence D(1) = d(1) - sigma, L(i) = e(i) / D(i), D(i+1) = d(i+1) - sigma - L(i) e(i).
		/// </summary>
		public static LDDecomposition factor(Vector diagonal, Vector offDiagonal, double sigma)
		{
			int n = diagonal.size();
			Vector D = new DenseVector(n);
			Vector L = new DenseVector(n - 1);
			D.set(1, diagonal.get(1) - sigma);
			for (int i = 1; i <= n - 1; ++i)
			{
				L.set(i, offDiagonal.get(i) / D.get(i));
				D.set(i + 1, diagonal.get(i + 1) - sigma - L.get(i) * offDiagonal.get(i));
			}
			return new LDDecomposition(D, L, sigma);
		}

		public virtual int size()
		{
			return d.size();
		}

		public virtual Vector D()
		{
			return d;
		}

		public virtual Vector L()
		{
			return l;
		}

		public virtual Vector LD()
		{
			return ld;
		}

		public virtual Vector LLD()
		{
			return lld;
		}

		public virtual double sigma()
		{
			return shift;
		}
	}
}
