namespace DraviBex.SharedLogic.Modules
{
	/// <summary>
	/// Lockers guard content; a locker is open once its id is in State.UnlockedLockers. An empty id
	/// names no locker.
	/// </summary>
	public class LockerModule
	{
		readonly SharedLogicCore _sharedLogicCore;

		public LockerModule(SharedLogicCore sharedLogicCore)
		{
			_sharedLogicCore = sharedLogicCore;
		}

		public bool IsLocked(string lockerId)
		{
			return !string.IsNullOrEmpty(lockerId) && !_sharedLogicCore.State.UnlockedLockers.Contains(lockerId);
		}

		internal void Unlock(string lockerId)
		{
			if (IsLocked(lockerId))
			{
				_sharedLogicCore.State.UnlockedLockers.Add(lockerId);
			}
		}
	}
}
