/*
 * Boxes a class reference in a mutable holder that can be shared and reassigned, with implicit
 * conversions to and from the held type. Equality compares the held references, so two holders of
 * the same object, or two empty holders, are equal.
 */
namespace BRITEVEX.Core
{
    public class Pointer<T> : SMObject where T : class
    {
        public T Value { get { return m_value; } set { m_value = value; } }

        public Pointer() { }
        public Pointer(T value) { m_value = value; }
        ~Pointer() { Value = null; }

        public override bool Equals(object other)
        {
            var otherPointer = other as Pointer<T>;
            if ((object)otherPointer == null) { return false; }
            // Only another Pointer<T> can be equal; a bare T passed as object gives false even if
            // it is the held object.
            return this == otherPointer;
        }

        public override int GetHashCode()
        {
            if (Value == null) { return 0; }
            return Value.GetHashCode();
        }

        /// <summary>
        /// Throws NullReferenceException when the pointer itself is null.
        /// </summary>
        public static implicit operator T(Pointer<T> value) { return value.Value; }
        /// <summary>
        /// Each conversion creates a new holder, so assigning a T to a Pointer&lt;T&gt; variable
        /// replaces the holder, not its value.
        /// </summary>
        public static implicit operator Pointer<T>(T value) { return new Pointer<T>(value); }

        public static bool operator ==(Pointer<T> a, Pointer<T> b)
        {
            if ((object)a == null) { return (object)b == null; }
            if ((object)b == null) { return false; }
            return a.Value == b.Value;
        }

        public static bool operator !=(Pointer<T> a, Pointer<T> b) { return !(a == b); }

        public static bool operator ==(Pointer<T> a, T b)
        {
            if ((object)a == null) { return b == null; }
            return a.Value == b;
        }

        public static bool operator !=(Pointer<T> a, T b) { return !(a == b); }

        private T m_value = null;
    }
}
