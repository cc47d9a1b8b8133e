using System;

namespace DraviBex.SharedLogic.Defs
{
    /// <summary>
    /// It holds card ids only. No card data is stored in the preset itself.
    /// </summary>
    [Serializable]
    public class ItemCardPresetDef
    {
        public string HeadCardId;
        public string BodyCardId;
        public string LegsCardId;
        public string BannerCardId;
        public string WeaponCardId;
    }
}
