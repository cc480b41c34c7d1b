/*
 * Configures the generic annealing minimizer with generalized simulated annealing parts: a GSA
 * temperature schedule and a GSA proposal generator that share qv, a GSA acceptance rule using qa,
 * and a chain length that GSAAnnealingFunction.GSAMarkovLength derives from the dimension. The
 * shorter constructors fill in the default temperature, qv and qa, and a new MersenneTwister.
 */
using com.dortalix.jalrelor.optimization.multivariate.unconstrained.annealing.acceptanceprobabilityfunction;
using com.dortalix.jalrelor.optimization.multivariate.unconstrained.annealing.annealingfunction;
using com.dortalix.jalrelor.optimization.multivariate.unconstrained.annealing.temperaturefunction;
using com.dortalix.jalrelor.optimization.problem;
using com.dortalix.jalrelor.stats.random.rng.univariate;
using com.dortalix.jalrelor.stats.random.rng.univariate.uniform.mersennetwister;
using com.dortalix.jalrelor.misc.algorithm.stopcondition;

namespace com.dortalix.jalrelor.optimization.multivariate.unconstrained.annealing
{
	using java.lang;

public class GeneralizedSimulatedAnnealingMinimizer : SimulatedAnnealingMinimizer
{
  public const double DEFAULT_INITIAL_TEMPERATURE = 5230.0;
  public const double DEFAULT_QV = 2.62;
  public const double DEFAULT_QA = -5;

  /// <summary>
  /// The same rlg goes to the proposal generator and to the base, where it drives the acceptance
  /// trials, so both draw from one stream.
  /// </summary>
  public GeneralizedSimulatedAnnealingMinimizer(int dim, double initialTemperature, double qv, double qa, StopCondition stopCondition, RandomLongGenerator rlg)
    : base(new GSATemperatureFunction(initialTemperature, qv), new GSAAnnealingFunction(qv, rlg), new GSAAcceptanceProbabilityFunction(qa), GSAAnnealingFunction.GSAMarkovLength(dim), stopCondition, rlg)
  {
  }

  /// <summary>
  /// Uses the defaults DEFAULT_QV and DEFAULT_QA.
  /// </summary>
  public GeneralizedSimulatedAnnealingMinimizer(int dim, double initialTemperature, StopCondition stopCondition, RandomLongGenerator rlg)
    : this(dim, initialTemperature, DEFAULT_QV, DEFAULT_QA, stopCondition, rlg)
  {
  }

  /// <summary>
  /// Each instance built this way gets its own new MersenneTwister.
  /// </summary>
  public GeneralizedSimulatedAnnealingMinimizer(int dim, StopCondition stopCondition)
    : this(dim, DEFAULT_INITIAL_TEMPERATURE, stopCondition, new MersenneTwister())
  {
  }
}
}
