/*
 * Tests PanelContainer navigation: a stack of screens shown one at a time and loaded from
 * registered resources. It covers Back, BackToPanel, BackToFirstPanel, ReopenPanel and HidePanel,
 * plus registration of containers with PanelContainerRegistrator. CreateScreens registers three
 * panel prefabs and a container whose descriptors make ui/main load on start and stay loaded.
 * ui/shop unloads when hidden, and ui/settings loads async and also unloads when hidden. Shown
 * steps frames until a transition settles and returns the current panel's name, which carries the
 * "(Clone)" suffix of an instantiated copy.
 */
using System;
using System.Collections.Generic;
using BRITEVEX.Core;
using BRITEVEX.Core.Unity.UI;
using UnityEngine;
using Xunit;
using Assert = Xunit.Assert;

namespace Tests.Engine
{
    public class PanelContainerTests : EngineTestBase
    {
        class Screens : PanelContainer<Screens>
        {
            /// <summary>
            /// Both async hooks are empty, so async loading adds no extra work in these tests.
            /// </summary>
            protected override void OnStartShowPanelAsync() { }
            protected override void OnFinishShowPanelAsync() { }
            /// <summary>
            /// Exposes the protected GetPanelGetter, which returns the handle that ShowPanel and
            /// IsLoaded work with.
            /// </summary>
            public PanelGetter Getter(string path) { return GetPanelGetter(path); }
        }

        // The start panel loads on start and stays; the other two unload when left, one loads "async".
        static Screens CreateScreens()
        {
            foreach (var path in new[] { "ui/main", "ui/shop", "ui/settings" })
                Resources.Register(path, new GameObject(path)).AddComponent<Panel>();
            Resources.Register("prefabs/scripts/UI/panel_conatainers/Screens", new GameObject("Screens")).AddComponent<Screens>().PanelLoadDescs =
                new List<PanelLoadDesc>
                {
                    new PanelLoadDesc { PanelPath = "ui/main", IsLoadOnStart = true },
                    new PanelLoadDesc { PanelPath = "ui/shop", UnloadOnHide = true },
                    new PanelLoadDesc { PanelPath = "ui/settings", IsLoadAsync = true, UnloadOnHide = true },
                };
            Screens.InitInstance();
            return Screens.Instance;
        }

        // Runs frames until a panel is fully shown; null when none is.
        static string Shown(Screens screens)
        {
            // The loop gives up after 10 frames, so a panel that never settles returns whatever is
            // current instead of looping forever.
            for (int i = 0; i < 10 && !(screens.CurrentPanel != null && screens.CurrentPanel.State == PanelState.Show); i++) Host.Step();
            return screens.CurrentPanel == null ? null : screens.CurrentPanel.name;
        }

        [Fact]
        public void ContainerShowsItsStartPanelAndNavigatesTheScreenStack()
        {
            var containers = new List<IPanelContainer>();
            Action<IPanelContainer> add = containers.Add;
            Action<IPanelContainer> remove = c => containers.Remove(c);
            // The registrator reports each container as it is created or removed.
            // StopContainersCollection in the finally block detaches these callbacks again.
            Singleton<PanelContainerRegistrator>.Instance.StartContainersCollection(add, remove);
            try
            {
                var screens = CreateScreens();
                // Creating the container adds it to the list immediately.
                Assert.Equal(new IPanelContainer[] { screens }, containers);
                Assert.Equal("ui/main(Clone)", Shown(screens));

                screens.ShowPanel(screens.Getter("ui/shop"));
                Assert.Equal("ui/shop(Clone)", Shown(screens));
                screens.ShowPanel(screens.Getter("ui/settings"));
                Assert.Equal("ui/settings(Clone)", Shown(screens));
                // Back pops settings and returns to shop below it on the stack.
                screens.Back();
                Assert.Equal("ui/shop(Clone)", Shown(screens));
                screens.ShowPanel(screens.Getter("ui/settings"));
                Shown(screens);
                // With main, shop and settings on the stack, BackToPanel(2) lands on main.
                screens.BackToPanel(2);
                Assert.Equal("ui/main(Clone)", Shown(screens));
                screens.ShowPanel(screens.Getter("ui/shop"));
                Shown(screens);
                screens.ShowPanel(screens.Getter("ui/settings"));
                Shown(screens);
                // BackToFirstPanel returns to the bottom of the stack, which is main.
                screens.BackToFirstPanel();
                Assert.Equal("ui/main(Clone)", Shown(screens));
                screens.HidePanel();
                // After HidePanel, no panel is current.
                Assert.Null(Shown(screens));

                // Clearing the singleton removes the container from the registrator's list.
                Screens.Instance = null;
                Assert.Empty(containers);
            }
            finally
            {
                Singleton<PanelContainerRegistrator>.Instance.StopContainersCollection(add, remove);
            }
        }

        [Fact]
        public void ReopenPanelReloadsTheScreenAndBackStillGoesToThePreviousOne()
        {
            var screens = CreateScreens();
            screens.ShowPanel(screens.Getter("ui/shop"));
            Shown(screens);
            screens.ShowPanel(screens.Getter("ui/settings"));
            Shown(screens);
            var before = screens.CurrentPanel;

            // ReopenPanel makes a new instance of the top screen and keeps the stack below it, so
            // Back still goes to shop.
            screens.ReopenPanel();
            Assert.Equal("ui/settings(Clone)", Shown(screens));
            Assert.NotSame(before, screens.CurrentPanel);

            screens.Back();
            Assert.Equal("ui/shop(Clone)", Shown(screens));
        }

        [Fact]
        public void LeavingAScreenUnloadsItOnlyWhenItUnloadsOnHide()
        {
            var screens = CreateScreens();
            var main = screens.CurrentPanel;
            screens.ShowPanel(screens.Getter("ui/shop"));
            Shown(screens);
            var shop = screens.CurrentPanel;
            screens.ShowPanel(screens.Getter("ui/settings"));
            Shown(screens);

            // main stays loaded. shop has UnloadOnHide, so its instance was destroyed and now
            // compares equal to null.
            Assert.True(screens.Getter("ui/main").IsLoaded);
            Assert.True(main != null);
            Assert.False(screens.Getter("ui/shop").IsLoaded);
            Assert.True(shop == null);
        }

        [Fact]
        public void ABehaviourRemovedAtOnceAfterARequestedRemovalCanBeAddedAgain()
        {
            var panel = new GameObject("panel").AddComponent<Panel>();
            var behaviour = new GameObject("behaviour").AddComponent<BehaviourPanel>();
            panel.Init(null);
            panel.AddBehaviour(behaviour);
            int added = 0;
            panel.EventAddComponent += (p, b) => added++;

            // RemoveBehaviour only requests the removal, and RemoveBehaviourImmediate then removes
            // the behaviour at once. The later AddBehaviour is accepted and raises
            // EventAddComponent exactly once.
            panel.RemoveBehaviour(behaviour);
            panel.RemoveBehaviourImmediate(behaviour);
            panel.AddBehaviour(behaviour);

            Assert.Equal(1, added);
        }

        [Fact]
        public void ShowPanelDuringATransitionIsDroppedButBackShowsTheNewTopAfterIt()
        {
            var screens = CreateScreens();
            Shown(screens);

            screens.ShowPanel(screens.Getter("ui/shop"));
            // This ShowPanel arrives while the shop transition is still running and is dropped, so
            // shop ends up shown.
            screens.ShowPanel(screens.Getter("ui/settings"));
            Assert.Equal("ui/shop(Clone)", Shown(screens));

            screens.ShowPanel(screens.Getter("ui/settings"));
            // ShowPanel starts a transition to settings. Back issued during it is not dropped but
            // applied afterwards, which pops settings and leaves shop shown.
            screens.Back();
            Assert.Equal("ui/shop(Clone)", Shown(screens));
        }
    }
}
