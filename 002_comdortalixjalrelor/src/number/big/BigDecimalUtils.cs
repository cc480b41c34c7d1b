/*
 * Arbitrary-precision power, exponential and natural-logarithm helpers over java.math.BigDecimal,
 * plus comparison within a tolerance and summing. exp splits its argument into whole and
 * fractional parts. It raises a Taylor-series value of e to the whole part with integer pow, then
 * multiplies by the series value for the fraction. log scales large inputs down by a power of ten
 * and passes the rest to a Newton iteration that calls exp on each step, so log depends on exp.
 * Both loops stop through the tolerance test in equals and compare, and real-exponent pow combines
 * them as exp(b·log a).
 */
using System;

namespace com.dortalix.jalrelor.number.big
{
	[global::IKVM.Attributes.SourceFile("jdb")]
	public sealed class BigDecimalUtils : global::java.lang.Object
	{
		/// <summary>
		/// Assigned once in the static constructor and read through the PI property.
		/// </summary>
		internal static global::java.math.BigDecimal PiValue;

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		public static void clinit()
		{
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] {
			53, 228, 160, 158, 248, 42
		})]
		public static global::java.math.BigDecimal pow(global::java.math.BigDecimal a, int n, int scale)
		{
			// A negative exponent is the reciprocal of the positive power, divided to scale places
			// with rounding mode 6 (ROUND_HALF_EVEN). For example, a=2, n=-3, scale=4 gives 1/8 =
			// 0.1250.
			if (n < 0)
			{
				return global::java.math.BigDecimal.ONE.divide(pow(a, -n, scale), scale, 6);
			}
			// BigDecimal.pow is exact here, and n=0 yields 1. Only the final setScale rounds.
			global::java.math.BigDecimal valObj = a.pow(n);
			return valObj.setScale(scale, 6);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			159, 186, 236, 160, 153, 237, 159, 132, 232, 125
		})]
		public static int compare(global::java.math.BigDecimal n1, global::java.math.BigDecimal n2, int p)
		{
			// The tolerance is 10^-p, so p=3 gives 0.001. For example, n1=1.0004 and n2=1.0 differ
			// by 0.0004 and count as equal.
			global::java.math.BigDecimal a = global::java.math.BigDecimal.ONE.movePointLeft(p);
			global::java.math.BigDecimal valObj = n1.subtract(n2);
			global::java.math.BigDecimal valObj2 = valObj.abs();
			int num = valObj2.compareTo(a);
			// A difference at or below the tolerance returns 0. Otherwise the result is the
			// ordinary sign of n1.compareTo(n2).
			return (!(num > 0)) ? 0 : n1.compareTo(n2);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			160, 107, 233, 159, 153
		})]
		public static global::java.math.BigDecimal getWhole(global::java.math.BigDecimal num)
		{
			// Rounding mode 1 (ROUND_DOWN) truncates toward zero, so 2.7 becomes 2 and -2.7
			// becomes -2.
			return num.setScale(0, 1);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			75, 226, 160, 71, 238, 159, 111, 232, 160, 81
		})]
		public static global::java.math.BigDecimal pow(global::java.math.BigDecimal a, global::java.math.BigDecimal b, int scale)
		{
			global::java.math.BigDecimal bigDecimal = b;
			// The base must be positive, because the logarithm path asserts it. The result is
			// e^(b·ln a) at the given scale.
			global::java.math.BigDecimal a2 = log(a, scale);
			bigDecimal = bigDecimal.multiply(a2);
			return exp(bigDecimal, scale);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			159, 172, 238, 160, 208, 234, 159, 186, 240, 159,
			173, 239, 94, 40, 240, 159, 171, 233, 93, 246,
			160, 178
		})]
		public static global::java.math.BigDecimal log(global::java.math.BigDecimal x, int scale)
		{
			global::java.math.BigDecimal result;
			// Inputs below 10 go straight to the Newton iteration, and values at or below zero
			// fail its positivity assertion.
			if (x.compareTo(global::java.math.BigDecimal.TEN) < 0)
			{
				result = NaturalLog(x, scale);
			}
			else
			{
				// This is the number of digits before the point, minus one, for x ≥ 10. For 1234.5
				// (precision 5, scale 1) it is 3, so x/1000 = 1.2345.
				int num = x.precision() - x.scale() - 1;
				global::java.math.BigDecimal bigDecimal = global::java.math.BigDecimal.valueOf(10L);
				global::java.math.BigDecimal bigDecimal2 = bigDecimal.pow(num);
				global::java.math.BigDecimal bigDecimal3 = x.divide(bigDecimal2);
				global::java.math.BigDecimal a = NaturalLog(global::java.math.BigDecimal.valueOf(10L), scale);
				global::java.math.BigDecimal a2 = NaturalLog(bigDecimal3, scale);
				global::java.math.BigDecimal bigDecimal4 = global::java.math.BigDecimal.valueOf((long)num);
				global::java.math.BigDecimal bigDecimal5 = bigDecimal4.multiply(a);
				// ln x = k·ln 10 + ln(x/10^k). Dividing by an exact power of ten loses no digits.
				result = bigDecimal5.@add(a2);
			}
			return result.setScale(scale, 6);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			160, 179, 236, 160, 116, 231, 99, 236, 18, 233,
			73, 233, 160, 69, 234, 159, 109
		})]
		public static global::java.math.BigDecimal exp(global::java.math.BigDecimal x, int scale)
		{
			// For -2.5 the whole part is -2 and the fraction is -0.5, giving e^-2 · e^-0.5. A
			// negative whole part goes through pow's reciprocal branch.
			int num = getWhole(x).intValue();
			global::java.math.BigDecimal fractional = getFractional(x);
			// e comes from the series at x=1 and is then raised to the integer part, so the series
			// only ever sees arguments with magnitude below 1.
			global::java.math.BigDecimal n = ExpTaylor(global::java.math.BigDecimal.ONE, scale);
			global::java.math.BigDecimal bigDecimal = pow(n, num, scale);
			global::java.math.BigDecimal n2 = ExpTaylor(fractional, scale);
			global::java.math.BigDecimal result = bigDecimal.multiply(n2);
			return result.setScale(scale, 6);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			160, 65, 245, 74, 228, 31, 226, 159, 113, 240,
			79, 241, 61, 239, 44, 230, 161, 13, 244, 159,
			132, 232, 159, 139, 244, 160, 232, 232, 159, 113,
			226, 159, 168
		})]
		private static global::java.math.BigDecimal NaturalLog(global::java.math.BigDecimal x, int scale)
		{
			// x must be positive, because the logarithm is undefined otherwise.
			com.dortalix.jalrelor.misc.ArgumentAssertion.assertPositive(global::java.lang.Integer.valueOf(x.signum()), "x");
			// exp and the division run at twice the requested scale, so rounding in each step
			// stays below the stopping tolerance.
			int num = scale << 1;
			global::java.math.BigDecimal number = x;
			// The starting guess is x itself, except at 10 and 1, where a fixed starting value is
			// used. For 1 that value is 0, which is already the answer.
			if (number.compareTo(global::java.math.BigDecimal.valueOf(10L)) == 0)
			{
				number = global::java.math.BigDecimal.valueOf(2.302585092994);
			}
			else if (number.compareTo(global::java.math.BigDecimal.valueOf(1L)) == 0)
			{
				number = global::java.math.BigDecimal.ZERO;
			}
			global::java.math.BigDecimal bigDecimal = global::java.math.BigDecimal.ONE;
			while (true)
			{
				// The correction starts at one, so for a positive scale at least one step runs.
				// The loop ends once the last correction is within 10^-scale.
				if (equals(bigDecimal, global::java.math.BigDecimal.ZERO, scale))
				{
					break;
				}
				// Newton step for e^y = x: y ← y − (1 − x/e^y). When y equals ln x, x/e^y is 1 and
				// the correction vanishes.
				global::java.math.BigDecimal n = exp(number, num);
				global::java.math.BigDecimal bigDecimal2 = x.divide(n, num, 6);
				bigDecimal = global::java.math.BigDecimal.ONE.subtract(bigDecimal2);
				number = number.subtract(bigDecimal);
			}
			return number.setScale(scale, 6);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(158)]
		public static bool equals(global::java.math.BigDecimal n1, global::java.math.BigDecimal n2, int precision)
		{
			// True when the values differ by at most 10^-precision. The series and Newton loops
			// use this as their stopping test.
			return compare(n1, n2, precision) == 0;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(431)]
		public static global::java.math.BigDecimal exp(double x, int scale)
		{
			// BigDecimal.valueOf(double) goes through the double's shortest decimal string, so 0.1
			// becomes exactly 0.1.
			return exp(global::java.math.BigDecimal.valueOf(x), scale);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			4, 237, 14
		})]
		public static global::java.math.BigDecimal getFractional(global::java.math.BigDecimal num)
		{
			// Because getWhole truncates toward zero, the fraction has the same sign as num and a
			// magnitude below 1.
			global::java.math.BigDecimal whole = getWhole(num);
			return num.subtract(whole);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			160, 223, 231, 109, 236, 160, 79, 232, 19, 237,
			69, 226, 108, 233, 33, 243, 159, 140, 232, 160,
			98, 232, 14
		})]
		private static global::java.math.BigDecimal ExpTaylor(global::java.math.BigDecimal x, int scale)
		{
			// MathContext(scale) caps significant digits, not decimal places, when each term is
			// multiplied by x.
			global::java.math.MathContext mathContext = new global::java.math.MathContext(scale);
			global::java.math.BigDecimal a = global::java.math.BigDecimal.ZERO;
			global::java.math.BigDecimal a2 = global::java.math.BigDecimal.ONE;
			global::java.math.BigDecimal a3 = new global::java.math.BigDecimal(1, mathContext);
			int num = 1;
			// Sums the series 1 + x + x²/2! + …. For x=1 the partial sums run 1, 2, 2.5, 2.666…,
			// and the loop stops when two successive sums agree within 10^-scale.
			while (!equals(a, a2, scale))
			{
				a = a2;
				a3 = a3.multiply(x, mathContext);
				// Each term is the previous term times x divided by k. The division keeps one
				// digit beyond the requested scale.
				a3 = a3.divide(global::java.math.BigDecimal.valueOf((long)num), scale + 1, 6);
				a2 = a.@add(a3);
				num++;
			}
			// a holds the last sum before the negligible term was added, rounded to scale.
			return a.setScale(scale, 6);
		}

		[IKVM.Attributes.LineNumberTable(new byte[]
		{
			63, 235, 159, 185
		})]
		static BigDecimalUtils()
		{
			// The validation call runs on first use of the type, before PiValue is assigned.
			com.dortalix.jalrelor.misc.license.Package.validate("BASIC");
			PiValue = new global::java.math.BigDecimal("3.1415926535897932384626433832795028841971693993751058209749445923078164062862089986280348253421170679");
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(164)]
		public static global::java.math.BigDecimal pow(global::java.math.BigDecimal a, int n)
		{
			// Same as the scaled overload, using the library-wide default scale from Constants.
			return pow(a, n, global::com.dortalix.jalrelor.misc.Constants.BIG_DECIMAL_SCALE);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(23)]
		public static global::java.math.BigDecimal pow(global::java.math.BigDecimal a, global::java.math.BigDecimal b)
		{
			return pow(a, b, global::com.dortalix.jalrelor.misc.Constants.BIG_DECIMAL_SCALE);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			160, 88, 230, 85, 240, 89, 238, 39, 230, 39
		})]
		public static global::java.math.BigDecimal sum(params double[] big)
		{
			// An empty argument list returns ZERO.
			global::java.math.BigDecimal a = global::java.math.BigDecimal.ZERO;
			int num = big.Length;
			for (int i = 0; i < num; i++)
			{
				double val = big[i];
				// Each double converts through its decimal string form, so the total is the exact
				// sum of those decimals.
				a = a.@add(global::java.math.BigDecimal.valueOf(val));
			}
			return a;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			160, 161, 230, 49, 240, 31, 233, 97, 198
		})]
		public static global::java.math.BigDecimal sum(params global::java.math.BigDecimal[] big)
		{
			global::java.math.BigDecimal a = global::java.math.BigDecimal.ZERO;
			for (int i = 0; i < big.Length; i++)
			{
				// The sum is exact, with its scale equal to the largest scale among the inputs.
				a = a.@add(big[i]);
			}
			return a;
		}

		/// <summary>
		/// Private, so the class is used only through its static members.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			159, 168, 232, 160, 125
		})]
		private BigDecimalUtils()
		{
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(288)]
		public static global::java.math.BigDecimal exp(double x)
		{
			return exp(x, global::com.dortalix.jalrelor.misc.Constants.BIG_DECIMAL_SCALE);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(24)]
		public static global::java.math.BigDecimal log(global::java.math.BigDecimal x)
		{
			// Uses the default scale from Constants, so x ≥ 10 still takes the power-of-ten
			// reduction.
			return log(x, global::com.dortalix.jalrelor.misc.Constants.BIG_DECIMAL_SCALE);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(401)]
		public static global::java.math.BigDecimal exp(global::java.math.BigDecimal x)
		{
			return exp(x, global::com.dortalix.jalrelor.misc.Constants.BIG_DECIMAL_SCALE);
		}

		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public static global::java.math.BigDecimal PI
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				// Returns the single shared instance set by the static constructor.
				return PiValue;
			}
		}
	}
}
