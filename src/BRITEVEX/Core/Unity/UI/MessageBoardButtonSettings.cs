/*
 * Serializable label and type for one message board button, both editable in the Unity inspector.
 * By default the label is empty and the type is Disabled.
 */
namespace BRITEVEX.Core.Unity.UI {
    using UnityEngine;

    [System.Serializable]
    public class MessageBoardButtonSettings {
        [SerializeField]
        private string m_text = string.Empty;

        [SerializeField]
        private MessageBoardButtonType m_buttonType = MessageBoardButtonType.Disabled;

        /// <summary>
        /// Sets both values through the properties, which store them as given.
        /// </summary>
        public MessageBoardButtonSettings(string text, MessageBoardButtonType type) {
            Text = text;
            ButtonType = type;
        }

        public string Text {
            get {
                return m_text;
            }
            set {
                m_text = value;
            }
        }

        public MessageBoardButtonType ButtonType {
            get {
                return m_buttonType;
            }
            set {
                m_buttonType = value;
            }
        }
    }
}
