#region Using Directives

using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

using UnityEngine;
using UnityEngine.UI;

using Object = UnityEngine.Object;
using BRITEVEX.Debugging;
using Debug = global::Debug;
using System.Text;

#endregion

namespace BRITEVEX.Core.Unity
{
    /// <summary>
    /// Singleton profiler. T is the concrete subclass and Sample an enum whose int values index the
    /// static sample array.
    /// </summary>
    public class SMProfiler<T, Sample> : SingletonGameObject<T> where T : SMProfiler<T, Sample>, new()
    {
        [SerializeField]
        private bool m_showAllDynamicSamples = false;
        [SerializeField]
        private bool m_showAllStaticSamples = false;
        [SerializeField]
        private bool m_useShortName = false;
            
        private SampleEntry[] m_staticSamples;
        private SampleEntry[] m_stack;
        private int m_stackSize = 0;
    
        [SerializeField]
        protected List<string> m_dynamicSamplesToShow = new List<string>();
        [SerializeField]
        protected List<Sample> m_staticSamplesToShow = new List<Sample>();
        
        [SerializeField]
        private Rect m_textRect = new Rect(0.5f, 0.0f, 0.5f, 1f);
        [SerializeField]
        private Rect m_buttonDumpRect = new Rect(0.8f, 0.15f, 0.2f, 0.1f);
        [SerializeField]
        private Rect m_buttonResetRect = new Rect(0.8f, 0.25f, 0.2f, 0.1f);
        
        [SerializeField]
        private bool m_visible = true;
        
        [SerializeField]
        private bool m_logTimePerFrame = true;
        [SerializeField]
        private bool m_logSamplesCountPerFrame = true;
        [SerializeField]
        private bool m_logSamplesCount = true;
        [SerializeField]
        private bool m_logTimePerSample = true;

        private int m_frameCount;
        private double m_frameDivider;
    
        private Rect m_textRectScreen = new Rect();
        private Rect m_buttonDumpRectScreen = new Rect();
        private Rect m_buttonResetRectScreen = new Rect();
        private float m_timeToUpdate;
        private SMDictionary<string, SampleEntry> m_dynamicSamples = new SMDictionary<string, SampleEntry>();
        private SMDictionary<Sample, string> s_sampleStrings = new SMDictionary<Sample, string>();
        private SMDictionary<Sample, int> s_sampleInts = new SMDictionary<Sample, int>();

        private string m_text = string.Empty;
        
        private StringBuilder m_sb = new StringBuilder();
        
        /// <summary>
        /// Accumulates stopwatch time over Begin/End pairs and counts Begin calls until Reset.
        /// </summary>
        public class SampleEntry
        {
            int m_samplesCount = 0;
            bool m_started = false;
            
            bool m_fake;

            System.Diagnostics.Stopwatch m_timer = new System.Diagnostics.Stopwatch();
            string m_name;
            string m_shortName;

            public SampleEntry(Sample sample)
            {
                m_name = sample.ToString();
                m_shortName = GenerateShortName(m_name);
            }
            
            public SampleEntry(string sample)
            {
                m_name = sample;
                m_shortName = GenerateShortName(m_name);
            }

            public SampleEntry()
            {
                m_name = "FakeSampleEntry";
                m_shortName = GenerateShortName(m_name);
                m_fake = true;
            }

            /// <summary>
            /// Keeps every character equal to its upper-case form (capitals, digits, punctuation),
            /// then lowercases them, e.g. "PhysicsUpdate" gives "pu".
            /// </summary>
            static string GenerateShortName(string fullName)
            {
                var res = new StringBuilder();
                foreach (var c in fullName)
                {
                    if (c == char.ToUpper(c))
                        res.Append(c);
                }
                return res.ToString().ToLower();
            }

            public void Begin()
            {
                // Start on a running stopwatch does nothing, so a nested Begin of the same entry
                // raises the count without adding an overlapping interval.
                m_timer.Start();

                m_samplesCount++;
            }
        
            public void End()
            {
                m_timer.Stop();
            }

            public void Reset()
            {
                m_timer.Reset();
                m_samplesCount = 0;
            }

            /// <summary>
            /// Appends the name and then each enabled field, each followed by "; ". Per-frame
            /// values are totals times frameDivider, e.g. 50 ms over 25 frames gives "2.00".
            /// </summary>
            public StringBuilder ToString(StringBuilder sb, bool useShortName, double frameDivider, bool logTimePerFrame, bool logSamplesCountPerFrame, bool logSamplesCount, bool logTimePerSample)
            {
                if (useShortName) sb.Append(m_shortName);
                else sb.Append(m_name);
                sb.Append(": ");
                if (logTimePerFrame) sb.Append((m_timer.Elapsed.TotalMilliseconds * frameDivider).ToString("f2")).Append("; ");
                if (logSamplesCountPerFrame) sb.Append((m_samplesCount * frameDivider).ToString("f1")).Append("; ");
                if (logSamplesCount) sb.Append(m_samplesCount).Append("; ");
                if (logTimePerSample) sb.Append((m_timer.Elapsed.TotalMilliseconds / m_samplesCount).ToString("f2")).Append("; ");

                // Short names get no line break, so they run together on one line.
                if (useShortName) { }
                else sb.AppendLine();
                
                return sb;
            }
        }

        #region Profiler base
        /// <summary>
        /// Conditional: calls to this are removed unless the caller compiles with USE_SM_PROFILER.
        /// </summary>
        [System.Diagnostics.Conditional("USE_SM_PROFILER")]
        public static void InitInstance()
        {
            SingletonGameObject<T>.InitInstance();
        }
    
        protected override void Init()
        {
            CheckInit();

            var samples = Enum.GetValues(typeof(Sample));

            // These maps give the name and int of each enum value, which BeginSample and GetDump
            // use for lookups.
            for (int i = 0; i < samples.Length; i++)
            {
                s_sampleStrings.Add((Sample) samples.GetValue(i), samples.GetValue(i).ToString());
                s_sampleInts.Add((Sample) samples.GetValue(i), (int) samples.GetValue(i));
            }
            
            CalcRects();

            // The length is the largest enum value plus one, so values must be non-negative. Gaps
            // also get an entry, built from the cast int. The stack shares this length, which
            // bounds the nesting depth.
            int len = Enum.GetValues(typeof(Sample)).Cast<int>().Max() + 1;
            m_staticSamples = new SampleEntry[len];
            m_stack = new SampleEntry[len];
            for (int i = 0; i < len; i++)
            {
                m_staticSamples[i] = new SampleEntry((Sample)(object)i);
            }
    
            // Must run after the entries are created, because Reset walks m_staticSamples.
            Reset();
        }
    
        private void CheckInit()
        {
#if !USE_SM_PROFILER
            throw new Exception("Profiler disabled but something trying to access it!");
#endif
        }
    
        protected override void DeInit()
        {
            base.DeInit();
        }
    
        private void CalcRects()
        {
            m_textRectScreen = OnGUIUtils.ConvertToScreenRect(m_textRect);
            m_buttonDumpRectScreen = OnGUIUtils.ConvertToScreenRect(m_buttonDumpRect);
            m_buttonResetRectScreen = OnGUIUtils.ConvertToScreenRect(m_buttonResetRect);
        }
        #endregion
    
        [System.Diagnostics.Conditional("USE_SM_PROFILER")]
        public static void BeginSample(Sample sample)
        {
            var sampleEntry = sm_instance.m_staticSamples[sm_instance.s_sampleInts[sample]];
            sampleEntry.Begin();

            // Pushed so that EndSample stops the most recent Begin, so Begin and End calls must
            // nest.
            sm_instance.m_stack[sm_instance.m_stackSize] = sampleEntry;
            sm_instance.m_stackSize++;
        }
    
        [System.Diagnostics.Conditional("USE_SM_PROFILER")]
        public static void BeginSample(string sample)
        {
            SampleEntry entry;
            // Dynamic entries are created on first use and kept. Reset zeroes them but never
            // removes them.
            if (!sm_instance.m_dynamicSamples.TryGetValue(sample, out entry))
            {
                entry = new SampleEntry(sample);
                sm_instance.m_dynamicSamples.Add(sample, entry);
            }
            entry.Begin();

            sm_instance.m_stack[sm_instance.m_stackSize] = entry;
            sm_instance.m_stackSize++;
        }
    
        private StringBuilder Dump(StringBuilder sb, SampleEntry se)
        {
            return se.ToString(sb, m_useShortName, m_frameDivider, m_logTimePerFrame, m_logSamplesCountPerFrame, m_logSamplesCount, m_logTimePerSample);
        }
        
        public void Dump()
        {
            DumpToFile(GetDump());
        }

        public void DumpAll()
        {
            DumpToFile(GetDumpAll());
        }

        private void DumpToFile(string text)
        {
            Debug.LogWarning(text);
            
            var path = Application.persistentDataPath;
            // UTC time to the second, so dumps in different seconds go to separate files.
            path = Path.Combine(path, "profiler_dump_" + DateTime.UtcNow.ToString("yyyy-MM-dd HH.mm.ss") + ".txt");
            using (var stream = File.Create(path))
            {
                using (var sw = new StreamWriter(stream))
                {
                    sw.Write(text);
                }
            }
        }

        public string GetDump()
        {
            // Shared builder cleared for reuse; the returned string is built from it afterwards.
            m_sb.Length = 0;
            
            if (m_showAllStaticSamples)
                foreach (var sm in m_staticSamples)
                {
                    Dump(m_sb, sm);
                }
            else
                foreach (var sample in m_staticSamplesToShow)
                {
                    // Output follows the order of the show lists.
                    Dump(m_sb, m_staticSamples[sm_instance.s_sampleInts[sample]]);
                }

            if (m_showAllDynamicSamples)
                foreach (var pair in m_dynamicSamples)
                {
                    Dump(m_sb, pair.Value);
                }
            else
            {
                foreach (var s in m_dynamicSamplesToShow)
                {
                    // Names that were never begun are skipped.
                    if (m_dynamicSamples.TryGetValue(s, out var se))
                    {
                        Dump(m_sb, se);
                    }
                }
            }
            
            return m_sb.ToString();
        }
        
        public string GetDumpAll()
        {
            m_sb.Length = 0;

            foreach (var sm in m_staticSamples)
            {
                Dump(m_sb, sm);
            }

            foreach (var pair in m_dynamicSamples)
            {
                Dump(m_sb, pair.Value);
            }
            
            return m_sb.ToString();
        }

        [System.Diagnostics.Conditional("USE_SM_PROFILER")]
        public static void EndSample()
        {
            // An EndSample with no open sample is ignored.
            if (sm_instance.m_stackSize > 0)
            {
                sm_instance.m_stackSize--;
                sm_instance.m_stack[sm_instance.m_stackSize].End();
            }
        }

        public List<string> GetDynamicSamplesToShow()
        {
            return m_dynamicSamplesToShow;
        }
    
        public List<Sample> GetStaticSamplesToShow()
        {
            return m_staticSamplesToShow;
        }

        public bool IsVisible()
        {
            return m_visible;
        }

        private void OnGUI()
        {
            if(!m_visible)
                return;
        
            // m_text is rebuilt in Update at most once per second, not every frame.
            GUI.Label(m_textRectScreen, m_text);
            if (GUI.Button(m_buttonDumpRectScreen, "Dump"))
                Dump();

            if (GUI.Button(m_buttonResetRectScreen, "Reset"))
                Reset();
        }
    
        public void Reset()
        {
            foreach (var sm in m_staticSamples)
            {
                sm.Reset();
            }

            foreach (var pair in m_dynamicSamples)
            {
                pair.Value.Reset();
            }

            // Zero makes the next Update rebuild the text at once.
            m_timeToUpdate = 0;
            m_frameCount = 0;
        }

        public void SetVisible(bool val)
        {
            m_visible = val;
        }

        private void Update()
        {
            // Counts Update calls since Reset. The divider turns totals into per-frame averages,
            // e.g. 3 frames give 1/3.
            m_frameCount++;
            m_frameDivider = 1f / m_frameCount;
            // Text is only rebuilt while the overlay is visible, so hidden periods leave stale
            // text until the next refresh.
            if (m_visible && Time.realtimeSinceStartup > m_timeToUpdate)
            {
                m_text = GetDump();

                m_timeToUpdate = Time.realtimeSinceStartup + 1f;
            }
        }
    
        /// <summary>
        /// Screen rects come from rects given as fractions of the screen, so they must be
        /// recomputed when the size changes.
        /// </summary>
        protected void OnResolutionChange(int widht, int height)
        {
            CalcRects();
        }

        public void BuildDebugMenu(IDebugMenu debugMenu, DebugSubMenu parent)
        {
            DebugSubMenu submenu = new DebugSubMenu(debugMenu, "Profiler...");
            parent.Add(submenu);
            
            // Labels are lambdas, so the menu shows the current state each time it is drawn.
            submenu.Add(() => "Visible " + IsVisible(), () => SetVisible(!IsVisible()));
			
            submenu.Add(() => "Show All Static Samples " + ShowAllStaticSamples, () => ShowAllStaticSamples = !ShowAllStaticSamples);
			
            submenu.Add(() => "Show All Dynamic Samples " + ShowAllDynamicSamples, () => ShowAllDynamicSamples = !ShowAllDynamicSamples);
			
            // Clearing the list with the show-all flag off leaves no static samples in the dump.
            submenu.Add(() => "Clear Static Samples To Show " + GetStaticSamplesToShow().Count, () => GetStaticSamplesToShow().Clear());

            submenu.Add(() => "Clear Dynamic Samples To Show " + GetDynamicSamplesToShow().Count, () => GetDynamicSamplesToShow().Clear());

            submenu.Add("Reset", () => Reset());
            
            submenu.Add("Dump", () => Dump());
            submenu.Add("Dump All", () => DumpAll());
            
            DebugSubMenu staticSamples = new DebugSubMenu(debugMenu, "StaticSamples...");
            submenu.Add(staticSamples);
            var samples = Enum.GetValues(typeof(Sample));
            var staticToShow = GetStaticSamplesToShow();
            foreach (var val in samples)
            {
                var sample = (Sample) val;
				
                // Toggles the sample in the show list. Insert at 0 puts a newly added sample at
                // the top of the dump.
                staticSamples.Add(() => $"{sample.ToString()} {staticToShow.Contains(sample)}", () =>
                {
                    if (staticToShow.Contains(sample))
                        staticToShow.Remove(sample);
                    else
                        staticToShow.Insert(0, sample);
                });
            }			
        }

        public bool ShowAllStaticSamples
        {
            get { return m_showAllStaticSamples; }
            set { m_showAllStaticSamples = value; }
        }

        public bool ShowAllDynamicSamples
        {
            get { return m_showAllDynamicSamples; }
            set { m_showAllDynamicSamples = value; }
        }
    }
}
