namespace BRITEVEX.Core.Unity.UI
{
	/// <summary>
	/// The type a message-board button reports to the callback when clicked.
	/// </summary>
	[System.Serializable]
	public enum MessageBoardButtonType
	{
		Disabled = 0,
	}
}
