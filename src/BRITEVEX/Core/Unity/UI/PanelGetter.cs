/*
 * Owns the lifetime of one panel instance described by a PanelLoadDesc. It instantiates the prefab
 * from Resources under the container's transform, inits it, and later deinits and destroys it,
 * keeping IsLoaded and EventLoad/EventUnload in step. Load and unload are iterators that the
 * container advances one step per frame, and a sync desc does all its work in a single step.
 * LoadPanel ends by yielding the panel, and UnloadPanel yields progress codes that the container
 * reads.
 */
using UnityEngine;
using System.Collections;

namespace BRITEVEX.Core.Unity.UI
{
	public class PanelGetter
	{
		public PanelGetter(PanelLoadDesc desc, Transform parent)
		{
			m_desc = desc;
			m_parent = parent;
		}
		
		#region Init/DeInit methods
		public void Init(Camera c)
		{
			// Load-on-start always loads synchronously, even when IsLoadAsync is set.
			if(m_desc.IsLoadOnStart)
				LoadPanelSync(c);
		}
		
		public void DeInit()
		{
			if(m_panel != null)
			{
				UnloadSync();
				m_panel = null;
			}
		}
		
		private void LoadPanelSync(Camera c)
		{
			var panelObject = Resources.Load<GameObject>(m_desc.PanelPath);
			panelObject = Object.Instantiate(panelObject) as GameObject;
			panelObject.transform.parent = m_parent;
			m_panel = panelObject.GetComponent<Panel>();
			m_panel.InitSync(c);

			Resources.UnloadUnusedAssets();
			System.GC.Collect();

			IsLoaded = true;
			EventLoad.SafeInvoke(this);
		}
		
		private void UnloadSync()
		{
			// IsLoaded and EventUnload change before DeInitSync, so handlers still see the live
			// panel.
			IsLoaded = false;
			EventUnload.SafeInvoke(this);
			m_panel.DeInitSync();
			m_panel.gameObject.SetActive(false);
			Object.Destroy(m_panel.gameObject);
			Resources.UnloadUnusedAssets();
		}
		#endregion

		#region Async Load/Unload Panel
		public IEnumerator LoadPanel(Camera c)
		{
			// An already-loaded panel is not reloaded; it is only yielded at the end.
			if(m_panel == null)
			{
				if(m_desc.IsLoadAsync)
				{
					var loadPanelOperation = Resources.LoadAsync<GameObject>(m_desc.PanelPath);
					yield return loadPanelOperation;
					var panelObject = Object.Instantiate(loadPanelOperation.asset) as GameObject;
					panelObject.transform.parent = m_parent;
					m_panel = panelObject.GetComponent<Panel>();
					var initPanelOperation = m_panel.InitAsync(c);
					while(initPanelOperation.MoveNext())
						yield return null;

					var operation = Resources.UnloadUnusedAssets();
					while(operation.isDone == false)
						yield return null;
					System.GC.Collect();

					IsLoaded = true;
					EventLoad.SafeInvoke(this);
				}
				else
				{
					LoadPanelSync(c);
				}
			}

			yield return m_panel;
		}
		
		public System.Collections.Generic.IEnumerator<int> UnloadPanel()
		{
			// Without UnloadOnHide the panel stays alive and loaded, and only the GC pass and the
			// final 3 happen, so the next LoadPanel returns the same instance. The codes are -1
			// while deiniting, 1 once destroyed, 2 while assets unload and 3 at the end.
			if(m_desc.UnloadOnHide)
			{
				if(m_desc.IsLoadAsync)
				{
					IsLoaded = false;
					EventUnload.SafeInvoke(this);
					var deinitPanelOperation = m_panel.DeInitAsync();
					while(deinitPanelOperation.MoveNext())
						yield return -1;
					Object.Destroy(m_panel.gameObject);
					yield return 1;
					var operation = Resources.UnloadUnusedAssets();
					while(operation.isDone == false)
						yield return 2;
				}
				else
				{
					UnloadSync();
				}
				m_panel = null;
			}

			System.GC.Collect();
			yield return 3;
		}
		#endregion
		
		public bool IsLoaded { get; private set; }
		public Panel Panel { get { return m_panel; } }

		public ActionNative<PanelGetter> EventLoad;
		public ActionNative<PanelGetter> EventUnload;

		protected Panel m_panel;
		protected PanelLoadDesc m_desc;

		private Transform m_parent;
	}
}
