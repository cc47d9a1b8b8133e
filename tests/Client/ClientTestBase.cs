using System;
using System.Collections.Generic;
using Fencing;
using UnityDI;
using UnityEngine;

namespace Tests.Client
{
    /// <summary>
    /// Each test starts from an empty engine stand-in and container, boots the game the way the
    /// example host does (GameStart's Awake) and leaves an empty engine behind.
    /// </summary>
    public abstract class ClientTestBase : IDisposable
    {
        protected readonly List<string> Warnings = new List<string>();

        protected ClientTestBase()
        {
            Host.Reset();
            ContainerHolder.Container = new Container();
        }

        protected GameStart Boot(bool signInAnswer = false)
        {
            Social.signInAnswer = signInAnswer;
            Application.logMessageReceivedThreaded += (condition, stackTrace, type) =>
            {
                if (type == LogType.Warning) Warnings.Add(condition);
            };
            return new GameObject("GameStart").AddComponent<GameStart>();
        }

        public void Dispose()
        {
            Host.Reset();
            ContainerHolder.Container = new Container();
        }
    }
}
