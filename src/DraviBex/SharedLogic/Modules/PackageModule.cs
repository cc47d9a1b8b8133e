/*
 * Buys a card package: it charges the package price in its money type, raises that currency's
 * change callback, then gives cards from the package's drop set.
 */
using S;
using DraviBex.SharedLogic.Defs;
using DraviBex.SharedLogic.Utils;

namespace DraviBex.SharedLogic.Modules
{
	public class PackageModule
	{
		private SharedLogicCore _sharedLogicCore;

		public PackageModule(SharedLogicCore sharedLogicCore)
		{
			_sharedLogicCore = sharedLogicCore;
		}

		internal void BuyPackage(string idPackage)
		{

			// The "random_tutorial" id gives the tutorial package without any lookup or charge.
			if (idPackage == "random_tutorial")
			{
				_sharedLogicCore.Context.CardDropModule.GiveTutorialPackage();
				return;
			}

			var package = _sharedLogicCore.Defs.CardPackage.Find(def => def.Id == idPackage);

			var moneyModule = _sharedLogicCore.Context.MoneyModule;
			// Money types other than Ingame and Real charge nothing, but the cards are still given
			// below.
			switch (package.MoneyType)
			{
				case MoneyType.Ingame:
					moneyModule.SpendIngame(package.Price);
					moneyModule.OnIngameChanged.Invoke();
					break;
				case MoneyType.Real:
					moneyModule.SpendReal(package.Price);
					moneyModule.OnRealChanged.Invoke();
					break;
			}
			_sharedLogicCore.Context.CardDropModule.GetCardFromDrop(package.SetId, package.Image);
		}
	}

}
