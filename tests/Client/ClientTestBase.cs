using System;
using System.Collections.Generic;
using Fencing;
using UnityEngine;

namespace Tests.Client
{
    /// <summary>
    /// Each test starts from an empty engine stand-in, boots the game the way the example host
    /// does (GameStart's Awake, which registers anew all that the container holds) and leaves an
    /// empty engine behind.
    /// </summary>
    public abstract class ClientTestBase : IDisposable
    {
        protected readonly List<string> Warnings = new List<string>();

        protected ClientTestBase()
        {
            Host.Reset();
        }

        protected void Boot(bool signInAnswer = false)
        {
            Social.signInAnswer = signInAnswer;
            Application.logMessageReceivedThreaded += (condition, stackTrace, type) =>
            {
                if (type == LogType.Warning) Warnings.Add(condition);
            };
            new GameObject("GameStart").AddComponent<GameStart>();
        }

        public void Dispose()
        {
            Host.Reset();
        }
    }
}
