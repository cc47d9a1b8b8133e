using System;
using System.Linq;

namespace DraviBex.SharedLogic.Modules
{
	public class PropertyModule
	{
		SharedLogicCore _sharedLogicCore;

		public Action<string> OnGotProperty = (s) => { };
		public Action<string, bool> OnBuyProperty = (propId, spentInapp) => { };
		public Action<string> OnBuyStyle = (styleId) => { };

		public PropertyModule(SharedLogicCore sharedLogicCore)
		{
			_sharedLogicCore = sharedLogicCore;
		}

		/// <summary>
		/// Checks and spends each currency in turn: ingame, then real, then tower. If a later check
		/// throws, the currencies already spent are not refunded.
		/// </summary>
		internal void BuyProperty(string propertyId)
		{
			if(string.IsNullOrEmpty(propertyId)) return;

			// These snapshots are compared after the spend to tell whether any in-app balance fell
			// during this purchase.
			var inapBeforeBuy = _sharedLogicCore.State.IngameInapp;
			var realInapBeforeBuy = _sharedLogicCore.State.RealInapp;
			var towerMoneInapBeforeBuy = _sharedLogicCore.State.TowerMoneInapp;

			var wallet = _sharedLogicCore.Context.MoneyModule;
			var def = _sharedLogicCore.Defs.PropertyDefs.FirstOrDefault(x => x.Id == propertyId);
			if(def == null)
			{
				throw new System.Exception("Can't find property def with id: " + propertyId);
			}

			if(def.PriceIngame <= wallet.Ingame)
			{
				wallet.SpendIngame(def.PriceIngame);
			}
			else
			{
				throw new System.Exception("Don't have enough ingame for buy " + propertyId);
			}

			if(def.PriceReal <= wallet.Real)
			{
				wallet.SpendReal(def.PriceReal);
			}
			else
			{
				throw new System.Exception("Don't have enough real for buy " + propertyId);
			}

			if(def.PriceTower <= wallet.TowerMoney)
			{
				wallet.SpendTowerMoney(def.PriceTower);
			}
			else
			{
				throw new System.Exception("Don't have enough tower money for buy " + propertyId);
			}

			SetPropertyAsOwned(propertyId);

			var inappSpentOnBuy = inapBeforeBuy > _sharedLogicCore.State.IngameInapp ||
			                      realInapBeforeBuy > _sharedLogicCore.State.RealInapp ||
			                      towerMoneInapBeforeBuy > _sharedLogicCore.State.TowerMoneInapp;

			// A property tied to a style raises OnBuyStyle only; the in-app spending flag goes
			// only to OnBuyProperty.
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

		internal void SetPropertyAsOwned(string propertyId)
		{
			if(string.IsNullOrEmpty(propertyId)) return;

			// Adds the id without checking, so how a repeat is handled depends on the
			// OwnedProperty collection.
			_sharedLogicCore.State.OwnedProperty.Add(propertyId);
			OnGotProperty(propertyId);
		}

		public bool IsPropertyOwned(string propertyId)
		{
			var def = _sharedLogicCore.Defs.PropertyDefs.FirstOrDefault(x => x.Id == propertyId);
			// An id with no def counts as owned, so callers never offer it for sale.
			if(def == null) return true; // hack prevent crash if property not exists in definitions
			return _sharedLogicCore.State.OwnedProperty.Contains(propertyId);
		}
	}
}
