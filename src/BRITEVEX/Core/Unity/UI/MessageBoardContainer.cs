/*
 * Keeps a pool of message-board panels and shows at most one at a time, with room for one more
 * message waiting behind it. ShowMessage either shows a board at once or stores it in the m_next
 * fields and starts hiding the current board. Tick drives the current panel and, once it reaches
 * the Hide state, shows the stored board or raises EventAllMessageBoardsHidden. Show, hide, load
 * and unload are reported to collectors subscribed through the Start/Stop collection methods,
 * which also replay the current state to the collector being added or removed. Init must run
 * before any message is shown, since it initialises every board with the shared static Camera and
 * registers the container.
 */
using System.Collections.Generic;
using UnityEngine;

namespace BRITEVEX.Core.Unity.UI
{
	public abstract class MessageBoardContainer<T> : SingletonGameObject<T>, ITickable, IPanelContainer
		where T: SingletonGameObject<T>, new()
	{
		public ActionNative			EventAllMessageBoardsHidden;
		public ActionNative			EventDefaultCallback;
		public ActionNative			EventShowMessage;
		public ActionNative			EventHideMessage;

		private ActionNative<IPanelContainer, Panel>		EventPanelShowInternal;
		private ActionNative<IPanelContainer, Panel>		EventPanelHideInternal;

		private ActionNative<IPanelContainer, PanelGetter, Panel>	EventPanelLoadInternal;
		private ActionNative<IPanelContainer, PanelGetter, Panel>	EventPanelUnloadInternal;

		[SerializeField]
		protected List<MessageBoardPanel>	m_messageBoards = new List<MessageBoardPanel>();

		protected MessageBoardPanel			m_currMB;
		private MessageBoardPanel			m_nextMBPanel;

		private object[]					m_nextMsgArgs;

		private MessageBoardPanelSettings	m_nextMBSettings;
		private ActionNative<MessageBoardButtonType>		m_nextMBCallback;

		static MessageBoardContainer()
		{
			// Camera is a static of the closed generic type, so each container type T has its own
			// value, and it must be assigned before Init hands it to the boards.
			MessageBoardContainer<T>.Camera = null;
			// Runs once per closed type, so a container type named Foo gets a path ending in
			// "panel_conatainers/Foo".
			SingletonGameObject<T>.sm_prefabPath = "prefabs/scripts/UI/panel_conatainers/" + typeof(T).Name;
		}

		public static void InitInstance()
		{
			SingletonGameObject<T>.InitInstance();
		}

		public static T Instance
		{
			get
			{
				return SingletonGameObject<T>.Instance;
			}
			set
			{
				SingletonGameObject<T>.Instance = value;
			}
		}

		protected override void Init()
		{
			base.Init();

			// Boards receive whatever Camera holds at this moment; the static constructor leaves
			// it null.
			m_messageBoards.ForEach(p => { p.Init(MessageBoardContainer<T>.Camera); });
			m_messageBoards.ForEach(p => { p.gameObject.SetActive(false); });

			// Load notifications pass null as the PanelGetter. Only collectors already subscribed
			// hear these; later ones get a replay in StartLoadedPanelCollection.
			m_messageBoards.ForEach(p => { EventPanelLoadInternal.SafeInvoke(this, null, p); });

			// Registration comes last, so the registrator receives a container whose boards are
			// already initialised and deactivated.
			Singleton<PanelContainerRegistrator>.Instance.RegisterPanelContainer(this);
		}

		protected override void DeInit()
		{
			// A board that is still current is hidden and EventAllMessageBoardsHidden is raised
			// here, rather than waiting for Tick to see the Hide state.
			if(m_currMB != null)
			{
				HidePanel();

				m_currMB = null;

				EventAllMessageBoardsHidden.SafeInvoke();
			}

			// A waiting message is dropped without being shown, and its callback is not invoked.
			if(m_nextMBPanel != null)
			{
				m_nextMBPanel = null;
				m_nextMBSettings = null;
				m_nextMBCallback = null;
				m_nextMsgArgs = null;
			}

			Singleton<PanelContainerRegistrator>.Instance.DeregisterPanelContainer(this);

			// Collectors are told of the unload while the boards are still initialised; teardown
			// follows.
			m_messageBoards.ForEach(p => { EventPanelUnloadInternal.SafeInvoke(this, null, p); });

			m_messageBoards.ForEach(p => { p.DeInit(); });
			m_messageBoards.ForEach(p => { p.gameObject.SetActive(false); });

			base.DeInit();
		}

		protected bool ShowMessage(MessageBoardPanel mbPanel, MessageBoardPanelSettings mbSettings, System.Action<MessageBoardButtonType> callback, params object[] args)
		{
			// Returns true when the message is shown now or stored as the next one. For example,
			// with the current board at priority 3 and already hiding, and a waiting message at
			// priority 4: a new priority 6 message replaces the waiting one, while a priority 4
			// message is rejected by the second check.
			if(m_currMB != null)
			{
				// Returns false when the new message does not outrank a visible board. A board
				// that is already hiding takes it as the next one, unless the queued one outranks it.
				if(mbSettings.Priority <= m_currMB.Priority && m_currMB.State.IsVisible())
				{
					return false;
				}

				// A message queued earlier is replaced only by one that outranks it, so at most one
				// message waits.
				if(m_nextMBPanel != null && mbSettings.Priority <= m_nextMBSettings.Priority)
				{
					return false;
				}

				m_nextMBPanel = mbPanel;
				m_nextMBSettings = mbSettings;
				// The callback is wrapped and stored here; it is attached to the panel's buttons
				// only when Tick shows this board.
				m_nextMBCallback = new ActionNative<MessageBoardButtonType>(callback);
				m_nextMsgArgs = args;

				// A board that is already hiding gets no second Hide, because Tick shows the
				// stored board once the hide completes. EventDefaultCallback is raised only when a
				// visible board is pushed aside by a higher-priority message.
				if(m_currMB.State.IsVisible())
				{
					HidePanel();
					EventDefaultCallback.SafeInvoke();
				}
			}
			else
			{
				SetSettingsAndShowPanel(mbPanel, mbSettings, callback, args);
			}

			return true;
		}

		private void SetSettingsAndShowPanel(MessageBoardPanel mbPanel, MessageBoardPanelSettings mbSettings, System.Action<MessageBoardButtonType> callback, params object[] args)
		{
			// SetSettings and the Callback setter each detach the callback left from the board's
			// previous message, so a reused board does not report clicks to an earlier handler.
			mbPanel.SetSettings(mbSettings, args);

			mbPanel.Callback = new ActionNative<MessageBoardButtonType>(callback);

			mbPanel.Show();
			// The board becomes current before collectors and EventShowMessage are notified, so
			// they can read it in its Showing state.
			m_currMB = mbPanel;

			EventPanelShowInternal.SafeInvoke(this, m_currMB);

			EventShowMessage.SafeInvoke();
		}

		public virtual void Tick()
		{
			if(m_currMB != null)
			{
				m_currMB.Tick();

				// Hide is reached only after the panel's HideFinish has run, so a waiting board
				// appears only after the previous one is fully hidden and inactive.
				if(m_currMB.State == PanelState.Hide)
				{
					m_currMB = null;

					if(m_nextMBPanel != null)
					{
						SetSettingsAndShowPanel(m_nextMBPanel, m_nextMBSettings, m_nextMBCallback, m_nextMsgArgs);

						// The stored fields are cleared only after the board is shown, because
						// SetSettingsAndShowPanel reads all of them.
						m_nextMBPanel = null;
						m_nextMBSettings = null;
						m_nextMBCallback = null;
						m_nextMsgArgs = null;
					}
					else
					{
						EventAllMessageBoardsHidden.SafeInvoke();
					}
				}
			}
		}

		public virtual void HidePanel()
		{
			// Needs a non-null m_currMB. The callers in this class check for it first, and
			// m_currMB stays set until Tick sees the Hide state.
			m_currMB.Hide();

			EventPanelHideInternal.SafeInvoke(this, m_currMB);

			EventHideMessage.SafeInvoke();
		}

		public void StartShowedPanelCollection(System.Action<IPanelContainer, Panel> showCallback, System.Action<IPanelContainer, Panel> hideCallback)
		{
			// The collector subscribes first, and then only it is given the visible board, so
			// other subscribers hear no duplicate show.
			EventPanelShowInternal += showCallback;
			EventPanelHideInternal += hideCallback;

			if(m_currMB != null && m_currMB.State.IsVisible())
			{
				showCallback.SafeInvoke(this, m_currMB);
			}
		}

		public void StopShowedPanelCollection(System.Action<IPanelContainer, Panel> showCallback, System.Action<IPanelContainer, Panel> hideCallback)
		{
			// This reverses the start: this collector is told the visible board is hidden before
			// it unsubscribes, so its record of shown panels ends empty.
			if(m_currMB != null && m_currMB.State.IsVisible())
			{
				hideCallback.SafeInvoke(this, m_currMB);
			}

			EventPanelHideInternal -= hideCallback;
			EventPanelShowInternal -= showCallback;
		}

		public void StartLoadedPanelCollection(System.Action<IPanelContainer, PanelGetter, Panel> loadCallback, System.Action<IPanelContainer, PanelGetter, Panel> unloadCallback)
		{
			EventPanelLoadInternal += loadCallback;
			EventPanelUnloadInternal += unloadCallback;

			// Every board in the pool counts as loaded from Init onward, so each one is replayed
			// with a null PanelGetter.
			foreach(var item in m_messageBoards)
			{
				loadCallback.SafeInvoke(this, null, item);
			}
		}

		public void StopLoadedPanelCollection(System.Action<IPanelContainer, PanelGetter, Panel> loadCallback, System.Action<IPanelContainer, PanelGetter, Panel> unloadCallback)
		{
			foreach(var item in m_messageBoards)
			{
				unloadCallback.SafeInvoke(this, null, item);
			}

			EventPanelLoadInternal -= loadCallback;
			EventPanelUnloadInternal -= unloadCallback;
		}

		public static Camera						Camera { get; set; }
	}
}
