/*
 * Proposes a new state by adding a random delta vector to the current state, scaled by a step
 * length that each subclass derives from the temperature.
 */
using com.dortalix.jalrelor.stats.random.rng.multivariate;

namespace com.dortalix.jalrelor.optimization.multivariate.unconstrained.annealing.annealingfunction
{
	using java.lang;

public abstract class SimpleAnnealingFunction : java.lang.Object, AnnealingFunction
{
  private RandomVectorGenerator deltaVectorGenerator;

  public virtual com.dortalix.jalrelor.algebra.linear.vector.doubles.Vector nextProposal(com.dortalix.jalrelor.algebra.linear.vector.doubles.Vector x0, double temperature)
  {
    com.dortalix.jalrelor.algebra.linear.vector.doubles.dense.DenseVector.clinit();
    com.dortalix.jalrelor.algebra.linear.vector.doubles.dense.DenseVector denseVector = new com.dortalix.jalrelor.algebra.linear.vector.doubles.dense.DenseVector(this.deltaVectorGenerator.nextVector());
    double stepLength = this.getStepLength(temperature);
    // For example, a delta of (1, -2) and a step length of 0.5 give (0.5, -1), so from x0 = (3, 3)
    // the proposal is (3.5, 2).
    com.dortalix.jalrelor.algebra.linear.vector.doubles.Vector other = denseVector.scaled(stepLength);
    return x0.add(other);
  }

  /// <summary>
  /// Subclasses set how the spread of proposals shrinks or grows with temperature.
  /// </summary>
  public abstract double getStepLength(double temperature);

  public SimpleAnnealingFunction(RandomVectorGenerator rvg)
  {
    this.deltaVectorGenerator = rvg;
  }
}
}
