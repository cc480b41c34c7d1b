using com.dortalix.jalrelor.algebra.linear.matrix.doubles.factorization.eigen.mr3;

namespace com.dortalix.jalrelor.algebra.linear.matrix.doubles.factorization.eigen
{
	/// <summary>
	/// The eigenvalues of a matrix by the chosen method. The real eigenvalues are given in
	/// descending order, so the last is the smallest.
	/// </summary>
	public class Eigen : java.lang.Object
	{
		private readonly double[] realEigenvalues;

		/// <param name="A"> the matrix; the MR3 method refuses one that is not symmetric </param>
		/// <param name="method"> the algorithm </param>
		/// <param name="epsilon"> the tolerance of the symmetry test </param>
		public Eigen(Matrix A, Method method, double epsilon)
		{
			// MR3 is the only method.
			Spectrum spectrum = new SymmetricEigenByMR3(A, false, epsilon);
			java.util.List values = spectrum.getEigenvalues();
			int n = values.size();
			realEigenvalues = new double[n];
			// The spectrum comes in ascending order.
			for (int i = 0; i < n; ++i)
			{
				realEigenvalues[i] = ((java.lang.Double)values.get(n - 1 - i)).doubleValue();
			}
		}

		/// <returns> the real eigenvalues in descending order </returns>
		public virtual double[] getRealEigenvalues()
		{
			return (double[])realEigenvalues.Clone();
		}

		/// <summary>
		/// The eigen-decomposition algorithms.
		/// </summary>
		public sealed class Method : java.lang.Enum
		{
			/// <summary>
			/// multiple relatively robust representations, for symmetric matrices
			/// </summary>
			public static readonly Method MR3 = new Method("MR3", 0);

			private Method(string name, int ordinal) : base(name, ordinal)
			{
			}
		}
	}
}
