/*
 * Iterative depth-first search over a Graph that colours each vertex white, gray or black, records
 * visit and finish times, and flags vertices found gray again as lying on a cycle.
 * TraversalFromRoots drives it: its getOrderedNodes calls track for each uncovered root, and track
 * forwards to the static DepthFirstVisit with the stored graph and the next free time. DFS.Node
 * adds the colour, cycle flag and finish time to the base node, and isCyclic reads those flags
 * across the whole ordering.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using ikvm.@internal;
using java.lang;
using java.util;

namespace com.dortalix.jalrelor.graph.algorithm.traversal
{
	[Implements(new string[] { "com.dortalix.jalrelor.graph.algorithm.traversal.GraphTraversal" })]
	[Signature("<V:Ljava/lang/Object;>Lcom/dortalix/jalrelor/graph/algorithm/traversal/Travers" +
		"alFromRoots<TV;>;Lcom/dortalix/jalrelor/graph/algorithm/traversal/GraphTr" +
		"aversal<TV;>;")]
	[SourceFile("mcb")]
	public class DFS : TraversalFromRoots, GraphTraversal
	{
		[Signature("(Lcom/dortalix/jalrelor/graph/Graph<+TV;+Lcom/dortalix/jalrelor/graph/" +
			"Edge<TV;>;>;)V")]
		[LineNumberTable(new byte[] {
			122, 233, 22
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public DFS(Graph g)
			: base(g)
		{
		}

		[LineNumberTable(new byte[] {
			160, 153, 231, 159, 97, 251, 110, 232, 160, 99, 228, 159, 171
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool isCyclic()
		{
			// Uses the ordering over every root, so a cycle anywhere in the graph is found, not
			// only one reachable from a single vertex.
			List orderedNodes = this.getOrderedNodes();
			Iterator iterator = orderedNodes.iterator();
			while (true)
			{
				if (!iterator.hasNext())
				{
					break;
				}
				GraphTraversal.Node node = (GraphTraversal.Node)iterator.next();
				// Only the vertex that was found gray carries the flag, so the whole list has to
				// be scanned.
				if (((DFS.Node)node).hasCycle)
				{
					return true;
				}
			}
			return false;
		}

		[Signature("<V:Ljava/lang/Object;W:TV;>(Lcom/dortalix/jalrelor/graph/Graph<TW;+Lcom/nu" +
			"mericalmethod/jalrelor/graph/Edge<TV;>;>;TV;I)Ljava/util/List<Lcom/numericalme" +
			"thod/jalrelor/graph/algorithm/traversal/DFS$Node<TV;>;>;")]
		[LineNumberTable(new byte[] {
			30, 230, 55, 238, 47, 230, 14, 238, 124, 235, 160, 131, 236, 123, 236, 73,
			235, 34, 230, 159, 68, 255, 14, 42, 239, 61, 255, 2, 160, 202, 226, 159,
			85, 239, 160, 196, 228, 159, 141, 233, 34, 235, 60, 238, 160, 139, 232, 61,
			235, 54, 238, 159, 142, 232, 159, 152, 229, 160, 158, 232, 160, 82, 234,
			27, 236, 24, 235, 159, 182, 241, 100, 240, 2, 229, 22, 237, 160, 76, 231,
			160, 158
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static List DepthFirstVisit(Graph g, object root, int time)
		{
			// Nodes are keyed by reference identity, not equals, so equal but distinct vertex
			// objects get separate nodes; the map also keeps each vertex's state across repeated
			// pops.
			IdentityHashMap identityHashMap = new IdentityHashMap();
			identityHashMap.put(root, new DFS.Node(root));
			Stack stack = new Stack();
			stack.push(identityHashMap.get(root));
			while (true)
			{
				if (stack.isEmpty())
				{
					break;
				}
				// A node may be popped more than once, because it is pushed back while it still
				// has unvisited neighbours. A node pushed by two vertices while still white leaves
				// a stale entry that is popped after it has finished; that entry is skipped.
				DFS.Node node = (DFS.Node)stack.pop();
				if (node.colorState == DFS.Node.Color.BlackColor)
				{
					continue;
				}
				// Time advances on every non-black pop, including a node's return after its
				// children, but setVisitTime keeps only the lowest value, so the visit time is the
				// first pop. Example from time 1, where edges(a) yields b and edges(b) yields a: a
				// visits at 1, b visits at 2, finds a gray and flags it, then finishes at 3; a is
				// popped again, uses 4 without changing its visit time, and finishes at 5.
				node.setVisitTime(time++);
				node.colorState = DFS.Node.Color.GrayColor;
				ArrayDeque arrayDeque = new ArrayDeque();
				Iterator iterator = g.edges(node.vertex()).iterator();
				while (true)
				{
					if (!iterator.hasNext())
					{
						break;
					}
					Edge edge = (Edge)iterator.next();
					object obj = edge.neighbor(node.vertex());
					// Null neighbours and self-loops (same reference) are skipped, so a loop edge
					// never marks a cycle.
					if (obj != null)
					{
						if (obj != node.vertex())
						{
							// For an edge that is not an Arc, the way back to the parent vertex is
							// ignored; otherwise the tree edge just walked would find the parent
							// gray and report a cycle.
							if (!(edge is Arc) && node.parent() == obj)
							{
								continue;
							}
							DFS.Node node2 = (DFS.Node)identityHashMap.get(obj);
							if (node2 == null)
							{
								node2 = new DFS.Node(obj);
								identityHashMap.put(obj, node2);
							}
							if (node2.colorState == DFS.Node.Color.WhiteColor)
							{
								// If a later vertex also reaches this neighbour while it is still
								// white, that later vertex overwrites the parent.
								node2.setParent(node.vertex());
								arrayDeque.add(node2);
							}
							else if (node2.colorState == DFS.Node.Color.GrayColor)
							{
								// Gray means the neighbour is still open on the current path, so
								// this edge closes a cycle; black neighbours are left alone.
								node2.hasCycle = true;
							}
						}
					}
				}
				if (!arrayDeque.isEmpty())
				{
					// The node is pushed back beneath its white neighbours, so it is popped again,
					// and finished, only after they are done.
					stack.push(node);
				}
				else
				{
					node.finishedAt = time++;
					node.colorState = DFS.Node.Color.BlackColor;
				}
				// Pushing in reverse leaves the first-listed neighbour on top, so neighbours are
				// explored in the order edges() yields them.
				iterator = arrayDeque.descendingIterator();
				while (true)
				{
					if (!iterator.hasNext())
					{
						break;
					}
					stack.push(iterator.next());
				}
			}
			// Returns every vertex reached from root, sorted ascending by visit time.
			ArrayList arrayList = new ArrayList(identityHashMap.values());
			Collections.sort(arrayList);
			return arrayList;
		}

		[Signature("()Ljava/util/List<Lcom/dortalix/jalrelor/graph/algorithm/traversal/DFS$Node" +
			"<TV;>;>;")]
		[LineNumberTable(new byte[] {
			160, 96, 231, 29, 230, 159, 151, 251, 18, 239, 108
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override List getOrderedNodes()
		{
			List orderedNodes = base.getOrderedNodes();
			ArrayList arrayList = new ArrayList();
			Iterator iterator = orderedNodes.iterator();
			while (true)
			{
				if (!iterator.hasNext())
				{
					break;
				}
				GraphTraversal.Node node = (GraphTraversal.Node)iterator.next();
				// Narrows each node to DFS.Node so callers get colour, cycle flag and finish time.
				arrayList.add((DFS.Node)node);
			}
			return arrayList;
		}

		[Signature("(TV;I)Ljava/util/List<Lcom/dortalix/jalrelor/graph/algorithm/traversal/DFS$Node<TV;>;>;")]
		[LineNumberTable(97)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override List track(object root, int time)
		{
			// The time argument becomes the root's visit time.
			return DFS.DepthFirstVisit(this.graph, root, time);
		}

		[Signature("<V:Ljava/lang/Object;>Lcom/dortalix/jalrelor/graph/algorithm/traversal/BFS$Nod" +
			"e<TV;>;")]
		[SourceFile("mcb")]
		[InnerClass(null, Modifiers.Public | Modifiers.Static)]
		public class Node : BFS.Node
		{
			/// <summary>
			/// White from construction, gray when first popped, black when finished.
			/// </summary>
			protected internal DFS.Node.Color colorState;

			protected internal bool hasCycle;

			/// <summary>
			/// Stays 0 until the node turns black.
			/// </summary>
			protected internal int finishedAt;

			[Signature("(TV;)V")]
			[LineNumberTable(new byte[] {
				160, 98, 233, 60, 235, 159, 64, 231, 160, 103
			})]
			[MethodImpl(MethodImplOptions.NoInlining)]
			protected internal Node(object vertex)
				: base(vertex)
			{
				this.colorState = DFS.Node.Color.WhiteColor;
				this.hasCycle = false;
			}

			public virtual DFS.Node.Color color()
			{
				return this.colorState;
			}

			public virtual int finishTime()
			{
				return this.finishedAt;
			}

			[LineNumberTable(new byte[] {
				159, 179, 230, 160, 147, 255, 25, 61, 255, 43, 99
			})]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override string toString()
			{
				java.lang.StringBuilder stringBuilder = new java.lang.StringBuilder();
				// A missing parent prints as an empty string, so a root starts as "[->" followed
				// by its vertex.
				stringBuilder.append(java.lang.String.format("[%s->%s, ", new object[] { (this.parent() == null) ? "" : ((object)this.parent()), this.vertex() }));
				stringBuilder.append(java.lang.String.format("%d, %s, %d, %d]", new object[] { Integer.valueOf(this.depth()), this.color(), Integer.valueOf(this.visitTime()), Integer.valueOf(this.finishTime()) }));
				return stringBuilder.toString();
			}

			public virtual bool isCyclic()
			{
				return this.hasCycle;
			}

			[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Super | Modifiers.Enum)]
			[Serializable]
			[SourceFile("mcb")]
			[InnerClass(null, Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			[Signature("Ljava/lang/Enum<Lcom/dortalix/jalrelor/graph/algorithm/traversal/DFS$Node" +
				"$Color;>;")]
			public sealed class Color : java.lang.Enum
			{
				[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
				internal static Color WhiteColor;

				[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
				internal static Color BlackColor;

				[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
				internal static Color GrayColor;

				[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final | Modifiers.Synthetic)]
				private static Color[] allValues;

				[LineNumberTable(new byte[] {
					160, 83, 240, 122, 240, 159, 189, 240, 35
				})]
				static Color()
				{
					// Ordinals are 0 for WHITE, 1 for GRAY and 2 for BLACK, matching __Enum below.
					Color.WhiteColor = new Color("WHITE", 0);
					Color.GrayColor = new Color("GRAY", 1);
					Color.BlackColor = new Color("BLACK", 2);
					Color[] local = new Color[3];
					local[0] = Color.WhiteColor;
					local[1] = Color.GrayColor;
					local[2] = Color.BlackColor;
					Color.allValues = local;
				}

				[Signature("()V")]
				[LineNumberTable(159)]
				[MethodImpl(MethodImplOptions.NoInlining)]
				private Color(string name, int ordinal)
					: base(name, ordinal)
				{
				}

				[LineNumberTable(159)]
				[MethodImpl(MethodImplOptions.NoInlining)]
				public static Color[] values()
				{
					// Returns a copy, so callers cannot change the shared array.
					return (Color[])Color.allValues.Clone();
				}

				[LineNumberTable(159)]
				[MethodImpl(MethodImplOptions.NoInlining)]
				public static Color valueOf(string name)
				{
					// Looks up a constant by its name, such as "GRAY"; Java's Enum.valueOf throws
					// for an unknown name.
					return (Color)java.lang.Enum.valueOf(ClassLiteral<Color>.Value, name);
				}

				[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
				public static Color WHITE
				{
					[HideFromJava]
					get
					{
						return Color.WhiteColor;
					}
				}

				[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
				public static Color BLACK
				{
					[HideFromJava]
					get
					{
						return Color.BlackColor;
					}
				}

				[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
				public static Color GRAY
				{
					[HideFromJava]
					get
					{
						return Color.GrayColor;
					}
				}

				[Serializable]
				[HideFromJava]
				public enum __Enum
				{
					WHITE,          // 0x00000000
					GRAY,           // 0x00000001
					BLACK           // 0x00000002
				}
			}
		}
	}
}
