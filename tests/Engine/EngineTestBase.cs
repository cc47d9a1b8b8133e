using System;
using System.Reflection;
using UnityEngine;

namespace Tests.Engine
{
    /// <summary>
    /// Starts and ends each test with an empty engine stand-in (objects, assets, PlayerPrefs, settings).
    /// </summary>
    public abstract class EngineTestBase : IDisposable
    {
        protected EngineTestBase() { Host.Reset(); }

        public virtual void Dispose() { Host.Reset(); }

        protected static void Step(int frames)
        {
            for (int i = 0; i < frames; i++) Host.Step();
        }

        // What the inspector sets on a prefab.
        protected static void SetSerialized(object target, Type declaringType, string field, object value)
        {
            declaringType.GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(target, value);
        }
    }
}
