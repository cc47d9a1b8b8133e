/*
 * Describes PvP data as nested messages. PvpTournamentData holds a begin timestamp, a remaining
 * fight count, a list of PvpPlayerData entries and a list of opponent integers. Each PvpPlayerData
 * pairs a UserId with an EloPlayer that carries rating and games played. PvpState holds only an
 * opponent list. Writing a tournament descends into each player and then into that player's
 * rating. Lists are getter-only properties over lists created with the object, so callers add to
 * them rather than assign them.
 */
namespace S
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EloPlayer")]
	public class EloPlayer : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		public EloPlayer() {}

		/// <summary>
		/// With Rating and PlayedGames both 0, nothing is written for either field and an EloPlayer
		/// encodes to zero bytes. When referenced from PvpPlayerData, it still appears there as an
		/// empty nested message.
		/// </summary>
		private int _Rating = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Rating", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int Rating
		{
			get { return _Rating; }
			set { _Rating = value; }
		}

		private int _PlayedGames = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"PlayedGames", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int PlayedGames
		{
			get { return _PlayedGames; }
			set { _PlayedGames = value; }
		}

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PvpPlayerData")]
	public class PvpPlayerData : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		public PvpPlayerData() {}

		private int _UserId = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"UserId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int UserId
		{
			get { return _UserId; }
			set { _UserId = value; }
		}

		/// <summary>
		/// Starts null, and a null Rating is skipped when writing. A PvpPlayerData read from bytes
		/// without field 2 therefore has Rating null, and reading Rating.Rating without checking
		/// would throw.
		/// </summary>
		private EloPlayer _Rating = null;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Rating", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public EloPlayer Rating
		{
			get { return _Rating; }
			set { _Rating = value; }
		}

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PvpTournamentData")]
	public class PvpTournamentData : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		public PvpTournamentData() {}

		private long _BeginTimestamp = default(long);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"BeginTimestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(long))]
		public long BeginTimestamp
		{
			get { return _BeginTimestamp; }
			set { _BeginTimestamp = value; }
		}

		private int _FightsRemain = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"FightsRemain", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int FightsRemain
		{
			get { return _FightsRemain; }
			set { _FightsRemain = value; }
		}

		/// <summary>
		/// Readonly and getter-only, so the serializer fills this list in place by adding items.
		/// Merging bytes into an instance that already holds players appends to them instead of
		/// replacing them. Each item is written as its own length-delimited PvpPlayerData.
		/// </summary>
		private readonly global::System.Collections.Generic.List<PvpPlayerData> _Players = new global::System.Collections.Generic.List<PvpPlayerData>();
		[global::ProtoBuf.ProtoMember(3, Name=@"Players", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<PvpPlayerData> Players
		{
			get { return _Players; }
		}

		/// <summary>
		/// No IsPacked setting is given, so each integer gets its own field-4 tag. For example,
		/// three opponents produce three tagged varints rather than one packed block.
		/// </summary>
		private readonly global::System.Collections.Generic.List<int> _Opponents = new global::System.Collections.Generic.List<int>();
		[global::ProtoBuf.ProtoMember(4, Name=@"Opponents", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<int> Opponents
		{
			get { return _Opponents; }
		}

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PvpState")]
	public class PvpState : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		public PvpState() {}

		/// <summary>
		/// Same unpacked repeated encoding as the tournament's opponent list, here under field
		/// number 1, and filled in place on reading.
		/// </summary>
		private readonly global::System.Collections.Generic.List<int> _Opponents = new global::System.Collections.Generic.List<int>();
		[global::ProtoBuf.ProtoMember(1, Name=@"Opponents", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<int> Opponents
		{
			get { return _Opponents; }
		}

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
