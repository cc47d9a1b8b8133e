/*
 * Declares two protobuf-net enums: the app store a purchase comes from and the outcome of
 * validating a receipt. Each member pins its wire value and contract name, so renaming or
 * renumbering one changes what peers exchange.
 */
namespace S
{
	/// <summary>
	/// Neither enum defines 0, so default(StoreType) matches no named member.
	/// </summary>
	[ProtoBuf.ProtoContract(Name = @"StoreType")]
	public enum StoreType
	{
		[ProtoBuf.ProtoEnum(Name = @"IOSAppStore", Value = 1)]
		IOSAppStore = 1,
		[ProtoBuf.ProtoEnum(Name = @"AndroidGooglePlay", Value = 2)]
		AndroidGooglePlay = 2,
	}

	[ProtoBuf.ProtoContract(Name = @"ValidationResult")]
	public enum ValidationResult
	{
		[ProtoBuf.ProtoEnum(Name = @"TransactionAlreadyExsist", Value = 1)]
		TransactionAlreadyExsist = 1,
		[ProtoBuf.ProtoEnum(Name = @"ReceiptNotValidated", Value = 2)]
		ReceiptNotValidated = 2,
		[ProtoBuf.ProtoEnum(Name = @"ReceiptNotRecieved", Value = 3)]
		ReceiptNotRecieved = 3,
		[ProtoBuf.ProtoEnum(Name = @"StoreVerification", Value = 4)]
		StoreVerification = 4,
		[ProtoBuf.ProtoEnum(Name = @"MissedFields", Value = 5)]
		MissedFields = 5,
		[ProtoBuf.ProtoEnum(Name = @"Canceled", Value = 6)]
		Canceled = 6,
		[ProtoBuf.ProtoEnum(Name = @"UnnecessaryFields", Value = 7)]
		UnnecessaryFields = 7,
		[ProtoBuf.ProtoEnum(Name = @"IncorrectFields", Value = 8)]
		IncorrectFields = 8,
		[ProtoBuf.ProtoEnum(Name = @"Failed", Value = 9)]
		Failed = 9,
		[ProtoBuf.ProtoEnum(Name = @"InvalidSignature", Value = 10)]
		InvalidSignature = 10,
		/// <summary>
		/// Success is value 11; every other ValidationResult value marks a rejection or failure.
		/// </summary>
		[ProtoBuf.ProtoEnum(Name = @"Ok", Value = 11)]
		Ok = 11,
	}

}
