namespace com.dortalix.jalrelor.algebra.linear.matrix.doubles.matrixtype.mathoperation
{
    using DenseMatrix = com.dortalix.jalrelor.algebra.linear.matrix.doubles.matrixtype.dense.DenseMatrix;
    using DenseVector = com.dortalix.jalrelor.algebra.linear.vector.doubles.dense.DenseVector;
    using DimensionCheck = com.dortalix.jalrelor.misc.datastructure.DimensionCheck;
    using LoopBody = com.dortalix.jalrelor.misc.parallel.LoopBody;
    using ParallelExecutor = com.dortalix.jalrelor.misc.parallel.ParallelExecutor;
    using Vector = com.dortalix.jalrelor.algebra.linear.vector.doubles.Vector;

    /// <summary>
    /// Matrix arithmetic that decides by the amount of work whether to run: a small operation runs
    /// row by row in the calling thread, a large one spreads its rows over the threads of a shared
    /// ParallelExecutor. Each result is a new DenseMatrix or DenseVector.
    /// </summary>
    public class AutoParallelMatrixMathOperation : java.lang.Object, MatrixMathOperation
    {
        /// <summary>
        /// the number of entry operations from which the rows are computed in parallel
        /// </summary>
        private const long PARALLEL_THRESHOLD = 1L << 18;

        private static readonly object executorLock = new object();

        private static ParallelExecutor executor;

        public virtual Matrix add(MatrixAccess A, MatrixAccess B)
        {
            DimensionCheck.throwIfDifferentDimension(A, B);
            DenseMatrix C = new DenseMatrix(A.nRows(), A.nCols());
            forEachRow(A.nRows(), (long)A.nRows() * A.nCols(), i =>
            {
                for (int j = 1; j <= A.nCols(); ++j)
                {
                    C.set(i, j, A.get(i, j) + B.get(i, j));
                }
            });
            return C;
        }

        public virtual Matrix minus(MatrixAccess A, MatrixAccess B)
        {
            DimensionCheck.throwIfDifferentDimension(A, B);
            DenseMatrix C = new DenseMatrix(A.nRows(), A.nCols());
            forEachRow(A.nRows(), (long)A.nRows() * A.nCols(), i =>
            {
                for (int j = 1; j <= A.nCols(); ++j)
                {
                    C.set(i, j, A.get(i, j) - B.get(i, j));
                }
            });
            return C;
        }

        public virtual Matrix multiply(MatrixAccess A, MatrixAccess B)
        {
            DimensionCheck.throwIfIncompatible4Multiplication(A, B);
            DenseMatrix C = new DenseMatrix(A.nRows(), B.nCols());
            forEachRow(A.nRows(), (long)A.nRows() * A.nCols() * B.nCols(), i =>
            {
                for (int j = 1; j <= B.nCols(); ++j)
                {
                    double sum = 0.0;
                    for (int k = 1; k <= A.nCols(); ++k)
                    {
                        sum += A.get(i, k) * B.get(k, j);
                    }
                    C.set(i, j, sum);
                }
            });
            return C;
        }

        public virtual Vector multiply(MatrixAccess A, Vector v)
        {
            DimensionCheck.throwIfIncompatible4Multiplication(A, v);
            DenseVector result = new DenseVector(A.nRows());
            forEachRow(A.nRows(), (long)A.nRows() * A.nCols(), i =>
            {
                double sum = 0.0;
                for (int k = 1; k <= A.nCols(); ++k)
                {
                    sum += A.get(i, k) * v.get(k);
                }
                result.set(i, sum);
            });
            return result;
        }

        /// <summary>
        /// Runs body for the rows 1, ..., nRows: in this thread when work is below the threshold,
        /// otherwise on the shared executor, which it creates on first use.
        /// </summary>
        private static void forEachRow(int nRows, long work, global::System.Action<int> body)
        {
            if (work < PARALLEL_THRESHOLD)
            {
                for (int i = 1; i <= nRows; ++i)
                {
                    body(i);
                }
                return;
            }
            lock (executorLock)
            {
                if (executor == null)
                {
                    executor = new ParallelExecutor("AutoParallelMatrixMathOperation");
                }
            }
            executor.forLoop(1, nRows + 1, new RowBody(body));
        }

        private sealed class RowBody : java.lang.Object, LoopBody
        {
            private readonly global::System.Action<int> body;

            internal RowBody(global::System.Action<int> body)
            {
                this.body = body;
            }

            public void run(int i)
            {
                body(i);
            }
        }
    }
}
