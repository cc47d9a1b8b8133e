// Stand-in for the Unity engine's player loop: a plain host replacement. The host program (or a test)
// calls Host.Step() once per frame and Host.Reset() to start from an empty engine.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Host
    {
        private static readonly List<GameObject> s_gameObjects = new List<GameObject>();
        private static readonly List<MonoBehaviour> s_behaviours = new List<MonoBehaviour>();
        private static readonly Dictionary<(Type, string), MethodInfo> s_messages = new Dictionary<(Type, string), MethodInfo>();

        /// <summary>
        /// One frame: Start (first frame of a behaviour), FixedUpdate, Update, coroutine steps, LateUpdate.
        /// </summary>
        public static void Step()
        {
            var behaviours = s_behaviours.ToArray();
            foreach (var behaviour in behaviours)
            {
                if (Runs(behaviour) && !behaviour.m_started)
                {
                    behaviour.m_started = true;
                    Send(behaviour, "Start");
                }
            }
            // FixedUpdate runs exactly once per Step, whereas Unity runs it zero or more times per
            // frame to keep a fixed time step.
            foreach (var behaviour in behaviours) if (Runs(behaviour) && behaviour.m_started) Send(behaviour, "FixedUpdate");
            foreach (var behaviour in behaviours) if (Runs(behaviour) && behaviour.m_started) Send(behaviour, "Update");
            foreach (var behaviour in behaviours)
            {
                if (!behaviour.m_destroyed && behaviour.gameObject.activeInHierarchy)
                    foreach (var coroutine in behaviour.m_coroutines.ToArray()) StepCoroutine(behaviour, coroutine);
                else
                    behaviour.m_coroutines.Clear();
            }
            foreach (var behaviour in behaviours) if (Runs(behaviour) && behaviour.m_started) Send(behaviour, "LateUpdate");
        }

        /// <summary>
        /// Destroys every object (sending OnDestroy), forgets the registered assets, PlayerPrefs, the data
        /// folder and the settings of Application, Screen, Social and CrashReporting.
        /// </summary>
        public static void Reset()
        {
            foreach (var gameObject in s_gameObjects.ToArray())
                if (gameObject && gameObject.transform.parent == null) Object.Destroy(gameObject);
            s_gameObjects.Clear();
            s_behaviours.Clear();
            Resources.Clear();
            PlayerPrefs.Clear();
            Application.ResetForHost();
            Screen.Reset();
            Social.Reset();
            CrashLog.CrashReporting.Reset();
        }

        internal static void Created(GameObject gameObject) { s_gameObjects.Add(gameObject); }

        internal static void Added(MonoBehaviour behaviour) { s_behaviours.Add(behaviour); }

        internal static void Destroyed(MonoBehaviour behaviour)
        {
            behaviour.m_coroutines.Clear();
            s_behaviours.Remove(behaviour);
            if (behaviour.m_awoken) Send(behaviour, "OnDestroy");
        }

        // Awake goes to the not yet woken behaviours of an active, non-asset hierarchy.
        internal static void Wake(GameObject root)
        {
            if (root.isAsset) return;
            foreach (var gameObject in root.Hierarchy().ToList())
            {
                if (!gameObject.activeInHierarchy) continue;
                foreach (var behaviour in gameObject.m_components.OfType<MonoBehaviour>().ToList())
                {
                    if (behaviour.m_awoken || behaviour.m_destroyed) continue;
                    behaviour.m_awoken = true;
                    Send(behaviour, "Awake");
                }
            }
        }

        private static bool Runs(MonoBehaviour behaviour)
        {
            return !behaviour.m_destroyed && behaviour.m_awoken && behaviour.gameObject.activeInHierarchy && !behaviour.gameObject.isAsset;
        }

        // Like the engine, an exception thrown by a message or a coroutine is logged, not passed on.
        private static void Send(MonoBehaviour behaviour, string message)
        {
            var method = FindMessage(behaviour.GetType(), message);
            if (method == null) return;
            try
            {
                // The return value is dropped, so a Start declared as IEnumerator only builds its
                // iterator and never runs its body, whereas Unity starts such a Start as a
                // coroutine.
                method.Invoke(behaviour, null);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException, behaviour);
            }
        }

        internal static void StepCoroutine(MonoBehaviour behaviour, Coroutine coroutine)
        {
            bool running;
            try
            {
                // The value yielded is never looked at, so each step waits exactly one frame,
                // whereas Unity resumes by the yield instruction, for example after the given
                // seconds for WaitForSeconds or when a nested coroutine ends.
                running = coroutine.m_routine.MoveNext();
            }
            catch (Exception e)
            {
                running = false;
                Debug.LogException(e, behaviour);
            }
            if (!running) behaviour.m_coroutines.Remove(coroutine);
        }

        private static MethodInfo FindMessage(Type type, string message)
        {
            MethodInfo method;
            if (s_messages.TryGetValue((type, message), out method)) return method;
            for (var t = type; method == null && t != typeof(MonoBehaviour); t = t.BaseType)
                method = t.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
            s_messages[(type, message)] = method;
            return method;
        }
    }

    public static class Time
    {
        private static readonly Stopwatch s_clock = Stopwatch.StartNew();

        public static float realtimeSinceStartup { get { return (float)s_clock.Elapsed.TotalSeconds; } }
    }

    // The engine's copy of serialized fields, used by Instantiate.
    internal static class SerializedCopy
    {
        internal static void CopyFields(object from, object to, Dictionary<Object, Object> map)
        {
            for (var type = from.GetType(); type != null && type != typeof(Object); type = type.BaseType)
            {
                foreach (var field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if ((field.IsPublic || field.IsDefined(typeof(SerializeField), true)) && !field.IsNotSerialized && IsSerialized(field.FieldType))
                        field.SetValue(to, Copy(field.GetValue(from), map));
                }
            }
        }

        private static bool IsSerialized(Type type)
        {
            if (type.IsArray) return IsSerialized(type.GetElementType());
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>)) return IsSerialized(type.GetGenericArguments()[0]);
            if (typeof(Object).IsAssignableFrom(type) || type.IsPrimitive || type.IsEnum || type == typeof(string)) return true;
            if (typeof(Delegate).IsAssignableFrom(type) || (type.Namespace ?? "").StartsWith("System")) return false;
            return type.IsValueType || type.IsDefined(typeof(SerializableAttribute), false);
        }

        private static object Copy(object value, Dictionary<Object, Object> map)
        {
            if (value == null || value is string || value.GetType().IsPrimitive || value.GetType().IsEnum) return value;
            var unityObject = value as Object;
            if (!ReferenceEquals(unityObject, null))
            {
                Object copy;
                return map.TryGetValue(unityObject, out copy) ? copy : unityObject;
            }
            var array = value as Array;
            if (array != null)
            {
                var arrayCopy = Array.CreateInstance(array.GetType().GetElementType(), array.Length);
                for (int i = 0; i < array.Length; i++) arrayCopy.SetValue(Copy(array.GetValue(i), map), i);
                return arrayCopy;
            }
            var list = value as IList;
            if (list != null)
            {
                var listCopy = (IList)Activator.CreateInstance(value.GetType());
                foreach (var item in list) listCopy.Add(Copy(item, map));
                return listCopy;
            }
            // A struct is kept as a whole, so Object references inside a struct field still point
            // into the original hierarchy, whereas Unity serializes the struct field by field and
            // remaps them to the copies.
            if (value.GetType().IsValueType) return value;
            var objectCopy = value.GetType().GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null
                ? Activator.CreateInstance(value.GetType(), true)
                : System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(value.GetType());
            CopyFields(value, objectCopy, map);
            return objectCopy;
        }
    }
}
