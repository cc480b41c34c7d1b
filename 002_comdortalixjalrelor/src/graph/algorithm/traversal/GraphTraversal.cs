/*
 * Declares what each traversal here provides: its visited vertices as a list of nodes, and the
 * node type they share. A node wraps one vertex, together with the vertex it was reached from and
 * a visit time. Nodes sort by visit time, which DFS and TraversalFromRoots rely on to order their
 * results.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using ikvm.@internal;
using java.lang;

namespace com.dortalix.jalrelor.graph.algorithm.traversal
{
	[Signature("<V:Ljava/lang/Object;>Ljava/lang/Object;")]
	[SourceFile("mg")]
	public interface GraphTraversal
	{
		[Signature("()Ljava/util/List<+Lcom/dortalix/jalrelor/graph/algorithm/traversal/Grap" +
			"hTraversal$Node<TV;>;>;")]
		java.util.List getOrderedNodes();

		[InnerClass(null, Modifiers.Public | Modifiers.Static)]
		[Signature("<V:Ljava/lang/Object;>Ljava/lang/Object;Ljava/lang/Comparable<Lcom/dortalix" +
			"/jalrelor/graph/algorithm/traversal/GraphTraversal$Node<TV;>;>;")]
		[Implements(new string[] {
			"java.lang.Comparable"
		})]
		[SourceFile("mg")]
		public class Node : java.lang.Object, java.lang.Comparable
		{
			// Starts at int.MaxValue, so a node never given a visit time sorts after every visited
			// one.
			private int time;

			[Signature("TV;")]
			private object parentVertex;

			[ModifiersAttribute(Modifiers.Private | Modifiers.Final)]
			[Signature("TV;")]
			private object vertexItem;

			[Signature("()TV;")]
			public virtual object vertex()
			{
				return this.vertexItem;
			}

			public virtual int visitTime()
			{
				return this.time;
			}

			[Signature("(Lcom/dortalix/jalrelor/graph/algorithm/traversal/GraphTraversal$Node<TV;>;)I")]
			[LineNumberTable(new byte[] {
				160, 92, 238, 159, 111, 226, 50, 238, 160, 155, 226, 85
			})]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual int compareTo(GraphTraversal.Node n)
			{
				// Compares instead of subtracting, so int.MaxValue against a low time cannot
				// overflow; equal times give 0.
				if (this.visitTime() < n.visitTime())
				{
					return -1;
				}
				if (this.visitTime() > n.visitTime())
				{
					return 1;
				}
				return 0;
			}

			[ModifiersAttribute(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
			[LineNumberTable(151)]
			[MethodImpl(MethodImplOptions.NoInlining)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			public virtual int compareTo(object x0)
			{
				// Bridge for the raw Comparable; a non-Node argument throws an
				// InvalidCastException.
				return this.compareTo((GraphTraversal.Node)x0);
			}

			[Signature("(TV;)V")]
			[LineNumberTable(new byte[] {
				120, 232, 18, 231, 113, 235, 159, 114, 231, 160, 76
			})]
			[MethodImpl(MethodImplOptions.NoInlining)]
			protected internal Node(object vertex)
				: base()
			{
				this.parentVertex = null;
				this.time = int.MaxValue;
				this.vertexItem = vertex;
			}

			protected internal virtual void setVisitTime(int time)
			{
				// Keeps only the smallest time offered, so the first and lowest visit time sticks;
				// for example, times 4 then 2 leave 2, and 2 then 4 also leave 2.
				if (this.time > time)
				{
					this.time = time;
				}
			}

			[LineNumberTable(112)]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override string toString()
			{
				return java.lang.Object.instancehelper_toString(this.vertexItem);
			}

			[Signature("()TV;")]
			public virtual object parent()
			{
				return this.parentVertex;
			}

			[Signature("(TV;)V")]
			protected internal virtual void setParent(object parent)
			{
				// Stores the parent vertex that the caller passes.
				this.parentVertex = parent;
			}

			[HideFromJava]
			int IComparable.CompareTo(object a)
			{
				// Lets .NET code compare nodes using the same visit-time order.
				return this.compareTo(a);
			}
		}
	}
}
