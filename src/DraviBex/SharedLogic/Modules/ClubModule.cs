using System;

namespace DraviBex.SharedLogic.Modules
{
	/// <summary>
	/// The club's missions. Only the completion event is part of these rules.
	/// </summary>
	public class ClubModule
	{
		public Action<string> OnMissionCompleted = (missionId) => { };
	}
}
