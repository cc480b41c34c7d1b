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

		private int negativeCount;

		[LineNumberTable(new byte[] { 160, 70, 228, 61, 226, 103, 237, 159, 71, 235, 160, 110, 232, 3, 228, 160, 
            121, 230, 159, 106, 233, 89, 231, 160, 139, 111, 233, 159, 40, 238, 160, 254 }), MethodImpl(MethodImplOptions.NoInlining)]
		private double forwardSweep(double shift, com.dortalix.jalrelor.algebra.linear.vector.doubles.Vector d, com.dortalix.jalrelor.algebra.linear.vector.doubles.Vector lld)
		{
			// Forward recurrence of the shifted factorization, using 1-based indices 1 to
			// twistIndex-1. Each negative pivot d(i)+s adds one to the count.
			double num1 = -shift;
			int num2 = 0;
			for (int index = 1; index <= this.twistIndex - 1; ++index)
			{
				double num3 = d.get(index) + num1;
				if (num3 < 0.0)
					++num2;
				double num4 = num1 / num3;
				// A 0/0 or inf/inf ratio gives NaN. Using 1 instead keeps the recurrence finite,
				// so later signs can still be counted.
				if (double.IsNaN(num4))
					num4 = 1.0;
				num1 = num4 * lld.get(index) - shift;
			}
			// Negatives are added to the shared count. count() clears it first, so the two sweeps
			// add up within a single call.
			this.negativeCount += num2;
			return num1;
		}

		[LineNumberTable(new byte[] { 113, 231, 2, 236, 160, 150, 226, 46, 237, 159, 140, 236, 47, 233, 107, 228, 
            160, 85, 231, 58, 233, 159, 159, 231, 159, 182, 239, 160, 182, 233, 159, 155, 238, 34 }), MethodImpl(MethodImplOptions.NoInlining)]
		private double backwardSweep(double shift, com.dortalix.jalrelor.algebra.linear.vector.doubles.Vector d, com.dortalix.jalrelor.algebra.linear.vector.doubles.Vector lld)
		{
			int length = d.size();
			double num1 = d.get(length) - shift;
			int num2 = 0;
			// Backward recurrence from the last index down to twistIndex, so the two sweeps meet
			// at the twist.
			for (int index = length - 1; index >= this.twistIndex; --index)
			{
				double num3 = lld.get(index) + num1;
				if (num3 < 0.0)
					++num2;
				double num4 = num1 / num3;
				if (double.IsNaN(num4))
					num4 = 1.0;
				num1 = num4 * d.get(index) - shift;
			}
			this.negativeCount += num2;
			return num1;
		}

		[LineNumberTable(new byte[] { 160, 169, 231, 41, 236, 31, 236, 159, 110, 236, 160, 111, 236, 159, 121, 233, 
            160, 166, 233, 89, 238, 89 }), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int count(double sigma)
		{
			// Start from zero on each call, because both sweeps add to this field.
			this.negativeCount = 0;
			com.dortalix.jalrelor.algebra.linear.vector.doubles.Vector vector1 = this.ldl.D();
			com.dortalix.jalrelor.algebra.linear.vector.doubles.Vector vector2 = this.ldl.LLD();
			double num1 = this.forwardSweep(sigma, vector1, vector2);
			double num2 = this.backwardSweep(sigma, vector1, vector2);
			// The pivot at the twist is the forward term plus sigma plus the backward term. Its
			// sign is counted like any other pivot.
			double num3 = num1 + sigma + num2;
			if (num3 < 0.0)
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
