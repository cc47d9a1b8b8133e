/*
 * Serializable data for one message. It holds a priority that the container compares to decide
 * whether the message replaces or waits behind the current board, the text that SetMessageArgs
 * combines with the message arguments, and one settings entry per button to show.
 */
using System.Collections.Generic;
using UnityEngine;

namespace BRITEVEX.Core.Unity.UI
{
	[System.Serializable]
	public class MessageBoardPanelSettings
	{
		[SerializeField]
		private int							m_priority = 0;

		[SerializeField]
		private string						m_message = string.Empty;

		[SerializeField]
		private List<MessageBoardButtonSettings>	m_buttonsSettings = new List<MessageBoardButtonSettings>();

		public ActionNative<MessageBoardButtonType>		Callback { get; set; }

		public int									Priority
		{
			set
			{
				m_priority = value;
			}
			get
			{
				return m_priority;
			}
		}

		public string								Message
		{
			set
			{
				m_message = value;
			}
			get
			{
				return m_message;
			}
		}

		public List<MessageBoardButtonSettings>		ButtonsSettings
		{
			get
			{
				return m_buttonsSettings;
			}
		}
	}
}
