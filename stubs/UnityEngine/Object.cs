// Stand-in for the Unity engine's Object: a plain host replacement, no rendering.
using System;

namespace UnityEngine
{
    public class Object
    {
        internal bool m_destroyed;
        private string m_name;

        public string name { get { return GetName(); } set { SetName(value); } }

        internal virtual string GetName() { return m_name; }
        internal virtual void SetName(string value) { m_name = value; }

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

        /// <summary>
        /// A GameObject or Component is copied with its whole hierarchy (see GameObject); any other
        /// object is copied field by field.
        /// </summary>
        public static Object Instantiate(Object original)
        {
            if (!original) throw new ArgumentException("The Object you want to instantiate is null.");
            return original.InstantiateCopy();
        }

        internal virtual Object InstantiateCopy()
        {
            Object copy = (Object)MemberwiseClone();
            copy.name = name + "(Clone)";
            return copy;
        }

        /// <summary>
        /// Destroys at once (Unity waits for the end of the frame); OnDestroy is sent to components that woke.
        /// </summary>
        public static void Destroy(Object obj)
        {
            if (!obj) return;
            obj.DestroyNow();
        }

        internal virtual void DestroyNow() { m_destroyed = true; }
    }
}
