/*
 * Keeps a running arithmetic mean and item count, updated one batch at a time. addData rebuilds
 * the running total as mean × count, adds the new values, and divides by the new count. value
 * reports NaN until at least one item has been added. The static initialiser runs a package
 * validation call before the type is used.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using com.dortalix.jalrelor.misc;
using com.dortalix.jalrelor.misc.license;
using java.lang;
using java.util;

namespace com.dortalix.jalrelor.stats.descriptive.moment
{
	[Implements(new string[] { "com.dortalix.jalrelor.stats.descriptive.Statistic" })]
	[SourceFile("cr")]
	public class Mean : java.lang.Object, Statistic
	{
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public static void clinit()
		{
		}

		[LineNumberTable(new byte[]
		{
			159, 186, 232, 160, 129, 232, 26, 236, 126, 233,
			159, 132
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Mean(double[] data)
		{
			this.count = 0L;
			this.mean = 0.0;
			this.addData(data);
		}

		public virtual double value()
		{
			// With no data yet this gives NaN rather than the 0.0 held in the field.
			return this.count >= 1L ? this.mean : double.NaN;
		}

		[LineNumberTable(new byte[]
		{
			71, 232, 116, 232, 26, 236, 99
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Mean()
		{
			this.count = 0L;
			this.mean = 0.0;
		}

		[LineNumberTable(new byte[]
		{
			47, 235, 91
		})]
		static Mean()
		{
			com.dortalix.jalrelor.misc.license.Package.validate("BASIC");
		}

		[LineNumberTable(new byte[]
		{
			160, 71, 240, 123, 240, 159, 68, 230, 160, 188,
			230, 159, 148, 240, 160, 76, 240, 159, 163
		})]
		public virtual void addData(params double[] data)
		{
			// Example: a mean of 2 over 3 items plus a batch {6} gives a total of 12 over 4 items,
			// so the mean becomes 3.
			double num = this.mean * this.count;
			double[] array = data;
			for (int i = 0; i < array.Length; i++)
			{
				double num2 = array[i];
				num += num2;
			}
			this.count += (long)data.Length;
			// An empty first batch leaves the mean as it was rather than 0/0.
			if (this.count > 0L)
			{
				this.mean = num / this.count;
			}
		}

		[LineNumberTable(new byte[]
		{
			160, 74, 232, 49, 232, 26, 236, 159, 160, 236,
			112, 237, 160, 121
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Mean(Mean that)
		{
			this.count = 0L;
			this.mean = 0.0;
			this.count = that.count;
			this.mean = that.mean;
		}

		public virtual long N()
		{
			return this.count;
		}

		[LineNumberTable((ushort)82)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string toString()
		{
			// Prints the raw field, so an empty Mean shows 0.0 here while value() returns NaN.
			return java.lang.String.format("mean: %f; N: %d", new object[]
			{
				java.lang.Double.valueOf(this.mean),
				Long.valueOf(this.count)
			});
		}

		private double mean;

		private long count;
	}
}
