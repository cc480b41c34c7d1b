/*
 * Builds a sample covariance matrix from the rows of A, which are treated as observations. Each
 * column of A is centred on its mean, and the transposed centred matrix is multiplied by the
 * centred matrix. The product is then scaled by 1/(n−1) when unbiased is true, or by 1/n when it
 * is false, where n is A's row count.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using com.dortalix.jalrelor.algebra.linear.matrix.doubles;
using com.dortalix.jalrelor.algebra.linear.matrix.doubles.matrixtype.dense;
using com.dortalix.jalrelor.algebra.linear.matrix.doubles.operation;
using java.lang;

namespace com.dortalix.jalrelor.stats.descriptive.covariance
{
	[SourceFile("uz")]
	public partial class SampleCovariance : DenseMatrix
	{
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public static void clinit()
		{
		}

		/// <summary>
		/// Delegates with the unbiased flag set to true.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			47, 234, 91
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public SampleCovariance(Matrix A) : this(A, true)
		{
		}

		[LineNumberTable(new byte[]
		{
			159, 102, 66, 244, 101, 231, 159, 132, 250, 125
		})]
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		private static Matrix covariance(Matrix A, bool unbiased)
		{
			int num = ((!unbiased) ? 0 : 1);
			// Example: with 5 rows the divisor is 4 when unbiased and 5 otherwise.
			int num2 = ((num != 0) ? (A.nRows() - 1) : A.nRows());
			return MatrixUtils.deColumnMean(A).t().multiply(MatrixUtils.deColumnMean(A)).scaled(1.0 / num2);
		}

		[HideFromJava]
		static SampleCovariance()
		{
			// Runs DenseMatrix's static initialisation before this type's own.
			DenseMatrix.clinit();
		}
	}
}
