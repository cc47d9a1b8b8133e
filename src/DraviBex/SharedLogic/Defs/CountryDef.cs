using System;

namespace DraviBex.SharedLogic.Defs
{
    /// <summary>
    /// Listed in Definitions.Countries, and no lookup by Id is built.
    /// </summary>
    [Serializable]
    public class CountryDef
    {
        public string Id;
    }
}
