/*
 * Runs one simulated-annealing minimization for a problem, reading the temperature schedule,
 * proposal generator, acceptance rule, chain length, stop condition and random generator from its
 * owning SimulatedAnnealingMinimizer. setInitials seeds the current and best state with the first
 * initial vector and its objective value. search then calls step until the stop condition accepts
 * the best state and energy, and each pass raises the iteration count that sets both temperatures.
 * minimizer runs search lazily from the current state when no solution is stored, and minimum
 * evaluates the problem's objective at that point.
 */
using System;
using Object = java.lang.Object;
using com.dortalix.jalrelor.algebra.linear.vector.doubles;
using com.dortalix.jalrelor.analysis.function.rn2r1;
using com.dortalix.jalrelor.misc.algorithm.iterative;
using com.dortalix.jalrelor.optimization.multivariate.unconstrained.annealing.acceptanceprobabilityfunction;
using com.dortalix.jalrelor.optimization.multivariate.unconstrained.annealing.annealingfunction;
using com.dortalix.jalrelor.optimization.multivariate.unconstrained.annealing.temperaturefunction;
using com.dortalix.jalrelor.optimization.problem;
using com.dortalix.jalrelor.stats.random.rng.univariate;
using com.dortalix.jalrelor.misc;
using com.dortalix.jalrelor.misc.algorithm.stopcondition;
using java.lang;
using Exception = java.lang.Exception;

namespace com.dortalix.jalrelor.optimization.multivariate.unconstrained.annealing
{
	using String = java.lang.String;

internal class AnnealingRun : Object, IterativeMinimizer, MinimizationSolution, IterativeMethod
{
  internal double currentEnergy;
  /// <summary>
  /// The current state is the chain's position and may move uphill; the best state only changes
  /// when a lower energy is found.
  /// </summary>
  internal Vector bestState;
  internal double bestEnergy;
  internal Vector currentState;
  internal RealScalarFunction objectiveFunction;
  internal SimulatedAnnealingMinimizer owner;
  private Vector solution;
  internal OptimProblem problem;
  /// <summary>
  /// Passed to the temperature functions, so the schedule cools as steps accumulate; search resets
  /// it to 0.
  /// </summary>
  private int iteration;

  internal AnnealingRun(SimulatedAnnealingMinimizer owner, RealScalarFunction objectiveFunction, OptimProblem problem)
  {
    this.owner = owner;
    this.objectiveFunction = objectiveFunction;
    this.problem = problem;
    this.iteration = 0;
    this.solution = null;
  }

  public virtual void setInitials(params Vector[] initials)
  {
    // Only the first vector is used; an empty array throws IndexOutOfRangeException.
    this.currentState = initials[0];
    this.currentEnergy = ((java.lang.Double) this.objectiveFunction.evaluate(this.currentState)).doubleValue();
    // Best starts at the starting point, so search returns it if no proposal ever improves on it.
    this.bestState = this.currentState;
    this.bestEnergy = this.currentEnergy;
  }

  public virtual object step()
  {
    // Both temperatures are fixed for the whole step, since the iteration count only changes
    // between steps.
    double visitingTemperature = SimulatedAnnealingMinimizer.GetTemperatureFunction(this.owner).visitingTemperature(this.iteration);
    double acceptanceTemperature = SimulatedAnnealingMinimizer.GetTemperatureFunction(this.owner).acceptanceTemperature(this.iteration);
    // Each step makes markovLength proposals at the same temperatures.
    for (int index = 0; index < SimulatedAnnealingMinimizer.GetMarkovLength(this.owner); ++index)
    {
      Vector nextProposal = SimulatedAnnealingMinimizer.GetAnnealingFunction(this.owner).nextProposal(this.currentState, visitingTemperature);
      double proposalEnergy = ((java.lang.Double) this.objectiveFunction.evaluate(nextProposal)).doubleValue();
      double acceptanceProbability = SimulatedAnnealingMinimizer.GetProbabilityFunction(this.owner).acceptanceProbability(this.currentState, this.currentEnergy, nextProposal, proposalEnergy, acceptanceTemperature);
      // A Bernoulli trial decides acceptance, so an accepted move replaces the current state even
      // when its energy is higher.
      if (BernoulliTrial.nextTrial(SimulatedAnnealingMinimizer.GetRandomGenerator(this.owner), acceptanceProbability))
      {
        this.currentState = nextProposal;
        this.currentEnergy = proposalEnergy;
        // Strict comparison keeps the earlier best state on ties.
        if (this.currentEnergy < this.bestEnergy)
        {
          this.bestState = this.currentState;
          this.bestEnergy = this.currentEnergy;
        }
      }
    }
    return this.bestState;
  }

  public virtual Vector search(params Vector[] initials)
  {
    this.setInitials(initials);
    this.iteration = 0;
    // The check comes before each step, so a condition already met yields zero steps and returns
    // the initial state.
    while (!SimulatedAnnealingMinimizer.GetStopCondition(this.owner).isStopped(this.bestState, new double[]
    {
      this.bestEnergy
    }))
    {
      this.step();
      ++this.iteration;
    }
    this.solution = this.bestState;
    return this.solution;
  }

  public virtual Vector minimizer()
  {
    // The result is cached, so later calls return the stored solution without searching again.
    if (this.solution == null)
    {
      try
      {
        this.search(new Vector[]{ this.currentState });
      }
      catch (Exception)
      {
        this.solution = null;
      }
    }
    return this.solution;
  }

  public virtual double minimum()
  {
    return ((java.lang.Double) this.problem.f().evaluate(this.minimizer())).doubleValue();
  }

  public virtual object search(object[] x)
  {
    // Each element is cast to Vector; any other element type throws InvalidCastException.
    return this.search(System.Array.ConvertAll(x, v => (Vector) v));
  }

  object MinimizationSolution.minimizer()
  {
    return this.minimizer();
  }

  public virtual void setInitials(object[] x)
  {
    this.setInitials(System.Array.ConvertAll(x, v => (Vector) v));
  }
}
}
