/*
 * Defines protobuf-net enum contracts for campaign progress: tiers, sections, event kinds and
 * event states. Each member's ProtoEnum Value equals its C# value, so a number read from the wire
 * maps straight onto the member declared with it. A field typed with one of these enums defaults
 * to the zero member, and that member is also what a reader gets when the field was not sent.
 * CommandResetCampaignStep.Tier is one such field.
 */
namespace S
{
	[global::ProtoBuf.ProtoContract(Name=@"CampaignTier")]
	public enum CampaignTier
	{
		/// <summary>
		/// Tutorial is 0 and is the default of CommandResetCampaignStep.Tier, so a reset aimed at
		/// Tutorial writes no tier field at all.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"Tutorial", Value=0)]
		Tutorial = 0,
		[global::ProtoBuf.ProtoEnum(Name=@"Tier_0", Value=1)]
		Tier_0 = 1,
		[global::ProtoBuf.ProtoEnum(Name=@"KoreaVoronej", Value=2)]
		KoreaVoronej = 2,
		[global::ProtoBuf.ProtoEnum(Name=@"IrkutskTower", Value=3)]
		IrkutskTower = 3,
		[global::ProtoBuf.ProtoEnum(Name=@"NizhniNovgorodTower", Value=4)]
		NizhniNovgorodTower = 4,
		[global::ProtoBuf.ProtoEnum(Name=@"MoscowTower", Value=5)]
		MoscowTower = 5
	}

	[global::ProtoBuf.ProtoContract(Name=@"CampaignSection")]
	public enum CampaignSection
	{
		[global::ProtoBuf.ProtoEnum(Name=@"Range", Value=0)]
		Range = 0,
		[global::ProtoBuf.ProtoEnum(Name=@"Tier", Value=1)]
		Tier = 1,
		[global::ProtoBuf.ProtoEnum(Name=@"Special", Value=2)]
		Special = 2,
		[global::ProtoBuf.ProtoEnum(Name=@"PvpPlay", Value=3)]
		PvpPlay = 3,
		[global::ProtoBuf.ProtoEnum(Name=@"MkTowerPlay", Value=4)]
		MkTowerPlay = 4,
		[global::ProtoBuf.ProtoEnum(Name=@"Arcade", Value=5)]
		Arcade = 5,
		[global::ProtoBuf.ProtoEnum(Name=@"HighRating", Value=6)]
		HighRating = 6,
		[global::ProtoBuf.ProtoEnum(Name=@"Campaign", Value=7)]
		Campaign = 7
	}

	/// <summary>
	/// Members run 0 to 10 in declaration order. Adding one needs an unused Value, because data
	/// already sent or stored is decoded by number.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"CampaignEventType")]
	public enum CampaignEventType
	{
		[global::ProtoBuf.ProtoEnum(Name=@"Regular", Value=0)]
		Regular = 0,
		[global::ProtoBuf.ProtoEnum(Name=@"Battle", Value=1)]
		Battle = 1,
		[global::ProtoBuf.ProtoEnum(Name=@"BossFight", Value=2)]
		BossFight = 2,
		[global::ProtoBuf.ProtoEnum(Name=@"EliteBossFight", Value=3)]
		EliteBossFight = 3,
		[global::ProtoBuf.ProtoEnum(Name=@"MagnateBattle", Value=4)]
		MagnateBattle = 4,
		[global::ProtoBuf.ProtoEnum(Name=@"CompetitionChallenge", Value=5)]
		CompetitionChallenge = 5,
		[global::ProtoBuf.ProtoEnum(Name=@"OneTouch", Value=6)]
		OneTouch = 6,
		[global::ProtoBuf.ProtoEnum(Name=@"InfiniteHits", Value=7)]
		InfiniteHits = 7,
		[global::ProtoBuf.ProtoEnum(Name=@"Sabre", Value=8)]
		Sabre = 8,
		[global::ProtoBuf.ProtoEnum(Name=@"WoundMiniGun", Value=9)]
		WoundMiniGun = 9,
		[global::ProtoBuf.ProtoEnum(Name=@"WeakTournament1", Value=10)]
		WeakTournament1 = 10
	}

	/// <summary>
	/// Locked is 0, so an event state field that is never set or never sent reads as Locked rather
	/// than as any of the later states.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"EventState")]
	public enum EventState
	{
		[global::ProtoBuf.ProtoEnum(Name=@"Locked", Value=0)]
		Locked = 0,
		[global::ProtoBuf.ProtoEnum(Name=@"Available", Value=1)]
		Available = 1,
		[global::ProtoBuf.ProtoEnum(Name=@"Active", Value=2)]
		Active = 2,
		[global::ProtoBuf.ProtoEnum(Name=@"Passed", Value=3)]
		Passed = 3,
		[global::ProtoBuf.ProtoEnum(Name=@"Disabled", Value=4)]
		Disabled = 4,
		[global::ProtoBuf.ProtoEnum(Name=@"Happened", Value=5)]
		Happened = 5
	}

	/// <summary>
	/// Declares no members, so only the zero value exists unless an integer is cast to this type.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"MessageEventTriggerType")]
	public enum MessageEventTriggerType
	{
	}
}
