using System;

namespace BRITEVEX.Core.Unity.UI
{
	/// <summary>
	/// A container of panels, as PanelContainerRegistrator hands it to its listeners.
	/// </summary>
	public interface IPanelContainer
	{
		/// <summary>
		/// Every callback gets this container as its first argument, so one listener can serve
		/// several containers.
		/// </summary>
		void StartShowedPanelCollection(Action<IPanelContainer, Panel> showCallback, Action<IPanelContainer, Panel> hideCallback);
		void StopShowedPanelCollection(Action<IPanelContainer, Panel> showCallback, Action<IPanelContainer, Panel> hideCallback);
		/// <summary>
		/// Load and unload callbacks also get the PanelGetter for the panel.
		/// </summary>
		void StartLoadedPanelCollection(Action<IPanelContainer, PanelGetter, Panel> loadCallback, Action<IPanelContainer, PanelGetter, Panel> unloadCallback);
		void StopLoadedPanelCollection(Action<IPanelContainer, PanelGetter, Panel> loadCallback, Action<IPanelContainer, PanelGetter, Panel> unloadCallback);
	}
}
