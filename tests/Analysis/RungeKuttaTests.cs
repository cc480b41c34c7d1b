using System;
using com.dortalix.jalrelor.algebra.linear.vector.doubles;
using com.dortalix.jalrelor.algebra.linear.vector.doubles.dense;
using com.dortalix.jalrelor.analysis.differentialequation.ode.ivp.problem;
using com.dortalix.jalrelor.analysis.differentialequation.ode.ivp.solver;
using com.dortalix.jalrelor.analysis.differentialequation.ode.ivp.solver.rungekutta;
using com.dortalix.jalrelor.misc.license;
using com.dortalix.jalrelor.number;
using Xunit;

namespace jalrelor.Tests.Analysis
{
    public class RungeKuttaTests
    {
        /// <summary>y' = y</summary>
        internal sealed class Growth : java.lang.Object, DerivativeFunction
        {
            public Vector evaluate(double x, Vector y) => y.scaled(1.0);
        }

        [Fact]
        public void RungeKuttaAndEulerAreCheckedForOpde()
        {
            var e1 = Assert.Throws<TypeInitializationException>(() => new RungeKutta(new RungeKutta2(), 11));
            Assert.IsAssignableFrom<LicenseError>(e1.InnerException);
            var e2 = Assert.Throws<TypeInitializationException>(() => new RungeKutta1());
            Assert.IsAssignableFrom<LicenseError>(e2.InnerException);
        }

        /// <summary>
        /// RungeKutta.solve behind its check: the grid of N evenly spaced points, the integrator with
        /// the stepper, the solution. Gives the error at x1 = 1 of y' = y, y(0) = 1.
        /// </summary>
        private static double Error(RungeKuttaStepper stepper, int N)
        {
            ODE1stOrder ode = new ODE1stOrder(new Growth(), new DenseVector(1.0), 0.0, 1.0);
            double[] x = DoubleUtils.seq(ode.x0(), ode.x1(), new EvenlySpacedStep(null, N).size(ode.x0(), ode.x1()));
            x[x.Length - 1] = ode.x1();
            ODESolution solution = new ODESolution(x, new RungeKuttaIntegrator(stepper).integrate(ode, x));
            Assert.Equal(N, solution.GetTimes().Length);
            Assert.Equal(1.0, solution.GetStates()[0].get(1));
            return java.lang.Math.abs(solution.GetStates()[N - 1].get(1) - Math.E);
        }

        [Fact]
        public void SecondAndTenthOrderSteppersReachTheExactSolution()
        {
            // halving the step divides the error by 2^order
            double e10 = Error(new RungeKutta2(), 11), e20 = Error(new RungeKutta2(), 21);
            Assert.InRange(e10, 1e-3, 1e-2);
            Assert.InRange(Math.Log2(e10 / e20), 1.9, 2.1);

            // with its coefficient at [6][3] instead of [6][5], RungeKutta10 missed by 1.6e-8 at h = 0.25
            double h2 = Error(new RungeKutta10(), 3), h4 = Error(new RungeKutta10(), 5);
            Assert.True(h4 < 1e-12, "error " + h4);
            Assert.InRange(Math.Log2(h2 / h4), 9.5, 10.5);
        }
    }
}
