using System.Runtime.CompilerServices;

using com.dortalix.jalrelor;
using com.dortalix.jalrelor.algebra.linear.vector.doubles;
using com.dortalix.jalrelor.algebra.linear.vector.doubles.dense;
using com.dortalix.jalrelor.stats.random.rng.univariate.uniform;

namespace com.dortalix.jalrelor.stats.cointegration
{

	/// <summary>
	/// Encapsulates the methods to analyze distributions of eigenvalues from <seealso cref="JohansenAsymptoticDistribution"/>.
	/// </summary>
	public class JohansenTest
	{

		private readonly int dim;
		private readonly JohansenAsymptoticDistribution.TrendType trend;
		private JohansenAsymptoticDistribution[] distribution = null;
		private readonly int nSim;
		private readonly int nT;
		private readonly JohansenAsymptoticDistribution.Test test;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public JohansenTest(JohansenAsymptoticDistribution.Test test, JohansenAsymptoticDistribution.TrendType trend, int dim, int nSim, int nT)
		{
			this.test = test;
			this.trend = trend;
			this.dim = dim;
			this.nSim = nSim;
			this.nT = nT;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public JohansenTest(JohansenAsymptoticDistribution.Test test, JohansenAsymptoticDistribution.TrendType trend, int dim) : this(test, trend, dim, 500, 500)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual ImmutableVector getStats(CointegrationMLE coint) //get the test statistic
		{
			double[] eigenvalues = coint.getEigenvalues().toArray();

			// This local dim comes from the eigenvalue count, not the field used in SelectRank.
			int dim = eigenvalues.Length;
			int n = coint.n();

			double[] stats = new double[dim];

			for (int i = 0; i < dim; i++)
			{
				if (test == JohansenAsymptoticDistribution.Test.EIGEN)
				{
					// Maximum-eigenvalue statistic -n*log(1 - lambda_i); an eigenvalue of 1 gives
					// infinity.
					stats[i] = -n * java.lang.Math.log(1 - eigenvalues[i]);
				}
				else
				{
					// Trace statistic built from the smallest eigenvalue upward: stats[ind] is the
					// running sum over eigenvalues ind..dim-1. Example: terms 1, 2, 3 give 6, 5,
					// 3.
					int ind = dim - 1 - i;
					if (i == 0) //the top eigen value is the biggest in the descent order, and it is separately processed
					{
						stats[ind] = -n * java.lang.Math.log(1 - eigenvalues[ind]);
					}
					else
					{
						stats[ind] = java.lang.Math.log(1 - eigenvalues[ind]);
						stats[ind] *= -n;
						// stats[dim - i] is ind + 1, filled on the previous pass.
						stats[ind] += stats[dim - i];
					}
				}
			}

			return new ImmutableVector(new DenseVector(stats));
		}

		/// <summary>
		/// The number of cointegrated relations.
		/// </summary>
		/// <param name="coint"> Cointegration MLE </param>
		/// <param name="level"> The significance level. If level is 0.05, 95% confidence will be used. </param>
		/// <returns> number of cointegrated relations </returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int SelectRank(CointegrationMLE coint, double level)
		{
			if (distribution == null) //build when it is needed
			{
				distribution = new JohansenAsymptoticDistribution[dim];

				for (int i = 0; i < dim; i++)
				{
					// Distribution i is for dim - i remaining series; sizes of 2 or less use at
					// least 5000 simulations. Each gets a fresh random seed.
					distribution[i] = new JohansenAsymptoticDistribution(test, trend, dim - i, (dim - i) > 2 ? nSim : java.lang.Math.max(5000, nSim), nT, new UniformRNG().nextLong());
				}
			}

			double confidenceLevel = 1 - level;
			double[] stats = getStats(coint).toArray();
			int r;

			for (r = 0; r < stats.Length; r++)
			{
				// Rank is the first r whose statistic falls below the critical value for dim - r
				// series; if none does, r equals the statistic count. The statistic count must not
				// exceed dim or distribution[r] is out of range.
				if (stats[r] < distribution[r].quantile(confidenceLevel)) //below the threshold
				{
					break;
				}
			}

			return r;
		}
	}

}
