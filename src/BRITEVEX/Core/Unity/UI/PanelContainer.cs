/*
 * Manages a stack of UI panels for one singleton container. At Init, each configured PanelLoadDesc
 * gets a PanelGetter, and the start panel is loaded synchronously and pushed. Later navigation
 * pushes or pops getters and starts a coroutine that hides and unloads the current panel, then
 * loads and shows the next. While a transition runs, m_isNextPanelLoading blocks new ShowPanel and
 * ReopenPanel calls. Back and Hide requests during a transition only edit the stack and set
 * m_panelShowingAborted, and the coroutine replays a transition to the new stack top when it ends.
 * The container registers with PanelContainerRegistrator at Init and deregisters at DeInit.
 */
using UnityEngine;
using System.Collections;
using System;

namespace BRITEVEX.Core.Unity.UI
{
	public class PanelContainer<T> : SingletonGameObject<T>, ITickable, IPanelContainer where T : SingletonGameObject<T>, new()
	{
		static PanelContainer()
		{
			// Each closed generic type has its own static constructor and statics, so the prefab
			// path and the Camera are per concrete container type, built from that type's name.
			SingletonGameObject<T>.sm_prefabPath = "prefabs/scripts/UI/panel_conatainers/" + typeof(T).Name;
			PanelContainer<T>.Camera = null;
		}

		/// <summary>
		/// One entry per panel this container can show; StartPanelDescIndex indexes this list, and
		/// each entry becomes a key of m_panelGetters.
		/// </summary>
		[SerializeField] private System.Collections.Generic.List<PanelLoadDesc> m_panelLoadDescs = new System.Collections.Generic.List<PanelLoadDesc>();

		/// <summary>
		/// Used directly as a list index by ShowStartPanel, so it must be within m_panelLoadDescs.
		/// </summary>
		[SerializeField, HideInInspector] private int m_startPanelDescIndex = 0;

		public Panel CurrentPanel { get { return m_currPanel; } }

		public System.Collections.Generic.List<PanelLoadDesc> PanelLoadDescs { get { return m_panelLoadDescs; } set { m_panelLoadDescs = value; } }
		public int StartPanelDescIndex { get { return m_startPanelDescIndex; } set { m_startPanelDescIndex = value; } }

		public static new void InitInstance() { SingletonGameObject<T>.InitInstance(); }

		public new static T Instance { get { return SingletonGameObject<T>.Instance; } set { SingletonGameObject<T>.Instance = value; } }

		/// <summary>
		/// The order matters: the stack must exist before ShowStartPanel pushes onto it, and every
		/// getter must exist before the start panel is looked up. Registration comes last, so
		/// registrator observers see a container that is already showing its start panel.
		/// </summary>
		protected override void Init()
		{
			base.Init();
			
			m_panelGettersStack = new System.Collections.Generic.Stack<PanelGetter>();

			var enumerator = m_panelLoadDescs.GetEnumerator();
			while(enumerator.MoveNext())
			{
				LoadPanel(enumerator.Current);
			}

			ShowStartPanel();

			Singleton<PanelContainerRegistrator>.Instance.RegisterPanelContainer(this);
		}

		/// <summary>
		/// Drives the getter's load iterator to completion in this call without waiting a frame; a
		/// desc that takes longer than 10 real seconds makes this throw.
		/// </summary>
		protected virtual void ShowStartPanel()
		{
			var desc = m_panelLoadDescs[StartPanelDescIndex];
			var panelGetter = m_panelGetters[m_panelLoadDescs[StartPanelDescIndex]];
			var enumerator = panelGetter.LoadPanel(Camera);

			var time = Time.realtimeSinceStartup;
			while(enumerator.MoveNext())
			{
				if(Time.realtimeSinceStartup - time > 10) // Максимальное ожидание 10 секунд.
					throw new Exception("Start panel must be sync!!!");
			}

			// The last value LoadPanel yields is the panel itself, whether it was just loaded or
			// already alive.
			m_currPanel = enumerator.Current as Panel;

			// This getter becomes the bottom of the history, which BackToFirstPanel stops at.
			m_panelGettersStack.Push(panelGetter);

			m_currPanel.Show();
			EventPanelShowInternal.SafeInvoke(this, m_currPanel);
		}

		private ActionNative<IPanelContainer, Panel> EventPanelShowInternal;
		private ActionNative<IPanelContainer, Panel> EventPanelHideInternal;

		/// <summary>
		/// Get the panel getter by path.
		/// </summary>
		protected virtual PanelGetter GetPanelGetter(string path)
		{
			PanelGetter val = null;
			var desc = m_panelLoadDescs.Find(d => d.PanelPath == path);
			if(desc != null && m_panelGetters.ContainsKey(desc))
				val = m_panelGetters[desc];
			return val;
		}

		#region ITickable implementation

		/// <summary>
		/// m_currPanel is null between unloading one panel and loading the next, so no panel ticks
		/// during that gap.
		/// </summary>
		public virtual void Tick()
		{
			if(m_currPanel != null)
				m_currPanel.Tick();
		}

		#endregion

		/// <summary>
		/// Each getter's DeInit still fires EventUnload for a loaded panel before the handlers are
		/// removed, so unload subscribers hear about every loaded panel. StopAllCoroutines stops
		/// every coroutine on this behaviour, not only the transition.
		/// </summary>
		protected override void DeInit()
		{
			Singleton<PanelContainerRegistrator>.Instance.DeregisterPanelContainer(this);

			if(m_isNextPanelLoading)
				StopAllCoroutines();

			using(var enumerator = m_panelGetters.GetEnumerator())
			{
				while(enumerator.MoveNext())
				{
					var val = enumerator.Current.Value;
					val.DeInit();
					val.EventLoad -= this.OnPanelLoad;
					val.EventUnload -= this.OnPanelUnload;
				}
			}

			m_panelGetters.Clear();
			base.DeInit();
		}

		/// <summary>
		/// While a transition runs, the call is ignored entirely and nothing is pushed. Otherwise
		/// the current getter is taken only if a panel is actually showing.
		/// </summary>
		public virtual void ShowPanel(PanelGetter nextPanelGetter)
		{
			if(!m_isNextPanelLoading)
			{
				PanelGetter currPanelGetter = null;
				if(m_currPanel != null && m_panelGettersStack.Count > 0)
					currPanelGetter = m_panelGettersStack.Peek();

				m_panelGettersStack.Push(nextPanelGetter);

				ShowPanel(currPanelGetter, nextPanelGetter);
			}
		}

		/// <summary>
		/// Override point for how a transition is run; the base starts the coroutine on this
		/// behaviour.
		/// </summary>
		protected virtual void ShowPanel(PanelGetter currentPanelGetter, PanelGetter nextPanelGetter)
		{
			StartCoroutine(ShowPanelAsync(currentPanelGetter, nextPanelGetter));
		}

		/// <summary>
		/// True from the start to the end of ShowPanelAsync; ShowPanel and ReopenPanel do nothing
		/// while it is set, and BackToPanel and HidePanel only defer.
		/// </summary>
		protected bool m_isNextPanelLoading = false;

		/// <summary>
		/// Each inner iterator is advanced once per frame through yield return null, so a
		/// transition spans at least as many frames as its slowest step.
		/// </summary>
		protected virtual IEnumerator ShowPanelAsync(PanelGetter current, PanelGetter next)
		{
			m_isNextPanelLoading = true;
			OnStartShowPanelAsync();
			IEnumerator asyncOperation = null;
			if(current != null)
			{
				// A panel that is not visible is only unloaded, and no hide event is raised for
				// it.
				if(m_currPanel.State.IsVisible())
				{
					asyncOperation = m_currPanel.HideAsync();
					EventPanelHideInternal.SafeInvoke(this, m_currPanel);
					while(asyncOperation.MoveNext()) yield return null;
				}

				var asyncOperation2 = current.UnloadPanel();
				while(asyncOperation2.MoveNext())
				{
					// UnloadPanel yields 1 right after destroying the panel object, so m_currPanel
					// is dropped as soon as it is gone. A sync or keep-alive unload yields only 3.
					if(asyncOperation2.Current == 1) m_currPanel = null;
					yield return null;
				}
			}
			// Also covers the cases where there was no current getter or the panel was kept alive.
			m_currPanel = null;
			if(next != null)
			{			
				asyncOperation = next.LoadPanel(Camera);
				while(asyncOperation.MoveNext()) yield return null;
				m_currPanel = asyncOperation.Current as Panel;

				// If Back or Hide arrived during loading, the panel is loaded but never shown, and
				// the replay below treats it as the current panel to unload.
				if(!m_panelShowingAborted)
				{
					asyncOperation = ShowNextPanelAsync();
					while(asyncOperation.MoveNext()) yield return null;
				}
			}
			m_isNextPanelLoading = false;
			OnFinishShowPanelAsync();
			// Example: the stack is A,B and ShowPanel(C) pushes C and starts loading it. Back pops
			// C and sets the flag. C loads but is not shown, then ShowPanel(C,B) unloads C and
			// shows B. Both flags are reset first, so the replay runs as a fresh transition.
			if(m_panelShowingAborted)
			{
				m_panelShowingAborted = false;
				if(m_panelGettersStack.Count > 0)
					ShowPanel(next, m_panelGettersStack.Peek());
				else
					ShowPanel(next, null);
			}
		}

		/// <summary>
		/// The base versions of this hook and OnFinishShowPanelAsync call Assert.Throw, so a
		/// concrete container overrides both. They run at the start and end of every transition.
		/// </summary>
		protected virtual void OnStartShowPanelAsync()
		{
			Assert.Throw("This method must be overridden!");
		}

		protected virtual void OnFinishShowPanelAsync()
		{
			Assert.Throw("This method must be overridden!");
		}

		/// <summary>
		/// Forwards a getter's load to container-level subscribers, with this container as the
		/// sender.
		/// </summary>
		private void OnPanelLoad(PanelGetter panelGetter)
		{
			EventPanelLoadInternal.SafeInvoke(this, panelGetter, panelGetter.Panel);
		}

		private void OnPanelUnload(PanelGetter panelGetter)
		{
			EventPanelUnloadInternal.SafeInvoke(this, panelGetter, panelGetter.Panel);
		}

		/// <summary>
		/// The show event is raised before the first step of the show animation.
		/// </summary>
		protected virtual IEnumerator ShowNextPanelAsync()
		{
			var asyncOperation = m_currPanel.ShowAsync();
			EventPanelShowInternal.SafeInvoke(this, m_currPanel);
			while(asyncOperation.MoveNext()) yield return null;
		}

		/// <summary>
		/// A new subscriber is told at once about a panel that is already visible, so it starts
		/// with the same state as earlier subscribers.
		/// </summary>
		public void StartShowedPanelCollection(Action<IPanelContainer, Panel> showCallback, Action<IPanelContainer, Panel> hideCallback)
		{
			EventPanelShowInternal += showCallback;
			EventPanelHideInternal += hideCallback;

			if(CurrentPanel != null && CurrentPanel.State.IsVisible())
				showCallback.SafeInvoke(this, CurrentPanel);
		}

		/// <summary>
		/// The mirror of Start: the hide callback is called for a visible panel before
		/// unsubscribing, so each show the observer got is balanced by a hide.
		/// </summary>
		public void StopShowedPanelCollection(Action<IPanelContainer, Panel> showCallback, Action<IPanelContainer, Panel> hideCallback)
		{
			if(CurrentPanel != null && CurrentPanel.State.IsVisible())
				hideCallback.SafeInvoke(this, CurrentPanel);
			EventPanelHideInternal -= hideCallback;
			EventPanelShowInternal -= showCallback;
		}

		private ActionNative<IPanelContainer, PanelGetter, Panel> EventPanelLoadInternal;
		private ActionNative<IPanelContainer, PanelGetter, Panel> EventPanelUnloadInternal;

		/// <summary>
		/// Replays a load for every getter whose panel is already loaded; StopLoadedPanelCollection
		/// replays the matching unloads.
		/// </summary>
		public void StartLoadedPanelCollection(Action<IPanelContainer, PanelGetter, Panel> loadCallback, Action<IPanelContainer, PanelGetter, Panel> unloadCallback)
		{
			EventPanelLoadInternal += loadCallback;
			EventPanelUnloadInternal += unloadCallback;

			var enumerator = m_panelGetters.GetEnumerator();
			while(enumerator.MoveNext())
			{
				var panelGetter = enumerator.Current;
				if(panelGetter.Value.IsLoaded)
					loadCallback.SafeInvoke(this, panelGetter.Value, panelGetter.Value.Panel);
			}
		}

		public void StopLoadedPanelCollection(Action<IPanelContainer, PanelGetter, Panel> loadCallback, Action<IPanelContainer, PanelGetter, Panel> unloadCallback)
		{
			var enumerator = m_panelGetters.GetEnumerator();
			while(enumerator.MoveNext())
			{
				var panelGetter = enumerator.Current;
				if(panelGetter.Value.IsLoaded)
					unloadCallback.SafeInvoke(this, panelGetter.Value, panelGetter.Value.Panel);
			}
			EventPanelLoadInternal -= loadCallback;
			EventPanelUnloadInternal -= unloadCallback;
		}

		public virtual void ReopenPanel()
		{
			if(!m_isNextPanelLoading)
			{
				// Stack<T>.Peek throws on an empty stack. The stack is left as it is, so Back
				// afterwards goes to the previous screen.
				var panelGetter = m_panelGettersStack.Peek();
				// The same getter is passed as both current and next, so the panel is hidden,
				// unloaded if its desc says so, then loaded and shown again.
				ShowPanel(panelGetter, panelGetter);
			}
		}

		public virtual void Back()
		{
			// Pops one entry. HideAllPanels pops every entry, so nothing is shown afterwards.
			// BackToFirstPanel pops all but the bottom one; for example, a stack of 3 loses 2.
			BackToPanel(1);
		}

		public virtual void HideAllPanels()
		{
			BackToPanel(m_panelGettersStack.Count);
		}

		public virtual void BackToFirstPanel()
		{
			BackToPanel(m_panelGettersStack.Count - 1);
		}

		/// <summary>
		/// index is a count of pops, not a stack position, and Stack&lt;T&gt;.Pop throws if it
		/// exceeds Count. The top is read before popping because it is the panel being shown or
		/// loaded, which the transition must hide. On an empty stack nothing happens.
		/// </summary>
		public virtual void BackToPanel(int index)
		{
			if(m_panelGettersStack.Count > 0)
			{
				var panelGetter = m_panelGettersStack.Peek();
				for(int i = 0; i < index; i++) m_panelGettersStack.Pop();
				if(m_isNextPanelLoading)
				{
					m_panelShowingAborted = true;
				}
				else
				{
					PanelGetter nextPanelGetter = null;
					if(m_panelGettersStack.Count > 0)
						nextPanelGetter = m_panelGettersStack.Peek();
					ShowPanel(panelGetter, nextPanelGetter);
				}
			}
		}

		public virtual void HidePanel()
		{
			if(m_panelGettersStack.Count > 0)
			{
				var panelGetter = m_panelGettersStack.Peek();
				// The whole history is cleared, so a later Back has nothing to return to.
				m_panelGettersStack.Clear();
				if(m_isNextPanelLoading)
				{
					m_panelShowingAborted = true;
				}
				else
				{
					ShowPanel(panelGetter, null);
				}
			}
		}

		public virtual void LoadPanel(PanelLoadDesc desc)
		{
			var panelGetter = new PanelGetter(desc, transform);
			// Handlers are attached before Init, so a LoadOnStart panel's load event reaches
			// subscribers.
			panelGetter.EventLoad += this.OnPanelLoad;
			panelGetter.EventUnload += this.OnPanelUnload;
			panelGetter.Init(Camera);
			m_panelGetters.Add(desc, panelGetter);
		}

		/// <summary>
		/// Passed to every panel load and init, so it should be set before the container's Init
		/// runs.
		/// </summary>
		public static Camera Camera { get; set; }

		protected Panel m_currPanel;

		/// <summary>
		/// The top is the panel that is shown or being shown; lower entries are what Back returns
		/// to.
		/// </summary>
		protected System.Collections.Generic.Stack<PanelGetter> m_panelGettersStack = new System.Collections.Generic.Stack<PanelGetter>();

		protected System.Collections.Generic.SMDictionary<PanelLoadDesc, PanelGetter> m_panelGetters = new System.Collections.Generic.SMDictionary<PanelLoadDesc, PanelGetter>();

		/// <summary>
		/// Set by BackToPanel and HidePanel during a transition, and cleared by the coroutine
		/// before it replays.
		/// </summary>
		private bool m_panelShowingAborted = false;
	}
}
