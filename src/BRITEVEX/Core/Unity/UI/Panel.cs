/*
 * Panels move through a small state machine of showing and hiding states, and finish a transition
 * only when none of their BehaviourPanel components reports InProggres. Synchronous Show and Hide
 * set a transitional state that Tick checks every frame. ShowAsync and HideAsync are coroutines
 * that first wait on IWaiter objects and then on the components. Components are collected from the
 * panel's hierarchy in Init; removals are queued in m_shouldRemove and carried out once the
 * component is no longer in progress. Each state change is sent to an optional Animator as an
 * integer, and collectors get add and remove events replayed as they subscribe or unsubscribe.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace BRITEVEX.Core.Unity.UI
{
	public enum PanelState
	{
		/// <summary>
		/// These integer values are written to the Animator's State parameter, so animator
		/// conditions depend on these numbers.
		/// </summary>
		Show			= 0,
		Showing			= 1,
		Hiding			= 2,
		Hide			= 3,
		ShowingAsync	= 4,
		HidingAsync		= 5
	}

	public static class PanelStateExt
	{
		/// <summary>
		/// Only Show and Showing count as visible; ShowingAsync, Hiding, HidingAsync and Hide do
		/// not.
		/// </summary>
		public static bool IsVisible(this PanelState _this)
		{
			return _this == PanelState.Show || _this == PanelState.Showing;
		}

		public static bool IsHide(this PanelState _this)
		{
			return _this == PanelState.Hide;
		}

		public static bool IsShow(this PanelState _this)
		{
			return _this == PanelState.Show;
		}

		public static bool IsHiding(this PanelState _this)
		{
			return _this == PanelState.Hiding || _this == PanelState.HidingAsync;
		}

		public static bool IsShowing(this PanelState _this)
		{
			return _this == PanelState.Showing || _this == PanelState.ShowingAsync;
		}
	}

	public class CallbackWaiter : IWaiter
	{
		private bool m_isStopWaiting;
		private ActionNative m_lambda;

		public CallbackWaiter(ActionNative callback, Action onCallback)
		{
			Assert.Throw("Do not use this class! Fix this and than delete this assert!");

			IsDone = false;
			m_isStopWaiting = false;

			m_lambda = new ActionNative(() =>
			{
				IsDone = true;
				callback -= m_lambda;

				if(!m_isStopWaiting)
				{
					onCallback.SafeInvoke();
				}
			});

			callback += m_lambda;
		}

		public static CallbackWaiter Create(Action callback, Action onCallback)
		{
			return new CallbackWaiter(new ActionNative(callback), new ActionNative(onCallback));
		}

		public IEnumerator				Wait()
		{
			while(!IsDone)
			{
				yield return null;
			}
		}

		public void						StopWait()
		{
			m_isStopWaiting = true;
			m_lambda.SafeInvoke();
		}

		public bool						IsDone { get; protected set; }
	}

	public class Panel : MonoBehaviour
	{
		/// <summary>
		/// Filled by overrides of CreateShowAsyncWaiters or CreateHideAsyncWaiters, and emptied by
		/// WaitAllWaiters as each waiter finishes.
		/// </summary>
		protected SMList<IWaiter>					m_waiters = new SMList<IWaiter>();

		protected SMList<BehaviourPanel>			m_components;
		/// <summary>
		/// Components waiting for removal. Each stays in m_components, and keeps ticking, until it
		/// is no longer in progress.
		/// </summary>
		protected SMList<BehaviourPanel>			m_shouldRemove;

		protected PanelState						m_state = PanelState.Hide;

		protected UnityEngine.Camera				m_camera;

		public IVAction								EventAppearStart;
		public IVAction								EventAppearFinish;
		public IVAction								EventHideStart;
		public IVAction								EventHideFinish;

		public IVAction< Panel, BehaviourPanel>		EventAddComponent;
		public IVAction< Panel, BehaviourPanel>		EventRemoveComponent;

		/// <summary>
		/// Set by ShowAsync and HideAsync just before they call Show or Hide, so those methods pick
		/// the async state. It is cleared at once, so later direct calls use the plain states.
		/// </summary>
		private bool								m_isAsync;

		public virtual void						Init(UnityEngine.Camera cam)
		{
			m_camera = cam;

			// A panel starts hidden and inactive. Behaviours are gathered only here, so ones added
			// later need AddBehaviour.
			m_state = PanelState.Hide;

			m_components = new SMList<BehaviourPanel>();
			m_shouldRemove = new SMList<BehaviourPanel>();

			CollectAndAddBehaviours();

			gameObject.SetActive(false);
		}

		public virtual void						InitSync(UnityEngine.Camera cam)
		{
			Init(cam);
		}

		public virtual void						DeInitSync()
		{
			DeInit();
		}

		public virtual IEnumerator				InitAsync(UnityEngine.Camera cam)
		{
			Init(cam);
			yield break;
		}

		public virtual IEnumerator				DeInitAsync()
		{
			DeInit();
			while(m_components.Count != 0 && m_shouldRemove.Count != 0)
			{
				yield return null;
			}
		}

		public void								StartBehaviourCollection(System.Action<Panel, BehaviourPanel> addCallback, System.Action<Panel, BehaviourPanel> removeCallback)
		{
			EventAddComponent += addCallback;
			EventRemoveComponent += removeCallback;

			if(m_components != null)
			{
				foreach(var item in m_components)
				{
					addCallback(this, item);
				}
			}
		}

		public void								StopBehaviourCollection(System.Action<Panel, BehaviourPanel> addCallback, System.Action<Panel, BehaviourPanel> removeCallback)
		{
			if(m_components != null)
			{
				foreach(var item in m_components)
				{
					removeCallback(this, item);
				}
			}

			EventAddComponent -= addCallback;
			EventRemoveComponent -= removeCallback;
		}

		protected virtual void					CollectAndAddBehaviours()
		{
			// This includes components on this object as well as its children. Without
			// includeInactive, GetComponentsInChildren skips inactive ones.
			SMList<BehaviourPanel> behaviours = new SMList<BehaviourPanel>(gameObject.GetComponentsInChildren<BehaviourPanel>());
			for(int i = 0; i < behaviours.Count; ++i)
			{
				AddBehaviour(behaviours[i]);
			}
		}

		public virtual void						Tick()
		{
			// State is advanced before the components tick. A component that finishes during its
			// own Tick therefore completes the transition on the next frame.
			StateTick();

			// Removals run both before and after the tick loop, so a removal requested during a
			// component's Tick takes effect the same frame if that component is idle.
			ProcessShouldRemoveComponents();

			for(int i = 0; i < m_components.Count; ++i)
			{
				m_components[i].Tick();
			}

			ProcessShouldRemoveComponents();
		}

		private void							ProcessShouldRemoveComponents()
		{
			// The index advances only when nothing is removed, since a removal shifts the list.
			// Entries that are still in progress, or no longer in m_components, stay queued.
			for(int i = 0; i < m_shouldRemove.Count;)
			{
				BehaviourPanel component = m_shouldRemove[i];

				bool contains = false;
				for(int j = 0; j < m_components.Count; ++j)
				{
					if(m_components[j] == component)
					{
						contains = true;
						break;
					}
				}

				if(contains && !component.InProggres)
				{
					EventRemoveComponent.SafeInvoke(this, component);

					component.DeInit();

					m_components.Remove(component);
					m_shouldRemove.Remove(component);
				}
				else
				{
					++i;
				}
			}
		}

		protected virtual void					StateTick()
		{
			bool componentsFinish = true;

			// Only the two synchronous transitions are advanced here. The async states are
			// finished by the ShowAsync and HideAsync coroutines, and the steady states need no
			// work.
			switch(State)
			{
				case PanelState.Show:
				case PanelState.Hide:
				case PanelState.ShowingAsync:
				case PanelState.HidingAsync:
					break;
				case PanelState.Showing:
					// With no components, the transition finishes on the first tick.
					for(int i = 0; i < m_components.Count; ++i)
					{
						if(m_components[i].InProggres)
						{
							componentsFinish = false;
							break;
						}
					}

					if(componentsFinish)
					{
						ShowFinish();
					}
					break;
				case PanelState.Hiding:
					for(int i = 0; i < m_components.Count; ++i)
					{
						if(m_components[i].InProggres)
						{
							componentsFinish = false;
							break;
						}
					}

					if(componentsFinish)
					{
						HideFinish();
					}
					break;
				default:
					throw new Exception("Invalid PanelState " + State);
			}
		}

		public virtual void						DeInit()
		{
			// Queued removals are torn down first, and then the remaining components, each with
			// its remove event raised before DeInit.
			while(m_shouldRemove.Count > 0)
			{
				BehaviourPanel component = m_shouldRemove[0];

				EventRemoveComponent.SafeInvoke(this, component);

				component.DeInit();

				m_shouldRemove.Remove(component);
				m_components.Remove(component);
			}

			while(m_components.Count > 0)
			{
				BehaviourPanel component = m_components[0];

				EventRemoveComponent.SafeInvoke(this, component);

				component.DeInit();

				m_components.Remove(component);

				// A component's DeInit may queue other components for removal; those are torn down
				// here before the outer loop continues.
				if(m_shouldRemove.Count > 0)
				{
					while(m_shouldRemove.Count > 0)
					{
						BehaviourPanel innerComponent = m_shouldRemove[0];

						EventRemoveComponent.SafeInvoke(this, innerComponent);

						innerComponent.DeInit();

						m_shouldRemove.Remove(innerComponent);
						m_components.Remove(innerComponent);
					}
				}
			}
		}

		public virtual void						AddBehaviour(BehaviourPanel behaviour)
		{
			// Duplicates and components awaiting removal are ignored, so a behaviour cannot be
			// re-added before its queued removal completes.
			if(!m_components.Contains(behaviour) && !m_shouldRemove.Contains(behaviour))
			{
				m_components.Add(behaviour);
				behaviour.Init(this);

				EventAddComponent.SafeInvoke(this, behaviour);
			}
		}

		public virtual void						RemoveBehaviour(BehaviourPanel behaviour)
		{
			// Removal is deferred: the component keeps ticking until ProcessShouldRemoveComponents
			// finds it idle.
			if(m_components.Contains(behaviour) && !m_shouldRemove.Contains(behaviour))
			{
				m_shouldRemove.Add(behaviour);
			}
		}

		/// <summary>
		/// Skips both the in-progress check and the queue; no membership is checked before the
		/// event and DeInit run.
		/// </summary>
		public virtual void						RemoveBehaviourImmediate(BehaviourPanel behaviour)
		{
			EventRemoveComponent.SafeInvoke(this, behaviour);
			behaviour.DeInit();
			m_components.Remove(behaviour);
			m_shouldRemove.Remove(behaviour);
		}

		private void							SetAnimatorState()
		{
			Animator animator = GetComponent<Animator>();
			if(animator != null)
			{
				// The Animator needs an integer parameter named State; without an Animator, state
				// changes are not animated.
				animator.SetInteger("State", (int)State);
			}
		}

		public virtual void						Show()
		{
			// The async state is chosen only when ShowAsync has set m_isAsync just before this
			// call.
			State = m_isAsync ? PanelState.ShowingAsync : PanelState.Showing;
			m_isAsync = false;

			// The object is activated before listeners and the Animator are told of the show.
			gameObject.SetActive(true);

			EventAppearStart.SafeInvoke();

			SetAnimatorState();
		}

		protected virtual void					ShowFinish()
		{
			State = PanelState.Show;

			EventAppearFinish.SafeInvoke();

			SetAnimatorState();
		}

		public virtual void						Hide()
		{
			State = m_isAsync ? PanelState.HidingAsync : PanelState.Hiding;
			m_isAsync = false;

			EventHideStart.SafeInvoke();

			SetAnimatorState();
		}

		protected virtual void					HideFinish()
		{
			State = PanelState.Hide;

			EventHideFinish.SafeInvoke();

			// The object is deactivated only once the hide has finished, after the EventHideFinish
			// listeners run.
			gameObject.SetActive(false);

			SetAnimatorState();
		}

		public virtual IEnumerator				ShowAsync()
		{
			// During the waiter phase the state is ShowingAsync, so StateTick leaves the panel
			// alone while this coroutine runs.
			State = PanelState.ShowingAsync;

			CreateShowAsyncWaiters();

			IEnumerator asyncOperation = WaitAllWaiters();
			// The inner enumerator is drained by hand, and each of its steps costs one frame here.
			while(asyncOperation.MoveNext())
			{
				yield return null;
			}

			m_isAsync = true;

			Show();

			asyncOperation = WaitAllComponents();
			while(asyncOperation.MoveNext())
			{
				yield return null;
			}

			ShowFinish();
		}

		public virtual IEnumerator				HideAsync()
		{
			State = PanelState.HidingAsync;

			CreateHideAsyncWaiters();

			IEnumerator asyncOperation = WaitAllWaiters();
			while(asyncOperation.MoveNext())
			{
				yield return null;
			}

			m_isAsync = true;

			Hide();

			asyncOperation = WaitAllComponents();
			while(asyncOperation.MoveNext())
			{
				yield return null;
			}

			HideFinish();
		}

		protected virtual void					CreateShowAsyncWaiters()
		{
			// A base panel has no waiters; overrides can add IWaiter objects after this clear.
			m_waiters.Clear();
		}

		protected virtual void					CreateHideAsyncWaiters()
		{
			m_waiters.Clear();
		}

		private IEnumerator						WaitAllWaiters()
		{
			SMDictionary<IWaiter, IEnumerator> waiterEnumerators = new SMDictionary<IWaiter, IEnumerator>();

			m_waiters.ForEach(w => { waiterEnumerators.Add(w, w.Wait()); });

			// Waiters are polled once per frame. A finished one is removed and the index stepped
			// back so the next is not skipped: with A, B and C where B is done, B is removed at i
			// = 1, i drops to 0, and the next pass checks C at 1.
			while(m_waiters.Count > 0)
			{
				for(int i = 0; i < m_waiters.Count; ++i)
				{
					waiterEnumerators[m_waiters[i]].MoveNext();

					if(m_waiters[i].IsDone)
					{
						m_waiters.Remove(m_waiters[i]);
						--i;
					}
				}

				yield return null;
			}
		}

		private IEnumerator						WaitAllComponents()
		{
			while(true)
			{
				// All returns true for an empty list, so a panel without components finishes
				// straight away.
				if(m_components.All(c => { return !c.InProggres; }))
				{
					break;
				}

				yield return null;
			}
		}

		public virtual AudioSource				GetAudioSource(GameObject receiver)
		{
			return receiver.GetComponent<AudioSource>();
		}

		/// <summary>
		/// The setter is protected, so only Panel and its subclasses change state. The Animator is
		/// updated by the methods that set State, not here.
		/// </summary>
		public PanelState							State
		{
			get
			{
				return m_state;
			}
			protected set
			{
				m_state = value;
			}
		}

		public UnityEngine.Camera					Camera
		{
			set
			{
				m_camera = value;
			}
			get
			{
				return m_camera;
			}
		}
	}

	public class BehaviourPanel: UnityEngine.EventSystems.UIBehaviour
	{
		public ActionNative<BehaviourPanel>	EventDeInited;
		public ActionNative<bool>			EventOnInProgressChange;

		protected Panel	m_panel;

		private bool m_inProgress;

		public virtual void		Init(Panel owner)
		{
			// Each Init resets progress to false, which raises EventOnInProgressChange only if it
			// was true.
			InProggres = false;
			m_panel = owner;
		}

		public virtual void		Tick()
		{

		}

		public virtual void		Check()
		{
		}

		public virtual void		DeInit()
		{
			EventDeInited.SafeInvoke(this);

			m_panel = null;
		}

		public bool				InProggres
		{
			get
			{
				return m_inProgress;
			}
			protected set
			{
				// The event fires only on a real change, and before the stored value updates, so
				// handlers that read InProggres still see the old value.
				if(m_inProgress != value)
				{
					EventOnInProgressChange.SafeInvoke(value);
				}

				m_inProgress = value;
			}
		}

		public string			DebugFullName { get { return "NOT_ENABLE_ASSERT_type_is_" + this.GetType(); } }
	}
}
