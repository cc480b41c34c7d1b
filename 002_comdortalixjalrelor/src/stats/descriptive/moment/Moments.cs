/*
 * Accumulates running sums from which moments up to a chosen order are read. Slot 0 of sums holds
 * the plain total of the data, and slot k−1 for k ≥ 2 holds the sum of (x − mean)^k about the
 * current mean. The first non-empty batch fills these sums directly. Each later batch is
 * summarised in its own Moments and merged into the held sums by a pairwise update, so earlier
 * data is never needed again. centralMoment divides a sum by the count.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using com.dortalix.jalrelor.analysis.function;
using com.dortalix.jalrelor.misc;
using com.dortalix.jalrelor.misc.license;
using java.lang;
using java.util;
using Math = System.Math;

namespace com.dortalix.jalrelor.stats.descriptive.moment
{
	[SourceFile("br")]
	[Implements(new string[] { "com.dortalix.jalrelor.stats.descriptive.Statistic" })]
	public class Moments : java.lang.Object, Statistic
	{
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public static void clinit()
		{
		}

		[IKVM.Attributes.LineNumberTable(new byte[]
		{
			160, 100, 230, 159, 137, 240, 100, 136, 245, 26,
			230, 159, 188
		})]
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		public static double sumsOfPowersOfDifferences(int power, double mean, params double[] data)
		{
			double num = 0.0;
			double[] array = data;
			for (int i = 0; i < array.Length; i++)
			{
				double num2 = array[i];
				double num3 = num2 - mean;
				// Power 1 skips Math.Pow; an empty array gives 0.
				num += (power == 1) ? num3 : Math.Pow(num3, power);
			}
			return num;
		}

		[IKVM.Attributes.LineNumberTable(new byte[]
		{
			160, 155, 232, 159, 108, 232, 159, 179, 231, 160,
			153, 236, 159, 132
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Moments(int order)
		{
			this.count = 0L;
			this.order = order;
			this.sums = new double[order];
		}

		[LineNumberTable(new byte[]
		{
			86, 232, 49, 232, 160, 91, 236, 159, 163, 236,
			160, 88, 248, 97
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Moments(Moments that)
		{
			this.count = 0L;
			this.order = that.order;
			this.count = that.count;
			this.sums = Arrays.copyOf(that.sums, that.sums.Length);
		}

		[LineNumberTable(new byte[]
		{
			160, 73, 255, 11, 83, 244, 159, 111
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual double centralMoment(int k)
		{
			ArgumentAssertion.assertTrue(k <= this.order, "only up to the %d moment are available", new object[]
			{
				Integer.valueOf(this.order)
			});
			// With no data the count is 0, so a zero sum gives NaN. k = 1 gives the mean, not the
			// first central moment, which would be zero.
			return this.sums[k - 1] / this.count;
		}

		[LineNumberTable(new byte[]
		{
			124, 234, 160, 99, 233, 159, 181, 245, 159, 170,
			242, 160, 118, 235, 159, 114, 243, 160, 142, 230,
			159, 63, 1, 231, 160, 110, 237, 3, 239, 160,
			175, 255, 5, 10, 250, 159, 131, 240, 55, 231,
			160, 148, 238, 159, 91, 231, 14, 255, 4, 160,
			254, 255, 6, 159, 62, 240, 160, 131, 239, 160,
			68, 232, 20, 235, 8, 238, 2, 240, 160, 150,
			237, 46, 255, 26, 159, 46, 255, 10, 121, 235,
			104, 232, 160, 97
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void addData(params double[] data)
		{
			if (this.count == 0L)
			{
				this.count = (long)data.Length;
				// Slot 0 is taken about zero, so it is the batch total, and its quotient is the
				// batch mean used for the higher powers. An empty first batch leaves count at 0,
				// so the next call takes this branch again.
				this.sums[0] = Moments.sumsOfPowersOfDifferences(1, 0.0, data);
				double num = this.sums[0] / this.count;
				for (int i = 2; i <= this.order; i++)
				{
					this.sums[i - 1] = Moments.sumsOfPowersOfDifferences(i, num, data);
				}
			}
			// An empty batch leaves data already held as it is.
			else if (data.Length > 0)
			{
				// Snapshot of the held state: the loop below overwrites this.sums[j−1] while later
				// powers still read the old lower-order sums.
				Moments moments = new Moments(this);
				Moments moments2 = new Moments(this.order, data);
				long num2 = moments.count + moments2.count;
				// Delta is the new batch mean minus the held mean.
				double num3 = moments2.sums[0] / moments2.count - moments.sums[0] / moments.count;
				this.sums[0] = moments.sums[0] + moments2.sums[0];
				for (int j = 2; j <= this.order; j++)
				{
					double num4 = 0.0;
					// k stops at j−2, so only sums of order 2 and up are read here, never the
					// plain total in slot 0.
					for (int k = 1; k <= j - 2; k++)
					{
						int num5 = j - k;
						double num6 = Math.Pow(-moments2.count / (double)num2, k) * moments.sums[num5 - 1];
						num6 += Math.Pow((double)moments.count / num2, k) * moments2.sums[num5 - 1];
						num6 *= Math.Pow(num3, (double)k);
						num6 *= (double)FunctionOps.combination(j, k);
						num4 += num6;
					}
					// The last term is (n_a·n_b·delta/n)^j·(1/n_b^(j−1) − (−1/n_a)^(j−1)). Example
					// for j = 2 with held data {1,3} and batch {5}: delta = 3 and n = 3, so the
					// term is 2²·1.5 = 6. Then 2 + 0 + 6 = 8, which is the sum of squared
					// deviations of {1,3,5} about 3.
					double num7 = (double)moments.count / num2;
					num7 *= num3 * moments2.count;
					num7 = Math.Pow(num7, (double)j);
					num7 *= 1.0 / Math.Pow(moments2.count, j - 1) - Math.Pow(-1.0 / moments.count, j - 1);
					this.sums[j - 1] = moments.sums[j - 1] + moments2.sums[j - 1] + num4 + num7;
				}
				this.count = num2;
			}
		}

		[LineNumberTable(new byte[]
		{
			160, 94, 233, 160, 72, 233, 158, 248
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Moments(int order, params double[] data) : this(order)
		{
			this.addData(data);
		}

		[LineNumberTable(new byte[]
		{
			159, 184, 235, 118
		})]
		static Moments()
		{
			com.dortalix.jalrelor.misc.license.Package.validate("BASIC");
		}

		/// <summary>
		/// ********
		/// GETTERS
		/// **********
		/// </summary>
		[LineNumberTable((ushort)143)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual double value()
		{
			return this.centralMoment(this.order);
		}

		[LineNumberTable(new byte[]
		{
			0, 230, 112, 236, 160, 139, 255, 17, 159, 117,
			230, 160, 126
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string toString()
		{
			StringBuilder stringBuilder = new StringBuilder();
			for (int i = 0; i < this.sums.Length; i++)
			{
				// Prints the raw sums with zero-based indices, so m[0] is the plain total, not a
				// moment.
				stringBuilder.append(java.lang.String.format("m[%d]: %f; ", new object[]
				{
					Integer.valueOf(i),
					java.lang.Double.valueOf(this.sums[i])
				}));
			}
			return stringBuilder.toString();
		}

		public virtual long N()
		{
			return this.count;
		}

		[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
		private int order;

		private long count;

		private double[] sums;
	}
}
