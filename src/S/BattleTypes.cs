/*
 * Declares protobuf-net enum contracts for battle data, where each ProtoEnum Value is the integer
 * written on the wire. Four enums hold only a zero member and two declare none.
 * EloRatingGameResult has three outcomes, and its zero member Win is what an absent result field
 * decodes to.
 */
namespace S
{
	[global::ProtoBuf.ProtoContract(Name=@"AnimationId")]
	public enum AnimationId
	{
		[global::ProtoBuf.ProtoEnum(Name=@"AnimNoneId", Value=0)]
		AnimNoneId = 0
	}

	[global::ProtoBuf.ProtoContract(Name=@"BattleActionType")]
	public enum BattleActionType
	{
		[global::ProtoBuf.ProtoEnum(Name=@"Null", Value=0)]
		Null = 0
	}

	/// <summary>
	/// No members are declared, so without a cast the only value of this type is
	/// default(BattleActionFamily), which is 0.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"BattleActionFamily")]
	public enum BattleActionFamily
	{
	}

	[global::ProtoBuf.ProtoContract(Name=@"BattleProtocolRecordResult")]
	public enum BattleProtocolRecordResult
	{
		[global::ProtoBuf.ProtoEnum(Name=@"ActionResultNull", Value=0)]
		ActionResultNull = 0
	}

	[global::ProtoBuf.ProtoContract(Name=@"MoveFrameState")]
	public enum MoveFrameState
	{
		[global::ProtoBuf.ProtoEnum(Name=@"FrameNotActive", Value=0)]
		FrameNotActive = 0
	}

	[global::ProtoBuf.ProtoContract(Name=@"EloRatingGameResult")]
	public enum EloRatingGameResult
	{
		[global::ProtoBuf.ProtoEnum(Name=@"Win", Value=0)]
		Win = 0,
		/// <summary>
		/// Values are read by number, not name, so moving or renumbering Loose or Draw would change
		/// how stored or sent results decode.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"Loose", Value=1)]
		Loose = 1,
		[global::ProtoBuf.ProtoEnum(Name=@"Draw", Value=2)]
		Draw = 2
	}
}
