using Vector = com.dortalix.jalrelor.algebra.linear.vector.doubles.Vector;
using DenseVector = com.dortalix.jalrelor.algebra.linear.vector.doubles.dense.DenseVector;
using RandomLongGenerator = com.dortalix.jalrelor.stats.random.rng.univariate.RandomLongGenerator;
using StandardNormalRNG = com.dortalix.jalrelor.stats.random.rng.univariate.normal.StandardNormalRNG;

namespace com.dortalix.jalrelor.optimization.multivariate.unconstrained.annealing.annealingfunction
{
	/// <summary>
	/// The moves of generalized simulated annealing: x0 plus a step drawn from the Tsallis
	/// visiting distribution of parameter qv (1 &lt; qv &lt; 3) at temperature T, whose density in D
	/// dimensions is proportional to [1 + (qv - 1) |dx|^2 / T^(2 / (3 - qv))]^-(1 / (qv - 1) + (D - 1) / 2).
	/// That is a multivariate Student t with nu = (3 - qv) / (qv - 1) degrees of freedom and scale
	/// T^(1 / (3 - qv)) / sqrt(3 - qv), drawn as scale * Z / sqrt(W / nu) with Z standard normal in
	/// D dimensions and W chi-squared with nu degrees of freedom. Its heavy tails (qv = 2.62 gives
	/// nu of about 0.23) let the search jump out of a local minimum at any temperature.
	/// </summary>
	public class GSAAnnealingFunction : java.lang.Object, AnnealingFunction
	{
		private readonly double qv;
		private readonly RandomLongGenerator uniform;
		private readonly StandardNormalRNG normal;

		/// <param name="qv"> the visiting parameter, in (1, 3) </param>
		/// <param name="rlg"> the random generator </param>
		public GSAAnnealingFunction(double qv, RandomLongGenerator rlg)
		{
			this.qv = qv;
			this.uniform = rlg;
			this.normal = new StandardNormalRNG();
			this.normal.seed(rlg.nextLong());
		}

		/// <summary>
		/// The length of the Markov chain run at each temperature: two proposals per dimension,
		/// since most of the heavy-tailed moves land far off and are refused.
		/// </summary>
		/// <param name="dim"> the dimension of the states </param>
		public static int GSAMarkovLength(int dim)
		{
			return 2 * dim;
		}

		public virtual Vector nextProposal(Vector x0, double temperature)
		{
			int D = x0.size();
			double nu = (3.0 - qv) / (qv - 1.0);
			double scale = java.lang.Math.pow(temperature, 1.0 / (3.0 - qv)) / java.lang.Math.sqrt(3.0 - qv);
			double W = 2.0 * nextGamma(nu / 2.0);
			double factor = scale / java.lang.Math.sqrt(W / nu);
			DenseVector.clinit();
			DenseVector step = new DenseVector(D);
			for (int i = 1; i <= D; ++i)
			{
				step.set(i, factor * normal.nextDouble());
			}
			return x0.add(step);
		}

		/// <summary>
		/// A Gamma(a, 1) draw by Marsaglia and Tsang's squeeze method; for a &lt; 1, a Gamma(a + 1)
		/// draw times U^(1 / a).
		/// </summary>
		private double nextGamma(double a)
		{
			if (a < 1.0)
			{
				return nextGamma(a + 1.0) * java.lang.Math.pow(nextOpenUniform(), 1.0 / a);
			}
			double d = a - 1.0 / 3.0;
			double c = 1.0 / java.lang.Math.sqrt(9.0 * d);
			while (true)
			{
				double z = normal.nextDouble();
				double v = 1.0 + c * z;
				if (v <= 0.0)
				{
					continue;
				}
				v = v * v * v;
				double u = nextOpenUniform();
				if (java.lang.Math.log(u) < 0.5 * z * z + d - d * v + d * java.lang.Math.log(v))
				{
					return d * v;
				}
			}
		}

		/// <returns> a uniform draw in (0, 1], whose logarithm and powers are finite </returns>
		private double nextOpenUniform()
		{
			return 1.0 - uniform.nextDouble();
		}
	}
}
