using System;

namespace DraviBex.SharedLogic.Defs
{
    /// <summary>
    /// It has no fields, so a serialized copy carries no data.
    /// </summary>
    [Serializable]
    public class CustomizationDef
    {
    }
}
