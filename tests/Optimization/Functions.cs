using System;
using com.dortalix.jalrelor.algebra.linear.vector.doubles;
using com.dortalix.jalrelor.algebra.linear.vector.doubles.dense;
using com.dortalix.jalrelor.analysis.function.rn2r1;
using com.dortalix.jalrelor.analysis.function.rn2rm;
using com.dortalix.jalrelor.misc.algorithm.stopcondition;

namespace jalrelor.Tests.Optimization
{
    /// <summary>
    /// A real function of a vector given by a lambda, for the minimizers' tests.
    /// </summary>
    internal sealed class Fn : AbstractRealScalarFunction
    {
        private readonly Func<double[], double> f;
        public int Calls;

        public Fn(int dimension, Func<double[], double> f) : base(dimension)
        {
            this.f = f;
        }

        public override object evaluate(object x)
        {
            Calls++;
            return java.lang.Double.valueOf(f(((Vector)x).toArray()));
        }
    }

    /// <summary>
    /// A vector function (a gradient) given by a lambda.
    /// </summary>
    internal sealed class VectorFn : AbstractRealVectorFunction
    {
        private readonly Func<double[], double[]> f;

        public VectorFn(int dimension, Func<double[], double[]> f) : base(dimension, dimension)
        {
            this.f = f;
        }

        public override object evaluate(object x) => new DenseVector(f(((Vector)x).toArray()));
    }

    /// <summary>
    /// The caller's stop condition: stops after the given number of checks.
    /// </summary>
    internal sealed class AfterChecks : StopCondition
    {
        private readonly int limit;
        public int Checks;

        public AfterChecks(int limit)
        {
            this.limit = limit;
        }

        public bool isStopped(object state, params double[] values) => Checks++ >= limit;
    }
}
