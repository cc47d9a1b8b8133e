/*
 * Loads one language's id-to-text table from Unity Resources or StreamingAssets and looks strings
 * up by id. Setting CurrentLanguage checks that the file exists and otherwise falls back to the
 * default language's lowercase name. It then clears and refills the shared table through
 * LoadCurrentLanguage and LoadXML, and raises EventLanguageChanged. Init sets the language from
 * the system language, so the table is filled when the singleton starts. Translate and
 * HasTranslate only read that table.
 */
namespace BRITEVEX.Core.Unity {
    using UnityEngine;
    using System.IO;
    using System.Collections.Generic;

    public class TextManager : SingletonGameObject<TextManager> {
        /// <summary>
        /// Picks the file source: Resources paths have no extension, while StreamingAssets paths
        /// add m_extention.
        /// </summary>
        public enum LoadType {
            Resources = 0,
            StreamingAssets = 1,
        }

        /// <summary>
        /// Raised from the CurrentLanguage setter with the new language name, after the table has
        /// been reloaded.
        /// </summary>
        public static IVAction<string> EventLanguageChanged;

        [SerializeField]
        private LoadType m_loadType;

        [SerializeField]
        private SystemLanguage m_defaultLanguage = SystemLanguage.English;

        /// <summary>
        /// Relative to the Resources root or to Application.streamingAssetsPath, depending on
        /// m_loadType.
        /// </summary>
        [SerializeField]
        private string m_languagesFolder = "config/languages";

        [SerializeField]
        private string m_extention = "xml";

        /// <summary>
        /// Holds only the current language's entries and is cleared before each load.
        /// </summary>
        private SMDictionary<string, string> m_textTable = new SMDictionary<string, string>();

        private string m_currentLanguage;

        /// <summary>
        /// Returns true for every input, so LoadXML keeps whatever ParseXML added.
        /// </summary>
        public static bool IsLocalizationValid(string xmlContent) {
            return true;
        }

        protected override void Init() {
            base.Init();
            // Goes through the CurrentLanguage setter, so an unsupported system language falls
            // back to the default and the file is loaded here.
            CurrentLanguage = GetCurrentLanguage();
        }

        protected virtual string GetCurrentLanguage() {
            // SystemLanguage.English gives "english", which becomes the file name, for example
            // english.xml under StreamingAssets.
            return Application.systemLanguage.ToString().ToLower();
        }

        public bool HasLanguage(string language) {
            switch (m_loadType) {
                case LoadType.Resources:
                    // Resources.Load wants a path without extension and with forward slashes, so
                    // backslashes from Path.Combine are replaced, for example
                    // "config/languages/english".
                    var xmlResourcePath = Path.Combine(m_languagesFolder, language).Replace('\\', '/');
                    var textAsset = Resources.Load<TextAsset>(xmlResourcePath);
                    return textAsset != null;
                case LoadType.StreamingAssets:
                    var xmlPath = Path.Combine(Path.Combine(Application.streamingAssetsPath, m_languagesFolder), language + "." + m_extention);

                    // On Android, StreamingAssets sit inside the packed app where File.Exists
                    // cannot see them, so a WWW request is waited on and any error counts as a
                    // missing language.
                    if (Application.platform == RuntimePlatform.Android) {
                        using (var www = new WWW(xmlPath)) {
                            while (!www.isDone) {
                            }

                            if (!string.IsNullOrEmpty(www.error)) {
                                return false;
                            }
                        }

                        return true;
                    }
                    else {
                        return File.Exists(xmlPath);
                    }
                default:
                    global::Debug.LogError("Unexpected LoadType '" + m_loadType + "' in TextManager", this);
                    return false;
            }
        }

        private void LoadCurrentLanguage() {
            // Cleared first so no keys from the previous language survive the switch.
            m_textTable.Clear();

            var xmlContent = string.Empty;

            switch (m_loadType) {
                case LoadType.Resources:
                    var xmlResourcePath = Path.Combine(m_languagesFolder, CurrentLanguage).Replace('\\', '/');
                    var textAsset = Resources.Load<TextAsset>(xmlResourcePath);
                    xmlContent = textAsset.text;
                    // The text is already held in xmlContent, so the asset can be released at
                    // once.
                    Resources.UnloadAsset(textAsset);
                    break;
                case LoadType.StreamingAssets:
                    var xmlPath = Path.Combine(Path.Combine(Application.streamingAssetsPath, m_languagesFolder), CurrentLanguage + "." + m_extention);

                    if (Application.platform == RuntimePlatform.Android) {
                        using (var www = new WWW(xmlPath)) {
                            while (!www.isDone) {
                            }

                            if (!string.IsNullOrEmpty(www.error)) {
                                global::Debug.LogError("Error unpacking " + xmlPath + System.Environment.NewLine + www.error, null);
                            }

                            xmlContent = www.text;
                        }
                    }
                    else {
                        using (var stream = File.OpenRead(xmlPath)) {
                            using (var reader = new StreamReader(stream)) {
                                xmlContent = reader.ReadToEnd();
                            }
                        }
                    }

                    break;
                default:
                    Assert.Throw("Unexpected load type in TextManager: " + m_loadType);
                    break;
            }

            LoadXML(xmlContent);
        }

        private void LoadXML(string xmlContent) {
            // Entries go into the shared table before validation and are cleared again if it
            // fails.
            TextManagerUtils.ParseXML(xmlContent, m_textTable);

            if (!IsLocalizationValid(xmlContent)) {
                Assert.Throw("Localization is not valid! Maybe, somebody change localization file manually! Ask your lead programmer.");
                m_textTable.Clear();
            }
        }

        /// <summary>
        /// A missing id comes back wrapped in markers, e.g. "menu_start" gives
        /// "&gt;menu_start&lt;".
        /// </summary>
        public string Translate(string id, Object context = null) {
            string result;
            if (m_textTable.TryGetValue(id, out result)) {
                return result;
            }
            else {
                return ">" + id + "<";
            }
        }

        /// <summary>
        /// Lets callers tell a real entry apart from the marked id that Translate returns.
        /// </summary>
        public bool HasTranslate(string id) {
            return m_textTable.ContainsKey(id);
        }

        public SystemLanguage DefaultLanguage {
            get {
                return m_defaultLanguage;
            }
        }

        public string LanguagesFolder {
            get {
                return m_languagesFolder;
            }
        }

        public LoadType CurrentLoadType {
            get {
                return m_loadType;
            }
        }

        public string Extention {
            get {
                return m_extention;
            }
        }

        public string CurrentLanguage {
            get {
                return m_currentLanguage;
            }
            set {
                // An unknown name becomes the default language's lowercase name, and that file is
                // not checked again.
                if (!HasLanguage(value)) {
                    value = m_defaultLanguage.ToString().ToLower();
                }

                // Same language: no reload and no event. The first set always passes, because
                // m_currentLanguage starts null.
                if (m_currentLanguage == value) {
                    return;
                }

                m_currentLanguage = value;
                LoadCurrentLanguage();

                EventLanguageChanged.SafeInvoke(m_currentLanguage);
            }
        }
    }
}
