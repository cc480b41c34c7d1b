/*
 * Orders the vertices of a DAGraph from the bottom up. It starts from vertices whose children set
 * is empty, and it moves to a parent only once every child of that parent has been reached. The
 * no-argument getOrderedNodes collects those childless vertices and hands them to the overload.
 * The overload runs a first-in first-out walk and returns one GraphTraversal.Node per reached
 * vertex, in the order reached.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java.util;
using java.util.concurrent;

namespace com.dortalix.jalrelor.graph.algorithm.traversal
{
	[Implements(new String[] { "com.dortalix.jalrelor.graph.algorithm.traversal.GraphTraversal" })]
	[Signature("<V:Ljava/lang/Object;>Ljava/lang/Object;Lcom/dortalix/jalrelor/graph/algorithm/" +
		"traversal/GraphTraversal<TV;>;")]
	[SourceFile("khb")]
	public class BottomUp : global::java.lang.Object, GraphTraversal
	{
		[ModifiersAttribute(Modifiers.Private | Modifiers.Final)]
		[Signature("Lcom/dortalix/jalrelor/graph/DAGraph<TV;+Lcom/dortalix/jalrelor/graph/Arc" +
			"<TV;>;>;")]
		private DAGraph dag;

		[Signature("(Lcom/dortalix/jalrelor/graph/DAGraph<TV;+Lcom/dortalix/jalrelor/graph/Arc" +
			"<TV;>;>;)V")]
		[LineNumberTable(new byte[] {
			47, 232, 91, 231, 113
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public BottomUp(DAGraph g)
			: base()
		{
			this.dag = g;
		}

		[Signature("()Ljava/util/List<+Lcom/dortalix/jalrelor/graph/algorithm/traversal/Graph" +
			"Traversal$Node<TV;>;>;")]
		[LineNumberTable(new byte[] {
			160, 146, 230, 159, 32, 255, 1, 160, 150, 243, 160, 78, 234, 159, 74
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual List getOrderedNodes()
		{
			// Leaves are gathered in the order the graph's vertex set iterates; an empty graph
			// gives no leaves and so an empty result.
			ArrayList arrayList = new ArrayList();
			Iterator iterator = this.dag.vertices().iterator();
			while (true)
			{
				if (!iterator.hasNext())
				{
					break;
				}
				object item = iterator.next();
				if (this.dag.children(item).isEmpty())
				{
					arrayList.add(item);
				}
			}
			return this.getOrderedNodes(arrayList);
		}

		[Signature("(Ljava/util/Collection<TV;>;)Ljava/util/List<+Lcom/dortalix/jalrelor/graph/" +
			"algorithm/traversal/GraphTraversal$Node<TV;>;>;")]
		[LineNumberTable(new byte[] {
			57, 230, 116, 98, 231, 160, 109, 235, 159, 31, 231, 160, 153, 232, 159, 132,
			236, 125, 234, 160, 121, 238, 159, 110, 254, 159, 168, 233, 160, 204, 233,
			47, 227, 160, 72, 255, 7, 158, 248, 234, 160, 142, 229, 159, 154, 228, 160,
			173, 233, 159, 163, 229, 160, 76, 229, 59
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual List getOrderedNodes(Collection leaves)
		{
			// Keeps reached vertices in the order they were first put, since LinkedHashMap keeps
			// insertion order, and also acts as the reached set for the child check below.
			LinkedHashMap linkedHashMap = new LinkedHashMap();
			int time = 0;
			ConcurrentLinkedQueue concurrentLinkedQueue = new ConcurrentLinkedQueue(leaves);
			while (true)
			{
				if (concurrentLinkedQueue.isEmpty())
				{
					break;
				}
				object obj = concurrentLinkedQueue.poll();
				GraphTraversal.Node node = new GraphTraversal.Node(obj);
				// Visit times count up from 1 in polling order.
				node.setVisitTime(++time);
				linkedHashMap.put(obj, node);
				Set set = this.dag.parents(obj);
				Iterator iterator = set.iterator();
				while (true)
				{
					if (!iterator.hasNext())
					{
						break;
					}
					object item = iterator.next();
					// The first parent the set yields becomes the node's parent; later parents are
					// still checked but not recorded.
					if (node.parent() == null)
					{
						node.setParent(item);
					}
					// Example: a parent p with children c1 and c2 is skipped while c1 is
					// processed, because c2 is not yet in the map; when c2 is processed both are
					// present, so p is enqueued after all its children.
					int allChildrenDone = 1;
					Iterator iterator1 = this.dag.children(item).iterator();
					while (true)
					{
						if (!iterator1.hasNext())
						{
							break;
						}
						object obj1 = iterator1.next();
						if (!linkedHashMap.containsKey(obj1))
						{
							allChildrenDone = 0;
						}
					}
					if (allChildrenDone != 0)
					{
						concurrentLinkedQueue.add(item);
					}
				}
			}
			return new ArrayList(linkedHashMap.values());
		}
	}
}
