/*
 * Attribute carrying inspector display options for a member: a display name, a tooltip, read-only
 * and fixed-array-size switches and a ShowType flag set, plus extension methods that test and add
 * those flags. Each constructor chains down to the four-argument one, which sets ShowInspectorType
 * to ShowInspector alone.
 */
using System;
using BRITEVEX.Core.Serialization;

namespace BRITEVEX.Core.Serialization
{
    public class ShowInInspector : System.Attribute
    {
        [Flags]
        public enum ShowType : byte
        {
            None = 0,
            ShowInspector = 1,
            SMCoreSerialization = 1 << 1,
            UnityEngineSerialization = 1 << 2,
            SMCoreDBSerialization = 1 << 3,
            All = ShowInspector | SMCoreSerialization | UnityEngineSerialization | SMCoreDBSerialization,
        }


        /// <summary>
        /// Holds only ShowInspector after construction; other flags must be added through the
        /// setter, for example with AddFlag.
        /// </summary>
        public ShowType ShowInspectorType
        {
            get;
            set; 
        }
        public string FieldName 
        {
            get;
            set;
        }
        /// <summary>
        /// Set only by the constructors or by subclasses.
        /// </summary>
        public string ToolTip 
        {
            get; 
            protected set;
        }
        public bool ReadOnly
        {
            get;
            set;
        }
        public bool StaticArraySize
        {
            get;
            set;
        }
        //--------------
        public ShowInInspector()
            : this(false)
        {
        }

        /// <summary>
        /// Passes null, not empty strings, for name and tooltip, unlike the three-argument
        /// constructor, whose tooltip defaults to an empty string.
        /// </summary>
        public ShowInInspector(bool readOnly)
            : this(null, null, readOnly)
        {
        }

        public ShowInInspector(string fieldName, string toolTip = "", bool readOnly = false)
            : this(fieldName, toolTip, readOnly, false)
        {
        }

        public ShowInInspector(string fieldName, string toolTip, bool readOnly, bool staticArraySize)
        {
            ShowInspectorType = ShowType.ShowInspector;
            FieldName = fieldName;
            ToolTip = toolTip;
            ReadOnly = readOnly;
            StaticArraySize = staticArraySize;
        }
    }

    public static class ShowInInspectorShowTypeExtensions
    {
        /// <summary>
        /// True only when every bit of flag is set: All.HasFlag(ShowInspector) is true,
        /// ShowInspector.HasFlag(All) is false, and any value has None.
        /// </summary>
        public static bool HasFlag(this ShowInInspector.ShowType _this, ShowInInspector.ShowType flag)
        {
            return (_this & flag) == flag;
        }

        /// <summary>
        /// True when at least one bit overlaps, so HasAny(None) is always false.
        /// </summary>
        public static bool HasAny(this ShowInInspector.ShowType _this, ShowInInspector.ShowType flag)
        {
            return (_this & flag) != 0;
        }

        public static ShowInInspector.ShowType AddFlag(this ShowInInspector.ShowType _this, ShowInInspector.ShowType flag)
        {
            return _this | flag;
        }

        public static bool HasShowInspector(this ShowInInspector.ShowType _this)
        {
            // In this call the instance method Enum.HasFlag takes precedence over the extension
            // above; it gives the same all-bits result, with boxing.
            return _this.HasFlag(ShowInInspector.ShowType.ShowInspector);
        }

        public static bool HasSMCoreSerialization(this ShowInInspector.ShowType _this)
        {
            return _this.HasFlag(ShowInInspector.ShowType.SMCoreSerialization);
        }

        public static bool HasSMCoreDBSerialization(this ShowInInspector.ShowType _this)
        {
            return _this.HasFlag(ShowInInspector.ShowType.SMCoreDBSerialization);
        }

        public static bool HasUnityEngineSerialization(this ShowInInspector.ShowType _this)
        {
            return _this.HasFlag(ShowInInspector.ShowType.UnityEngineSerialization);
        }
    }
}
