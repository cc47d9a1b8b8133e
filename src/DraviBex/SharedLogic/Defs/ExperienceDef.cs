using System;

namespace DraviBex.SharedLogic.Defs
{
    /// <summary>
    /// The experience that reaches the next player level.
    /// </summary>
    [Serializable]
    public class ExperienceDef
    {
        public int Experience;
    }
}
