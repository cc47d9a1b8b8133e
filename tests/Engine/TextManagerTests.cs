/*
 * Checks how TextManager picks its language file from Application.systemLanguage, translates ids,
 * marks missing ones and announces language changes. The constructor registers in-memory XML word
 * lists under the resource paths the manager reads: an English list with an empty entry and a
 * German one. Each test sets the system language before calling InitInstance.
 */
using System.Collections.Generic;
using BRITEVEX.Core.Unity;
using UnityEngine;
using Xunit;
using Assert = Xunit.Assert;

namespace Tests.Engine
{
    public class TextManagerTests : EngineTestBase
    {
        public TextManagerTests()
        {
            // The "empty" entry has empty text, which the second test expects HasTranslate to
            // treat as having no translation.
            Resources.Register("config/languages/english", new TextAsset("<words><word id=\"hello\" text=\"Hello {0}\"/><word id=\"empty\" text=\"\"/></words>"));
            Resources.Register("config/languages/german", new TextAsset("<words><word id=\"hello\" text=\"Hallo {0}\"/></words>"));
        }

        [Fact]
        public void TranslatesFromTheSystemLanguageFileAndMarksMissingIds()
        {
            Application.systemLanguage = SystemLanguage.German;
            TextManager.InitInstance();

            Assert.Equal("german", TextManager.Instance.CurrentLanguage);
            Assert.Equal("Hallo Bob", "hello".Translate().SetMessageArgs("Bob"));
            Assert.True("hello".HasTranslate());
            Assert.False("bye".HasTranslate());
            // An id with no entry comes back wrapped in angle brackets, here ">bye<".
            Assert.Equal(">bye<", TextManager.Instance.Translate("bye"));
        }

        [Fact]
        public void UnknownLanguageFallsBackToTheDefaultAndAChangeIsAnnouncedOnce()
        {
            var changes = new List<string>();
            System.Action<string> onChange = changes.Add;
            TextManager.EventLanguageChanged += onChange;
            try
            {
                Application.systemLanguage = SystemLanguage.French;
                TextManager.InitInstance();
                var texts = TextManager.Instance;
                Assert.Equal("english", texts.CurrentLanguage);
                Assert.False(texts.HasTranslate("empty"));

                texts.CurrentLanguage = "german";
                // Setting the language already in use a second time is expected to raise no event.
                // The unknown "klingon" falls back to "english", which does raise one. Together
                // with the event from InitInstance this gives the three entries below.
                texts.CurrentLanguage = "german";
                texts.CurrentLanguage = "klingon";

                Assert.Equal(new[] { "english", "german", "english" }, changes);
                Assert.Equal("Hello {0}", texts.Translate("hello"));
            }
            finally
            {
                // EventLanguageChanged is static, so the handler is removed even when an assertion
                // fails, which keeps it from seeing later tests.
                TextManager.EventLanguageChanged -= onChange;
            }
        }
    }
}
