/*
 * Records a player's win counts, win streaks, battle totals and a flag for whether a statistics
 * reset was shown, serialized by protobuf-net under tags 3, 4, 7 to 12 and 14. Each integer is
 * written only when it is non-zero. The class sets no rule between the values, so WinsInPVP can
 * exceed TotalPVPBattles, or CurrentWinStreak can exceed MaxWinStreak, without any check.
 */
using System;
using S;
using ProtoBuf;
using System.ComponentModel;
using System.Collections.Generic;

namespace S
{
	/// <summary>
	/// Here the backing fields follow their properties. protobuf-net goes by the tag numbers on the
	/// properties, so declaration order has no effect on the bytes written.
	/// </summary>
	[global::System.Serializable, ProtoContract(Name = @"WinStatistics")]
	public class WinStatistics: global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Keeps fields from a stream that this class does not declare, for example tags 5, 6 or
		/// 13, so they are written back out when the object is serialized again.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;

		public WinStatistics() { }

		#region Statistics

		/// <summary>
		/// The key for tag 3 as a varint is (3 &lt;&lt; 3) | 0 = 24, one byte. A value of 0 equals
		/// DefaultValue and is not written.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"WinsInTournament", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int WinsInTournament
		{
			get { return _WinsInTournament; }
			set { _WinsInTournament = value; }
		}
		private int _WinsInTournament = default(int);

		/// <summary>
		/// The list has no setter, so protobuf-net adds decoded entries to this instance. Reading
		/// into an object that already has entries appends to them, and an empty list writes
		/// nothing.
		/// </summary>
		private readonly List<WinWithStyleGroup> _WinsWithStyleGroup = new List<WinWithStyleGroup>();
		[global::ProtoBuf.ProtoMember(4, Name = @"WinsWithStyleGroup", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<WinWithStyleGroup> WinsWithStyleGroup
		{
			get { return _WinsWithStyleGroup; }
		}

		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"MaxWinStreak", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int MaxWinStreak
		{
			get { return _MaxWinStreak; }
			set { _MaxWinStreak = value; }
		}
		private int _MaxWinStreak = default(int);

		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"CurrentWinStreak", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int CurrentWinStreak
		{
			get { return _CurrentWinStreak; }
			set { _CurrentWinStreak = value; }
		}
		private int _CurrentWinStreak = default(int);

		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"WinsInPVP", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int WinsInPVP
		{
			get { return _WinsInPVP; }
			set { _WinsInPVP = value; }
		}
		private int _WinsInPVP = default(int);

		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"WinsInPVE", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int WinsInPVE
		{
			get { return _WinsInPVE; }
			set { _WinsInPVE = value; }
		}
		private int _WinsInPVE = default(int);

		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"TotalPVPBattles", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int TotalPVPBattles
		{
			get { return _TotalPVPBattles; }
			set { _TotalPVPBattles = value; }
		}
		private int _TotalPVPBattles = default(int);

		[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = @"TotalPVEBattles", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int TotalPVEBattles
		{
			get { return _TotalPVEBattles; }
			set { _TotalPVEBattles = value; }
		}
		private int _TotalPVEBattles = default(int);

        /// <summary>
        /// For a bool, DataFormat.Default writes 1 or 0 as a varint. False is the default and is
        /// not written, so a stream without tag 14 reads back as false.
        /// </summary>
        [ProtoMember(14, IsRequired = false, Name = @"StatisticsResetShowed", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(default(bool))]
        public bool StatisticsResetShowed
        {
            get { return _StatisticsResetShowed; }
            set { _StatisticsResetShowed = value; }
        }
        private bool _StatisticsResetShowed = default(bool);

		#endregion

		#region Implementation of ProtoBuf.IExtensible
		
        /// <summary>
        /// protobuf-net receives extensionObject by reference, so the store can be created on first
        /// use, the first time unknown data has to be kept.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
		
		#endregion
	}
}
