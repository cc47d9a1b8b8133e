/*
 * Serializable tower step definition with a LeftBorder to RightBorder range, tower mode, drop
 * identifier and image.
 */
using System;
using S;

namespace DraviBex.SharedLogic.Defs
{
    [Serializable]
    public class TowerStepDef
    {
        public string Id;
        public int LeftBorder;
        public int RightBorder;
        public S.MkTowerMode TowerMode;
        public string DropId;
        public string Image;
    }
}
