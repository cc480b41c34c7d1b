/*
 * Base for traversals that cover a whole graph by starting a subclass's track from each vertex not
 * yet reached. getOrderedNodes walks the vertices in the order the graph's vertex collection gives
 * and collects the nodes each track returns. It gives each new root a start time past every time
 * used so far, then caches the merged list sorted by visit time. traverse runs one track from a
 * given root and returns only its vertices.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using ikvm.@internal;
using java.util;

namespace com.dortalix.jalrelor.graph.algorithm.traversal
{
	[Implements(new String[] { "com.dortalix.jalrelor.graph.algorithm.traversal.GraphTraversal" })]
	[Signature("<V:Ljava/lang/Object;>Ljava/lang/Object;Lcom/dortalix/jalrelor/graph/algorithm/traversal/GraphTraversal<TV;>;")]
	[SourceFile("rlb")]
	public abstract class TraversalFromRoots : global::java.lang.Object, GraphTraversal
	{
		[ModifiersAttribute(Modifiers.Protected | Modifiers.Final)]
		protected internal Graph Graph
		{
			[HideFromJava]
			get
			{
				return graph;
			}

			[HideFromJava]
			private set
			{
				graph = value;
			}
		}

		[Signature("Ljava/util/List<Lcom/dortalix/jalrelor/graph/algorithm/traversal/GraphTraversa" +
			"l$Node<TV;>;>;")]
		private List orderedNodes;

		[Signature("Lcom/dortalix/jalrelor/graph/Graph<+TV;+Lcom/dortalix/jalrelor/graph/Edg" +
			"e<TV;>;>;")]
		internal Graph graph;

		// DFS implements this as a depth-first visit in which root gets time as its visit time.
		[Signature("(TV;I)Ljava/util/List<+Lcom/dortalix/jalrelor/graph/algorithm/traversal/Grap" +
			"hTraversal$Node<TV;>;>;")]
		public abstract List track(object root, int time);

		[Signature("(Lcom/dortalix/jalrelor/graph/Graph<+TV;+Lcom/dortalix/jalrelor/graph/" +
			"Edge<TV;>;>;)V")]
		[LineNumberTable(new byte[] {
			37, 232, 3, 231, 160, 182, 231, 160, 72
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TraversalFromRoots(Graph g) : base()
		{
			// Null marks that no ordering has been computed yet.
			this.orderedNodes = null;
			this.graph = g;
		}

		[Signature("()Ljava/util/List<+Lcom/dortalix/jalrelor/graph/algorithm/traversal/Grap" +
			"hTraversal$Node<TV;>;>;")]
		[LineNumberTable(new byte[] {
			160, 98, 232, 159, 163, 238, 8, 241, 160, 220, 230, 41, 226, 31, 250, 159,
			65, 234, 160, 150, 226, 159, 80, 235, 160, 106, 255, 1, 30, 242, 160, 110,
			234, 78, 229, 159, 97, 241, 160, 155, 235, 85
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual List getOrderedNodes()
		{
			// The list is computed once; later calls return a copy of it, while the first call
			// returns the cached list itself.
			if (this.orderedNodes != null)
			{
				return new ArrayList(this.orderedNodes);
			}
			ArrayList arrayList = new ArrayList(this.graph.vertices());
			IdentityHashMap identityHashMap = new IdentityHashMap();
			// Visit times start at 1. Each new root starts after the times used by the previous
			// traversals (a DFS node's latest time is its finish time); for example, if the latest
			// time so far is 9, the next root starts at 10.
			int num = 1;
			Iterator iterator = arrayList.iterator();
			while (true)
			{
				if (!iterator.hasNext())
				{
					break;
				}
				object item = iterator.next();
				// Vertices already reached by an earlier track are not used as roots.
				if (identityHashMap.get(item) != null)
				{
					continue;
				}
				List list = this.track(item, num);
				Iterator iterator1 = list.iterator();
				while (true)
				{
					if (!iterator1.hasNext())
					{
						break;
					}
					GraphTraversal.Node node = (GraphTraversal.Node)iterator1.next();
					// A later track that reaches a vertex already in the map replaces its node
					// with the newer one, so each vertex appears once in the result.
					identityHashMap.put(node.vertex(), node);
					// For nodes that are not DFS.Node, the visit time plus one is used instead of
					// a finish time.
					num = java.lang.Math.max(num, ((node is DFS.Node) ? ((DFS.Node)node).finishTime() : node.visitTime()) + 1);
				}
			}
			this.orderedNodes = new ArrayList(identityHashMap.values());
			Collections.sort(this.orderedNodes);
			return this.orderedNodes;
		}

		[Signature("(TV;I)Ljava/util/List<TV;>;")]
		[LineNumberTable(new byte[] {
			159, 154, 233, 161, 1, 230, 159, 31, 251, 160, 153, 239, 1
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual List traverse(object root, int time)
		{
			// Returns the vertices in the order track lists its nodes; unlike getOrderedNodes,
			// this neither caches nor covers vertices unreachable from root.
			List nodes = this.track(root, time);
			ArrayList arrayList = new ArrayList();
			Iterator iterator = nodes.iterator();
			while (true)
			{
				if (!iterator.hasNext())
				{
					break;
				}
				GraphTraversal.Node node = (GraphTraversal.Node)iterator.next();
				arrayList.add(node.vertex());
			}
			return arrayList;
		}
	}
}
