/*
 * Serializable wrapper around one URL string, stored in a private serialized field.
 */
namespace BRITEVEX.Core.Unity
{
	[System.Serializable]
	public class WikiUrl
	{
		public WikiUrl(string url)
		{
			m_url = url;
		}

		[UnityEngine.SerializeField]
		private string m_url;
	}
}
