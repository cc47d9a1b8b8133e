namespace BRITEVEX.Core {
    using System;

    /// <summary>
    /// Provides some <see cref="Type"/> extensions.
    /// </summary>
    public static class TypeExtensions {

        #region Methods

        /// <summary>
        /// Returns the type's default value. If the type is a ref type, returns <see langword="null"/>,
        /// otherwise creates a new instance of the type.
        /// </summary>
        /// <param name="_this">A type.</param>
        public static object GetDefaultValue( this Type _this ) {
            // For value types this gives the boxed all-zero value, e.g. typeof(int) gives boxed 0.
            // For a Nullable<T> type it gives null, because an empty nullable boxes to null.
            return _this.IsValueType ? Activator.CreateInstance( _this ) : null;
        } //GetDefaultValue


        /// <summary>
        /// Indicates whether the current type is a list.
        /// </summary>
        /// <param name="_this">A type.</param>
        /// <remarks>
        /// This method returns whether the current type implements the <see cref="System.Collections.IList"/> interface.
        /// </remarks>
        public static bool IsList( this Type _this ) {
            // GetInterfaces lists inherited interfaces but not the type itself, so
            // typeof(IList).IsList() is false, while arrays and List<T> give true.
            foreach ( var i in _this.GetInterfaces() ) {
                if ( i == typeof(System.Collections.IList) )
                    return true;
            }
            return false;
        } //IsList

        /// <summary>
        /// Indicates whether the current type is a dictionary.
        /// </summary>
        /// <param name="_this">A type.</param>
        /// <remarks>
        /// This method returns whether the current type implements the <see cref="System.Collections.IDictionary"/> interface.
        /// </remarks>
        public static bool IsDictionary( this Type _this ) {
            // As in IsList, an interface type passed in never matches itself, so
            // typeof(IDictionary).IsDictionary() is false.
            foreach ( var i in _this.GetInterfaces() ) {
                if ( i == typeof(System.Collections.IDictionary) )
                    return true;
            }
            return false;
        } //IsDictionary

        /// <summary>
        /// Indicates whether the current type is a generic list.
        /// </summary>
        /// <param name="_this">A type.</param>
        /// <remarks>
        /// This method returns whether the current type implements the <see cref="System.Collections.Generic.IList{T}"/> interface.
        /// </remarks>
        public static bool IsGenericList( this Type _this ) {
            foreach ( var i in _this.GetInterfaces() ) {
                // Compares open definitions so any element type matches; int[] also qualifies,
                // since arrays implement IList<T>.
                if ( i.IsGenericType && i.GetGenericTypeDefinition() == typeof(System.Collections.Generic.IList<>) )
                    return true;
            }
            return false;
        } //IsGenericList

        /// <summary>
        /// Indicates whether the current type is a generic dictionary.
        /// </summary>
        /// <param name="_this">A type.</param>
        /// <remarks>
        /// This method returns whether the current type implements the <see cref="System.Collections.Generic.IDictionary{TKey,TValue}"/> interface.
        /// </remarks>
        public static bool IsGenericDictionary( this Type _this ) {
            foreach ( var i in _this.GetInterfaces() ) {
                if ( i.IsGenericType && i.GetGenericTypeDefinition() == typeof(System.Collections.Generic.IDictionary<,>) )
                    return true;
            }
            return false;
        } //IsGenericDictionary


        /// <summary>
        /// Indicates whether the current type is the generic <see cref="Nullable{T}"/> type.
        /// </summary>
        /// <param name="_this">A type.</param>
        public static bool IsNullable( this Type _this ) {
            // Also true for the open typeof(Nullable<>) itself, which counts as a generic type.
            return _this.IsGenericType && _this.GetGenericTypeDefinition() == typeof( Nullable<> );
        } //IsNullable
        #endregion

    } //TypeExtensions
}
