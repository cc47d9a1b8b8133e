using UnityEngine;

namespace BRITEVEX.Core.Unity
{
	/// <summary>
	/// One component T on a GameObject of its own, made by InitInstance (or the first Instance): a copy of
	/// the prefab at sm_prefabPath when Resources holds one, else a new GameObject. Init runs right after it
	/// is made, DeInit when it is freed or its GameObject is destroyed. Like SingletonTickable, it is
	/// registered with TickableManager, so a tickable singleton (a panel container) ticks each frame.
	/// </summary>
	public class SingletonGameObject<T> : MonoBehaviour where T : SingletonGameObject<T>, new()
	{
		protected static T sm_instance;

		protected static string sm_prefabPath;

		public static void InitInstance()
		{
			if(sm_instance == null)
			{
				GameObject prefab = sm_prefabPath != null ? Resources.Load<GameObject>(sm_prefabPath) : null;
				GameObject gameObject = prefab != null ? (GameObject)Object.Instantiate(prefab) : new GameObject(typeof(T).Name);

				// Assigned before Init, so Instance used during Init returns this object.
				sm_instance = gameObject.GetComponent<T>() ?? gameObject.AddComponent<T>();
				TickableManager.Register(sm_instance);
				sm_instance.Init();
			}
		}

		public static void FreeInstance()
		{
			if(sm_instance != null)
			{
				Destroy(sm_instance.gameObject);
			}
		}

		protected virtual void Init() {}

		protected virtual void DeInit() {}

		private void OnDestroy()
		{
			if(ReferenceEquals(sm_instance, this))
			{
				TickableManager.Deregister(sm_instance);
				DeInit();
				sm_instance = null;
			}
		}

		public static T Instance
		{
			get
			{
				if(sm_instance == null)
				{
					InitInstance();
				}

				return sm_instance;
			}
			set
			{
				if(null == value)
				{
					FreeInstance();
				}
				else
				{
					Assert.Throw("Use SingletonManual for this purpose", null);
				}
			}
		}

		/// <summary>
		/// Never creates; null until first created.
		/// </summary>
		public static T TryInstance
		{
			get
			{
				return sm_instance;
			}
		}
	}
}
