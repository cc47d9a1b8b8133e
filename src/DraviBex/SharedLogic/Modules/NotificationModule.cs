/*
 * Holds the player's pending notifications in shared state as an ordered list. Entries are
 * appended, callers read from the front, and removal is by index.
 */
using System.Collections.Generic;
using S;
using DraviBex.FencingSerialization;

namespace DraviBex.SharedLogic.Modules
{
	public class NotificationModule
	{
		private SharedLogicCore _sharedLogicCore;

		public NotificationModule(SharedLogicCore sharedLogicCore)
		{
			_sharedLogicCore = sharedLogicCore;
		}

		internal void AddNotification(NotificationContainer notification )
		{
			_sharedLogicCore.State.ActiveNotifications.Add(notification);
		}

		public List<NotificationContainer> GetNotifications()
		{
			// Returns the state's own list, so changes made to it change the state.
			return _sharedLogicCore.State.ActiveNotifications;
		}

		public NotificationContainer GetNotification()
		{
			if(_sharedLogicCore.State.ActiveNotifications.Count > 0)
			{
				return FencingSerializer.Clone(_sharedLogicCore.State.ActiveNotifications[0]);
			}
			return null;
		}
		internal void RemoveNotification(int index)
		{
			// Removing from an empty list does nothing.
			if(_sharedLogicCore.State.ActiveNotifications.Count == 0)
				return;

			_sharedLogicCore.State.ActiveNotifications.Remove(_sharedLogicCore.State.ActiveNotifications[index]);

			// After a removal, if more than 10 notifications remain, the whole list is dropped.
			if (_sharedLogicCore.State.ActiveNotifications.Count > 10)
			{
				_sharedLogicCore.State.ActiveNotifications.Clear();
			}
		}
	}
}
