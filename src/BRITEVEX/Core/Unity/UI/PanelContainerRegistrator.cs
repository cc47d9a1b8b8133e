/*
 * Keeps the list of live panel containers and lets observers follow it. Register adds and then
 * notifies, while deregister notifies and then removes, so a removal callback still finds the
 * container in the list. The Start and Stop pair replays an add for every existing container on
 * subscribe and a remove on unsubscribe, so each observer gets balanced add and remove calls.
 */
using System.Collections.Generic;
using System;
using BRITEVEX.Core;

namespace BRITEVEX.Core.Unity.UI
{
	public class PanelContainerRegistrator : Singleton<PanelContainerRegistrator>
	{
		/// <summary>
		/// The body is empty and calls are compiled out unless DEBUG_PANEL_CONTAINER_REGISTRATOR is
		/// defined.
		/// </summary>
		[System.Diagnostics.Conditional("DEBUG_PANEL_CONTAINER_REGISTRATOR")]
		[System.Diagnostics.DebuggerStepThrough]
		private void Log(string msg)
		{
		}
		
		public void RegisterPanelContainer(IPanelContainer container)
		{
			m_panelContainers.Add(container);
			EventPanelContainerRegistered.SafeInvoke(container);
		}

		public void DeregisterPanelContainer(IPanelContainer container)
		{
			EventPanelContainerDeregistered.SafeInvoke(container);
			m_panelContainers.Remove(container);
		}

		private ActionNative<IPanelContainer> EventPanelContainerRegistered;
		private ActionNative<IPanelContainer> EventPanelContainerDeregistered;

		public void StartContainersCollection(Action<IPanelContainer> addCallback, Action<IPanelContainer> removeCallback)
		{
			EventPanelContainerRegistered += addCallback;
			EventPanelContainerDeregistered += removeCallback;

			var enumerator = m_panelContainers.GetEnumerator();
			while(enumerator.MoveNext())
			{
				addCallback.SafeInvoke(enumerator.Current);
			}
		}

		public void StopContainersCollection(Action<IPanelContainer> addCallback, Action<IPanelContainer> removeCallback)
		{
			var enumerator = m_panelContainers.GetEnumerator();
			while(enumerator.MoveNext())
			{
				removeCallback.SafeInvoke(enumerator.Current);
			}

			EventPanelContainerDeregistered -= removeCallback;
			EventPanelContainerRegistered -= addCallback;
		}

		private SMList<IPanelContainer> m_panelContainers = new SMList<IPanelContainer>();
	}
}
