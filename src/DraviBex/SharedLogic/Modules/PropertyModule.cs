/*
 * Handles buying and granting properties defined in Defs.PropertyDefs, recording owned ids in
 * State.OwnedProperty. A purchase looks up the def, checks all three balances in the MoneyModule,
 * spends them, marks the property owned and then raises either the style event or the purchase
 * event. Whether in-app currency was used is found by comparing three inapp counters in State
 * before and after the spend calls.
 */
using System;
using System.Linq;

namespace DraviBex.SharedLogic.Modules
{
	public class PropertyModule
	{
		SharedLogicCore _sharedLogicCore;

		/// <summary>
		/// Raised by SetPropertyAsOwned for every grant, including purchases, so a buy raises this
		/// before OnBuyStyle or OnBuyProperty.
		/// </summary>
		public Action<string> OnGotProperty = (s) => { };
		public Action<string, bool> OnBuyProperty = (propId, spentInapp) => { };
		public Action<string> OnBuyStyle = (propertyId) => { };

		public PropertyModule(SharedLogicCore sharedLogicCore)
		{
			_sharedLogicCore = sharedLogicCore;
		}

		/// <summary>
		/// Checks each currency in turn: ingame, then real, then tower, and spends them only once all
		/// three checks pass, so a short currency leaves the others untouched.
		/// </summary>
		internal void BuyProperty(string propertyId)
		{
			// A null or empty id returns silently, with no exception and no event.
			if(string.IsNullOrEmpty(propertyId)) return;

			// These snapshots are taken before spending so that the comparison after the spend
			// calls can tell whether any inapp counter dropped.
			var inapBeforeBuy = _sharedLogicCore.State.IngameInapp;
			var realInapBeforeBuy = _sharedLogicCore.State.RealInapp;
			var towerMoneInapBeforeBuy = _sharedLogicCore.State.TowerMoneInapp;

			var wallet = _sharedLogicCore.Context.MoneyModule;
			var def = _sharedLogicCore.Defs.PropertyDefs.FirstOrDefault(x => x.Id == propertyId);
			if(def == null)
			{
				throw new System.Exception("Can't find property def with id: " + propertyId);
			}

			if(def.PriceIngame > wallet.Ingame)
			{
				throw new System.Exception("Don't have enough ingame for buy " + propertyId);
			}

			if(def.PriceReal > wallet.Real)
			{
				throw new System.Exception("Don't have enough real for buy " + propertyId);
			}

			if(def.PriceTower > wallet.TowerMoney)
			{
				throw new System.Exception("Don't have enough tower money for buy " + propertyId);
			}

			wallet.SpendIngame(def.PriceIngame);
			wallet.SpendReal(def.PriceReal);
			wallet.SpendTowerMoney(def.PriceTower);

			SetPropertyAsOwned(propertyId);

			// True if any of the three counters fell. For example, IngameInapp at 50 before and 30
			// after gives true.
			var inappSpentOnBuy = inapBeforeBuy > _sharedLogicCore.State.IngameInapp ||
			                      realInapBeforeBuy > _sharedLogicCore.State.RealInapp ||
			                      towerMoneInapBeforeBuy > _sharedLogicCore.State.TowerMoneInapp;

			// A property that is also some style's PropertyId raises only OnBuyStyle. The in-app
			// flag is reported only through OnBuyProperty.
			var styleDef = _sharedLogicCore.Defs.Styles.FirstOrDefault(x => x.PropertyId == propertyId);
			if(styleDef != null)
			{
				OnBuyStyle(styleDef.PropertyId);
			}
			else
			{
				OnBuyProperty(propertyId, inappSpentOnBuy);
			}
		}

		/// <summary>
		/// Grants the property with no price check. BuyProperty calls this only after payment.
		/// </summary>
		internal void SetPropertyAsOwned(string propertyId)
		{
			if(string.IsNullOrEmpty(propertyId)) return;

			_sharedLogicCore.State.OwnedProperty.Add(propertyId);
			OnGotProperty(propertyId);
		}

		/// <summary>
		/// Ownership is membership in OwnedProperty, checked only for ids that have a def.
		/// </summary>
		public bool IsPropertyOwned(string propertyId)
		{
			var def = _sharedLogicCore.Defs.PropertyDefs.FirstOrDefault(x => x.Id == propertyId);
			if(def == null) return true; // hack prevent crash if property not exists in definitions
			return _sharedLogicCore.State.OwnedProperty.Contains(propertyId);
		}
	}
}
