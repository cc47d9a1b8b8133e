using System;

namespace DraviBex.SharedLogic.Modules
{
	/// <summary>
	/// The three currencies. Each balance is the earned part plus the part bought in the app;
	/// earnings go to the earned part, and spending takes the earned part first.
	/// </summary>
	public class MoneyModule
	{
		readonly SharedLogicCore _sharedLogicCore;

		public Action OnIngameChanged = () => { };
		public Action OnRealChanged = () => { };

		public MoneyModule(SharedLogicCore sharedLogicCore)
		{
			_sharedLogicCore = sharedLogicCore;
		}

		public int Ingame { get { return _sharedLogicCore.State.Ingame + _sharedLogicCore.State.IngameInapp; } }

		public int Real { get { return _sharedLogicCore.State.Real + _sharedLogicCore.State.RealInapp; } }

		public int TowerMoney { get { return _sharedLogicCore.State.TowerMoney + _sharedLogicCore.State.TowerMoneInapp; } }

		internal void AddIngame(int amount)
		{
			_sharedLogicCore.State.Ingame += amount;
			_sharedLogicCore.Context.PlayerStatisticsModule.MoneyAddedByStatiscitcs(amount);
		}

		internal void AddReal(int amount)
		{
			_sharedLogicCore.State.Real += amount;
		}

		internal void SpendIngame(int amount)
		{
			var state = _sharedLogicCore.State;
			state.IngameInapp -= Spend(amount, state.Ingame, state.IngameInapp, "ingame");
			state.Ingame -= Math.Min(amount, state.Ingame);
		}

		internal void SpendReal(int amount)
		{
			var state = _sharedLogicCore.State;
			state.RealInapp -= Spend(amount, state.Real, state.RealInapp, "real");
			state.Real -= Math.Min(amount, state.Real);
		}

		internal void SpendTowerMoney(int amount)
		{
			var state = _sharedLogicCore.State;
			state.TowerMoneInapp -= Spend(amount, state.TowerMoney, state.TowerMoneInapp, "tower money");
			state.TowerMoney -= Math.Min(amount, state.TowerMoney);
		}

		/// <summary>
		/// Returns the share taken from the in-app part; throws when both parts together are short.
		/// </summary>
		static int Spend(int amount, int earned, int inapp, string currency)
		{
			if (amount > earned + inapp)
			{
				throw new Exception("Not enough " + currency + " to spend " + amount);
			}
			return Math.Max(0, amount - earned);
		}
	}
}
