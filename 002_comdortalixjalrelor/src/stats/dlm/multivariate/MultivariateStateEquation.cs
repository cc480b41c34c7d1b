/*
 * Models the state step of a multivariate dynamic linear model as three time-indexed matrix
 * functions G, H and W, which are evaluated at step t on every call rather than cached. Every
 * constructor funnels into the four-argument R1toMatrix one, which fixes the state dimension from
 * G at time 1 and checks W against it. xt_mean combines G and the optional H into the conditional
 * mean. NextState adds a correlated normal draw shaped by a Cholesky factor of W. xt_var
 * propagates a covariance one step. The random generator is held for the object's life and used
 * only by NextState.
 */
using com.dortalix.jalrelor.algebra.linear.matrix.doubles;
using com.dortalix.jalrelor.algebra.linear.matrix.doubles.factorization.triangle.cholesky;
using com.dortalix.jalrelor.algebra.linear.matrix.doubles.operation;
using com.dortalix.jalrelor.algebra.linear.vector.doubles;
using com.dortalix.jalrelor.algebra.linear.vector.doubles.dense;
using com.dortalix.jalrelor.analysis.function.matrix;
using com.dortalix.jalrelor.misc;
using com.dortalix.jalrelor.misc.license;
using com.dortalix.jalrelor.stats.dlm.univariate;
using com.dortalix.jalrelor.stats.random.rng.multivariate;

namespace com.dortalix.jalrelor.stats.dlm.multivariate
{
    /// <summary>
    /// The state equation of a multivariate dynamic linear model:
    /// x_t = G_t * x_{t-1} + H_t * u_t + w_t, where w_t ~ N(0, W_t).
    /// </summary>
    public class MultivariateStateEquation
    {
        private readonly NormalRVG rvg;
        private readonly int stateDimension;
        private readonly R1toMatrix control;
        private readonly R1toMatrix transition;
        private readonly R1toMatrix noise;

        static MultivariateStateEquation()
        {
            Package.validate("STATS");
        }

        /// <param name="G">the state transition matrices</param>
        /// <param name="H">the control coefficient matrices; may be null</param>
        /// <param name="W">the covariance matrices of the state noise</param>
        /// <param name="rmvnorm">the multivariate normal random vector generator; may be null</param>
        public MultivariateStateEquation(R1toMatrix G, R1toMatrix H, R1toMatrix W, NormalRVG rmvnorm)
        {
            // Dimensions are read by evaluating each function at time 1.0, so G, W and H must be
            // defined there. W must be square with G's row count. Only H's row count is checked,
            // and its column count sets the length u_t needs.
            stateDimension = G.evaluate(1.0).nRows();
            ArgumentAssertion.assertTrue(W.evaluate(1.0).nRows() == stateDimension && W.evaluate(1.0).nCols() == stateDimension, "the dimension of W is the dimension of each state x_t");
            if (H != null)
            {
                ArgumentAssertion.assertTrue(H.evaluate(1.0).nRows() == stateDimension, "the dimension of W is the dimension of each state x_t");
            }

            transition = G;
            control = H;
            noise = W;
            // Without a supplied generator, one of the state dimension is created, so each draw
            // has one entry per state component.
            rvg = rmvnorm != null ? rmvnorm : new NormalRVG(stateDimension);
        }

        public MultivariateStateEquation(R1toMatrix G, R1toMatrix H, R1toMatrix W)
            : this(G, H, W, (NormalRVG)null)
        {
        }

        /// <summary>
        /// Constant matrices are wrapped so that every evaluate(t) returns the same matrix; a null
        /// H stays null rather than becoming a zero matrix.
        /// </summary>
        public MultivariateStateEquation(Matrix G, Matrix H, Matrix W, NormalRVG rmvnorm)
            : this(new R1toConstantMatrix(G), H == null ? null : new R1toConstantMatrix(H), new R1toConstantMatrix(W), rmvnorm)
        {
        }

        public MultivariateStateEquation(R1toMatrix G, R1toMatrix W)
            : this(G, (R1toMatrix)null, W)
        {
        }

        /// <summary>
        /// The copy shares the three matrix functions but goes through the generator-less overload,
        /// so it gets a fresh generator rather than the source's.
        /// </summary>
        public MultivariateStateEquation(MultivariateStateEquation that)
            : this(that.transition, that.control, that.noise)
        {
        }

        public MultivariateStateEquation(Matrix G, Matrix W)
            : this(G, (Matrix)null, W, (NormalRVG)null)
        {
        }

        public MultivariateStateEquation(StateEquation states)
            : this(new TransitionAdapter(states), new ControlAdapter(states), new NoiseAdapter(states))
        {
        }

        /// <summary>
        /// The expectation of x_t given x_{t-1} and the control u_t.
        /// </summary>
        public virtual Vector xt_mean(int t, Vector xt_1, Vector ut)
        {
            // Example: G=[[1,1],[0,1]] and x_{t-1}=(3,2) give (5,2); with H=[[0],[1]] and u_t=(4),
            // the control term (0,4) makes the mean (5,6). When H is null, ut is ignored and may
            // be null.
            Vector mean = transition.evaluate(t).multiply(xt_1);
            if (control != null)
            {
                Vector controlTerm = control.evaluate(t).multiply(ut);
                mean = mean.add(controlTerm);
            }
            return mean;
        }

        public virtual Vector xt_mean(int t, Vector xt_1)
        {
            return xt_mean(t, xt_1, (Vector)null);
        }

        public virtual Matrix TransitionMatrix(int t)
        {
            return transition.evaluate(t);
        }

        public virtual Matrix NoiseMatrix(int t)
        {
            return noise.evaluate(t);
        }

        public virtual Matrix ControlMatrix(int t)
        {
            return control == null ? null : control.evaluate(t);
        }

        /// <summary>
        /// Simulates x_t given x_{t-1} and the control u_t.
        /// </summary>
        public virtual ImmutableVector NextState(int t, Vector xt_1, Vector ut)
        {
            Vector mean = xt_mean(t, xt_1, ut);
            Matrix Wt = noise.evaluate(t);
            // The Cholesky factor L of W_t is recomputed on every call, with a tolerance derived
            // from W_t's own entries.
            Matrix L = new CholeskyWang2006(Wt, PrecisionUtils.autoEpsilon(MatrixUtils.to1DArray(Wt))).L();
            // Multiplying the draw by L gives noise with covariance L*L' = W_t when the draw has
            // identity covariance, so mean plus noise is a sample of x_t.
            Vector e = L.multiply(new DenseVector(rvg.nextVector()));
            mean = mean.add(e);
            return new ImmutableVector(mean);
        }

        public virtual ImmutableVector NextState(int t, Vector xt_1)
        {
            // With a control matrix present, the null ut passed below would reach H's
            // multiplication, so this overload is allowed only for models built without H.
            ArgumentAssertion.assertTrue(control == null, "H is not null and thus it requires the control variable");
            return NextState(t, xt_1, (Vector)null);
        }

        /// <summary>
        /// The variance of x_t given the variance of x_{t-1}.
        /// </summary>
        public virtual ImmutableMatrix xt_var(int t, Matrix var_tlag_tlag)
        {
            Matrix Gt = TransitionMatrix(t);
            Matrix Wt = NoiseMatrix(t);
            // The previous covariance is carried through G_t by the congruence with G_t's
            // transpose, and W_t adds the new step's noise variance.
            Matrix var = new CongruentMatrix(Gt.t(), var_tlag_tlag).add(Wt);
            return new ImmutableMatrix(var);
        }

        public virtual int dimension()
        {
            return stateDimension;
        }
    }
}
