/*
 * Splits positions 1 to n, where n is the size of D, into consecutive blocks. Each interior
 * position from 1 to n-1 is tested for negligibility, and the ones that pass are recorded as block
 * ends. The sign of the threshold given at construction picks which test is used. The result
 * starts with 0 and ends with n, so each pair of neighbouring entries bounds one block.
 */
namespace com.dortalix.jalrelor.algebra.linear.matrix.doubles.factorization.eigen.mr3
{
    [global::IKVM.Attributes.SourceFileAttribute("ze")]
    public class BlockSplitPointSearch : global::java.lang.Object
    {
        [global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final))]
        private double matrixNorm;

        [global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final))]
        private double splitThreshold;

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 101, 232, 159, 143, 233, 123, 233, 91 })]
        public BlockSplitPointSearch(double splitThreshold, double matrixNorm)
        {
            this.splitThreshold = splitThreshold;
            this.matrixNorm = matrixNorm;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 55, 231, 118, 233, 159, 109, 223, 0, 226, 160, 142, 234, 91, 255, 2, 123, 229, 159, 68, 228, 160, 102, 232, 42, 228, 160, 76 })]
        virtual public int[] compute(global::com.dortalix.jalrelor.algebra.linear.vector.doubles.Vector D, global::com.dortalix.jalrelor.algebra.linear.vector.doubles.Vector E, global::com.dortalix.jalrelor.algebra.linear.vector.doubles.Vector E2)
        {
            int n = D.size();
            // There are at most n-1 interior positions, plus the leading 0 and the trailing n, so
            // n + 1 slots are enough. Slot 0 is never written and keeps its default of 0.
            int[] splitPoints = new int[n + 1];
            // A negative threshold selects a test built from E alone. A zero or positive threshold
            // selects one built from E and D.
            NegligibleCriterion criterion = splitThreshold < 0 ? (NegligibleCriterion)new OffDiagonalCriterion(this, E) : (NegligibleCriterion)new DiagonalScaledCriterion(this, E, D);
            // count is the next free slot, starting just after the leading 0.
            int count = 1;
            for (int i = 1; i <= n - 1; i++)
            {
                if (criterion.isNegligible(i))
                {
                    splitPoints[count] = i;
                    count++;
                }
            }
            splitPoints[count] = n;
            // The array is trimmed to the slots in use. With n = 5 and only position 2 negligible
            // the result is [0, 2, 5]. With nothing negligible it is [0, 5].
            return global::java.util.Arrays.copyOf(splitPoints, count + 1);
        }

        [global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic))]
        [global::IKVM.Attributes.LineNumberTableAttribute((ushort)178)]
        internal static double GetMatrixNorm(BlockSplitPointSearch search)
        {
            return search.matrixNorm;
        }

        [global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic))]
        [global::IKVM.Attributes.LineNumberTableAttribute((ushort)178)]
        internal static double GetSplitThreshold(BlockSplitPointSearch search)
        {
            return search.splitThreshold;
        }

        [global::IKVM.Attributes.InnerClassAttribute((string)null, (global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Interface | global::IKVM.Attributes.Modifiers.Abstract))]
        [global::IKVM.Attributes.SourceFileAttribute("ze")]
        public interface NegligibleCriterion
        {
            /// <summary>
            /// compute calls this once for each index from 1 to n-1. A true result makes that index
            /// the last position of a block.
            /// </summary>
            bool isNegligible(int index);
        }
    }
}
