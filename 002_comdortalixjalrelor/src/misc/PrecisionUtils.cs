namespace com.dortalix.jalrelor.misc
{
	[IKVM.Attributes.SourceFile("wcb")]
	public sealed class PrecisionUtils : global::java.lang.Object
	{
		[System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		public static void clinit()
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(220)]
		public static double autoEpsilon(com.dortalix.jalrelor.algebra.linear.matrix.doubles.MatrixTable A)
		{
			return autoEpsilon(global::com.dortalix.jalrelor.algebra.linear.matrix.doubles.operation.MatrixUtils.to1DArray(A));
		}

		[System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[]
		{
			110, 230, 159, 108, 240, 161, 1, 234, 159, 31,
			229, 160, 153, 227, 159, 71, 230, 55, 253, 160,
			106, 233, 159, 168, 235, 82
		})]
		public static double autoEpsilon(params double[] inputs)
		{
			// The tolerance grows with the largest magnitude and with the square root of the
			// count: a largest value of 3 across 4 inputs gives 3 * 2 * PRECISION * 10 = 60 * PRECISION.
			double num = 0.0;
			int num2 = inputs.Length;
			for (int i = 0; i < num2; i++)
			{
				double num3 = inputs[i];
				double num4 = global::java.lang.Math.abs(num3);
				if (num4 > num)
				{
					num = num4;
				}
			}
			double num5 = num * global::java.lang.Math.sqrt(inputs.Length) * global::com.dortalix.jalrelor.misc.Constants.PRECISION * 10.0;
			// An empty array or all-zero input would yield a zero tolerance, so the smallest
			// normal positive double is used instead.
			if (num5 == 0.0)
			{
				num5 = global::com.dortalix.jalrelor.misc.Constants.VERY_SMALL_MACHINE_EPS;
			}
			return num5;
		}

		[System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			44, 232, 159, 188
		})]
		private PrecisionUtils()
		{
		}

		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			160, 117, 107
		})]
		static PrecisionUtils()
		{
			com.dortalix.jalrelor.misc.license.Package.validate("BASIC");
		}

		[System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			160, 146, 230, 159, 32, 240, 160, 150, 234, 160,
			78, 229, 159, 73, 227, 19, 230, 160, 151
		})]
		public static double autoEpsilon(params double[][] inputs)
		{
			// Takes the largest tolerance over all rows. Each row is scaled by its own length, not
			// the total count. An empty outer array returns 0.0 without the floor applied in the
			// one-dimensional overload.
			double num = 0.0;
			int num2 = inputs.Length;
			for (int i = 0; i < num2; i++)
			{
				double[] inputs2 = inputs[i];
				double num3 = autoEpsilon(inputs2);
				if (num3 > num)
				{
					num = num3;
				}
			}
			return num;
		}
	}
}
