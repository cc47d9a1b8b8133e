/*
 * Fills a message board's text and buttons from a MessageBoardPanelSettings and sends every button
 * click to a single callback. The settings turn on one button per button setting and hide the
 * rest. The callback is attached to all buttons and detached again on Hide, on new settings or on
 * a new callback, so a reused panel does not report clicks to an earlier message's handler.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace BRITEVEX.Core.Unity.UI
{
	[RequireComponent(typeof(BoxCollider2D))]
	public class MessageBoardPanel : Panel
	{
		[SerializeField]
		private Text			m_message;

		private ActionNative<MessageBoardButtonType>		m_callback;

		[SerializeField]
		private List<MessageBoardButton>	m_buttons = new List<MessageBoardButton>();

		public override void Init(Camera cam)
		{
			base.Init(cam);
		}

		public override void Hide()
		{
			UnsubscribePreviousBtnCallbacks();
			base.Hide();
		}

		public virtual void	SetSettings(MessageBoardPanelSettings settings, params object[] args)
		{
			UnsubscribePreviousBtnCallbacks();

			// There must be at least as many buttons as button settings. For example, 2 settings
			// and 3 buttons show buttons 0 and 1 and hide button 2.
			for(int i = 0; i < settings.ButtonsSettings.Count; ++i)
			{
				m_buttons[i].gameObject.SetActive(true);
				m_buttons[i].SetSettings(settings.ButtonsSettings[i], args);
			}

			for(int i = settings.ButtonsSettings.Count; i < m_buttons.Count; ++i)
			{
				m_buttons[i].gameObject.SetActive(false);
			}

			Message = settings.Message.SetMessageArgs(args);
			Priority = settings.Priority;
		}

		public ActionNative<MessageBoardButtonType>	Callback
		{
			protected get
			{
				return m_callback;
			}

			set
			{
				UnsubscribePreviousBtnCallbacks();

				m_buttons.ForEach( btn => { btn.EventClick += value; } );

				m_callback = value;
			}
		}

		private void UnsubscribePreviousBtnCallbacks()
		{
			if(m_callback != null)
			{
				// The delegate that was stored is removed from each button before it is forgotten.
				m_buttons.ForEach( btn => { btn.EventClick -= m_callback; } );

				m_callback = null;
			}
		}

		public List<MessageBoardButton>				Buttons
		{
			get
			{
				return m_buttons;
			}
		}

		public int									Priority { get; set; }
		public string								Message
		{
			set
			{
				m_message.text = value;
			}
			get
			{
				return m_message.text;
			}
		}
	}
}
