/*
 * Serializable data row pairing a string named OnwedProperty with two integers.
 */
using System;

namespace DraviBex.SharedLogic.Defs
{
    [Serializable]
    public class WipeCompensationPropertyDef
    {
        public string OnwedProperty;
        public int Hard;
        public int Soft;
    }
}
