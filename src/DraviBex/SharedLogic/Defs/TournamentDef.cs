/*
 * Serializable tournament definition with order, group, duration and a locker list identifier.
 */
using System;

namespace DraviBex.SharedLogic.Defs
{
	[Serializable]
	public class TournamentDef
	{
		public string Id;
		public int Order;
		public int Group;
		public string Name;
		public int Duration;
		public string LockersListId;
	}
}
