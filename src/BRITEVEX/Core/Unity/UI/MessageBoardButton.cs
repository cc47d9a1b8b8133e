/*
 * Drives one button of a message board panel: SetSettings fills in its label and type, and a click
 * passes that type to whoever subscribed to EventClick. Init and DeInit bracket its use by the
 * owning panel.
 */
using UnityEngine;
using UnityEngine.UI;

namespace BRITEVEX.Core.Unity.UI
{
    public class MessageBoardButton : BehaviourPanel
    {
        public ActionNative<MessageBoardButtonType> EventClick;

        [SerializeField]
        private Text m_text;

        public override void Init(Panel owner)
        {
            base.Init(owner);
            // The type stays Disabled until SetSettings gives it one.
            ButtonType = MessageBoardButtonType.Disabled;
        }
        
        public virtual void SetSettings(MessageBoardButtonSettings settings, params object[] args)
        {
            Text = settings.Text.SetMessageArgs(args);
            ButtonType = settings.ButtonType;
        }

        public override void DeInit()
        {
            EventClick = null;
            base.DeInit();
        }

        public virtual void OnPointerClick()
        {
            EventClick.SafeInvoke(ButtonType);
            // Dropping the handlers after one click means listeners get one report per
            // subscription and must subscribe again.
            EventClick = null;
        }

        public string Text
        {
            get { return m_text.text; }

            set { m_text.text = value; }
        }

        public MessageBoardButtonType ButtonType { get; set; }
    }
}
