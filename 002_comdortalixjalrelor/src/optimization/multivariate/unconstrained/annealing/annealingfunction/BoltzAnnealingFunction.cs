using IID = com.dortalix.jalrelor.stats.random.rng.multivariate.IID;
using RandomLongGenerator = com.dortalix.jalrelor.stats.random.rng.univariate.RandomLongGenerator;
using StandardNormalRNG = com.dortalix.jalrelor.stats.random.rng.univariate.normal.StandardNormalRNG;

namespace com.dortalix.jalrelor.optimization.multivariate.unconstrained.annealing.annealingfunction
{
	/// <summary>
	/// The moves of Boltzmann annealing: x0 plus independent normal steps of standard deviation
	/// sqrt(T) in each coordinate.
	/// </summary>
	public class BoltzAnnealingFunction : SimpleAnnealingFunction
	{
		/// <param name="dim"> the dimension of the states </param>
		/// <param name="rlg"> the generator the normal steps are seeded from </param>
		public BoltzAnnealingFunction(int dim, RandomLongGenerator rlg) : base(new IID(normal(rlg), dim))
		{
		}

		public override double getStepLength(double temperature)
		{
			return java.lang.Math.sqrt(temperature);
		}

		/// <summary>
		/// A standard normal generator seeded from rlg, so that a seeded rlg makes the moves
		/// repeatable.
		/// </summary>
		private static StandardNormalRNG normal(RandomLongGenerator rlg)
		{
			StandardNormalRNG z = new StandardNormalRNG();
			z.seed(rlg.nextLong());
			return z;
		}
	}
}
