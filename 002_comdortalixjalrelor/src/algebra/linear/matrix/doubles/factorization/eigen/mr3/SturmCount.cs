/*
 * Counts the negative pivots of a twisted factorization of an LDLᵀ decomposition shifted by sigma.
 * A forward sweep runs over rows above the twist index and a backward sweep over rows from the end
 * down to it. Their final values combine into one twist pivot. Each sweep adds its negatives to a
 * shared counter, which count resets before running them.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace com.dortalix.jalrelor.algebra.linear.matrix.doubles.factorization.eigen.mr3
{

	public class SturmCount : java.lang.Object
	{
		[Modifiers(Modifiers.Final | Modifiers.Private)]
		private int twistIndex;

		[Modifiers(Modifiers.Final | Modifiers.Private)]
		private LDDecomposition ldl;

		/// <summary>
		/// Running total shared by both sweeps and count; only meaningful right after count
		/// returns.
		/// </summary>
		private int negativeCount;

		[LineNumberTable(new byte[] { 160, 70, 228, 61, 226, 103, 237, 159, 71, 235, 160, 110, 232, 3, 228, 160, 
            121, 230, 159, 106, 233, 89, 231, 160, 139, 111, 233, 159, 40, 238, 160, 254 }), MethodImpl(MethodImplOptions.NoInlining)]
		private double forwardSweep(double shift, com.dortalix.jalrelor.algebra.linear.vector.doubles.Vector d, com.dortalix.jalrelor.algebra.linear.vector.doubles.Vector lld)
		{
			// s holds the running shifted diagonal; starting at -shift makes the first pivot d(1)
			// - shift.
			double s = -shift;
			int negatives = 0;
			// If twistIndex is 1 the loop is skipped and -shift is returned.
			for (int index = 1; index <= this.twistIndex - 1; ++index)
			{
				double pivot = d.get(index) + s;
				if (pivot < 0.0)
					++negatives;
				double ratio = s / pivot;
				// A 0/0 or ∞/∞ quotient is replaced by 1 so the recurrence keeps going instead of
				// spreading NaN.
				if (double.IsNaN(ratio))
					ratio = 1.0;
				s = ratio * lld.get(index) - shift;
			}
			this.negativeCount += negatives;
			return s;
		}

		[LineNumberTable(new byte[] { 113, 231, 2, 236, 160, 150, 226, 46, 237, 159, 140, 236, 47, 233, 107, 228, 
            160, 85, 231, 58, 233, 159, 159, 231, 159, 182, 239, 160, 182, 233, 159, 155, 238, 34 }), MethodImpl(MethodImplOptions.NoInlining)]
		private double backwardSweep(double shift, com.dortalix.jalrelor.algebra.linear.vector.doubles.Vector d, com.dortalix.jalrelor.algebra.linear.vector.doubles.Vector lld)
		{
			int length = d.size();
			double p = d.get(length) - shift;
			int negatives = 0;
			// If twistIndex equals the size, the loop is skipped and p stays d(n) - shift.
			for (int index = length - 1; index >= this.twistIndex; --index)
			{
				double pivot = lld.get(index) + p;
				if (pivot < 0.0)
					++negatives;
				double ratio = p / pivot;
				if (double.IsNaN(ratio))
					ratio = 1.0;
				p = ratio * d.get(index) - shift;
			}
			this.negativeCount += negatives;
			return p;
		}

		[LineNumberTable(new byte[] { 160, 169, 231, 41, 236, 31, 236, 159, 110, 236, 160, 111, 236, 159, 121, 233, 
            160, 166, 233, 89, 238, 89 }), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int count(double sigma)
		{
			// Reset first, since both sweeps only add to the counter.
			this.negativeCount = 0;
			com.dortalix.jalrelor.algebra.linear.vector.doubles.Vector d = this.ldl.D();
			com.dortalix.jalrelor.algebra.linear.vector.doubles.Vector lld = this.ldl.LLD();
			double forward = this.forwardSweep(sigma, d, lld);
			double backward = this.backwardSweep(sigma, d, lld);
			// The shift is added back once because each sweep's result already subtracted it.
			// Example: d=(4,2,3), lld=(1,0.5), twist 2, sigma 1 gives forward -4/3 and backward
			// 0.6, so the twist pivot is about 0.27 and the count is 0.
			double twistPivot = forward + sigma + backward;
			if (twistPivot < 0.0)
				++this.negativeCount;
			return this.negativeCount;
		}

		[LineNumberTable(new byte[] { 110, 232, 159, 108, 231, 161, 1, 231, 159, 31 }), MethodImpl(MethodImplOptions.NoInlining)]
		public SturmCount(LDDecomposition LDLt, int twistIndex)
		{
			this.ldl = LDLt;
			this.twistIndex = twistIndex;
		}
	}
}
