using System;

namespace DraviBex.SharedLogic.Defs
{
    /// <summary>
    /// Public fields only, so serializers that read fields fill it directly.
    /// </summary>
    [Serializable]
    public class AISettingsDef
    {
        public string BehaviorPreset;
    }
}
