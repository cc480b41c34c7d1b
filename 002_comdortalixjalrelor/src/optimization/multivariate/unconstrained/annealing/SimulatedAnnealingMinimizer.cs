/*
 * Holds the components of a simulated annealing search: temperature schedule, proposal generator,
 * acceptance rule, chain length, stop condition and random generator. solve only wraps a problem
 * in an AnnealingRun. That run reads these settings through the internal static accessors, so
 * every run made by one minimizer shares the same component objects, including the random
 * generator.
 */
using System;
using com.dortalix.jalrelor.algebra.linear.vector.doubles;
using com.dortalix.jalrelor.analysis.function.rn2r1;
using com.dortalix.jalrelor.misc;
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
	using String = java.lang.String;

public class SimulatedAnnealingMinimizer : java.lang.Object, Minimizer, Optimizer
{
  /// <summary>
  /// The number of proposals tried within each step of a run.
  /// </summary>
  private int markovLength;
  private StopCondition stopCondition;
  private RandomLongGenerator rlg;
  private AnnealingFunction annealingFunction;
  private TemperatureFunction temperatureFunction;
  private TemperedAcceptanceProbabilityFunction probabilityFunction;

  public SimulatedAnnealingMinimizer(TemperatureFunction temperatureFunction, AnnealingFunction annealingFunction, TemperedAcceptanceProbabilityFunction probabilityFunction, int markovLength, StopCondition stopCondition, RandomLongGenerator rlg)
  {
    this.temperatureFunction = temperatureFunction;
    this.annealingFunction = annealingFunction;
    this.probabilityFunction = probabilityFunction;
    this.markovLength = markovLength;
    this.stopCondition = stopCondition;
    this.rlg = rlg;
  }

  /// <summary>
  /// Boltzmann defaults: a Boltzmann schedule and proposal generator, the Metropolis acceptance
  /// rule, and one proposal per dimension in each step.
  /// </summary>
  public SimulatedAnnealingMinimizer(int dim, double initialTemperature, StopCondition stopCondition, RandomLongGenerator rlg)
    : this(new BoltzTemperatureFunction(initialTemperature), new BoltzAnnealingFunction(dim, rlg), new MetropolisAcceptanceProbabilityFunction(), dim, stopCondition, rlg)
  {
  }

  /// <summary>
  /// No search happens here; the caller must call search or minimizer on the returned run.
  /// </summary>
  public virtual IterativeMinimizer solve(OptimProblem problem)
  {
    RealScalarFunction objectiveFunction = problem.f();
    return new AnnealingRun(this, objectiveFunction, problem);
  }

  /// <summary>
  /// Throws InvalidCastException if the argument is not an OptimProblem.
  /// </summary>
  public virtual object solve(object x0)
  {
    return solve((OptimProblem) x0);
  }

  /// <summary>
  /// The fields are private and have no setters, so these accessors give AnnealingRun read access
  /// to settings that never change after construction.
  /// </summary>
  internal static StopCondition GetStopCondition(SimulatedAnnealingMinimizer x0)
  {
    return x0.stopCondition;
  }

  internal static int GetMarkovLength(SimulatedAnnealingMinimizer x0)
  {
    return x0.markovLength;
  }

  internal static TemperatureFunction GetTemperatureFunction(SimulatedAnnealingMinimizer x0)
  {
    return x0.temperatureFunction;
  }

  internal static TemperedAcceptanceProbabilityFunction GetProbabilityFunction(SimulatedAnnealingMinimizer x0)
  {
    return x0.probabilityFunction;
  }

  internal static RandomLongGenerator GetRandomGenerator(SimulatedAnnealingMinimizer x0)
  {
    return x0.rlg;
  }

  internal static AnnealingFunction GetAnnealingFunction(SimulatedAnnealingMinimizer x0)
  {
    return x0.annealingFunction;
  }
}
}
