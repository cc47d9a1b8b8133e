namespace BRITEVEX.Core
{
	/// <summary>
	/// Column type of a DB field; Array is the top bit, set on top of the element type.
	/// </summary>
	public enum DBType
	{
		Bytea = 1,
		Array = int.MinValue
	}
}
