namespace BRITEVEX.Core {
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;

    /// <summary>
    /// Provides an object oriented version of the <see cref="Action"/> delegate.
    /// </summary>
    /// <remarks>
    /// The class provides an alternative to <see cref="Action"/> delegates, which are slow while they are serializing and
    /// deserializing themselves.
    /// </remarks>
    public class IVAction {

        #region Methods

        /// <summary>
        /// Adds a delegate.
        /// </summary>
        /// <param name="smAction">An action.</param>
        /// <param name="action">A delegate.</param>
        /// <returns>An action.</returns>
        public static IVAction operator+( IVAction smAction, Action action ) {
            // Adding to null creates the instance, so "x += a" works on an unset field; the result
            // must be assigned back for that to stick.
            if ( smAction == null )
                smAction = new IVAction();
            // The instance itself is the lock for m_listDelegates; +, -, both invoke methods and
            // GetInvocationList all take it.
            lock ( smAction )
                smAction.m_listDelegates.Add( action );
            return smAction;
        } //+

        /// <summary>
        /// Removes a delegate.
        /// </summary>
        /// <param name="smAction">An action.</param>
        /// <param name="action">A delegate.</param>
        /// <returns>An action.</returns>
        public static IVAction operator-( IVAction smAction, Action action ) {
            // Removing from null keeps null and touches nothing.
            if ( smAction == null )
                return null;
            lock ( smAction ) {
                smAction.m_listDelegates.Remove( action );
                // After the last removal the operator returns null, so "x -= a" resets the field
                // and SafeInvoke then skips it. Anyone still holding the old reference keeps an
                // empty instance.
                if ( smAction.m_listDelegates.Count == 0 )
                    return null;
            }
            return smAction;
        } //-

        /// <summary>
        /// Invokes the encapsulated actions using the most optimized fashion.
        /// </summary>
        /// <remarks>
        /// Please note that this method is not tread-safe hence assumes that calls to the <see cref="Invoke"/> and <see
        /// cref="InvokeSlow"/> methods are guaranteed completed before calling again this method. Please take
        /// <see cref="Invoke"/> and the <see cref="ActionOptimizedAllocExtensions.SafeInvoke"/> methods.
        /// </remarks>
        public void Invoke() {
            // m_tempListDelegates is nonempty only while an Invoke runs; it is cleared even when a
            // handler throws. A handler calling Invoke on this same instance therefore fails this
            // check.
            Assert.TestStrong( m_tempListDelegates.Count == 0, "Recursion call occurred. Consider to use InvokeSlow insted." );
            // Handlers run from this copy outside the lock, so they may add or remove handlers;
            // such changes apply from the next invocation on.
            lock ( this )
                m_tempListDelegates.AddRange( m_listDelegates );
            var length = m_tempListDelegates.Count;
            // No null check here, unlike InvokeSlow: a null handler added through + throws.
            try {
                for ( var i = 0; i < length; i++ )
                    m_tempListDelegates[i]();
            } finally {
                m_tempListDelegates.Clear();
            }
        } //Invoke

        /// <summary>
        /// Invokes the encapsulated actions using a slow optimized fashion.
        /// </summary>
        /// <remarks>
        /// Although the method allocates a new list each (or few) times (in particular when a recursion happens), it is
        /// reentrant and thread-safe. Instead, calling the <see cref="Invoke"/> can very well try to invoke a list while the
        /// caller is within the same invocation temporarily putting into the list content inconsistency.
        /// </remarks>
        public void InvokeSlow() {
            SMList<Action> tempListDelegates;
            // Lock order is m_tempListDelegates first, then this. Any code that takes both must
            // keep this order.
            lock ( m_tempListDelegates ) {
                // The shared list is reused only when it is empty. A recursive or concurrent call
                // gets a new list, passed the current handler count.
                tempListDelegates = (m_tempListDelegates.Count > 0) ?  //
                    new SMList<Action>( m_listDelegates.Count ) :      // recursion condition
                    m_tempListDelegates;                               // <--> m_tempListDelegates.Count == 0
                // An empty instance returns here before anything is added to the chosen list.
                lock ( this )
                    if ( m_listDelegates.Count == 0 )
                        return;
                    else
                        tempListDelegates.AddRange( m_listDelegates );
            }
            // Handlers run outside both locks, so they can re-enter InvokeSlow or change the
            // handler set without blocking each other.
            try {
                foreach ( var d in tempListDelegates )
                    if ( d != null )
                        d();
            } finally {
                // Cleared under its own lock, which is also the lock other callers take to test the
                // shared list's Count.
                lock ( tempListDelegates )
                    tempListDelegates.Clear();
            }
        } //InvokeSlow

        /// <summary>
        /// Gets invocation list.
        /// </summary>
        /// <remarks>
        /// Unlike <see cref="Invoke"/> and <see cref="InvokeSlow"/>, this method returns a valid, though possibly incomplete,
        /// invocation list independently if this method is called using a recursion technique.
        /// </remarks>
        public Delegate[] GetInvocationList() {
            // Read under the same lock as + and -, so the result never reflects a half-done add or
            // remove.
            lock ( this )
                return m_listDelegates.ToArray();
        } //GetInvocationList
        #endregion

        #region Properties

        /// <summary>
        /// Finalizes the object.
        /// </summary>
        ~IVAction() {
            Array.ForEach( GetInvocationList(), d => {} );
        } //Finalizer
        #endregion

        #region Properties & Fields - Private

        SMList<Action>                      m_listDelegates = new SMList<Action>();
        SMList<Action>                      m_tempListDelegates = new SMList<Action>();

        #endregion

    } //IVAction

    /// <summary>
    /// Provides an object oriented version of the <see cref="Action"/> delegate.
    /// </summary>
    /// <typeparam name="T">The action's param.</typeparam>
    /// <remarks>
    /// The class provides an alternative to <see cref="Action{T}"/> delegates, which are slow while they are serializing
    /// and deserializing themselves.
    /// </remarks>
    public class IVAction<T> {

        #region Methods

        /// <summary>
        /// Adds a delegate.
        /// </summary>
        /// <param name="smAction">An action.</param>
        /// <param name="action">A delegate.</param>
        /// <returns>An action.</returns>
        public static IVAction<T> operator+( IVAction<T> smAction, Action<T> action ) {
            // Same rules as the non-generic IVAction: adding to null creates the instance, and the
            // instance itself guards m_listDelegates.
            if ( smAction == null )
                smAction = new IVAction<T>();
            lock ( smAction )
                smAction.m_listDelegates.Add( action );
            return smAction;
        } //+

        /// <summary>
        /// Removes a delegate.
        /// </summary>
        /// <param name="smAction">An action.</param>
        /// <param name="action">A delegate.</param>
        /// <returns>An action.</returns>
        public static IVAction<T> operator-( IVAction<T> smAction, Action<T> action ) {
            if ( smAction == null )
                return null;
            lock ( smAction ) {
                smAction.m_listDelegates.Remove( action );
                // Returns null after the last removal, as in IVAction.
                if ( smAction.m_listDelegates.Count == 0 )
                    return null;
            }
            return smAction;
        } //-

        /// <summary>
        /// Invokes the encapsulated actions using the most optimized fashion.
        /// </summary>
        /// <remarks>
        /// Please note that this method is not tread-safe hence assumes that calls to the <see cref="Invoke"/> and <see
        /// cref="InvokeSlow"/> methods are guaranteed completed before calling again this method. Please take
        /// <see cref="Invoke"/> and the <see cref="ActionOptimizedAllocExtensions.SafeInvoke"/> methods.
        /// </remarks>
        /// <param name="param">An action param.</param>
        public void Invoke( T param ) {
            // Fails when called from inside a running Invoke on this instance.
            Assert.TestStrong( m_tempListDelegates.Count == 0, "Recursion call occurred. Consider to use InvokeSlow insted." );
            lock ( this )
                m_tempListDelegates.AddRange( m_listDelegates );
            var length = m_tempListDelegates.Count;
            // Null handlers throw here; InvokeSlow skips them.
            try {
                for ( var i = 0; i < length; i++ )
                    m_tempListDelegates[i]( param );
            } finally {
                m_tempListDelegates.Clear();
            }
        } //Invoke

        /// <summary>
        /// Invokes the encapsulated actions using a slow optimized fashion.
        /// </summary>
        /// <remarks>
        /// Although the method allocates a new list each (or few) times (in particular when a recursion happens), it is
        /// reentrant and thread-safe. Instead, calling the <see cref="Invoke"/> can very well try to invoke a list while the
        /// caller is within the same invocation temporarily putting into the list content inconsistency.
        /// </remarks>
        /// <param name="param">An action param.</param>
        public void InvokeSlow( T param ) {
            SMList<Action<T>> tempListDelegates;
            // Same lock order as IVAction.InvokeSlow: the temp list first, then this.
            lock ( m_tempListDelegates ) {
                tempListDelegates = (m_tempListDelegates.Count > 0) ?  //
                    new SMList<Action<T>>( m_listDelegates.Count ) :   // recursion condition
                    m_tempListDelegates;                               // <--> m_tempListDelegates.Count == 0
                lock ( this )
                    if ( m_listDelegates.Count == 0 )
                        return;
                    else
                        tempListDelegates.AddRange( m_listDelegates );
            }
            // Handlers run outside both locks, so re-entering InvokeSlow is allowed.
            try {
                foreach ( var d in tempListDelegates )
                    if ( d != null )
                        d( param );
            } finally {
                lock ( tempListDelegates )
                    tempListDelegates.Clear();
            }
        } //InvokeSlow

        /// <summary>
        /// Gets invocation list.
        /// </summary>
        /// <remarks>
        /// Unlike <see cref="Invoke"/> and <see cref="InvokeSlow"/>, this method returns a valid, though possibly incomplete,
        /// invocation list independently if this method is called using a recursion technique.
        /// </remarks>
        public Delegate[] GetInvocationList() {
            lock ( this )
                return m_listDelegates.ToArray();
        } //GetInvocationList
        #endregion

        #region Properties

        /// <summary>
        /// Finalizes the object.
        /// </summary>
        ~IVAction() {
            Array.ForEach( GetInvocationList(), d => {} );
        } //Finalizer
        #endregion

        #region Properties & Fields - Private

        SMList<Action<T>>                   m_listDelegates = new SMList<Action<T>>();
        SMList<Action<T>>                   m_tempListDelegates = new SMList<Action<T>>();

        #endregion

    } //IVAction

    /// <summary>
    /// Provides an object oriented version of the <see cref="Action"/> delegate.
    /// </summary>
    /// <typeparam name="T1">The action's first param.</typeparam>
    /// <typeparam name="T2">The action's second param.</typeparam>
    /// <remarks>
    /// The class provides an alternative to <see cref="Action{T1,T2}"/> delegates, which are slow while they are serializing
    /// and deserializing themselves.
    /// </remarks>
    public class IVAction<T1,T2> {

        #region Methods

        /// <summary>
        /// Adds a delegate.
        /// </summary>
        /// <param name="smAction">An action.</param>
        /// <param name="action">A delegate.</param>
        /// <returns>An action.</returns>
        public static IVAction<T1,T2> operator+( IVAction<T1,T2> smAction, Action<T1,T2> action ) {
            // Adding to null creates the instance; the result must be assigned back.
            if ( smAction == null )
                smAction = new IVAction<T1,T2>();
            lock ( smAction )
                smAction.m_listDelegates.Add( action );
            return smAction;
        } //+

        /// <summary>
        /// Removes a delegate.
        /// </summary>
        /// <param name="smAction">An action.</param>
        /// <param name="action">A delegate.</param>
        /// <returns>An action.</returns>
        public static IVAction<T1,T2> operator-( IVAction<T1,T2> smAction, Action<T1,T2> action ) {
            if ( smAction == null )
                return null;
            lock ( smAction ) {
                smAction.m_listDelegates.Remove( action );
                // Returns null after the last removal, as in IVAction.
                if ( smAction.m_listDelegates.Count == 0 )
                    return null;
            }
            return smAction;
        } //-

        /// <summary>
        /// Invokes the encapsulated actions using the most optimized fashion.
        /// </summary>
        /// <remarks>
        /// Please note that this method is not tread-safe hence assumes that calls to the <see cref="Invoke"/> and <see
        /// cref="InvokeSlow"/> methods are guaranteed completed before calling again this method. Please take
        /// <see cref="Invoke"/> and the <see cref="ActionOptimizedAllocExtensions.SafeInvoke"/> methods.
        /// </remarks>
        /// <param name="param1">An action first param.</param>
        /// <param name="param2">An action second param.</param>
        public void Invoke( T1 param1, T2 param2 ) {
            // Fails when called from inside a running Invoke on this instance.
            Assert.TestStrong( m_tempListDelegates.Count == 0, "Recursion call occurred. Consider to use InvokeSlow insted." );
            lock ( this )
                m_tempListDelegates.AddRange( m_listDelegates );
            var length = m_tempListDelegates.Count;
            // Null handlers throw here; InvokeSlow skips them.
            try {
                for ( var i = 0; i < length; i++ )
                    m_tempListDelegates[i]( param1, param2 );
            } finally {
                m_tempListDelegates.Clear();
            }
        } //Invoke

        /// <summary>
        /// Invokes the encapsulated actions using a slow optimized fashion.
        /// </summary>
        /// <remarks>
        /// Although the method allocates a new list each (or few) times (in particular when a recursion happens), it is
        /// reentrant and thread-safe. Instead, calling the <see cref="Invoke"/> can very well try to invoke a list while the
        /// caller is within the same invocation temporarily putting into the list content inconsistency.
        /// </remarks>
        /// <param name="param1">An action first param.</param>
        /// <param name="param2">An action second param.</param>
        public void InvokeSlow( T1 param1, T2 param2 ) {
            SMList<Action<T1,T2>> tempListDelegates;
            // Same lock order as IVAction.InvokeSlow: the temp list first, then this.
            lock ( m_tempListDelegates ) {
                tempListDelegates = (m_tempListDelegates.Count > 0) ?  //
                    new SMList<Action<T1,T2>>( m_listDelegates.Count ) // recursion condition
                    : m_tempListDelegates;                             // <--> m_tempListDelegates.Count == 0
                lock ( this )
                    if ( m_listDelegates.Count == 0 )
                        return;
                    else
                        tempListDelegates.AddRange( m_listDelegates );
            }
            // Handlers run outside both locks, so re-entering InvokeSlow is allowed.
            try {
                foreach ( var d in tempListDelegates )
                    if ( d != null )
                        d( param1, param2 );
            } finally {
                lock ( tempListDelegates )
                    tempListDelegates.Clear();
            }
        } //InvokeSlow

        /// <summary>
        /// Gets invocation list.
        /// </summary>
        /// <remarks>
        /// Unlike <see cref="Invoke"/> and <see cref="InvokeSlow"/>, this method returns a valid, though possibly incomplete,
        /// invocation list independently if this method is called using a recursion technique.
        /// </remarks>
        public Delegate[] GetInvocationList() {
            lock ( this )
                return m_listDelegates.ToArray();
        } //GetInvocationList
        #endregion

        #region Properties

        /// <summary>
        /// Finalizes the object.
        /// </summary>
        ~IVAction() {
            Array.ForEach( GetInvocationList(), d => {} );
        } //Finalizer
        #endregion

        #region Properties & Fields - Private

        SMList<Action<T1,T2>>               m_listDelegates = new SMList<Action<T1,T2>>();
        SMList<Action<T1,T2>>               m_tempListDelegates = new SMList<Action<T1,T2>>();

        #endregion

    } //IVAction

    /// <summary>
    /// Provides an object oriented version of the <see cref="Action"/> delegate.
    /// </summary>
    /// <typeparam name="T1">The action's first param.</typeparam>
    /// <typeparam name="T2">The action's second param.</typeparam>
    /// <typeparam name="T3">The action's third param.</typeparam>
    /// <remarks>
    /// The class provides an alternative to <see cref="Action{T1,T2,T3}"/> delegates, which are slow while they are
    /// serializing and deserializing themselves.
    /// </remarks>
    public class IVAction<T1,T2,T3> {

        #region Methods

        /// <summary>
        /// Adds a delegate.
        /// </summary>
        /// <param name="smAction">An action.</param>
        /// <param name="action">A delegate.</param>
        /// <returns>An action.</returns>
        public static IVAction<T1,T2,T3> operator+( IVAction<T1,T2,T3> smAction, Action<T1,T2,T3> action ) {
            // Adding to null creates the instance; the result must be assigned back.
            if ( smAction == null )
                smAction = new IVAction<T1,T2,T3>();
            lock ( smAction )
                smAction.m_listDelegates.Add( action );
            return smAction;
        } //+

        /// <summary>
        /// Removes a delegate.
        /// </summary>
        /// <param name="smAction">An action.</param>
        /// <param name="action">A delegate.</param>
        /// <returns>An action.</returns>
        public static IVAction<T1,T2,T3> operator-( IVAction<T1,T2,T3> smAction, Action<T1,T2,T3> action ) {
            if ( smAction == null )
                return null;
            lock ( smAction ) {
                smAction.m_listDelegates.Remove( action );
                // Returns null after the last removal, as in IVAction.
                if ( smAction.m_listDelegates.Count == 0 )
                    return null;
            }
            return smAction;
        } //-

        /// <summary>
        /// Invokes the encapsulated actions using the most optimized fashion.
        /// </summary>
        /// <remarks>
        /// Please note that this method is not tread-safe hence assumes that calls to the <see cref="Invoke"/> and <see
        /// cref="InvokeSlow"/> methods are guaranteed completed before calling again this method. Please take
        /// <see cref="Invoke"/> and the <see cref="ActionOptimizedAllocExtensions.SafeInvoke"/> methods.
        /// </remarks>
        /// <param name="param1">An action first param.</param>
        /// <param name="param2">An action second param.</param>
        /// <param name="param3">An action third param.</param>
        public void Invoke( T1 param1, T2 param2, T3 param3 ) {
            // Fails when called from inside a running Invoke on this instance.
            Assert.TestStrong( m_tempListDelegates.Count == 0, "Recursion call occurred. Consider to use InvokeSlow insted." );
            lock ( this )
                m_tempListDelegates.AddRange( m_listDelegates );
            var length = m_tempListDelegates.Count;
            // Null handlers throw here; InvokeSlow skips them.
            try {
                for ( var i = 0; i < length; i++ )
                    m_tempListDelegates[i]( param1, param2, param3 );
            } finally {
                m_tempListDelegates.Clear();
            }
        } //Invoke

        /// <summary>
        /// Invokes the encapsulated actions using a slow optimized fashion.
        /// </summary>
        /// <remarks>
        /// Although the method allocates a new list each (or few) times (in particular when a recursion happens), it is
        /// reentrant and thread-safe. Instead, calling the <see cref="Invoke"/> can very well try to invoke a list while the
        /// caller is within the same invocation temporarily putting into the list content inconsistency.
        /// </remarks>
        /// <param name="param1">An action first param.</param>
        /// <param name="param2">An action second param.</param>
        /// <param name="param3">An action third param.</param>
        public void InvokeSlow( T1 param1, T2 param2, T3 param3 ) {
            SMList<Action<T1,T2,T3>> tempListDelegates;
            // Same lock order as IVAction.InvokeSlow: the temp list first, then this.
            lock ( m_tempListDelegates ) {
                tempListDelegates = (m_tempListDelegates.Count > 0) ?  //
                    new SMList<Action<T1,T2,T3>>( m_listDelegates.Count ) // recursion condition
                    : m_tempListDelegates;                             // <--> m_tempListDelegates.Count == 0
                lock ( this )
                    if ( m_listDelegates.Count == 0 )
                        return;
                    else
                        tempListDelegates.AddRange( m_listDelegates );
            }
            // Handlers run outside both locks, so re-entering InvokeSlow is allowed.
            try {
                foreach ( var d in tempListDelegates )
                    if ( d != null )
                        d( param1, param2, param3 );
            } finally {
                lock ( tempListDelegates )
                    tempListDelegates.Clear();
            }
        } //InvokeSlow

        /// <summary>
        /// Gets invocation list.
        /// </summary>
        /// <remarks>
        /// Unlike <see cref="Invoke"/> and <see cref="InvokeSlow"/>, this method returns a valid, though possibly incomplete,
        /// invocation list independently if this method is called using a recursion technique.
        /// </remarks>
        public Delegate[] GetInvocationList() {
            lock ( this )
                return m_listDelegates.ToArray();
        } //GetInvocationList
        #endregion

        #region Properties

        /// <summary>
        /// Finalizes the object.
        /// </summary>
        ~IVAction() {
            Array.ForEach( GetInvocationList(), d => {} );
        } //Finalizer
        #endregion

        #region Properties & Fields - Private

        SMList<Action<T1,T2,T3>>            m_listDelegates = new SMList<Action<T1,T2,T3>>();
        SMList<Action<T1,T2,T3>>            m_tempListDelegates = new SMList<Action<T1,T2,T3>>();

        #endregion

    } //IVAction

    /// <summary>
    /// Provides an object oriented version of the <see cref="Action"/> delegate.
    /// </summary>
    /// <typeparam name="T1">The action's first param.</typeparam>
    /// <typeparam name="T2">The action's second param.</typeparam>
    /// <typeparam name="T3">The action's third param.</typeparam>
    /// <typeparam name="T4">The action's fourth param.</typeparam>
    /// <remarks>
    /// The class provides an alternative to <see cref="Action{T1,T2,T3,T4}"/> delegates, which are slow while they are
    /// serializing and deserializing themselves.
    /// </remarks>
    public class IVAction<T1,T2,T3,T4> {

        #region Methods

        /// <summary>
        /// Adds a delegate.
        /// </summary>
        /// <param name="smAction">An action.</param>
        /// <param name="action">A delegate.</param>
        /// <returns>An action.</returns>
        public static IVAction<T1,T2,T3,T4> operator+( IVAction<T1,T2,T3,T4> smAction, Action<T1,T2,T3,T4> action ) {
            // Adding to null creates the instance; the result must be assigned back.
            if ( smAction == null )
                smAction = new IVAction<T1,T2,T3,T4>();
            lock ( smAction )
                smAction.m_listDelegates.Add( action );
            return smAction;
        } //+

        /// <summary>
        /// Removes a delegate.
        /// </summary>
        /// <param name="smAction">An action.</param>
        /// <param name="action">A delegate.</param>
        /// <returns>An action.</returns>
        public static IVAction<T1,T2,T3,T4> operator-( IVAction<T1,T2,T3,T4> smAction, Action<T1,T2,T3,T4> action ) {
            if ( smAction == null )
                return null;
            lock ( smAction ) {
                smAction.m_listDelegates.Remove( action );
                // Returns null after the last removal, as in IVAction.
                if ( smAction.m_listDelegates.Count == 0 )
                    return null;
            }
            return smAction;
        } //-

        /// <summary>
        /// Invokes the encapsulated actions using the most optimized fashion.
        /// </summary>
        /// <remarks>
        /// Please note that this method is not tread-safe hence assumes that calls to the <see cref="Invoke"/> and <see
        /// cref="InvokeSlow"/> methods are guaranteed completed before calling again this method. Please take
        /// <see cref="Invoke"/> and the <see cref="ActionOptimizedAllocExtensions.SafeInvoke"/> methods.
        /// </remarks>
        /// <param name="param1">An action first param.</param>
        /// <param name="param2">An action second param.</param>
        /// <param name="param3">An action third param.</param>
        /// <param name="param4">An action fourth param.</param>
        public void Invoke( T1 param1, T2 param2, T3 param3, T4 param4 ) {
            // Fails when called from inside a running Invoke on this instance.
            Assert.TestStrong( m_tempListDelegates.Count == 0, "Recursion call occurred. Consider to use InvokeSlow insted." );
            lock ( this )
                m_tempListDelegates.AddRange( m_listDelegates );
            var length = m_tempListDelegates.Count;
            // Null handlers throw here; InvokeSlow skips them.
            try {
                for ( var i = 0; i < length; i++ )
                    m_tempListDelegates[i]( param1, param2, param3, param4 );
            } finally {
                m_tempListDelegates.Clear();
            }
        } //Invoke

        /// <summary>
        /// Invokes the encapsulated actions using a slow optimized fashion.
        /// </summary>
        /// <remarks>
        /// Although the method allocates a new list each (or few) times (in particular when a recursion happens), it is
        /// reentrant and thread-safe. Instead, calling the <see cref="Invoke"/> can very well try to invoke a list while the
        /// caller is within the same invocation temporarily putting into the list content inconsistency.
        /// </remarks>
        /// <param name="param1">An action first param.</param>
        /// <param name="param2">An action second param.</param>
        /// <param name="param3">An action third param.</param>
        /// <param name="param4">An action fourth param.</param>
        public void InvokeSlow( T1 param1, T2 param2, T3 param3, T4 param4 ) {
            SMList<Action<T1,T2,T3,T4>> tempListDelegates;
            // Same lock order as IVAction.InvokeSlow: the temp list first, then this.
            lock ( m_tempListDelegates ) {
                tempListDelegates = (m_tempListDelegates.Count > 0) ?  //
                    new SMList<Action<T1,T2,T3,T4>>( m_listDelegates.Count ) // recursion condition
                    : m_tempListDelegates;                             // <--> m_tempListDelegates.Count == 0
                lock ( this )
                    if ( m_listDelegates.Count == 0 )
                        return;
                    else
                        tempListDelegates.AddRange( m_listDelegates );
            }
            // Handlers run outside both locks, so re-entering InvokeSlow is allowed.
            try {
                foreach ( var d in tempListDelegates )
                    if ( d != null )
                        d( param1, param2, param3, param4 );
            } finally {
                lock ( tempListDelegates )
                    tempListDelegates.Clear();
            }
        } //InvokeSlow

        /// <summary>
        /// Gets invocation list.
        /// </summary>
        /// <remarks>
        /// Unlike <see cref="Invoke"/> and <see cref="InvokeSlow"/>, this method returns a valid, though possibly incomplete,
        /// invocation list independently if this method is called using a recursion technique.
        /// </remarks>
        public Delegate[] GetInvocationList() {
            lock ( this )
                return m_listDelegates.ToArray();
        } //GetInvocationList
        #endregion

        #region Properties

        /// <summary>
        /// Finalizes the object.
        /// </summary>
        ~IVAction() {
            Array.ForEach( GetInvocationList(), d => {} );
        } //Finalizer
        #endregion

        #region Properties & Fields - Private

        SMList<Action<T1,T2,T3,T4>>            m_listDelegates = new SMList<Action<T1,T2,T3,T4>>();
        SMList<Action<T1,T2,T3,T4>>            m_tempListDelegates = new SMList<Action<T1,T2,T3,T4>>();

        #endregion

    } //IVAction

    /// <summary>
    /// Provides extensions.
    /// </summary>
    public static class ActionOptimizedAllocExtensions {

        #region Methods

        /// <summary>
        /// Invokes the action if it is not <see langword="null"/>.
        /// </summary>
        /// <param name="action">An action.</param>
        [DebuggerStepThrough]
        public static void SafeInvoke( this IVAction action ) {
            // Null stands for "no handlers", since operator- returns null once the list empties.
            // This calls Invoke, not InvokeSlow, so the recursion check still applies.
            if ( action != null )
                action.Invoke();
        } //SafeInvoke

        /// <summary>
        /// Invokes the action if it is not <see langword="null"/>.
        /// </summary>
        /// <typeparam name="T">The action param type.</typeparam>
        /// <param name="action">An action.</param>
        /// <param name="param">The action param.</param>
        [DebuggerStepThrough]
        public static void SafeInvoke<T>( this IVAction<T> action, T param ) {
            // Calls Invoke, so a handler that re-enters through here fails its recursion check.
            if ( action != null )
                action.Invoke( param );
        } //SafeInvoke

        /// <summary>
        /// Invokes the action if it is not <see langword="null"/>.
        /// </summary>
        /// <typeparam name="T1">The action first param type.</typeparam>
        /// <typeparam name="T2">The action second param type.</typeparam>
        /// <param name="action">An action.</param>
        /// <param name="param1">The action first param.</param>
        /// <param name="param2">The action second param.</param>
        [DebuggerStepThrough]
        public static void SafeInvoke<T1,T2>( this IVAction<T1,T2> action, T1 param1, T2 param2 ) {
            // Calls Invoke, so a handler that re-enters through here fails its recursion check.
            if ( action != null )
                action.Invoke( param1, param2 );
        } //SafeInvoke

        /// <summary>
        /// Invokes the action if it is not <see langword="null"/>.
        /// </summary>
        /// <typeparam name="T1">The action first param type.</typeparam>
        /// <typeparam name="T2">The action second param type.</typeparam>
        /// <typeparam name="T3">The action third param type.</typeparam>
        /// <param name="action">An action.</param>
        /// <param name="param1">The action first param.</param>
        /// <param name="param2">The action second param.</param>
        /// <param name="param3">The action third param.</param>
        [DebuggerStepThrough]
        public static void SafeInvoke<T1,T2,T3>( this IVAction<T1,T2,T3> action, T1 param1, T2 param2, T3 param3 ) {
            // Calls Invoke, so a handler that re-enters through here fails its recursion check.
            if ( action != null )
                action.Invoke( param1, param2, param3 );
        } //SafeInvoke

        /// <summary>
        /// Invokes the action if it is not <see langword="null"/>.
        /// </summary>
        /// <typeparam name="T1">The action first param type.</typeparam>
        /// <typeparam name="T2">The action second param type.</typeparam>
        /// <typeparam name="T3">The action third param type.</typeparam>
        /// <typeparam name="T4">The action fourth param type.</typeparam>
        /// <param name="action">An action.</param>
        /// <param name="param1">The action first param.</param>
        /// <param name="param2">The action second param.</param>
        /// <param name="param3">The action third param.</param>
        /// <param name="param4">The action fourth param.</param>
        [DebuggerStepThrough]
        public static void SafeInvoke<T1,T2,T3,T4>(
            this IVAction<T1,T2,T3,T4> action, T1 param1, T2 param2, T3 param3, T4 param4
        ) {
            // Calls Invoke, so a handler that re-enters through here fails its recursion check.
            if ( action != null )
                action.Invoke( param1, param2, param3, param4 );
        } //SafeInvoke
        #endregion

    } //ActionOptimizedAllocExtensions

}
