/*
 * Computes eigenvectors for an array of blocks and stores each one in a list slot that matches its
 * global row. A one-element block gets a unit vector directly. A larger block is processed
 * breadth-first through a queue of clusters, each pairing a representation with a 1-based index
 * range. At each level a cluster is split wherever a relative gap is wide enough. Single
 * eigenvalues are solved at once through SingletonVector, while longer runs become child clusters
 * with a new representation from RobustRepresentation and shifted eigenvalues. Eigenvalues, errors
 * and gaps live in the block's eigen info objects, which the refinement, shift and gap steps read
 * and update.
 */
namespace com.dortalix.jalrelor.algebra.linear.matrix.doubles.factorization.eigen.mr3
{
    [global::IKVM.Attributes.SourceFileAttribute("uvb")]
    internal class BlockVector : global::java.lang.Object
    {
        /// <summary>
        /// Serves as the left edge of the gap when a child cluster starts at the block's first
        /// eigenvalue.
        /// </summary>
        [global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final))]
        private double spectrumLowerBound;

        [global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final))]
        private static double clusterLooseTolerance;

        [global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final))]
        private static double endpointTolerance;

        /// <summary>
        /// Passed unchanged to every refinement, singleton and representation computation.
        /// </summary>
        [global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final))]
        private double tolerance;

        [global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final))]
        private static double epsilon;

        /// <summary>
        /// Holds one slot per global row, indexed from 0. Slots are filled as blocks and singletons
        /// finish, and the list is returned as a read-only view.
        /// </summary>
        [global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final))]
        [global::IKVM.Attributes.SignatureAttribute("Ljava/util/List<Lcom/dortalix/jalrelor/algebra/linear/vector/doubles/Vector;>;")]
        private global::java.util.List eigenvectors;

        [global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final))]
        private static double clusterTightTolerance;

        /// <summary>
        /// A right gap of at least this multiple of an eigenvalue's absolute shifted value puts
        /// that eigenvalue and its right neighbour in different runs.
        /// </summary>
        [global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final))]
        private double minRelativeGap;

        /// <summary>
        /// The length of every eigenvector built here and the number of list slots. It also caps
        /// how many cluster levels one block may take.
        /// </summary>
        [global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final))]
        private int dimension;

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        public static void clinit()
        {
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 159, 163, 232, 160, 204, 231, 27, 233, 159, 107, 233, 112, 234, 160, 121, 247, 160, 72 })]
        internal BlockVector(int dimension, double spectrumLowerBound, double tolerance, double minRelativeGap)
        {
            this.dimension = dimension;
            this.spectrumLowerBound = spectrumLowerBound;
            this.tolerance = tolerance;
            this.minRelativeGap = minRelativeGap;
            eigenvectors = new global::java.util.ArrayList((global::java.util.Collection)global::java.util.Collections.nCopies(dimension, null));
        }

        /// <summary>
        /// Each block is handled independently and writes only the slots of its own rows. A
        /// one-element block needs no iteration: its vector has 1.0 at 1-based position begin and
        /// goes into 0-based slot begin - 1. For begin = 4 the vector has 1.0 at position 4 and
        /// lands in slot 3. Blocks of size below one are skipped.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.SignatureAttribute("([Lcom/dortalix/jalrelor/algebra/linear/matrix/doubles/factorization/eigen/mr3/UnreducedBlock;)Ljava/util/List<Lcom/dortalix/jalrelor/algebra/linear/vector/doubles/Vector;>;")]
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 13, 242, 37, 233, 160, 150, 98, 233, 69, 242, 78, 242, 159, 111, 246, 50, 226, 160, 65, 231, 15, 233, 89 })]
        virtual internal global::java.util.List computeEigenvectors(UnreducedBlock[] blocks)
        {
            foreach (UnreducedBlock block in blocks)
            {
                if (block.size < 1)
                {
                    continue;
                }
                if (block.size == 1)
                {
                    global::com.dortalix.jalrelor.algebra.linear.vector.doubles.dense.DenseVector vector = new global::com.dortalix.jalrelor.algebra.linear.vector.doubles.dense.DenseVector(dimension);
                    vector.@set(block.begin, 1.0);
                    eigenvectors.@set(block.begin - 1, vector);
                }
                else
                {
                    computeBlockEigenvectors(block);
                }
            }
            // The result is an unmodifiable view of the field, not a copy, so later writes through
            // this instance show through it.
            return global::java.util.Collections.unmodifiableList(eigenvectors);
        }

        /// <summary>
        /// Runs a breadth-first sweep over the block's clusters. The queue starts with one cluster
        /// spanning the whole block, and each pass of the loop handles one level. A level either
        /// turns eigenvalues into vectors or passes on child clusters over sub-ranges, which may be
        /// the whole range. The loop ends when no cluster is pending. Once the level count passes
        /// dimension, the sweep stops with a RuntimeException.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 160, 145, 232, 159, 1, 226, 160, 254, 232, 159, 73, 233, 160, 115, 240, 159, 89, 233, 61, 230, 160, 100 })]
        [global::IKVM.Attributes.ThrowsAttribute(new string[] { "java.lang.RuntimeException" })]
        private void computeBlockEigenvectors(UnreducedBlock block)
        {
            ClusterQueue queue = new ClusterQueue(block, (AccessTag)null);
            // level counts cluster generations, with the root at level 0.
            for (int level = 0; ClusterQueue.PendingCount(queue) != 0; level++)
            {
                if (level > dimension)
                {
                    throw new global::java.lang.RuntimeException("compute eigenvector fails, cannot find RRR of a child");
                }
                processLevel(level, queue, block);
            }
        }

        /// <summary>
        /// The pending count is read once, before the loop, so children enqueued here wait for the
        /// next level. Reading the count on every pass would mix generations, and that would break
        /// the level numbering used by processCluster and by the dimension limit.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 160, 123, 231, 61, 230, 54, 231, 159, 142, 234, 45, 255, 0, 159, 171, 234, 160, 228, 230, 76 })]
        private void processLevel(int level, ClusterQueue queue, UnreducedBlock block)
        {
            int count = ClusterQueue.PendingCount(queue);
            for (int k = 0; k < count; k++)
            {
                Cluster cluster = ClusterQueue.Dequeue(queue);
                global::java.util.List children = processCluster(level, block, cluster);
                global::java.util.Iterator iterator = children.iterator();
                while (iterator.hasNext())
                {
                    Cluster child = (Cluster)iterator.next();
                    ClusterQueue.Enqueue(queue, child);
                }
            }
        }

        /// <summary>
        /// Walks the cluster's indices in order and closes a run at each index whose right gap is
        /// at least minRelativeGap times the absolute shifted eigenvalue. A run is also closed at
        /// the cluster's last index. A run of one index gets its eigenvector right away, and a
        /// longer run becomes a child cluster returned for the next level. For cluster 3..6 with a
        /// wide gap only after 3, index 3 becomes a singleton and 4..6 becomes a child.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.SignatureAttribute("(ILcom/dortalix/jalrelor/algebra/linear/matrix/doubles/factorization/eigen/mr3/UnreducedBlock;Lcom/dortalix/jalrelor/algebra/linear/matrix/doubles/factorization/eigen/mr3/BlockVector$Cluster;)Ljava/util/List<Lcom/dortalix/jalrelor/algebra/linear/matrix/doubles/factorization/eigen/mr3/BlockVector$Cluster;>;")]
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 22, 228, 6, 232, 58, 245, 80, 231, 108, 243, 160, 185, 232, 159, 33, 255, 4, 160, 138, 226, 159, 153, 227, 28, 229, 93, 237, 59, 228, 90, 233, 160, 203, 226, 159, 48, 233, 160, 171, 229, 159, 79, 233, 160, 99 })]
        private global::java.util.List processCluster(int level, UnreducedBlock block, Cluster cluster)
        {
            // At level 0 the root cluster uses the eigenvalue data already stored in the block.
            // Deeper clusters first refine that data against their own representation.
            if (level > 0)
            {
                refineCluster(block, cluster);
            }
            // The capacity is an upper bound, since no cluster has more runs than indices.
            global::java.util.ArrayList children = new global::java.util.ArrayList(Cluster.GetEndIndex(cluster) - Cluster.GetBeginIndex(cluster) + 1);
            int begin = Cluster.GetBeginIndex(cluster);
            for (int i = Cluster.GetBeginIndex(cluster); i <= Cluster.GetEndIndex(cluster); i++)
            {
                EigenInfo info = block.getEigenInfo(i);
                // The test is a negated >=, so a NaN gap counts as too small and keeps the index
                // in the current run.
                if (i != Cluster.GetEndIndex(cluster) && !(info.getRightGap() >= minRelativeGap * global::java.lang.Math.abs(info.getShiftedEigenvalue())))
                {
                    continue;
                }
                int end = i;
                if (begin != end)
                {
                    Cluster child = createChildCluster(block, cluster, begin, end);
                    if (child != null)
                    {
                        children.@add(child);
                    }
                }
                else
                {
                    computeSingletonVector(block, cluster, begin);
                }
                // The next run starts just after the index that closed this one.
                begin = end + 1;
            }
            return children;
        }

        /// <summary>
        /// Refines every eigenvalue of the cluster against the cluster's representation, using the
        /// loose and tight cluster tolerances. It then rebuilds the unshifted values and widens the
        /// two gaps that join the cluster to its neighbours in the block.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 160, 65, 255, 16, 159, 155, 233, 160, 196, 239, 159, 132, 237, 159, 139, 232, 160, 232, 255, 4, 159, 120, 231, 118, 238, 159, 165, 237, 160, 123, 239, 159, 58, 232, 161, 92, 255, 4, 159, 179, 135, 242, 77, 233, 160, 139, 248, 159, 104, 232, 160, 157 })]
        private void refineCluster(UnreducedBlock block, Cluster cluster)
        {
            refineEigenvalues(block, block.size, Cluster.GetBeginIndex(cluster), Cluster.GetEndIndex(cluster), block.getSpectralDiameter(), clusterLooseTolerance, clusterTightTolerance, Cluster.GetRepresentation(cluster));
            for (int i = Cluster.GetBeginIndex(cluster); i <= Cluster.GetEndIndex(cluster); i++)
            {
                EigenInfo info = block.getEigenInfo(i);
                // Unshifted eigenvalues are recovered by adding back the representation's sigma,
                // before the gap update, so the gaps below pair the refined values with their
                // refined errors.
                info.setEigenvalue(info.getShiftedEigenvalue() + Cluster.GetRepresentation(cluster).sigma());
            }
            // Runs only when an eigenvalue exists to the left. The new gap is the larger of the
            // stored gap and the distance between the neighbours' error intervals, so the gap
            // never shrinks. For example, left 1.0 ± 0.01, right 1.5 ± 0.02 and a stored gap of
            // 0.3 give max(0.3, 1.5 - 0.02 - 1.0 - 0.01) = 0.47.
            if (Cluster.GetBeginIndex(cluster) > 1)
            {
                EigenInfo left = block.getEigenInfo(Cluster.GetBeginIndex(cluster) - 1);
                EigenInfo right = block.getEigenInfo(Cluster.GetBeginIndex(cluster));
                double gap = left.getRightGap();
                double newGap = global::java.lang.Math.max(gap, right.getEigenvalue() - right.getError() - left.getEigenvalue() - left.getError());
                left.setRightGap(newGap);
            }
            // The same widening on the right side, done only when the cluster ends before the
            // block's last eigenvalue.
            if (Cluster.GetEndIndex(cluster) < block.size)
            {
                EigenInfo left = block.getEigenInfo(Cluster.GetEndIndex(cluster));
                EigenInfo right = block.getEigenInfo(Cluster.GetEndIndex(cluster) + 1);
                double gap = left.getRightGap();
                double newGap = global::java.lang.Math.max(gap, right.getEigenvalue() - right.getError() - left.getEigenvalue() - left.getError());
                left.setRightGap(newGap);
            }
        }

        /// <summary>
        /// Builds a child cluster for indices begin..end of the block. Its left and right gaps are
        /// read before the end eigenvalues are refined against the parent's representation, and
        /// those gaps are then given to the new representation.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 161, 45, 228, 48, 232, 159, 188, 246, 160, 155, 237, 159, 87, 226, 84, 240, 40, 239, 160, 121, 240, 159, 140, 236, 160, 109, 226, 10, 238, 12, 236, 77 })]
        private Cluster createChildCluster(UnreducedBlock block, Cluster parent, int begin, int end)
        {
            EigenInfo first;
            double leftGap;
            // The block's first eigenvalue has no left neighbour. Its gap is therefore measured
            // from the lower edge of its error interval down to spectrumLowerBound and clamped at
            // 0. Eigenvalue 2.0 with error 0.1 and bound 1.5 gives 0.4, while a bound of 2.5 gives
            // 0.
            if (begin == 1)
            {
                first = block.getEigenInfo(begin);
                leftGap = first.getEigenvalue() - first.getError() - spectrumLowerBound;
                leftGap = global::java.lang.Math.max(0.0, leftGap);
            }
            else
            {
                leftGap = block.getEigenInfo(begin - 1).getRightGap();
            }
            // The right gap stored at end is the gap to the eigenvalue just after the run.
            double rightGap = block.getEigenInfo(end).getRightGap();
            // Only the two end eigenvalues are sharpened here, at the endpoint tolerance, before
            // the new representation is chosen.
            refineClusterEnds(block, Cluster.GetRepresentation(parent), begin, end);
            if (shouldSkipCluster(block, begin, end))
            {
                return null;
            }
            LDDecomposition representation = computeChildRepresentation(block, parent, begin, end, leftGap, rightGap);
            return new Cluster(representation, begin, end, (AccessTag)null);
        }

        /// <summary>
        /// Computes the eigenvector of one isolated eigenvalue with the cluster's representation
        /// and stores it in its global slot.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 160, 193, 255, 0, 160, 153, 231, 159, 139, 235, 8, 238, 160, 114 })]
        private void computeSingletonVector(UnreducedBlock block, Cluster cluster, int index)
        {
            SingletonVector singleton = new SingletonVector(dimension, block, Cluster.GetRepresentation(cluster), index, tolerance);
            global::com.dortalix.jalrelor.algebra.linear.vector.doubles.Vector vector = singleton.compute();
            // index is 1-based inside the block and block.begin is 1-based in the full matrix, so
            // the row is block.begin + index - 1 and the 0-based slot is one less. For example,
            // block.begin 4 and index 2 give row 5 and slot 4.
            int position = block.begin + index - 2;
            eigenvectors.@set(position, vector);
        }

        /// <summary>
        /// Returns nothing; callers read the block's eigen info after the call. The instance-wide
        /// tolerance is passed alongside the two given tolerances.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 161, 18, 252, 160, 93, 232, 70 })]
        private void refineEigenvalues(UnreducedBlock block, int size, int begin, int end, double spectralDiameter, double firstTolerance, double secondTolerance, LDDecomposition representation)
        {
            EigenvalueRefinementForRRR refinement = new EigenvalueRefinementForRRR(block, begin, end, firstTolerance, secondTolerance, tolerance, spectralDiameter, size, representation);
            refinement.compute();
        }

        /// <summary>
        /// Refines the first and last eigenvalue of the run one at a time, each as a one-index
        /// range, with endpointTolerance for both tolerances. The inner eigenvalues are left
        /// unchanged.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 161, 82, 253, 159, 160, 255, 1, 160, 96, 230, 104 })]
        private void refineClusterEnds(UnreducedBlock block, LDDecomposition representation, int begin, int end)
        {
            int[] ends = new int[] { begin, end };
            foreach (int index in ends)
            {
                refineEigenvalues(block, block.size, index, index, block.getSpectralDiameter(), endpointTolerance, endpointTolerance, representation);
            }
        }

        private bool shouldSkipCluster(UnreducedBlock block, int begin, int end)
        {
            return false;
        }

        /// <summary>
        /// RobustRepresentation supplies both the child's representation and the extra shift it
        /// applied. The run's shifted eigenvalues are moved by that shift, so that they are
        /// measured relative to the new representation before the child uses them.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 161, 124, 255, 2, 159, 117, 231, 115, 232, 44, 235, 0 })]
        private LDDecomposition computeChildRepresentation(UnreducedBlock block, Cluster parent, int begin, int end, double leftGap, double rightGap)
        {
            RobustRepresentation robust = new RobustRepresentation(block, Cluster.GetRepresentation(parent), begin, end, leftGap, rightGap, tolerance);
            LDDecomposition representation = robust.getNewRepresentation();
            double shift = robust.getAdditionalShift();
            shiftEigenvalues(block, begin, end, shift);
            return representation;
        }

        /// <summary>
        /// Moves each shifted eigenvalue in begin..end by -shift and widens its error by the
        /// rounding term 3ε|old| + 4ε|new|. For example, an old value of 2.0 with shift 1.5 gives
        /// 0.5, and the error grows by 6ε + 2ε = 8ε.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 161, 38, 233, 159, 156, 232, 160, 120, 232, 89, 231, 24, 255, 17, 160, 78, 236, 159, 104, 231, 160, 90, 232, 43, 233, 124 })]
        private void shiftEigenvalues(UnreducedBlock block, int begin, int end, double shift)
        {
            for (int i = begin; i <= end; i++)
            {
                EigenInfo info = block.getEigenInfo(i);
                double eigenvalue = info.getShiftedEigenvalue();
                double shifted = eigenvalue - shift;
                double roundingError = 3.0 * epsilon * global::java.lang.Math.abs(eigenvalue) + 4.0 * epsilon * global::java.lang.Math.abs(shifted);
                double error = info.getError() + roundingError;
                info.setShiftedEigenvalue(shifted);
                info.setError(error);
            }
        }

        /// <summary>
        /// epsilon is assigned first because the other tolerances are derived from it. The cluster
        /// tolerances scale with √ε but never fall below 4ε, with the tight one ten times smaller
        /// than the loose one. With ε = 1e-16, √ε = 1e-8 gives 5e-10 loose and 5e-11 tight, while
        /// the endpoint tolerance is 2e-16.
        /// </summary>
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 85, 235, 159, 163, 255, 15, 118, 255, 15, 160, 185 })]
        static BlockVector()
        {
            epsilon = global::com.dortalix.jalrelor.misc.Constants.EPSILON;
            clusterLooseTolerance = global::java.lang.Math.max(global::java.lang.Math.sqrt(epsilon) * 0.05, 4.0 * epsilon);
            clusterTightTolerance = global::java.lang.Math.max(global::java.lang.Math.sqrt(epsilon) * 0.005, 4.0 * epsilon);
            endpointTolerance = 2.0 * epsilon;
        }

        /// <summary>
        /// A FIFO queue of clusters awaiting processing for one block, created already holding the
        /// root cluster. Other code reaches it only through the static PendingCount, Dequeue and
        /// Enqueue helpers, which forward to the private members.
        /// </summary>
        [global::IKVM.Attributes.InnerClassAttribute((string)null, (global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static))]
        [global::IKVM.Attributes.SourceFileAttribute("uvb")]
        internal class ClusterQueue : global::java.lang.Object
        {
            [global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final))]
            [global::IKVM.Attributes.SignatureAttribute("Ljava/util/Queue<Lcom/dortalix/jalrelor/algebra/linear/matrix/doubles/factorization/eigen/mr3/BlockVector$Cluster;>;")]
            private global::java.util.Queue queue;

            /// <summary>
            /// AccessTag is passed as null here; it only picks this overload, which forwards to the
            /// private constructor.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Synthetic)]
            [global::IKVM.Attributes.LineNumberTableAttribute((ushort)418)]
            internal ClusterQueue(UnreducedBlock block, AccessTag tag)
                : this(block)
            {
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic))]
            [global::IKVM.Attributes.LineNumberTableAttribute((ushort)418)]
            internal static int PendingCount(ClusterQueue clusterQueue)
            {
                return clusterQueue.size();
            }

            /// <summary>
            /// Returns null when the queue is empty, as ArrayDeque.poll does. processLevel dequeues
            /// only as many clusters as it counted.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic))]
            [global::IKVM.Attributes.LineNumberTableAttribute((ushort)418)]
            internal static Cluster Dequeue(ClusterQueue clusterQueue)
            {
                return clusterQueue.poll();
            }

            /// <summary>
            /// ArrayDeque throws on a null element, and processCluster enqueues only non-null
            /// children.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic))]
            [global::IKVM.Attributes.LineNumberTableAttribute((ushort)418)]
            internal static void Enqueue(ClusterQueue clusterQueue, Cluster cluster)
            {
                clusterQueue.offer(cluster);
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 161, 102, 237, 159, 180 })]
            private void offer(Cluster cluster)
            {
                queue.offer(cluster);
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::IKVM.Attributes.LineNumberTableAttribute((ushort)499)]
            private Cluster poll()
            {
                return (Cluster)queue.poll();
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::IKVM.Attributes.LineNumberTableAttribute((ushort)370)]
            private int size()
            {
                return queue.size();
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 160, 202, 232, 160, 133, 246, 103, 233, 159, 187 })]
            private ClusterQueue(UnreducedBlock block)
            {
                // block.size is only an initial capacity; the deque grows if more clusters are
                // pending.
                queue = new global::java.util.ArrayDeque(block.size);
                addRootCluster(block);
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 160, 228, 251, 160, 154 })]
            private void addRootCluster(UnreducedBlock block)
            {
                // The root cluster covers 1-based indices 1 to block.size and uses the block's
                // root representation.
                offer(new Cluster(block.getRootRepresentation(), 1, block.size, (AccessTag)null));
            }
        }

        /// <summary>
        /// An immutable pair of a representation and an inclusive 1-based index range within a
        /// block. The static getters give the enclosing class read access to the private fields.
        /// </summary>
        [global::IKVM.Attributes.InnerClassAttribute((string)null, (global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static))]
        [global::IKVM.Attributes.SourceFileAttribute("uvb")]
        internal class Cluster : global::java.lang.Object
        {
            [global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final))]
            private LDDecomposition representation;

            [global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final))]
            private int end;

            [global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final))]
            private int begin;

            [global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic))]
            [global::IKVM.Attributes.LineNumberTableAttribute((ushort)608)]
            internal static int GetEndIndex(Cluster cluster)
            {
                return cluster.end;
            }

            [global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic))]
            [global::IKVM.Attributes.LineNumberTableAttribute((ushort)608)]
            internal static int GetBeginIndex(Cluster cluster)
            {
                return cluster.begin;
            }

            [global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic))]
            [global::IKVM.Attributes.LineNumberTableAttribute((ushort)608)]
            internal static LDDecomposition GetRepresentation(Cluster cluster)
            {
                return cluster.representation;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Synthetic)]
            [global::IKVM.Attributes.LineNumberTableAttribute((ushort)608)]
            internal Cluster(LDDecomposition representation, int begin, int end, AccessTag tag)
                : this(representation, begin, end)
            {
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 162, 178, 232, 1, 231, 159, 84, 231, 160, 177, 231, 159, 10 })]
            private Cluster(LDDecomposition representation, int begin, int end)
            {
                this.representation = representation;
                this.begin = begin;
                this.end = end;
            }
        }

        /// <summary>
        /// An empty abstract type; a null of this type only selects the overloads that forward to
        /// the private constructors.
        /// </summary>
        [global::IKVM.Attributes.InnerClassAttribute((string)null, (global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic))]
        [global::IKVM.Attributes.EnclosingMethodAttribute("com.dortalix.jalrelor.algebra.linear.matrix.doubles.factorization.eigen.mr3.BlockVector", null, null)]
        [global::IKVM.Attributes.SourceFileAttribute("uvb")]
        [global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Super))]
        abstract internal class AccessTag : global::java.lang.Object
        {
        }
    }
}
