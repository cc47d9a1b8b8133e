/*
 * Serializable settings for one panel: its Resources path and three flags. The flags choose
 * whether the panel loads asynchronously, is loaded when the container's getters are created, and
 * is unloaded when it is hidden.
 */
using UnityEngine;

namespace BRITEVEX.Core.Unity.UI
{
	[System.Serializable]
	public class PanelLoadDesc
	{
		public PanelLoadDesc()
		{
			m_panelPath = "prefabs/scripts/ui/";
			m_isLoadAsync = false;
			m_isLoadOnStart = false;
			m_isUnloadOnHide = false;
		}

		/// <summary>
		/// PanelGetter passes this to Resources.Load and LoadAsync, and
		/// PanelContainer.GetPanelGetter matches it by exact string equality.
		/// </summary>
		[ResourcesPathAttribute(typeof(GameObject))]
		[SerializeField]
		private string m_panelPath = "prefabs/scripts/ui/";
		[SerializeField]
		private bool m_isLoadAsync = false;
		[SerializeField]
		private bool m_isLoadOnStart = false;
		[SerializeField]
		private bool m_isUnloadOnHide = false;

		public string PanelPath { get { return m_panelPath; } set { m_panelPath = value; } }
		public bool IsLoadAsync { get { return m_isLoadAsync; } set { m_isLoadAsync = value; } }
		public bool IsLoadOnStart { get { return m_isLoadOnStart; } set { m_isLoadOnStart = value; } }
		public bool UnloadOnHide { get { return m_isUnloadOnHide; } set { m_isUnloadOnHide = value; } }
	}
}
