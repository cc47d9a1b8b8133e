// Stand-in for the Unity engine's Object: a plain host replacement, no rendering.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal bool m_destroyed;

        public string name { get; set; }

        // Unity's "destroyed object == null" semantics.
        public static implicit operator bool(Object obj) { return !ReferenceEquals(obj, null) && !obj.m_destroyed; }

        public static bool operator ==(Object a, Object b)
        {
            bool aNull = !a, bNull = !b;
            if (aNull || bNull) return aNull && bNull;
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) { return !(a == b); }

        public override bool Equals(object other) { return other is Object o ? this == o : false; }

        public override int GetHashCode() { return base.GetHashCode(); }

        public override string ToString() { return (name ?? "") + " (" + GetType().FullName + ")"; }

        public static Object Instantiate(Object original)
        {
            if (!original) throw new ArgumentException("The Object you want to instantiate is null.");
            return original.InstantiateCopy();
        }

        public static T Instantiate<T>(T original) where T : Object { return (T)Instantiate((Object)original); }

        internal virtual Object InstantiateCopy()
        {
            Object copy = (Object)MemberwiseClone();
            copy.name = name + "(Clone)";
            return copy;
        }

        public static void Destroy(Object obj)
        {
            if (!obj) return;
            obj.DestroyNow();
        }

        public static void DestroyImmediate(Object obj) { Destroy(obj); }

        internal virtual void DestroyNow() { m_destroyed = true; }
    }
}
