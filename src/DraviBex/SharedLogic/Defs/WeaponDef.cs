/*
 * Weapon customization definition that adds a model and an order held as a string.
 */
using System;

namespace DraviBex.SharedLogic.Defs
{
    [Serializable]
    public class WeaponDef : CustomizationDef
    {
        public string Model;
        public string Order;
    }
}
