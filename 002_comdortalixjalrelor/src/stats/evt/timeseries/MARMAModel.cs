/*
 * Holds the parameters that MARMASim runs: non-negative AR and MA coefficient arrays and a
 * univariate extreme value distribution. The constructors check the coefficients before storing
 * them. The order accessors report the array lengths, while AR() and MA() hand out copies, so
 * callers can't alter the stored coefficients through them. MARModel and MMAModel each fix one of
 * the arrays to empty, and MARMASim reads both arrays once, when it is built.
 */
using System;

using com.dortalix.jalrelor.misc;
using com.dortalix.jalrelor.misc.license;
using com.dortalix.jalrelor.number.doublearray;
using com.dortalix.jalrelor.stats.evt.evd.univariate;
using IKVM.Attributes;
using java.util;

namespace com.dortalix.jalrelor.stats.evt.timeseries
{
	[SourceFile("py")]
	public class MARMAModel : java.lang.Object
	{
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private UnivariateEVD dist;
		
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private double[] ma;
		
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private double[] ar;

		[LineNumberTable(new byte[]
		{
			6, 232, 160, 173, 236, 84, 236, 159, 143, 231, 160, 76, 231, 159, 163, 231,
			160, 88
		})]
		public MARMAModel(double[] AR, double[] MA, UnivariateEVD dist)
		{
			// Both arrays are checked through ArgumentAssertion before any field is set.
			this.checkNonNegative("AR", AR);
			this.checkNonNegative("MA", MA);
			// The arrays are stored as passed, without copying.
			this.ar = AR;
			this.ma = MA;
			this.dist = dist;
		}

		[LineNumberTable(new byte[]
		{
			160, 161, 255, 11, 16
		})]
		private void checkNonNegative(string name, double[] coefficients)
		{
			// Only the smallest entry is compared with zero: {0.2, 0.0} passes, and {0.5, -0.1}
			// fails with the array's name in the message.
			ArgumentAssertion.assertTrue(DoubleArrayMath.min(coefficients) >= 0.0, "%s coefficients must be non-negative: %s", new object[]
			{
				name,
				coefficients
			});
		}

		[LineNumberTable(174)]
		public virtual int ArOrder()
		{
			return ar.Length;
		}

		public virtual UnivariateEVD getDistribution()
		{
			return dist;
		}

		[LineNumberTable(268)]
		public virtual double[] AR()
		{
			// A copy, so writes by the caller never reach the model.
			return Arrays.copyOf(ar, ar.Length);
		}

		[LineNumberTable(181)]
		public virtual int MaOrder()
		{
			return ma.Length;
		}

		/// <summary>
		/// A model with no AR or MA terms, so both orders are 0.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			109, 117
		})]
		public MARMAModel(UnivariateEVD dist)
			: this(new double[0], new double[0], dist)
		{
		}

		/// <summary>
		/// The distribution defaults to a new FrechetDistribution.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			159, 163, 239, 160, 204
		})]
		public MARMAModel(double[] AR, double[] MA)
			: this(AR, MA, new FrechetDistribution())
		{
		}

		[LineNumberTable(new byte[]
		{
			74, 235, 113
		})]
		static MARMAModel()
		{
			Package.validate("EVT");
		}

		[LineNumberTable(219)]
		public virtual double[] MA()
		{
			return Arrays.copyOf(ma, ma.Length);
		}
	}
}
