/*
 * Editor-only checks for unassigned fields, plus a helper that names a component by its hierarchy
 * path.
 */
namespace BRITEVEX.Core.Unity
{
	using System.Diagnostics;

	using UnityEngine;

	public static class MonoBehaviourExtensions
	{
		[Conditional("UNITY_EDITOR")]
		public static void CheckRef(this MonoBehaviour monoBehaviour, object obj, string fieldName)
		{
			if (obj == null)
			{
				Assert.Throw("<color=red><b>Check refs: field - '" + fieldName + "' is missed on gameObject - '"
							 + monoBehaviour.GetFullName() + "' </b></color>", monoBehaviour);
			}
		}

		/// <summary>
		/// With a UnityEngine.Object argument the == null uses Unity's overloaded comparison, so
		/// destroyed objects are reported too.
		/// </summary>
		[Conditional("UNITY_EDITOR")]
		public static void CheckRef(this MonoBehaviour monoBehaviour, Object obj, string fieldName)
		{
			
			if (obj == null)
			{
				Assert.Throw("<color=red><b>Check refs: field - '" 
					+ fieldName + "' is missed on gameObject - '" 
					+ monoBehaviour.GetFullName()
					+ "' </b></color>", monoBehaviour);
			}
		}

		/// <summary>
		/// Builds the path by prepending each parent name, giving for example "Root/Panel/Button
		/// (Namespace.Type)".
		/// </summary>
		public static string GetFullName(this Component monoBehaviour)
		{
			string name = monoBehaviour.name;
			Transform parent = monoBehaviour.gameObject.transform.parent;
			while (parent != null)
			{
				name = parent.name + "/" + name;
				parent = parent.parent;
			}
			return name + " (" + monoBehaviour.GetType() + ")";

		}
	}
}
