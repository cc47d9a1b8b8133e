/*
 * Reads the equipped banner card's id and validates a country-banner request, passing accepted ids
 * to OnChangeCountryBanner for subscribers to apply.
 */
using System;
using DraviBex.SharedLogic.Defs;
using DraviBex.SharedLogic.Utils;
using S = DraviBex.Serialization;

namespace DraviBex.SharedLogic.Modules {
    public class BannerModule {
        readonly SharedLogicCore _sharedLogicCore;
        /// <summary>
        /// The empty default lets SetCountryBanner invoke it with no subscriber attached.
        /// </summary>
        public Action<string> OnChangeCountryBanner = s => { };

        public BannerModule(SharedLogicCore sharedLogicCore) {
            _sharedLogicCore = sharedLogicCore;
        }

        public string CurrentBannerCardId => _sharedLogicCore.State.EquippedCards.Find(x => CardUtils.ItemCardTypeById(_sharedLogicCore, x.Id) == S.ItemCardType.BannerCard).Id;

        internal void SetCountryBanner(string countryId) {
            if(string.IsNullOrEmpty(countryId)) return;
            BannerDef d = _sharedLogicCore.Defs.BannersById[countryId];
            // Flag banners must match the player's own country; non-flag banners skip this check.
            if(d.IsCountryFlag && d.Id != _sharedLogicCore.State.Country) {
                _sharedLogicCore.Log("Can't set banner of another country " + countryId);
                return;
            }
            OnChangeCountryBanner(countryId);
        }
    }
}
