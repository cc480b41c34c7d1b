/*
 * Holds a single shared instance: the static constructor builds one object, whose private
 * constructor stores itself in Instance, and Current returns that stored object.
 */
using global::System;

using global::ikvm.@internal;
using global::System.Text;
using global::System.Collections;
using global::System.Threading;

using global::IKVM.Attributes;
using global::IKVM.Runtime;
using global::java.io;
using global::java.lang;

using global::System.Runtime.CompilerServices;
using InnerClassAttribute = IKVM.Attributes.InnerClassAttribute;
using Object = java.lang.Object;

namespace scala.collection.concurrent {

    [SourceFile("TrieMap.scala")]
    public sealed class TrieMapCompanion : Object {
        internal static TrieMapCompanion Instance;
        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        public static void clinit() {
        }

        [Signature("<K:Ljava/lang/Object;V:Ljava/lang/Object;>()Z")]
        public bool IsAlwaysTrue() {
            return true;
        }

        [LineNumberTable(922), MethodImpl(MethodImplOptions.NoInlining)]
        private TrieMapCompanion() {
            // The constructor publishes itself here, which is why the static constructor can
            // discard the object it creates.
            Instance = this;
        }

        static TrieMapCompanion() {
            // The new object is not assigned here; its constructor has already stored it in
            // Instance.
            new TrieMapCompanion();
        }

        [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
        public static TrieMapCompanion Current {
            // Reading Current runs the static constructor first, so it returns the object that
            // constructor stored.
            [HideFromJava]
            get { return Instance; }
        }

    }
}
