/*
 * Computes excess kurtosis from a fourth-order Moments accumulator that the constructors and
 * addData both feed. value divides the fourth central moment by the square of the variance after
 * it is scaled by N/(N−1). sample uses the uncorrected second moment instead. Both subtract 3.
 * Data may arrive in several batches, and the copy constructor gives an accumulator that is
 * independent of its source.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using com.dortalix.jalrelor.misc;
using com.dortalix.jalrelor.misc.license;
using java.lang;
using java.util;

namespace com.dortalix.jalrelor.stats.descriptive.moment
{
	[SourceFile("ux")]
	[Implements(new string[] { "com.dortalix.jalrelor.stats.descriptive.Statistic" })]
	public class Kurtosis : java.lang.Object, Statistic
	{
		[LineNumberTable(new byte[]
		{
			159, 145, 40, 236, 160, 253, 233, 159, 110
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Kurtosis(double[] data)
		{
			this.moments = new Moments(4);
			this.addData(data);
		}

		[LineNumberTable(new byte[]
		{
			159, 152, 232, 160, 106
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual double value()
		{
			double num = this.variance();
			// Example: with N = 4 the variance is m2·4/3, so the result is m4·9/(16·m2²) − 3.
			return this.moments.centralMoment(4) / num / num - 3.0;
		}

		[LineNumberTable(new byte[]
		{
			69, 238, 160, 88, 238, 97
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual double sample()
		{
			double num = this.moments.centralMoment(2);
			double num2 = this.moments.centralMoment(4);
			// Plain m4/m2² − 3, with no N/(N−1) factor on the second moment.
			return num2 / num / num - 3.0;
		}

		[LineNumberTable(new byte[]
		{
			160, 113, 238, 159, 65
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void addData(params double[] data)
		{
			this.moments.addData(data);
		}

		[LineNumberTable(new byte[]
		{
			159, 179, 255, 2, 160, 147
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual double variance()
		{
			return this.moments.centralMoment(2) * ((double)this.N() / (double)(this.N() - 1L));
		}

		[LineNumberTable((ushort)250)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual long N()
		{
			return this.moments.N();
		}

		[LineNumberTable((ushort)268)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string toString()
		{
			return java.lang.String.format("kurtosis: %f; N: %d", new object[]
			{
				java.lang.Double.valueOf(this.value()),
				Long.valueOf(this.N())
			});
		}

		[LineNumberTable((ushort)223)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual double mean()
		{
			// Moments keeps its first sum about zero, so centralMoment(1) is that total over N,
			// which is the arithmetic mean.
			return this.moments.centralMoment(1);
		}

		[LineNumberTable(new byte[]
		{
			55, 232, 159, 153, 236, 160, 157
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Kurtosis()
		{
			this.moments = new Moments(4);
		}

		[LineNumberTable(new byte[]
		{
			160, 166, 232, 158, 234, 236, 78, 246, 160, 142
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Kurtosis(Kurtosis that)
		{
			this.moments = new Moments(4);
			Kurtosis kurtosis = this;
			Moments.clinit();
			// Replaces the placeholder with a Moments copy that has its own sums array, so a later
			// addData on either object leaves the other unchanged.
			kurtosis.moments = new Moments(that.moments);
		}

		private Moments moments;
	}
}
