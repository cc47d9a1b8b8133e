using System.Collections;

namespace BRITEVEX.Core.Unity.UI
{
	/// <summary>
	/// Something a panel waits for before it shows or hides: Wait is stepped once a frame until IsDone.
	/// </summary>
	public interface IWaiter
	{
		IEnumerator Wait();

		bool IsDone { get; }
	}
}
