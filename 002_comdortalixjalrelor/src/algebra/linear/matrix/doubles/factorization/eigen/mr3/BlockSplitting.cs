/*
 * Cuts a matrix, given by its diagonal and off-diagonal vectors, into independent blocks at the
 * points found by BlockSplitPointSearch. It then packages each block's slices of the diagonal, the
 * off-diagonal and the squared off-diagonal. The squared vector is computed once for the whole
 * matrix and then sliced per block.
 */
namespace com.dortalix.jalrelor.algebra.linear.matrix.doubles.factorization.eigen.mr3
{
    [global::IKVM.Attributes.SourceFileAttribute("zpb")]
    internal class BlockSplitting : global::java.lang.Object
    {
        [global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final))]
        private BlockSplitPointSearch splitPointSearch;

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 160, 118, 232, 159, 137, 239, 45 })]
        internal BlockSplitting(double splitThreshold, double matrixNorm)
        {
            splitPointSearch = new BlockSplitPointSearch(splitThreshold, matrixNorm);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 159, 184, 232, 118, 239, 159, 162, 234, 160, 119, 237, 113, 229, 159, 117, 233, 160, 74, 236, 118, 118, 246, 160, 109, 247, 159, 60, 230, 112, 233, 160, 134 })]
        virtual internal UnreducedBlock[] split(global::com.dortalix.jalrelor.algebra.linear.vector.doubles.Vector diagonal, global::com.dortalix.jalrelor.algebra.linear.vector.doubles.Vector offDiagonal)
        {
            // Built once here and passed to the search, so that every block slices the same
            // vector.
            global::com.dortalix.jalrelor.algebra.linear.vector.doubles.Vector offDiagonalSquared = offDiagonal.multiply(offDiagonal);
            int[] splitPoints = splitPointSearch.compute(diagonal, offDiagonal, offDiagonalSquared);
            // There is one block fewer than there are split points, because each pair of
            // neighbouring points bounds a block.
            UnreducedBlock[] blocks = new UnreducedBlock[splitPoints.Length - 1];
            // Positions are 1-based. Each block ends at splitPoints[k], and the next block starts
            // one past that end.
            int begin = 1;
            for (int k = 1; k <= blocks.Length; k++)
            {
                int end = splitPoints[k];
                int size = end - begin + 1;
                global::com.dortalix.jalrelor.algebra.linear.vector.doubles.Vector blockDiagonal = global::com.dortalix.jalrelor.algebra.linear.vector.doubles.operation.VectorFactory.subVector(diagonal, begin, end);
                // A one-element block has no off-diagonal entries, so both of its off-diagonal
                // slices are null. Otherwise the slice stops at end - 1, one entry shorter than
                // the diagonal slice. For example, split points [0, 2, 5] give block 1..2 with
                // off-diagonal entry 1, and block 3..5 with entries 3..4.
                global::com.dortalix.jalrelor.algebra.linear.vector.doubles.Vector blockOffDiagonal = size == 1 ? null : global::com.dortalix.jalrelor.algebra.linear.vector.doubles.operation.VectorFactory.subVector(offDiagonal, begin, end - 1);
                global::com.dortalix.jalrelor.algebra.linear.vector.doubles.Vector blockOffDiagonalSquared = size == 1 ? null : global::com.dortalix.jalrelor.algebra.linear.vector.doubles.operation.VectorFactory.subVector(offDiagonalSquared, begin, end - 1);
                // k numbers the blocks from 1, while the array index is k - 1.
                blocks[k - 1] = new UnreducedBlock(k, begin, end, size, blockDiagonal, blockOffDiagonal, blockOffDiagonalSquared);
                begin = end + 1;
            }
            return blocks;
        }
    }
}
