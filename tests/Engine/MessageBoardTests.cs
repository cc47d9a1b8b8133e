/*
 * Tests MessageBoardContainer, which shows prioritised message boards with formatted text and
 * buttons. Boards is a minimal container whose Show builds settings with one Disabled-type button
 * labelled "OK {0}" and hands them to the first board. CreateBoards registers a container prefab
 * and wires a board and a button through the private fields the inspector would fill. It calls
 * InitInstance last and returns the resulting instance. Tests advance frames with Step so that
 * show and hide transitions can finish.
 */
using System;
using System.Collections.Generic;
using BRITEVEX.Core.Unity.UI;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using Assert = Xunit.Assert;

namespace Tests.Engine
{
    public class MessageBoardTests : EngineTestBase
    {
        class Boards : MessageBoardContainer<Boards>
        {
            public bool Show(int priority, string message, Action<MessageBoardButtonType> callback, params object[] args)
            {
                var settings = new MessageBoardPanelSettings { Priority = priority, Message = message };
                settings.ButtonsSettings.Add(new MessageBoardButtonSettings("OK {0}", MessageBoardButtonType.Disabled));
                // The args format both the message and the button label, so "sword" fills "Buy
                // {0}?" and "OK {0}".
                return ShowMessage(m_messageBoards[0], settings, callback, args);
            }

            public MessageBoardPanel Board { get { return m_messageBoards[0]; } }
        }

        // A container prefab with one board (a message text and one button) as the inspector would set it.
        static Boards CreateBoards()
        {
            // The container resource is registered before InitInstance is called at the end.
            var container = Resources.Register("prefabs/scripts/UI/panel_conatainers/Boards", new GameObject("Boards"));
            var boards = container.AddComponent<Boards>();
            var board = new GameObject("board");
            board.transform.parent = container.transform;
            var panel = board.AddComponent<MessageBoardPanel>();
            SetSerialized(panel, typeof(MessageBoardPanel), "m_message", board.AddComponent<Text>());
            var button = new GameObject("button");
            button.transform.parent = board.transform;
            var boardButton = button.AddComponent<MessageBoardButton>();
            SetSerialized(boardButton, typeof(MessageBoardButton), "m_text", button.AddComponent<Text>());
            panel.Buttons.Add(boardButton);
            // The board list field is declared on the generic base, so reflection looks it up on
            // MessageBoardContainer<Boards>.
            SetSerialized(boards, typeof(MessageBoardContainer<Boards>), "m_messageBoards", new List<MessageBoardPanel> { panel });
            Boards.InitInstance();
            return Boards.Instance;
        }

        [Fact]
        public void ShownMessageReportsTheClickedButtonAndAllHiddenAfterHiding()
        {
            var boards = CreateBoards();
            int allHidden = 0;
            boards.EventAllMessageBoardsHidden += () => allHidden++;
            var clicks = new List<MessageBoardButtonType>();

            Assert.True(boards.Show(1, "Buy {0}?", clicks.Add, "sword"));
            // One frame completes the show transition.
            Step(1);
            Assert.Equal(PanelState.Show, boards.Board.State);
            Assert.Equal("Buy sword?", boards.Board.Message);
            Assert.Equal("OK sword", boards.Board.Buttons[0].Text);

            boards.Board.Buttons[0].OnPointerClick();
            // The second click is ignored, because the callback fires only once per shown message.
            boards.Board.Buttons[0].OnPointerClick();
            Assert.Equal(new[] { MessageBoardButtonType.Disabled }, clicks);

            boards.HidePanel();
            // Hiding takes two frames, after which EventAllMessageBoardsHidden has fired once.
            Step(2);
            Assert.Equal(PanelState.Hide, boards.Board.State);
            Assert.Equal(1, allHidden);
        }

        [Fact]
        public void OnlyAHigherPriorityReplacesTheShownOrTheQueuedMessage()
        {
            var boards = CreateBoards();
            int defaults = 0;
            boards.EventDefaultCallback += () => defaults++;
            var clicks = new List<string>();

            Assert.True(boards.Show(5, "five", t => clicks.Add("five")));
            Step(1);
            // An equal priority cannot replace the shown message. A higher one starts hiding it
            // and raises EventDefaultCallback for the displaced message, whose own callback never
            // runs.
            Assert.False(boards.Show(5, "other five", t => clicks.Add("other five")));
            Assert.True(boards.Show(10, "ten", t => clicks.Add("ten")));
            Assert.Equal(PanelState.Hiding, boards.Board.State);
            Assert.Equal(1, defaults);
            // While "ten" is waiting to be shown, a lower priority cannot replace it either.
            Assert.False(boards.Show(1, "one", t => clicks.Add("one")));

            Step(3);
            Assert.Equal("ten", boards.Board.Message);
            boards.Board.Buttons[0].OnPointerClick();
            // Only the callback of the message that was finally clicked runs.
            Assert.Equal(new[] { "ten" }, clicks);
        }
    }
}
