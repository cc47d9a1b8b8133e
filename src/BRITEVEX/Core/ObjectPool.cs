/*
 * Reuses objects of a class type through a stack: Rent pops a pooled object or builds a new one
 * with the creator, and Return runs the optional clear callback and pushes the object back.
 * RentFixed wraps a rented object in a PooledObject whose Dispose returns it. The pool has no size
 * limit. Each object should be returned once, since a second Return pushes it twice and two later
 * Rent calls would share it.
 */
using System;
using System.Collections.Generic;
using BRITEVEX.Core.Serialization;

namespace BRITEVEX.Core
{
    public static class ObjectPool
    {
        public static ObjectPool<T> Create<T>(Func<T> creator, Action<T> clear = null) where T : class { return new ObjectPool<T>(creator, clear); }
        public static ObjectPool<T> Create<T>(Action<T> clear = null) where T : class, new() { return new ObjectPool<T>(() => new T(), clear); }
    }

    public sealed class ObjectPool<T> : IObjectPool<T> where T : class
    {
        /// <summary>
        /// Pool objects must be equipped with empty constructor.
        /// Parameters from creator or methods are not appropriate for storing in the pool
        /// </summary>
        public ObjectPool(Func<T> creator, Action<T> clear = null)
        {
            m_creator = creator;
            m_clear = clear;
            m_objects = new Stack<T>();
        }

        public PooledObject<T> RentFixed()
        {
            T value;
            // Locks are re-entrant, so on this path the creator runs while the stack's lock is
            // still held, unlike a direct Rent call.
            lock (m_objects) { value = Rent(); }
            return new PooledObject<T>(this, value);
        }

        public T Rent()
        {
            lock (m_objects)
            {
                if (m_objects.Count > 0) { return m_objects.Pop(); }
            }
            return m_creator();
        }

        public void Return(T obj)
        {
            m_clear.SafeInvoke(obj);
            lock (m_objects) { m_objects.Push(obj); }
        }

        private readonly Stack<T> m_objects;
        private readonly Func<T> m_creator;
        private readonly Action<T> m_clear;
    }

    public struct PooledObject<T> : IDisposable where T : class
    {
        public PooledObject(IObjectPool<T> pool, T value)
        {
            m_pool = pool;
            m_value = value;
        }

        public void Dispose()
        {
            // A default or already disposed PooledObject does nothing. Copies of the struct do not
            // share this reset, so only one copy should be disposed.
            if (Value == null) { return; }
            m_pool.Return(Value);
            m_pool = null;
            m_value = null;
        }

        public T Value { get { return m_value; } }

        private IObjectPool<T> m_pool;
        private T m_value;
    }
}
