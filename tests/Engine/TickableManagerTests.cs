/*
 * Checks that objects registered with TickableManager are called once per Host.Step: all FixedTick
 * calls first, then Tick, then LateTick, each pass in registration order. It also checks that
 * deregistering during a pass leaves the other objects ticking, and that Deregister without a
 * manager does nothing. Ticker records each call as its name and phase in a shared log.
 */
using System;
using System.Collections.Generic;
using BRITEVEX.Core;
using BRITEVEX.Core.Unity;
using UnityEngine;
using Xunit;
using Assert = Xunit.Assert;

namespace Tests.Engine
{
    public class TickableManagerTests : EngineTestBase
    {
        class Ticker : ITickable, ILateTickable, IFixedTickable
        {
            public string Name;
            public List<string> Log;
            /// <summary>
            /// Runs at the end of Tick, which lets a test change registrations in the middle of the
            /// Tick pass.
            /// </summary>
            public Action OnTick;

            public void Tick() { Log.Add(Name + ".Tick"); if (OnTick != null) OnTick(); }
            public void LateTick() { Log.Add(Name + ".Late"); }
            public void FixedTick() { Log.Add(Name + ".Fixed"); }
        }

        [Fact]
        public void RegisteredObjectsTickOnFixedUpdateUpdateAndLateUpdate()
        {
            var log = new List<string>();
            TickableManager.Register(new Ticker { Name = "a", Log = log });
            TickableManager.Register(new Ticker { Name = "b", Log = log });

            Host.Step();

            Assert.Equal(new[] { "a.Fixed", "b.Fixed", "a.Tick", "b.Tick", "a.Late", "b.Late" }, log);
        }

        [Fact]
        public void RemovalDuringAPassSkipsNoOtherObject()
        {
            var log = new List<string>();
            var a = new Ticker { Name = "a", Log = log };
            var b = new Ticker { Name = "b", Log = log };
            var c = new Ticker { Name = "c", Log = log };
            // During its own Tick, b removes a, which has already ticked, and then itself; c comes
            // after both and must still tick.
            b.OnTick = () => { TickableManager.Deregister(a); TickableManager.Deregister(b); };
            TickableManager.Register(a);
            TickableManager.Register(b);
            TickableManager.Register(c);

            Host.Step();
            // Only the second step is checked, when a and b are gone and c alone remains.
            log.Clear();
            Host.Step();

            Assert.Equal(new[] { "c.Fixed", "c.Tick", "c.Late" }, log);
        }

        [Fact]
        public void DeregisterAfterTheManagerIsGoneDoesNothing()
        {
            var ticker = new Ticker { Name = "a", Log = new List<string>() };
            TickableManager.Register(ticker);
            // Clearing the instance stands for a manager that is already gone; Deregister must
            // then neither throw nor create a new one, as TryInstance shows.
            TickableManager.Instance = null;

            TickableManager.Deregister(ticker);

            Assert.Null(TickableManager.TryInstance);
        }
    }
}
