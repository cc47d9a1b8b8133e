/// <summary>
/// Converts every message and enum type of the S namespace to and from the protobuf wire format
/// through explicit per-type code rather than reflection. The ProtoBuf TypeModel base first calls
/// GetKeyImpl to turn a Type into an integer key, then passes that key to Serialize or Deserialize,
/// which cast the value and dispatch to the matching static Write or Read overload. Each message
/// Write emits only non-default fields in field-number order, wraps nested messages in StartSubItem
/// and EndSubItem, and finishes with the object's stored extension data. Each message Read loops
/// over field headers, creates the object on first use, and keeps unrecognised fields as extension
/// data so they survive a read-then-write round trip. The key table and the case labels of
/// Serialize and Deserialize must stay in step, because a key that maps to the wrong case would
/// cast the value to the wrong type.
/// </summary>
public sealed class CommonMessagesSerializer : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Type-to-key table shared by every instance of this model; it is filled once in the static
    /// constructor and afterwards only read by GetKeyImpl. Keys run from 0 to 38, follow the
    /// alphabetical order of the type names, and are the same numbers used as case labels in
    /// Serialize and Deserialize.
    /// </summary>
    private static readonly global::System.Collections.Generic.Dictionary<global::System.Type, int> knownTypes;
    /// <summary>
    /// Runs once before the class is first used, so the table is complete before any lookup can
    /// happen; Dictionary.Add throws on a duplicate type, so registering one type twice would fail
    /// type initialisation rather than quietly overwrite a key.
    /// </summary>
    static CommonMessagesSerializer()
    {
        // The capacity of 39 equals the number of entries added below, so the dictionary is sized
        // once and never has to grow.
        knownTypes = new global::System.Collections.Generic.Dictionary<global::System.Type, int>(39);
        // Key 0 must match case 0 in both Serialize and Deserialize; changing a key here without
        // changing those cases would send objects to the wrong Write or Read overload and fail on
        // the cast.
        knownTypes.Add(typeof(global::S.AddPolicyLog), (int)0);
        knownTypes.Add(typeof(global::S.BenchmarkRequest), (int)1);
        knownTypes.Add(typeof(global::S.DataCollection), (int)2);
        knownTypes.Add(typeof(global::S.DebugAllPlayersRequest), (int)3);
        knownTypes.Add(typeof(global::S.DebugAllPlayersResponse), (int)4);
        knownTypes.Add(typeof(global::S.DebugCustomRequest), (int)5);
        knownTypes.Add(typeof(global::S.DebugCustomResponse), (int)6);
        knownTypes.Add(typeof(global::S.DeleteAccount), (int)7);
        knownTypes.Add(typeof(global::S.FacebookModel), (int)8);
        knownTypes.Add(typeof(global::S.GetFriendsSortProfileByFacebookIdRequest), (int)9);
        knownTypes.Add(typeof(global::S.GetProfileByFacebookIdRequest), (int)10);
        knownTypes.Add(typeof(global::S.GetProfileByFacebookIdResponse), (int)11);
        knownTypes.Add(typeof(global::S.GetRandomUserIds), (int)12);
        knownTypes.Add(typeof(global::S.GetRandomUserIdsResponse), (int)13);
        knownTypes.Add(typeof(global::S.GetSortProfileByFacebookIdRequest), (int)14);
        knownTypes.Add(typeof(global::S.GetSortProfileFacebookResponce), (int)15);
        knownTypes.Add(typeof(global::S.InitRequest), (int)16);
        knownTypes.Add(typeof(global::S.MkTowerRequest), (int)17);
        knownTypes.Add(typeof(global::S.MkTowerResponse), (int)18);
        // NetworkType is an enum rather than a message; its key 19 is routed in Deserialize
        // through ReadNetworkType, which handles the boxed value before calling the enum Read
        // overload.
        knownTypes.Add(typeof(global::S.NetworkType), (int)19);
        knownTypes.Add(typeof(global::S.ProcessCommandsBatchRequest), (int)20);
        knownTypes.Add(typeof(global::S.RegisterPayment), (int)21);
        knownTypes.Add(typeof(global::S.ReplaceStateRequest), (int)22);
        knownTypes.Add(typeof(global::S.Request), (int)23);
        knownTypes.Add(typeof(global::S.ResetRequest), (int)24);
        knownTypes.Add(typeof(global::S.Response), (int)25);
        // ResponseCode is also an enum and goes through ReadResponseCode in Deserialize for the
        // same reason as NetworkType.
        knownTypes.Add(typeof(global::S.ResponseCode), (int)26);
        knownTypes.Add(typeof(global::S.SendFeedback), (int)27);
        knownTypes.Add(typeof(global::S.SetFacebookIdRequest), (int)28);
        knownTypes.Add(typeof(global::S.SetFacebookIdResponse), (int)29);
        knownTypes.Add(typeof(global::S.SetGameCenterIdRequest), (int)30);
        knownTypes.Add(typeof(global::S.SetGameCenterIdResponse), (int)31);
        knownTypes.Add(typeof(global::S.SetPlayGamesIdRequest), (int)32);
        knownTypes.Add(typeof(global::S.SetPlayGamesIdResponse), (int)33);
        // StoreType, another enum, is read through ReadStoreType in Deserialize.
        knownTypes.Add(typeof(global::S.StoreType), (int)34);
        knownTypes.Add(typeof(global::S.SyncTime), (int)35);
        knownTypes.Add(typeof(global::S.ValidatePayment), (int)36);
        knownTypes.Add(typeof(global::S.ValidatePaymentResponse), (int)37);
        // The last key, 38, belongs to the enum ValidationResult, read through
        // ReadValidationResult; a new type added after it would take key 39 and need its own cases
        // in Serialize and Deserialize.
        knownTypes.Add(typeof(global::S.ValidationResult), (int)38);
    }

    /// <summary>
    /// AddPolicyLog declares no fields in this model, so writing it produces nothing except the
    /// extension data the object carries; an instance read from a message full of unknown fields
    /// writes them all back unchanged.
    /// </summary>
    private static void Write(global::S.AddPolicyLog obj, ProtoBuf.ProtoWriter writer)
    {
		bool skip;
		// Only the exact type is accepted: if obj is a subclass, GetType differs and
		// ThrowUnexpectedSubtype rejects it, because this writer knows only the layout of
		// AddPolicyLog itself.
		if(obj.GetType() != typeof(global::S.AddPolicyLog)) ThrowUnexpectedSubtype(typeof(global::S.AddPolicyLog), obj.GetType());
		skip = false;
		// Writes back any raw fields that an earlier Read stored on the object; for an object
		// built in memory with none, nothing is emitted and the message is empty.
		ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, writer);
    }
    /// <summary>
    /// Because AddPolicyLog has no known fields, every header in the input is treated as unknown
    /// and stored on the object as extension data; the incoming obj is reused when the caller
    /// supplies one.
    /// </summary>
    private static global::S.AddPolicyLog Read(global::S.AddPolicyLog obj, ProtoBuf.ProtoReader reader)
    {
		{int num;
			// ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends
			// the loop; the object is created lazily on the first header and registered with
			// NoteObject before anything is stored on it.
			while ((num = reader.ReadFieldHeader()) > 0) {if(obj==null){var tmp = new global::S.AddPolicyLog();ProtoBuf.ProtoReader.NoteObject(tmp, reader);obj=tmp;}
				// Copies the current unknown field, header and payload, into the object's
				// extension store so a later Write can reproduce it.
				reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
			}
		}
		// An empty payload never enters the loop, yet the caller still gets a fresh, registered
		// instance; this is why a zero-length sub-message still yields a non-null object.
		if(obj==null){var tmp = new global::S.AddPolicyLog();ProtoBuf.ProtoReader.NoteObject(tmp, reader);obj=tmp;}
		return obj;
    }
    /// <summary>
    /// BenchmarkRequest holds a list of byte arrays, all written under field 1 with the
    /// length-delimited wire type.
    /// </summary>
    private static void Write(global::S.BenchmarkRequest obj, ProtoBuf.ProtoWriter writer)
    {
		bool skip;
		// Rejects subclasses for the same reason as the other writers: the fields below are the
		// complete layout for this exact type.
		if(obj.GetType() != typeof(global::S.BenchmarkRequest)) ThrowUnexpectedSubtype(typeof(global::S.BenchmarkRequest), obj.GetType());
		skip = false;
		{var lst = obj.SerializedRequest; 
			// A null list writes nothing, and so does an empty list, since the loop below runs
			// zero times; either way the field is absent from the output.
			if(lst!=null) {
				{
					System.Collections.Generic.List<byte[]> tmpItems0 = lst;
					// The count is read once before the loop; each element is written as its own
					// field rather than as one packed block.
					int count0 = tmpItems0.Count;
					for(int i = 0; i < count0; i++) {
					// Every element gets its own field-1 header, so a list of two arrays produces
					// two separate field-1 entries on the wire in list order.
					byte[] tmpValue = tmpItems0[i];ProtoBuf.ProtoWriter.WriteFieldHeader((int)1, global::ProtoBuf.WireType.String, writer);
					// The array is written with its length prefix, so a zero-length array still
					// produces an entry and reads back as one list item.
					ProtoBuf.ProtoWriter.WriteBytes(tmpValue, writer);
					}
				}
			}
		}
		// Unknown fields kept from an earlier read are appended after the known ones.
		ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, writer);
    }
    /// <summary>
    /// Reads repeated field-1 entries into the SerializedRequest list and keeps any other field as
    /// extension data; the object is created on the first header seen.
    /// </summary>
    private static global::S.BenchmarkRequest Read(global::S.BenchmarkRequest obj, ProtoBuf.ProtoReader reader)
    {
		bool skip;
		{int num;
			// Each pass handles one field header; case 1 may consume several consecutive field-1
			// entries in one pass.
			while((num = reader.ReadFieldHeader()) > 0) { switch(num) {
// A run of field-1 entries is read in one pass: TryReadFieldHeader consumes the next header only
// when it carries the same field number, so interleaved other fields fall back to the outer loop.
// AppendBytes is given null so each item starts as its own new array instead of being joined to
// the previous one.
case (int)1: skip = false;
{if(obj==null)ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::S.BenchmarkRequest()), reader);{var lst = obj.SerializedRequest; if(lst==null) lst = new System.Collections.Generic.List<byte[]>();int field=reader.FieldNumber;do {lst.Add(ProtoBuf.ProtoReader.AppendBytes(null, reader));} while(reader.TryReadFieldHeader(field));}} break;
// Any field number other than 1 is marked for skipping and handed to the extension store below.
default: skip = true; break; }
			{if(skip) {if(obj==null){var tmp = new global::S.BenchmarkRequest();ProtoBuf.ProtoReader.NoteObject(tmp, reader);obj=tmp;}
				// Stores the unrecognised field on the object instead of discarding it, so a later
				// Write emits it again.
				reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
			}}
			}
		}
		// Guarantees a non-null result even when the input contained no fields at all.
		if(obj==null){var tmp = new global::S.BenchmarkRequest();ProtoBuf.ProtoReader.NoteObject(tmp, reader);obj=tmp;}
		return obj;
    }
    /// <summary>
    /// DataCollection carries four independent byte-array fields, numbered 1 to 4, each written
    /// only when its array is not null.
    /// </summary>
    private static void Write(global::S.DataCollection obj, ProtoBuf.ProtoWriter writer)
    {
		bool skip;
		// Subtype check first, so nothing is written for an object this writer cannot fully
		// describe.
		if(obj.GetType() != typeof(global::S.DataCollection)) ThrowUnexpectedSubtype(typeof(global::S.DataCollection), obj.GetType());
		{byte[] tmp;skip = false;
			// Unlike string fields, byte arrays are tested only for null: a zero-length array is
			// still written, as a field-1 header followed by a zero length, and reads back as an
			// empty array rather than as null.
			if((tmp = obj.Request) != null) {ProtoBuf.ProtoWriter.WriteFieldHeader((int)1, global::ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteBytes(tmp, writer);
			}
		}
		{byte[] tmp;skip = false;
			// Field 2 follows the same null-only rule as field 1.
			if((tmp = obj.Response) != null) {ProtoBuf.ProtoWriter.WriteFieldHeader((int)2, global::ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteBytes(tmp, writer);
			}
		}
		{byte[] tmp;skip = false;
			// Field 3, same rule.
			if((tmp = obj.Data) != null) {ProtoBuf.ProtoWriter.WriteFieldHeader((int)3, global::ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteBytes(tmp, writer);
			}
		}
		{byte[] tmp;skip = false;
			// Field 4, same rule.
			if((tmp = obj.State) != null) {ProtoBuf.ProtoWriter.WriteFieldHeader((int)4, global::ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteBytes(tmp, writer);
			}
		}
		// Extension data goes last, after all four known fields.
		ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, writer);
    }
    /// <summary>
    /// Fills the four byte-array properties by field number; unknown numbers become extension data,
    /// and the order of fields on the wire does not matter.
    /// </summary>
    private static global::S.DataCollection Read(global::S.DataCollection obj, ProtoBuf.ProtoReader reader)
    {
		bool skip;
		{int num;
			// Loops until ReadFieldHeader signals the end of this message with 0.
			while((num = reader.ReadFieldHeader()) > 0) { switch(num) {
// The current array is handed to AppendBytes, so if field 1 appears more than once its occurrences
// are combined by the library rather than the last one replacing the earlier ones; a null result
// leaves the property unchanged.
case (int)1: skip = false;
{if(obj==null)ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::S.DataCollection()), reader);{byte[] newval = ProtoBuf.ProtoReader.AppendBytes(obj.Request, reader); if(newval != null) {obj.Request = newval;}}} break;
// Field 2 is read with the same combine-on-repeat rule.
case (int)2: skip = false;
{if(obj==null)ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::S.DataCollection()), reader);{byte[] newval = ProtoBuf.ProtoReader.AppendBytes(obj.Response, reader); if(newval != null) {obj.Response = newval;}}} break;
// Field 3, same rule.
case (int)3: skip = false;
{if(obj==null)ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::S.DataCollection()), reader);{byte[] newval = ProtoBuf.ProtoReader.AppendBytes(obj.Data, reader); if(newval != null) {obj.Data = newval;}}} break;
// Field 4, same rule.
case (int)4: skip = false;
{if(obj==null)ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::S.DataCollection()), reader);{byte[] newval = ProtoBuf.ProtoReader.AppendBytes(obj.State, reader); if(newval != null) {obj.State = newval;}}} break;
// Field numbers 5 and up, or 0-free unknowns, are routed to the extension store.
default: skip = true; break; }
			{if(skip) {if(obj==null){var tmp = new global::S.DataCollection();ProtoBuf.ProtoReader.NoteObject(tmp, reader);obj=tmp;}
				// Preserves the unrecognised field on the object.
				reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
			}}
			}
		}
		// An empty input still produces a DataCollection whose four arrays are left as the
		// constructor set them.
		if(obj==null){var tmp = new global::S.DataCollection();ProtoBuf.ProtoReader.NoteObject(tmp, reader);obj=tmp;}
		return obj;
    }
    /// <summary>
    /// Writes Limit as field 1 and CheckUpdateVersion as field 2, both as varints, omitting each
    /// one when it holds its default.
    /// </summary>
    private static void Write(global::S.DebugAllPlayersRequest obj, ProtoBuf.ProtoWriter writer)
    {
		bool skip;
		// Rejects subclasses before any byte is written.
		if(obj.GetType() != typeof(global::S.DebugAllPlayersRequest)) ThrowUnexpectedSubtype(typeof(global::S.DebugAllPlayersRequest), obj.GetType());
		skip = false;
		{var val = obj.Limit; if(val != default(int)) {
			// Limit is written only when non-zero; for example a Limit of 50 becomes the one-byte
			// header for field 1 followed by the single varint byte 50, while a Limit of 0 writes
			// nothing.
			ProtoBuf.ProtoWriter.WriteFieldHeader((int)1, global::ProtoBuf.WireType.Variant, writer);
			// Negative limits are still written, as a ten-byte varint, because WriteInt32
			// sign-extends to 64 bits in protobuf encoding.
			ProtoBuf.ProtoWriter.WriteInt32(val, writer);
		}
}
		{var val = obj.CheckUpdateVersion; if(val != default(bool)) {
			// The flag is written only when true, so false and absent are indistinguishable on the
			// wire.
			ProtoBuf.ProtoWriter.WriteFieldHeader((int)2, global::ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteBoolean(val, writer);
		}
}
		// Unknown fields captured on read are written back after the two known ones.
		ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, writer);
    }
    /// <summary>
    /// Reads Limit and CheckUpdateVersion back; because false and zero are never written, a
    /// property keeps its constructor value when its field is missing.
    /// </summary>
    private static global::S.DebugAllPlayersRequest Read(global::S.DebugAllPlayersRequest obj, ProtoBuf.ProtoReader reader)
    {
		bool skip;
		{int num;
			while((num = reader.ReadFieldHeader()) > 0) { switch(num) {
// Each field-1 occurrence overwrites the previous one, so with duplicates the last value on the
// wire wins.
case (int)1: skip = false;
{if(obj==null)ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::S.DebugAllPlayersRequest()), reader);{int newval = reader.ReadInt32(); obj.Limit = newval;}} break;
// Field 2 is read as a varint boolean, with the same last-value-wins rule.
case (int)2: skip = false;
{if(obj==null)ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::S.DebugAllPlayersRequest()), reader);{bool newval = reader.ReadBoolean(); obj.CheckUpdateVersion = newval;}} break;
// Any other field number is kept as extension data.
default: skip = true; break; }
			{if(skip) {if(obj==null){var tmp = new global::S.DebugAllPlayersRequest();ProtoBuf.ProtoReader.NoteObject(tmp, reader);obj=tmp;}
				reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
			}}
			}
		}
		// An empty message yields a new object with default Limit and flag.
		if(obj==null){var tmp = new global::S.DebugAllPlayersRequest();ProtoBuf.ProtoReader.NoteObject(tmp, reader);obj=tmp;}
		return obj;
    }
    /// <summary>
    /// Writes two counters, SuccessfulCount as field 1 and FailedCount as field 2, skipping a
    /// counter whose value is zero.
    /// </summary>
    private static void Write(global::S.DebugAllPlayersResponse obj, ProtoBuf.ProtoWriter writer)
    {
		bool skip;
		// Exact-type check, as in every message writer here.
		if(obj.GetType() != typeof(global::S.DebugAllPlayersResponse)) ThrowUnexpectedSubtype(typeof(global::S.DebugAllPlayersResponse), obj.GetType());
		skip = false;
		{var val = obj.SuccessfulCount; if(val != default(int)) {
			// A count of zero writes nothing, so a response with both counts at zero has no known
			// fields at all.
			ProtoBuf.ProtoWriter.WriteFieldHeader((int)1, global::ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(val, writer);
		}
}
		{var val = obj.FailedCount; if(val != default(int)) {
			// FailedCount follows the same zero-is-omitted rule as field 1.
			ProtoBuf.ProtoWriter.WriteFieldHeader((int)2, global::ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(val, writer);
		}
}
		// Extension data from an earlier read is emitted after the counters.
		ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, writer);
    }
    /// <summary>
    /// Reads the two counters back; a counter absent from the input keeps the constructor's value.
    /// </summary>
    private static global::S.DebugAllPlayersResponse Read(global::S.DebugAllPlayersResponse obj, ProtoBuf.ProtoReader reader)
    {
		bool skip;
		{int num;
			while((num = reader.ReadFieldHeader()) > 0) { switch(num) {
// Field 1 sets SuccessfulCount; a repeated field overwrites.
case (int)1: skip = false;
{if(obj==null)ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::S.DebugAllPlayersResponse()), reader);{int newval = reader.ReadInt32(); obj.SuccessfulCount = newval;}} break;
// Field 2 sets FailedCount.
case (int)2: skip = false;
{if(obj==null)ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::S.DebugAllPlayersResponse()), reader);{int newval = reader.ReadInt32(); obj.FailedCount = newval;}} break;
// Everything else is preserved as extension data.
default: skip = true; break; }
			{if(skip) {if(obj==null){var tmp = new global::S.DebugAllPlayersResponse();ProtoBuf.ProtoReader.NoteObject(tmp, reader);obj=tmp;}
				reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
			}}
			}
		}
		// Empty input still produces an object.
		if(obj==null){var tmp = new global::S.DebugAllPlayersResponse();ProtoBuf.ProtoReader.NoteObject(tmp, reader);obj=tmp;}
		return obj;
    }
    /// <summary>
    /// DebugCustomRequest has ten optional fields: Id and three strings as fields 1 to 4, three
    /// ints as 5 to 7, and three floats as 8 to 10; each is omitted when null, empty or zero.
    /// </summary>
    private static void Write(global::S.DebugCustomRequest obj, ProtoBuf.ProtoWriter writer)
    {
		bool skip;
		// Exact-type check before writing.
		if(obj.GetType() != typeof(global::S.DebugCustomRequest)) ThrowUnexpectedSubtype(typeof(global::S.DebugCustomRequest), obj.GetType());
		{string tmp;skip = false;
			// Strings are skipped when null or empty, so an empty Id is not sent and reads back as
			// whatever the new object holds, not necessarily as an empty string.
			if((tmp = obj.Id) != null && tmp != string.Empty) {ProtoBuf.ProtoWriter.WriteFieldHeader((int)1, global::ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(tmp, writer);
			}
		}
		{string tmp;skip = false;
			// StringParam1 as field 2 under the same null-or-empty rule.
			if((tmp = obj.StringParam1) != null && tmp != string.Empty) {ProtoBuf.ProtoWriter.WriteFieldHeader((int)2, global::ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(tmp, writer);
			}
		}
		{string tmp;skip = false;
			// StringParam2 as field 3.
			if((tmp = obj.StringParam2) != null && tmp != string.Empty) {ProtoBuf.ProtoWriter.WriteFieldHeader((int)3, global::ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(tmp, writer);
			}
		}
		{string tmp;skip = false;
			// StringParam3 as field 4.
			if((tmp = obj.StringParam3) != null && tmp != string.Empty) {ProtoBuf.ProtoWriter.WriteFieldHeader((int)4, global::ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(tmp, writer);
			}
		}
		{var val = obj.IntParam1; if(val != default(int)) {
			// The integer parameters are written as varints and only when non-zero; IntParam1
			// takes field 5.
			ProtoBuf.ProtoWriter.WriteFieldHeader((int)5, global::ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(val, writer);
		}
}
		{var val = obj.IntParam2; if(val != default(int)) {
			// IntParam2, field 6.
			ProtoBuf.ProtoWriter.WriteFieldHeader((int)6, global::ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(val, writer);
		}
}
		{var val = obj.IntParam3; if(val != default(int)) {
			// IntParam3, field 7.
			ProtoBuf.ProtoWriter.WriteFieldHeader((int)7, global::ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(val, writer);
		}
}
		{var val = obj.FloatParam1; if(val != default(float)) {
			// Floats use the Fixed32 wire type, always four bytes after the header. Only values
			// that compare unequal to 0 are written: -0.0f compares equal to 0 and is dropped,
			// while NaN compares unequal and is written.
			ProtoBuf.ProtoWriter.WriteFieldHeader((int)8, global::ProtoBuf.WireType.Fixed32, writer);
			ProtoBuf.ProtoWriter.WriteSingle(val, writer);
		}
}
		{var val = obj.FloatParam2; if(val != default(float)) {
			// FloatParam2, field 9.
			ProtoBuf.ProtoWriter.WriteFieldHeader((int)9, global::ProtoBuf.WireType.Fixed32, writer);
			ProtoBuf.ProtoWriter.WriteSingle(val, writer);
		}
}
		{var val = obj.FloatParam3; if(val != default(float)) {
			// FloatParam3, field 10.
			ProtoBuf.ProtoWriter.WriteFieldHeader((int)10, global::ProtoBuf.WireType.Fixed32, writer);
			ProtoBuf.ProtoWriter.WriteSingle(val, writer);
		}
}
		// Unknown fields from a previous read close the message.
		ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, writer);
    }
    /// <summary>
    /// Reads the ten parameters by field number into a lazily created object; unknown numbers go to
    /// extension data.
    /// </summary>
    private static global::S.DebugCustomRequest Read(global::S.DebugCustomRequest obj, ProtoBuf.ProtoReader reader)
    {
		bool skip;
		{int num;
			while((num = reader.ReadFieldHeader()) > 0) { switch(num) {
// ReadString's result is assigned only when non-null, so a null never replaces an existing Id.
case (int)1: skip = false;
{if(obj==null)ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::S.DebugCustomRequest()), reader);{string newval = reader.ReadString(); if(newval != null) {obj.Id = newval;}}} break;
// Field 2 into StringParam1.
case (int)2: skip = false;
{if(obj==null)ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::S.DebugCustomRequest()), reader);{string newval = reader.ReadString(); if(newval != null) {obj.StringParam1 = newval;}}} break;
// Field 3 into StringParam2.
case (int)3: skip = false;
{if(obj==null)ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::S.DebugCustomRequest()), reader);{string newval = reader.ReadString(); if(newval != null) {obj.StringParam2 = newval;}}} break;
// Field 4 into StringParam3.
case (int)4: skip = false;
{if(obj==null)ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::S.DebugCustomRequest()), reader);{string newval = reader.ReadString(); if(newval != null) {obj.StringParam3 = newval;}}} break;
// Fields 5 to 7 are varint ints; field 5 sets IntParam1.
case (int)5: skip = false;
{if(obj==null)ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::S.DebugCustomRequest()), reader);{int newval = reader.ReadInt32(); obj.IntParam1 = newval;}} break;
// Field 6 sets IntParam2.
case (int)6: skip = false;
{if(obj==null)ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::S.DebugCustomRequest()), reader);{int newval = reader.ReadInt32(); obj.IntParam2 = newval;}} break;
// Field 7 sets IntParam3.
case (int)7: skip = false;
{if(obj==null)ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::S.DebugCustomRequest()), reader);{int newval = reader.ReadInt32(); obj.IntParam3 = newval;}} break;
// Fields 8 to 10 are read as four-byte floats; field 8 sets FloatParam1.
case (int)8: skip = false;
{if(obj==null)ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::S.DebugCustomRequest()), reader);{float newval = reader.ReadSingle(); obj.FloatParam1 = newval;}} break;
// Field 9 sets FloatParam2.
case (int)9: skip = false;
{if(obj==null)ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::S.DebugCustomRequest()), reader);{float newval = reader.ReadSingle(); obj.FloatParam2 = newval;}} break;
// Field 10 sets FloatParam3.
case (int)10: skip = false;
{if(obj==null)ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::S.DebugCustomRequest()), reader);{float newval = reader.ReadSingle(); obj.FloatParam3 = newval;}} break;
// Field numbers above 10 are preserved as extension data.
default: skip = true; break; }
			{if(skip) {if(obj==null){var tmp = new global::S.DebugCustomRequest();ProtoBuf.ProtoReader.NoteObject(tmp, reader);obj=tmp;}
				reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
			}}
			}
		}
		// Empty input gives an object with every parameter at its constructor value.
		if(obj==null){var tmp = new global::S.DebugCustomRequest();ProtoBuf.ProtoReader.NoteObject(tmp, reader);obj=tmp;}
		return obj;
    }
    /// <summary>
    /// DebugCustomResponse has the same parameter set as the request minus Id, so every field
    /// number is one lower: strings 1 to 3, ints 4 to 6, floats 7 to 9. Bytes written for one type
    /// therefore do not read correctly as the other.
    /// </summary>
    private static void Write(global::S.DebugCustomResponse obj, ProtoBuf.ProtoWriter writer)
    {
		bool skip;
		// Exact-type check.
		if(obj.GetType() != typeof(global::S.DebugCustomResponse)) ThrowUnexpectedSubtype(typeof(global::S.DebugCustomResponse), obj.GetType());
		{string tmp;skip = false;
			// StringParam1 as field 1, omitted when null or empty.
			if((tmp = obj.StringParam1) != null && tmp != string.Empty) {ProtoBuf.ProtoWriter.WriteFieldHeader((int)1, global::ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(tmp, writer);
			}
		}
		{string tmp;skip = false;
			// StringParam2 as field 2.
			if((tmp = obj.StringParam2) != null && tmp != string.Empty) {ProtoBuf.ProtoWriter.WriteFieldHeader((int)2, global::ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(tmp, writer);
			}
		}
		{string tmp;skip = false;
			// StringParam3 as field 3.
			if((tmp = obj.StringParam3) != null && tmp != string.Empty) {ProtoBuf.ProtoWriter.WriteFieldHeader((int)3, global::ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(tmp, writer);
			}
		}
		{var val = obj.IntParam1; if(val != default(int)) {
			// IntParam1 as field 4, omitted when zero.
			ProtoBuf.ProtoWriter.WriteFieldHeader((int)4, global::ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(val, writer);
		}
}
		{var val = obj.IntParam2; if(val != default(int)) {
			// IntParam2, field 5.
			ProtoBuf.ProtoWriter.WriteFieldHeader((int)5, global::ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(val, writer);
		}
}
		{var val = obj.IntParam3; if(val != default(int)) {
			// IntParam3, field 6.
			ProtoBuf.ProtoWriter.WriteFieldHeader((int)6, global::ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(val, writer);
		}
}
		{var val = obj.FloatParam1; if(val != default(float)) {
			// FloatParam1 as field 7 with the Fixed32 wire type, omitted when it compares equal to
			// zero.
			ProtoBuf.ProtoWriter.WriteFieldHeader((int)7, global::ProtoBuf.WireType.Fixed32, writer);
			ProtoBuf.ProtoWriter.WriteSingle(val, writer);
		}
}
		{var val = obj.FloatParam2; if(val != default(float)) {
			// FloatParam2, field 8.
			ProtoBuf.ProtoWriter.WriteFieldHeader((int)8, global::ProtoBuf.WireType.Fixed32, writer);
			ProtoBuf.ProtoWriter.WriteSingle(val, writer);
		}
}
		{var val = obj.FloatParam3; if(val != default(float)) {
			// FloatParam3, field 9.
			ProtoBuf.ProtoWriter.WriteFieldHeader((int)9, global::ProtoBuf.WireType.Fixed32, writer);
			ProtoBuf.ProtoWriter.WriteSingle(val, writer);
		}
}
		// Extension data last.
		ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, writer);
    }
    /// <summary>
    /// Reads the nine response parameters by their shifted field numbers.
    /// </summary>
    private static global::S.DebugCustomResponse Read(global::S.DebugCustomResponse obj, ProtoBuf.ProtoReader reader)
    {
		bool skip;
		{int num;
			while((num = reader.ReadFieldHeader()) > 0) { switch(num) {
// Field 1 into StringParam1; a null read leaves the property as it was.
case (int)1: skip = false;
{if(obj==null)ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::S.DebugCustomResponse()), reader);{string newval = reader.ReadString(); if(newval != null) {obj.StringParam1 = newval;}}} break;
case (int)2: skip = false;
{if(obj==null)ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::S.DebugCustomResponse()), reader);{string newval = reader.ReadString(); if(newval != null) {obj.StringParam2 = newval;}}} break;
case (int)3: skip = false;
{if(obj==null)ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::S.DebugCustomResponse()), reader);{string newval = reader.ReadString(); if(newval != null) {obj.StringParam3 = newval;}}} break;
// Field 4 is the first integer, IntParam1.
case (int)4: skip = false;
{if(obj==null)ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::S.DebugCustomResponse()), reader);{int newval = reader.ReadInt32(); obj.IntParam1 = newval;}} break;
case (int)5: skip = false;
{if(obj==null)ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::S.DebugCustomResponse()), reader);{int newval = reader.ReadInt32(); obj.IntParam2 = newval;}} break;
case (int)6: skip = false;
{if(obj==null)ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::S.DebugCustomResponse()), reader);{int newval = reader.ReadInt32(); obj.IntParam3 = newval;}} break;
// Field 7 is the first float, FloatParam1.
case (int)7: skip = false;
{if(obj==null)ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::S.DebugCustomResponse()), reader);{float newval = reader.ReadSingle(); obj.FloatParam1 = newval;}} break;
case (int)8: skip = false;
{if(obj==null)ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::S.DebugCustomResponse()), reader);{float newval = reader.ReadSingle(); obj.FloatParam2 = newval;}} break;
case (int)9: skip = false;
{if(obj==null)ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::S.DebugCustomResponse()), reader);{float newval = reader.ReadSingle(); obj.FloatParam3 = newval;}} break;
// Field 10 and above are unknown for this type and kept as extension data.
default: skip = true; break; }
			{if(skip) {if(obj==null){var tmp = new global::S.DebugCustomResponse();ProtoBuf.ProtoReader.NoteObject(tmp, reader);obj=tmp;}
				reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
			}}
			}
		}
		// Empty input still returns an instance.
		if(obj==null){var tmp = new global::S.DebugCustomResponse();ProtoBuf.ProtoReader.NoteObject(tmp, reader);obj=tmp;}
		return obj;
    }
    /// <summary>
    /// DeleteAccount has no known fields; only stored extension data is written.
    /// </summary>
    private static void Write(global::S.DeleteAccount obj, ProtoBuf.ProtoWriter writer)
    {
		bool skip;
		// Exact-type check.
		if(obj.GetType() != typeof(global::S.DeleteAccount)) ThrowUnexpectedSubtype(typeof(global::S.DeleteAccount), obj.GetType());
		skip = false;
		// For an object made in memory this writes nothing, and a nested DeleteAccount inside
		// Request becomes a zero-length sub-message.
		ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, writer);
    }
    /// <summary>
    /// Every field in the input is unknown here and is stored as extension data.
    /// </summary>
    private static global::S.DeleteAccount Read(global::S.DeleteAccount obj, ProtoBuf.ProtoReader reader)
    {
		{int num;
			// The object is created on the first header and then receives every field as raw
			// extension data.
			while ((num = reader.ReadFieldHeader()) > 0) {if(obj==null){var tmp = new global::S.DeleteAccount();ProtoBuf.ProtoReader.NoteObject(tmp, reader);obj=tmp;}
				reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
			}
		}
		// A zero-length sub-message still produces a DeleteAccount, which is how its mere presence
		// inside Request is carried.
		if(obj==null){var tmp = new global::S.DeleteAccount();ProtoBuf.ProtoReader.NoteObject(tmp, reader);obj=tmp;}
		return obj;
    }
    /// <summary>
    /// FacebookModel has Id as field 1 and Name as field 2; it is written standalone and also as
    /// list items inside the two sort-profile requests.
    /// </summary>
    private static void Write(global::S.FacebookModel obj, ProtoBuf.ProtoWriter writer)
    {
		bool skip;
		// Exact-type check; list items of a subclass would be rejected here.
		if(obj.GetType() != typeof(global::S.FacebookModel)) ThrowUnexpectedSubtype(typeof(global::S.FacebookModel), obj.GetType());
		{string tmp;skip = false;
			// Id is omitted when null or empty.
			if((tmp = obj.Id) != null && tmp != string.Empty) {ProtoBuf.ProtoWriter.WriteFieldHeader((int)1, global::ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(tmp, writer);
			}
		}
		{string tmp;skip = false;
			// Name follows the same rule as field 2.
			if((tmp = obj.Name) != null && tmp != string.Empty) {ProtoBuf.ProtoWriter.WriteFieldHeader((int)2, global::ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(tmp, writer);
			}
		}
		// Extension data after the two strings.
		ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, writer);
    }
    /// <summary>
    /// Reads Id and Name; used with a null obj when reading list items, so each item is a new
    /// object.
    /// </summary>
    private static global::S.FacebookModel Read(global::S.FacebookModel obj, ProtoBuf.ProtoReader reader)
    {
		bool skip;
		{int num;
			// Loops to the end of this message, which for a list item is the end of its sub-item.
			while((num = reader.ReadFieldHeader()) > 0) { switch(num) {
// Field 1 sets Id when the read string is non-null.
case (int)1: skip = false;
{if(obj==null)ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::S.FacebookModel()), reader);{string newval = reader.ReadString(); if(newval != null) {obj.Id = newval;}}} break;
// Field 2 sets Name.
case (int)2: skip = false;
{if(obj==null)ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::S.FacebookModel()), reader);{string newval = reader.ReadString(); if(newval != null) {obj.Name = newval;}}} break;
// Other fields are kept as extension data.
default: skip = true; break; }
			{if(skip) {if(obj==null){var tmp = new global::S.FacebookModel();ProtoBuf.ProtoReader.NoteObject(tmp, reader);obj=tmp;}
				reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
			}}
			}
		}
		// A zero-length item still yields a FacebookModel, so the list never receives a null from
		// this path.
		if(obj==null){var tmp = new global::S.FacebookModel();ProtoBuf.ProtoReader.NoteObject(tmp, reader);obj=tmp;}
		return obj;
    }
    /// <summary>
    /// Writes the friends variant of the sort-profile request: StackIds as field 2, PlayerId 3,
    /// fromPower 4, beforePower 5, FacebookModels 6 and Version 7; field number 1 is not used.
    /// </summary>
    private static void Write(global::S.GetFriendsSortProfileByFacebookIdRequest obj, ProtoBuf.ProtoWriter writer)
    {
		bool skip;
		// Exact-type check.
		if(obj.GetType() != typeof(global::S.GetFriendsSortProfileByFacebookIdRequest)) ThrowUnexpectedSubtype(typeof(global::S.GetFriendsSortProfileByFacebookIdRequest), obj.GetType());
		{var lst = obj.StackIds; 
			// A null or empty StackIds list writes nothing.
			if(lst!=null) {
				{
					System.Collections.Generic.List<string> tmpItems0 = lst;
					int count0 = tmpItems0.Count;
					for(int i = 0; i < count0; i++) {
					// Each id is its own field-2 entry; list strings are not filtered for
					// emptiness, so an empty string element is still written and reads back as a
					// list item.
					string tmpValue = tmpItems0[i];ProtoBuf.ProtoWriter.WriteFieldHeader((int)2, global::ProtoBuf.WireType.String, writer);
					ProtoBuf.ProtoWriter.WriteString(tmpValue, writer);
					}
				}
			}
		}
		{var val = obj.PlayerId; if(val != default(int)) {
			// PlayerId as a varint, omitted when zero.
			ProtoBuf.ProtoWriter.WriteFieldHeader((int)3, global::ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(val, writer);
		}
}
		{var val = obj.fromPower; if(val != default(float)) {
			// fromPower as a four-byte float, omitted when it compares equal to zero.
			ProtoBuf.ProtoWriter.WriteFieldHeader((int)4, global::ProtoBuf.WireType.Fixed32, writer);
			ProtoBuf.ProtoWriter.WriteSingle(val, writer);
		}
}
		{var val = obj.beforePower; if(val != default(float)) {
			// beforePower as field 5, same rule.
			ProtoBuf.ProtoWriter.WriteFieldHeader((int)5, global::ProtoBuf.WireType.Fixed32, writer);
			ProtoBuf.ProtoWriter.WriteSingle(val, writer);
		}
}
		{var lst = obj.FacebookModels; 
			// Each FacebookModel in the list is written as a separate nested message.
			if(lst!=null) {
				{
					System.Collections.Generic.List<global::S.FacebookModel> tmpItems0 = lst;
					int count0 = tmpItems0.Count;
					for(int i = 0; i < count0; i++) {
					// Nested messages use the length-delimited wire type because their size is
					// only known after they are written.
					global::S.FacebookModel tmpValue = tmpItems0[i];ProtoBuf.ProtoWriter.WriteFieldHeader((int)6, global::ProtoBuf.WireType.String, writer);
					// StartSubItem opens the nested message and returns a token that must be
					// handed back to the matching EndSubItem.
					var tok0 = ProtoBuf.ProtoWriter.StartSubItem(tmpValue, writer);
					// Overload resolution on the static type picks Write(FacebookModel), which
					// writes the item's fields inside the open sub-item.
					Write(tmpValue, writer);
					// Closes the sub-item so its length prefix is completed; the token pairs this
					// call with the StartSubItem above.
					ProtoBuf.ProtoWriter.EndSubItem(tok0, writer);
					}
				}
			}
		}
		{var val = obj.Version; if(val != default(int)) {
			// Version as field 7, omitted when zero.
			ProtoBuf.ProtoWriter.WriteFieldHeader((int)7, global::ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(val, writer);
		}
}
		// Extension data from an earlier read closes the message.
		ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, writer);
    }
    /// <summary>
    /// Reads the friends sort-profile request field by field; list fields consume whole runs of
    /// consecutive entries at once.
    /// </summary>
    private static global::S.GetFriendsSortProfileByFacebookIdRequest Read(global::S.GetFriendsSortProfileByFacebookIdRequest obj, ProtoBuf.ProtoReader reader)
    {
		bool skip;
		{int num;
			// One pass per field header, or per run of repeated entries for the list fields.
			while((num = reader.ReadFieldHeader()) > 0) { switch(num) {
// Reads consecutive field-2 strings into the list taken from StackIds, stopping at the first
// header with a different number.
case (int)2: skip = false;
{if(obj==null)ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::S.GetFriendsSortProfileByFacebookIdRequest()), reader);{var lst = obj.StackIds; if(lst==null) lst = new System.Collections.Generic.List<string>();int field=reader.FieldNumber;do {lst.Add(reader.ReadString());} while(reader.TryReadFieldHeader(field));}} break;
// Field 3 sets PlayerId.
case (int)3: skip = false;
{if(obj==null)ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::S.GetFriendsSortProfileByFacebookIdRequest()), reader);{int newval = reader.ReadInt32(); obj.PlayerId = newval;}} break;
// Field 4 sets fromPower from four bytes.
case (int)4: skip = false;
{if(obj==null)ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::S.GetFriendsSortProfileByFacebookIdRequest()), reader);{float newval = reader.ReadSingle(); obj.fromPower = newval;}} break;
// Field 5 sets beforePower.
case (int)5: skip = false;
{if(obj==null)ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::S.GetFriendsSortProfileByFacebookIdRequest()), reader);{float newval = reader.ReadSingle(); obj.beforePower = newval;}} break;
// Each field-6 entry is a length-delimited FacebookModel: StartSubItem limits the reader to that
// item, Read with a null obj builds a new model, and EndSubItem moves past it. Consecutive field-6
// entries are consumed in the same pass.
case (int)6: skip = false;
{if(obj==null)ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::S.GetFriendsSortProfileByFacebookIdRequest()), reader);{var lst = obj.FacebookModels; if(lst==null) lst = new System.Collections.Generic.List<global::S.FacebookModel>();int field=reader.FieldNumber;do {var tmpToken0 = ProtoBuf.ProtoReader.StartSubItem(reader); global::S.FacebookModel item = Read((global::S.FacebookModel)null, reader); ProtoBuf.ProtoReader.EndSubItem(tmpToken0, reader); lst.Add(item);} while(reader.TryReadFieldHeader(field));}} break;
// Field 7 sets Version.
case (int)7: skip = false;
{if(obj==null)ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::S.GetFriendsSortProfileByFacebookIdRequest()), reader);{int newval = reader.ReadInt32(); obj.Version = newval;}} break;
// Field 1 and any number above 7 are kept as extension data.
default: skip = true; break; }
			{if(skip) {if(obj==null){var tmp = new global::S.GetFriendsSortProfileByFacebookIdRequest();ProtoBuf.ProtoReader.NoteObject(tmp, reader);obj=tmp;}
				reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
			}}
			}
		}
		// Empty input still yields an object.
		if(obj==null){var tmp = new global::S.GetFriendsSortProfileByFacebookIdRequest();ProtoBuf.ProtoReader.NoteObject(tmp, reader);obj=tmp;}
		return obj;
    }
    /// <summary>
    /// Writes FacebookId as field 2 and PlayerId as field 6; numbers 1 and 3 to 5 are not used by
    /// this type.
    /// </summary>
    private static void Write(global::S.GetProfileByFacebookIdRequest obj, ProtoBuf.ProtoWriter writer)
    {
		bool skip;
		// Exact-type check.
		if(obj.GetType() != typeof(global::S.GetProfileByFacebookIdRequest)) ThrowUnexpectedSubtype(typeof(global::S.GetProfileByFacebookIdRequest), obj.GetType());
		{string tmp;skip = false;
			// FacebookId is omitted when null or empty.
			if((tmp = obj.FacebookId) != null && tmp != string.Empty) {ProtoBuf.ProtoWriter.WriteFieldHeader((int)2, global::ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(tmp, writer);
			}
		}
		{var val = obj.PlayerId; if(val != default(int)) {
			// PlayerId is omitted when zero.
			ProtoBuf.ProtoWriter.WriteFieldHeader((int)6, global::ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(val, writer);
		}
}
		// Extension data last.
		ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, writer);
    }
    /// <summary>
    /// Reads the two known fields; any of the unused numbers 1 or 3 to 5, if present, is kept as
    /// extension data.
    /// </summary>
    private static global::S.GetProfileByFacebookIdRequest Read(global::S.GetProfileByFacebookIdRequest obj, ProtoBuf.ProtoReader reader)
    {
		bool skip;
		{int num;
			// Loops until the end of this message.
			while((num = reader.ReadFieldHeader()) > 0) { switch(num) {
// Field 2 sets FacebookId.
case (int)2: skip = false;
{if(obj==null)ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::S.GetProfileByFacebookIdRequest()), reader);{string newval = reader.ReadString(); if(newval != null) {obj.FacebookId = newval;}}} break;
// Field 6 sets PlayerId.
case (int)6: skip = false;
{if(obj==null)ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::S.GetProfileByFacebookIdRequest()), reader);{int newval = reader.ReadInt32(); obj.PlayerId = newval;}} break;
// Everything else goes to the extension store.
default: skip = true; break; }
			{if(skip) {if(obj==null){var tmp = new global::S.GetProfileByFacebookIdRequest();ProtoBuf.ProtoReader.NoteObject(tmp, reader);obj=tmp;}
				reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
			}}
			}
		}
		// Empty input yields a new object.
		if(obj==null){var tmp = new global::S.GetProfileByFacebookIdRequest();ProtoBuf.ProtoReader.NoteObject(tmp, reader);obj=tmp;}
		return obj;
    }
    /// <summary>
    /// Writes FacebookId as field 1 and the Profile bytes as field 2.
    /// </summary>
    private static void Write(global::S.GetProfileByFacebookIdResponse obj, ProtoBuf.ProtoWriter writer)
    {
		bool skip;
		// Exact-type check.
		if(obj.GetType() != typeof(global::S.GetProfileByFacebookIdResponse)) ThrowUnexpectedSubtype(typeof(global::S.GetProfileByFacebookIdResponse), obj.GetType());
		{string tmp;skip = false;
			// FacebookId omitted when null or empty.
			if((tmp = obj.FacebookId) != null && tmp != string.Empty) {ProtoBuf.ProtoWriter.WriteFieldHeader((int)1, global::ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(tmp, writer);
			}
		}
		{byte[] tmp;skip = false;
			// Profile is omitted only when null; an empty array is still written with length 0.
			if((tmp = obj.Profile) != null) {ProtoBuf.ProtoWriter.WriteFieldHeader((int)2, global::ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteBytes(tmp, writer);
			}
		}
		// Extension data last.
		ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, writer);
    }
    /// <summary>
    /// Reads FacebookId and Profile; repeated Profile entries are combined by AppendBytes.
    /// </summary>
    private static global::S.GetProfileByFacebookIdResponse Read(global::S.GetProfileByFacebookIdResponse obj, ProtoBuf.ProtoReader reader)
    {
		bool skip;
		{int num;
			// Loops until the end of this message.
			while((num = reader.ReadFieldHeader()) > 0) { switch(num) {
// Field 1 sets FacebookId.
case (int)1: skip = false;
{if(obj==null)ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::S.GetProfileByFacebookIdResponse()), reader);{string newval = reader.ReadString(); if(newval != null) {obj.FacebookId = newval;}}} break;
// The existing Profile array is passed in so repeated field-2 entries are combined rather than
// replaced.
case (int)2: skip = false;
{if(obj==null)ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::S.GetProfileByFacebookIdResponse()), reader);{byte[] newval = ProtoBuf.ProtoReader.AppendBytes(obj.Profile, reader); if(newval != null) {obj.Profile = newval;}}} break;
// Unknown numbers are kept as extension data.
default: skip = true; break; }
			{if(skip) {if(obj==null){var tmp = new global::S.GetProfileByFacebookIdResponse();ProtoBuf.ProtoReader.NoteObject(tmp, reader);obj=tmp;}
				reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
			}}
			}
		}
		// Empty input still yields an object.
		if(obj==null){var tmp = new global::S.GetProfileByFacebookIdResponse();ProtoBuf.ProtoReader.NoteObject(tmp, reader);obj=tmp;}
		return obj;
    }
    /// <summary>
    /// Writes two exclusion lists: Facebook ids as repeated field 1 strings and player ids as
    /// repeated field 2 varints, each element under its own header.
    /// </summary>
    private static void Write(global::S.GetRandomUserIds obj, ProtoBuf.ProtoWriter writer)
    {
		bool skip;
		// Exact-type check.
		if(obj.GetType() != typeof(global::S.GetRandomUserIds)) ThrowUnexpectedSubtype(typeof(global::S.GetRandomUserIds), obj.GetType());
		{var lst = obj.IgnoreFacebookIds; 
			// A null or empty list of Facebook ids writes nothing.
			if(lst!=null) {
				{
					System.Collections.Generic.List<string> tmpItems0 = lst;
					int count0 = tmpItems0.Count;
					for(int i = 0; i < count0; i++) {
					// One field-1 entry per string, in list order.
					string tmpValue = tmpItems0[i];ProtoBuf.ProtoWriter.WriteFieldHeader((int)1, global::ProtoBuf.WireType.String, writer);
					ProtoBuf.ProtoWriter.WriteString(tmpValue, writer);
					}
				}
			}
		}
		{var lst = obj.IgnorePlayerIds; 
			// A null or empty list of player ids writes nothing.
			if(lst!=null) {
				{
					System.Collections.Generic.List<int> tmpItems0 = lst;
					int count0 = tmpItems0.Count;
					for(int i = 0; i < count0; i++) {
					// Ints are written unpacked: the list [7, 300] becomes a field-2 header, the
					// byte for 7, another field-2 header, and two varint bytes for 300.
					int tmpValue = tmpItems0[i];ProtoBuf.ProtoWriter.WriteFieldHeader((int)2, global::ProtoBuf.WireType.Variant, writer);
					ProtoBuf.ProtoWriter.WriteInt32(tmpValue, writer);
					}
				}
			}
		}
		// Extension data last.
		ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, writer);
    }
    /// <summary>
    /// Reads both exclusion lists, accepting the player ids in either packed or unpacked form.
    /// </summary>
    private static global::S.GetRandomUserIds Read(global::S.GetRandomUserIds obj, ProtoBuf.ProtoReader reader)
    {
		bool skip;
		{int num;
			// Loops until the end of this message.
			while((num = reader.ReadFieldHeader()) > 0) { switch(num) {
// Consecutive field-1 strings are added to the list from IgnoreFacebookIds in one pass.
case (int)1: skip = false;
{if(obj==null)ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::S.GetRandomUserIds()), reader);{var lst = obj.IgnoreFacebookIds; if(lst==null) lst = new System.Collections.Generic.List<string>();int field=reader.FieldNumber;do {lst.Add(reader.ReadString());} while(reader.TryReadFieldHeader(field));}} break;
// If field 2 arrives with the length-delimited wire type it is a packed block, read as varints
// until HasSubValue reports the block is used up; for [7, 300] that block has length 3, one byte
// for 7 and two for 300. Otherwise it is the unpacked form this writer emits, read as a run of
// varint entries.
case (int)2: skip = false;
{if(obj==null)ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::S.GetRandomUserIds()), reader);var lst = obj.IgnorePlayerIds; if(lst==null) lst = new System.Collections.Generic.List<int>();if(reader.WireType == ProtoBuf.WireType.String) { var tmpToken0 = ProtoBuf.ProtoReader.StartSubItem(reader); while(ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader)) { lst.Add(reader.ReadInt32());} ProtoBuf.ProtoReader.EndSubItem(tmpToken0, reader);} else { int field=reader.FieldNumber; do {lst.Add(reader.ReadInt32());} while(reader.TryReadFieldHeader(field));}} break;
// Other numbers go to extension data.
default: skip = true; break; }
			{if(skip) {if(obj==null){var tmp = new global::S.GetRandomUserIds();ProtoBuf.ProtoReader.NoteObject(tmp, reader);obj=tmp;}
				reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
			}}
			}
		}
		// Empty input still yields an object.
		if(obj==null){var tmp = new global::S.GetRandomUserIds();ProtoBuf.ProtoReader.NoteObject(tmp, reader);obj=tmp;}
		return obj;
    }
    /// <summary>
    /// Writes UserIds as unpacked repeated varints under field 1.
    /// </summary>
    private static void Write(global::S.GetRandomUserIdsResponse obj, ProtoBuf.ProtoWriter writer)
    {
		bool skip;
		// Exact-type check.
		if(obj.GetType() != typeof(global::S.GetRandomUserIdsResponse)) ThrowUnexpectedSubtype(typeof(global::S.GetRandomUserIdsResponse), obj.GetType());
		{var lst = obj.UserIds; 
			// Null or empty list writes nothing.
			if(lst!=null) {
				{
					System.Collections.Generic.List<int> tmpItems0 = lst;
					int count0 = tmpItems0.Count;
					for(int i = 0; i < count0; i++) {
					// Each id gets its own field-1 header.
					int tmpValue = tmpItems0[i];ProtoBuf.ProtoWriter.WriteFieldHeader((int)1, global::ProtoBuf.WireType.Variant, writer);
					ProtoBuf.ProtoWriter.WriteInt32(tmpValue, writer);
					}
				}
			}
		}
		// Extension data last.
		ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, writer);
    }
    /// <summary>
    /// Reads UserIds from either packed or unpacked field-1 data.
    /// </summary>
    private static global::S.GetRandomUserIdsResponse Read(global::S.GetRandomUserIdsResponse obj, ProtoBuf.ProtoReader reader)
    {
		bool skip;
		{int num;
			// Loops until the end of this message.
			while((num = reader.ReadFieldHeader()) > 0) { switch(num) {
// A length-delimited field 1 is treated as a packed block and drained with HasSubValue; a varint
// field 1 starts an unpacked run read until the next header has a different number.
case (int)1: skip = false;
{if(obj==null)ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::S.GetRandomUserIdsResponse()), reader);var lst = obj.UserIds; if(lst==null) lst = new System.Collections.Generic.List<int>();if(reader.WireType == ProtoBuf.WireType.String) { var tmpToken0 = ProtoBuf.ProtoReader.StartSubItem(reader); while(ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader)) { lst.Add(reader.ReadInt32());} ProtoBuf.ProtoReader.EndSubItem(tmpToken0, reader);} else { int field=reader.FieldNumber; do {lst.Add(reader.ReadInt32());} while(reader.TryReadFieldHeader(field));}} break;
// Other numbers go to extension data.
default: skip = true; break; }
			{if(skip) {if(obj==null){var tmp = new global::S.GetRandomUserIdsResponse();ProtoBuf.ProtoReader.NoteObject(tmp, reader);obj=tmp;}
				reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
			}}
			}
		}
		// Empty input still yields an object.
		if(obj==null){var tmp = new global::S.GetRandomUserIdsResponse();ProtoBuf.ProtoReader.NoteObject(tmp, reader);obj=tmp;}
		return obj;
    }
    /// <summary>
    /// Same field layout as the friends variant: StackIds 2, PlayerId 3, fromPower 4, beforePower
    /// 5, FacebookModels 6 and Version 7, with field 1 unused.
    /// </summary>
    private static void Write(global::S.GetSortProfileByFacebookIdRequest obj, ProtoBuf.ProtoWriter writer)
    {
		bool skip;
		// Exact-type check.
		if(obj.GetType() != typeof(global::S.GetSortProfileByFacebookIdRequest)) ThrowUnexpectedSubtype(typeof(global::S.GetSortProfileByFacebookIdRequest), obj.GetType());
		{var lst = obj.StackIds; 
			// Null or empty StackIds writes nothing.
			if(lst!=null) {
				{
					System.Collections.Generic.List<string> tmpItems0 = lst;
					int count0 = tmpItems0.Count;
					for(int i = 0; i < count0; i++) {
					// One field-2 entry per id.
					string tmpValue = tmpItems0[i];ProtoBuf.ProtoWriter.WriteFieldHeader((int)2, global::ProtoBuf.WireType.String, writer);
					ProtoBuf.ProtoWriter.WriteString(tmpValue, writer);
					}
				}
			}
		}
		{var val = obj.PlayerId; if(val != default(int)) {
			// PlayerId omitted when zero.
			ProtoBuf.ProtoWriter.WriteFieldHeader((int)3, global::ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(val, writer);
		}
}
		{var val = obj.fromPower; if(val != default(float)) {
			// fromPower omitted when it compares equal to zero.
			ProtoBuf.ProtoWriter.WriteFieldHeader((int)4, global::ProtoBuf.WireType.Fixed32, writer);
			ProtoBuf.ProtoWriter.WriteSingle(val, writer);
		}
}
		{var val = obj.beforePower; if(val != default(float)) {
			// beforePower, same rule.
			ProtoBuf.ProtoWriter.WriteFieldHeader((int)5, global::ProtoBuf.WireType.Fixed32, writer);
			ProtoBuf.ProtoWriter.WriteSingle(val, writer);
		}
}
		{var lst = obj.FacebookModels; 
			// Each model becomes a nested message under field 6.
			if(lst!=null) {
				{
					System.Collections.Generic.List<global::S.FacebookModel> tmpItems0 = lst;
					int count0 = tmpItems0.Count;
					for(int i = 0; i < count0; i++) {
					// Length-delimited wire type for the nested model.
					global::S.FacebookModel tmpValue = tmpItems0[i];ProtoBuf.ProtoWriter.WriteFieldHeader((int)6, global::ProtoBuf.WireType.String, writer);
					// Opens the sub-item; the token must reach the matching EndSubItem.
					var tok0 = ProtoBuf.ProtoWriter.StartSubItem(tmpValue, writer);
					// Writes the model's Id, Name and extension data inside the sub-item.
					Write(tmpValue, writer);
					// Closes the sub-item and completes its length.
					ProtoBuf.ProtoWriter.EndSubItem(tok0, writer);
					}
				}
			}
		}
		{var val = obj.Version; if(val != default(int)) {
			// Version omitted when zero.
			ProtoBuf.ProtoWriter.WriteFieldHeader((int)7, global::ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(val, writer);
		}
}
		// Extension data last.
		ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, writer);
    }
    /// <summary>
    /// Reads this request exactly as the friends variant is read, since the field numbers are
    /// identical.
    /// </summary>
    private static global::S.GetSortProfileByFacebookIdRequest Read(global::S.GetSortProfileByFacebookIdRequest obj, ProtoBuf.ProtoReader reader)
    {
		bool skip;
		{int num;
			// Loops until the end of this message.
			while((num = reader.ReadFieldHeader()) > 0) { switch(num) {
// Consecutive field-2 strings go into the StackIds list in one pass.
case (int)2: skip = false;
{if(obj==null)ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::S.GetSortProfileByFacebookIdRequest()), reader);{var lst = obj.StackIds; if(lst==null) lst = new System.Collections.Generic.List<string>();int field=reader.FieldNumber;do {lst.Add(reader.ReadString());} while(reader.TryReadFieldHeader(field));}} break;
// Field 3 sets PlayerId.
case (int)3: skip = false;
{if(obj==null)ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::S.GetSortProfileByFacebookIdRequest()), reader);{int newval = reader.ReadInt32(); obj.PlayerId = newval;}} break;
// Field 4 sets fromPower.
case (int)4: skip = false;
{if(obj==null)ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::S.GetSortProfileByFacebookIdRequest()), reader);{float newval = reader.ReadSingle(); obj.fromPower = newval;}} break;
// Field 5 sets beforePower.
case (int)5: skip = false;
{if(obj==null)ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::S.GetSortProfileByFacebookIdRequest()), reader);{float newval = reader.ReadSingle(); obj.beforePower = newval;}} break;
// Each consecutive field-6 sub-item is read into a new FacebookModel and added in wire order.
case (int)6: skip = false;
{if(obj==null)ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::S.GetSortProfileByFacebookIdRequest()), reader);{var lst = obj.FacebookModels; if(lst==null) lst = new System.Collections.Generic.List<global::S.FacebookModel>();int field=reader.FieldNumber;do {var tmpToken0 = ProtoBuf.ProtoReader.StartSubItem(reader); global::S.FacebookModel item = Read((global::S.FacebookModel)null, reader); ProtoBuf.ProtoReader.EndSubItem(tmpToken0, reader); lst.Add(item);} while(reader.TryReadFieldHeader(field));}} break;
// Field 7 sets Version.
case (int)7: skip = false;
{if(obj==null)ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::S.GetSortProfileByFacebookIdRequest()), reader);{int newval = reader.ReadInt32(); obj.Version = newval;}} break;
// Field 1 and numbers above 7 are kept as extension data.
default: skip = true; break; }
			{if(skip) {if(obj==null){var tmp = new global::S.GetSortProfileByFacebookIdRequest();ProtoBuf.ProtoReader.NoteObject(tmp, reader);obj=tmp;}
				reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
			}}
			}
		}
		// Empty input still yields an object.
		if(obj==null){var tmp = new global::S.GetSortProfileByFacebookIdRequest();ProtoBuf.ProtoReader.NoteObject(tmp, reader);obj=tmp;}
		return obj;
    }
    /// <summary>
    /// Writes FacebookId as field 1, Profile bytes as field 2 and HasProfile as field 3.
    /// </summary>
    private static void Write(global::S.GetSortProfileFacebookResponce obj, ProtoBuf.ProtoWriter writer)
    {
		bool skip;
		// Exact-type check.
		if(obj.GetType() != typeof(global::S.GetSortProfileFacebookResponce)) ThrowUnexpectedSubtype(typeof(global::S.GetSortProfileFacebookResponce), obj.GetType());
		{string tmp;skip = false;
			// FacebookId omitted when null or empty.
			if((tmp = obj.FacebookId) != null && tmp != string.Empty) {ProtoBuf.ProtoWriter.WriteFieldHeader((int)1, global::ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(tmp, writer);
			}
		}
		{byte[] tmp;skip = false;
			// Profile omitted only when null.
			if((tmp = obj.Profile) != null) {ProtoBuf.ProtoWriter.WriteFieldHeader((int)2, global::ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteBytes(tmp, writer);
			}
		}
		{var val = obj.HasProfile; if(val != default(bool)) {
			// HasProfile written only when true.
			ProtoBuf.ProtoWriter.WriteFieldHeader((int)3, global::ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteBoolean(val, writer);
		}
}
		// Extension data last.
		ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, writer);
    }
    /// <summary>
    /// Reads the three fields back; a false HasProfile is simply absent on the wire.
    /// </summary>
    private static global::S.GetSortProfileFacebookResponce Read(global::S.GetSortProfileFacebookResponce obj, ProtoBuf.ProtoReader reader)
    {
		bool skip;
		{int num;
			// Loops until the end of this message.
			while((num = reader.ReadFieldHeader()) > 0) { switch(num) {
// Field 1 sets FacebookId.
case (int)1: skip = false;
{if(obj==null)ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::S.GetSortProfileFacebookResponce()), reader);{string newval = reader.ReadString(); if(newval != null) {obj.FacebookId = newval;}}} break;
// Repeated field-2 entries are combined through AppendBytes.
case (int)2: skip = false;
{if(obj==null)ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::S.GetSortProfileFacebookResponce()), reader);{byte[] newval = ProtoBuf.ProtoReader.AppendBytes(obj.Profile, reader); if(newval != null) {obj.Profile = newval;}}} break;
// Field 3 sets HasProfile.
case (int)3: skip = false;
{if(obj==null)ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::S.GetSortProfileFacebookResponce()), reader);{bool newval = reader.ReadBoolean(); obj.HasProfile = newval;}} break;
// Other numbers are kept as extension data.
default: skip = true; break; }
			{if(skip) {if(obj==null){var tmp = new global::S.GetSortProfileFacebookResponce();ProtoBuf.ProtoReader.NoteObject(tmp, reader);obj=tmp;}
				reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
			}}
			}
		}
		// Empty input still yields an object.
		if(obj==null){var tmp = new global::S.GetSortProfileFacebookResponce();ProtoBuf.ProtoReader.NoteObject(tmp, reader);obj=tmp;}
		return obj;
    }
    /// <summary>
    /// Writes the State byte array as field 1 when it is not null.
    /// </summary>
    private static void Write(global::S.InitRequest obj, ProtoBuf.ProtoWriter writer)
    {
		bool skip;
		// Exact-type check.
		if(obj.GetType() != typeof(global::S.InitRequest)) ThrowUnexpectedSubtype(typeof(global::S.InitRequest), obj.GetType());
		{byte[] tmp;skip = false;
			// A zero-length State is still written; only null is omitted.
			if((tmp = obj.State) != null) {ProtoBuf.ProtoWriter.WriteFieldHeader((int)1, global::ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteBytes(tmp, writer);
			}
		}
		// Extension data last.
		ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, writer);
    }
    /// <summary>
    /// Reads State from field 1; other fields are preserved as extension data.
    /// </summary>
    private static global::S.InitRequest Read(global::S.InitRequest obj, ProtoBuf.ProtoReader reader)
    {
		bool skip;
		{int num;
			// Loops until the end of this message.
			while((num = reader.ReadFieldHeader()) > 0) { switch(num) {
// Repeated field-1 entries are combined by AppendBytes with the current State.
case (int)1: skip = false;
{if(obj==null)ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::S.InitRequest()), reader);{byte[] newval = ProtoBuf.ProtoReader.AppendBytes(obj.State, reader); if(newval != null) {obj.State = newval;}}} break;
// Other numbers go to extension data.
default: skip = true; break; }
			{if(skip) {if(obj==null){var tmp = new global::S.InitRequest();ProtoBuf.ProtoReader.NoteObject(tmp, reader);obj=tmp;}
				reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
			}}
			}
		}
		// Empty input still yields an object.
		if(obj==null){var tmp = new global::S.InitRequest();ProtoBuf.ProtoReader.NoteObject(tmp, reader);obj=tmp;}
		return obj;
    }
    /// <summary>
    /// MkTowerRequest has no known fields; only extension data is written.
    /// </summary>
    private static void Write(global::S.MkTowerRequest obj, ProtoBuf.ProtoWriter writer)
    {
		bool skip;
		// Exact-type check.
		if(obj.GetType() != typeof(global::S.MkTowerRequest)) ThrowUnexpectedSubtype(typeof(global::S.MkTowerRequest), obj.GetType());
		skip = false;
		// For an in-memory object this writes nothing, so inside Request it becomes a zero-length
		// sub-message.
		ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, writer);
    }
    /// <summary>
    /// All fields in the input are unknown here and are stored as extension data.
    /// </summary>
    private static global::S.MkTowerRequest Read(global::S.MkTowerRequest obj, ProtoBuf.ProtoReader reader)
    {
		{int num;
			// The object is created on the first header, then each field is stored raw.
			while ((num = reader.ReadFieldHeader()) > 0) {if(obj==null){var tmp = new global::S.MkTowerRequest();ProtoBuf.ProtoReader.NoteObject(tmp, reader);obj=tmp;}
				reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
			}
		}
		// A zero-length sub-message still produces an instance.
		if(obj==null){var tmp = new global::S.MkTowerRequest();ProtoBuf.ProtoReader.NoteObject(tmp, reader);obj=tmp;}
		return obj;
    }
    /// <summary>
    /// Writes ShowTimer as field 1 and EndDate as a 64-bit varint in field 2.
    /// </summary>
    private static void Write(global::S.MkTowerResponse obj, ProtoBuf.ProtoWriter writer)
    {
		bool skip;
		// Exact-type check.
		if(obj.GetType() != typeof(global::S.MkTowerResponse)) ThrowUnexpectedSubtype(typeof(global::S.MkTowerResponse), obj.GetType());
		{var val = obj.ShowTimer; if(val != default(bool)) {
			// ShowTimer written only when true.
			ProtoBuf.ProtoWriter.WriteFieldHeader((int)1, global::ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteBoolean(val, writer);
		}
}
		{var val = obj.EndDate; if(val != default(long)) {
			// EndDate written only when non-zero; the full 64-bit range is kept.
			ProtoBuf.ProtoWriter.WriteFieldHeader((int)2, global::ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt64(val, writer);
		}
}
		// Extension data last.
		ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, writer);
    }
    /// <summary>
    /// Reads ShowTimer and EndDate.
    /// </summary>
    private static global::S.MkTowerResponse Read(global::S.MkTowerResponse obj, ProtoBuf.ProtoReader reader)
    {
		bool skip;
		{int num;
			// Loops until the end of this message.
			while((num = reader.ReadFieldHeader()) > 0) { switch(num) {
// Field 1 sets ShowTimer.
case (int)1: skip = false;
{if(obj==null)ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::S.MkTowerResponse()), reader);{bool newval = reader.ReadBoolean(); obj.ShowTimer = newval;}} break;
// Field 2 sets EndDate from a 64-bit varint.
case (int)2: skip = false;
{if(obj==null)ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::S.MkTowerResponse()), reader);{long newval = reader.ReadInt64(); obj.EndDate = newval;}} break;
// Other numbers go to extension data.
default: skip = true; break; }
			{if(skip) {if(obj==null){var tmp = new global::S.MkTowerResponse();ProtoBuf.ProtoReader.NoteObject(tmp, reader);obj=tmp;}
				reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
			}}
			}
		}
		// Empty input still yields an object.
		if(obj==null){var tmp = new global::S.MkTowerResponse();ProtoBuf.ProtoReader.NoteObject(tmp, reader);obj=tmp;}
		return obj;
    }
    /// <summary>
    /// Writes a standalone NetworkType as field 1, translating each named member to a fixed wire
    /// number from 0 to 6, independent of the enum's underlying values.
    /// </summary>
    private static void Write(global::S.NetworkType obj, ProtoBuf.ProtoWriter writer)
    {
		// The field header is written before the value is checked, so an unlisted value is
		// rejected after its header has already been written.
		ProtoBuf.ProtoWriter.WriteFieldHeader((int)1, global::ProtoBuf.WireType.Variant, writer);
		// Translates the enum member to its wire number.
		switch(obj) {
// Any value not named in the cases below, such as an integer cast to NetworkType, is rejected
// through ThrowEnumException.
default: ProtoBuf.ProtoWriter.ThrowEnumException(writer, obj); break;
// None goes out as 0; the other members follow in order, for example Facebook becomes 2 and
// Default becomes 6.
case global::S.NetworkType.None: ProtoBuf.ProtoWriter.WriteInt32((int)0, writer); break;
case global::S.NetworkType.Self: ProtoBuf.ProtoWriter.WriteInt32((int)1, writer); break;
case global::S.NetworkType.Facebook: ProtoBuf.ProtoWriter.WriteInt32((int)2, writer); break;
case global::S.NetworkType.GameCenter: ProtoBuf.ProtoWriter.WriteInt32((int)3, writer); break;
case global::S.NetworkType.PlayGames: ProtoBuf.ProtoWriter.WriteInt32((int)4, writer); break;
case global::S.NetworkType.Website: ProtoBuf.ProtoWriter.WriteInt32((int)5, writer); break;
case global::S.NetworkType.Default: ProtoBuf.ProtoWriter.WriteInt32((int)6, writer); break;
		}
    }
    /// <summary>
    /// Reads a wire number and maps it back to a NetworkType; the obj argument is not consulted.
    /// </summary>
    private static global::S.NetworkType Read(global::S.NetworkType obj, ProtoBuf.ProtoReader reader)
    {
	// Starts from the enum's default, which is what remains if ThrowEnumException returns.
	global::S.NetworkType result = default(global::S.NetworkType);
		// The value is a plain varint; no field header is read here because the caller has already
		// consumed it.
		int id = reader.ReadInt32();
		// Maps wire numbers 0 to 6 back to members.
		switch(id) {
// Numbers outside 0 to 6 are rejected through ThrowEnumException.
default: reader.ThrowEnumException(typeof(global::S.NetworkType), id); break;
// Wire number 0 is None, the inverse of the writer's mapping.
case (int)0: result = global::S.NetworkType.None; break;
case (int)1: result = global::S.NetworkType.Self; break;
case (int)2: result = global::S.NetworkType.Facebook; break;
case (int)3: result = global::S.NetworkType.GameCenter; break;
case (int)4: result = global::S.NetworkType.PlayGames; break;
case (int)5: result = global::S.NetworkType.Website; break;
case (int)6: result = global::S.NetworkType.Default; break;
		}

		// Returns the mapped member.
		return result;
    }
    /// <summary>
    /// Writes hashCode as field 2 and CommandCount as field 3; field 1 is not used.
    /// </summary>
    private static void Write(global::S.ProcessCommandsBatchRequest obj, ProtoBuf.ProtoWriter writer)
    {
		bool skip;
		// Exact-type check.
		if(obj.GetType() != typeof(global::S.ProcessCommandsBatchRequest)) ThrowUnexpectedSubtype(typeof(global::S.ProcessCommandsBatchRequest), obj.GetType());
		{var val = obj.hashCode; if(val != default(int)) {
			// hashCode omitted when zero.
			ProtoBuf.ProtoWriter.WriteFieldHeader((int)2, global::ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(val, writer);
		}
}
		{var val = obj.CommandCount; if(val != default(int)) {
			// CommandCount omitted when zero.
			ProtoBuf.ProtoWriter.WriteFieldHeader((int)3, global::ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(val, writer);
		}
}
		// Extension data last.
		ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, writer);
    }
    /// <summary>
    /// Reads the two counters; a field 1 on the wire would be kept as extension data.
    /// </summary>
    private static global::S.ProcessCommandsBatchRequest Read(global::S.ProcessCommandsBatchRequest obj, ProtoBuf.ProtoReader reader)
    {
		bool skip;
		{int num;
			// Loops until the end of this message.
			while((num = reader.ReadFieldHeader()) > 0) { switch(num) {
// Field 2 sets hashCode.
case (int)2: skip = false;
{if(obj==null)ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::S.ProcessCommandsBatchRequest()), reader);{int newval = reader.ReadInt32(); obj.hashCode = newval;}} break;
// Field 3 sets CommandCount.
case (int)3: skip = false;
{if(obj==null)ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::S.ProcessCommandsBatchRequest()), reader);{int newval = reader.ReadInt32(); obj.CommandCount = newval;}} break;
// Field 1 and numbers above 3 go to extension data.
default: skip = true; break; }
			{if(skip) {if(obj==null){var tmp = new global::S.ProcessCommandsBatchRequest();ProtoBuf.ProtoReader.NoteObject(tmp, reader);obj=tmp;}
				reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
			}}
			}
		}
		// Empty input still yields an object.
		if(obj==null){var tmp = new global::S.ProcessCommandsBatchRequest();ProtoBuf.ProtoReader.NoteObject(tmp, reader);obj=tmp;}
		return obj;
    }
    /// <summary>
    /// Writes userName 2, paymentAmountOut 3, paymentAmountLocal 4 and paymentCurrency 5; field 1
    /// is not used.
    /// </summary>
    private static void Write(global::S.RegisterPayment obj, ProtoBuf.ProtoWriter writer)
    {
		bool skip;
		// Exact-type check.
		if(obj.GetType() != typeof(global::S.RegisterPayment)) ThrowUnexpectedSubtype(typeof(global::S.RegisterPayment), obj.GetType());
		{string tmp;skip = false;
			// userName omitted when null or empty.
			if((tmp = obj.userName) != null && tmp != string.Empty) {ProtoBuf.ProtoWriter.WriteFieldHeader((int)2, global::ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(tmp, writer);
			}
		}
		{var val = obj.paymentAmountOut; if(val != default(float)) {
			// paymentAmountOut as a four-byte float, omitted when it compares equal to zero.
			ProtoBuf.ProtoWriter.WriteFieldHeader((int)3, global::ProtoBuf.WireType.Fixed32, writer);
			ProtoBuf.ProtoWriter.WriteSingle(val, writer);
		}
}
		{var val = obj.paymentAmountLocal; if(val != default(float)) {
			// paymentAmountLocal, same rule.
			ProtoBuf.ProtoWriter.WriteFieldHeader((int)4, global::ProtoBuf.WireType.Fixed32, writer);
			ProtoBuf.ProtoWriter.WriteSingle(val, writer);
		}
}
		{string tmp;skip = false;
			// paymentCurrency omitted when null or empty.
			if((tmp = obj.paymentCurrency) != null && tmp != string.Empty) {ProtoBuf.ProtoWriter.WriteFieldHeader((int)5, global::ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(tmp, writer);
			}
		}
		// Extension data last.
		ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, writer);
    }
    /// <summary>
    /// Reads the payment fields by number into a lazily created object.
    /// </summary>
    private static global::S.RegisterPayment Read(global::S.RegisterPayment obj, ProtoBuf.ProtoReader reader)
    {
		bool skip;
		{int num;
			// Loops until the end of this message.
			while((num = reader.ReadFieldHeader()) > 0) { switch(num) {
// Field 2 sets userName when the string is non-null.
case (int)2: skip = false;
{if(obj==null)ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::S.RegisterPayment()), reader);{string newval = reader.ReadString(); if(newval != null) {obj.userName = newval;}}} break;
// Field 3 sets paymentAmountOut from four bytes.
case (int)3: skip = false;
{if(obj==null)ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::S.RegisterPayment()), reader);{float newval = reader.ReadSingle(); obj.paymentAmountOut = newval;}} break;
// Field 4 sets paymentAmountLocal.
case (int)4: skip = false;
{if(obj==null)ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::S.RegisterPayment()), reader);{float newval = reader.ReadSingle(); obj.paymentAmountLocal = newval;}} break;
// Field 5 sets paymentCurrency.
case (int)5: skip = false;
{if(obj==null)ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::S.RegisterPayment()), reader);{string newval = reader.ReadString(); if(newval != null) {obj.paymentCurrency = newval;}}} break;
// Field 1 and numbers above 5 are kept as extension data.
default: skip = true; break; }
			{if(skip) {if(obj==null){var tmp = new global::S.RegisterPayment();ProtoBuf.ProtoReader.NoteObject(tmp, reader);obj=tmp;}
				reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
			}}
			}
		}
		// Empty input still yields an object.
		if(obj==null){var tmp = new global::S.RegisterPayment();ProtoBuf.ProtoReader.NoteObject(tmp, reader);obj=tmp;}
		return obj;
    }
    /// <summary>
    /// Writes the State byte array as field 1 when it is not null.
    /// </summary>
    private static void Write(global::S.ReplaceStateRequest obj, ProtoBuf.ProtoWriter writer)
    {
		bool skip;
		// Exact-type check.
		if(obj.GetType() != typeof(global::S.ReplaceStateRequest)) ThrowUnexpectedSubtype(typeof(global::S.ReplaceStateRequest), obj.GetType());
		{byte[] tmp;skip = false;
			// A zero-length State is still written; only null is omitted.
			if((tmp = obj.State) != null) {ProtoBuf.ProtoWriter.WriteFieldHeader((int)1, global::ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteBytes(tmp, writer);
			}
		}
		// Extension data last.
		ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, writer);
    }
    /// <summary>
    /// Reads State from field 1.
    /// </summary>
    private static global::S.ReplaceStateRequest Read(global::S.ReplaceStateRequest obj, ProtoBuf.ProtoReader reader)
    {
		bool skip;
		{int num;
			// Loops until the end of this message.
			while((num = reader.ReadFieldHeader()) > 0) { switch(num) {
// Repeated field-1 entries are combined by AppendBytes with the current State.
case (int)1: skip = false;
{if(obj==null)ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::S.ReplaceStateRequest()), reader);{byte[] newval = ProtoBuf.ProtoReader.AppendBytes(obj.State, reader); if(newval != null) {obj.State = newval;}}} break;
// Other numbers go to extension data.
default: skip = true; break; }
			{if(skip) {if(obj==null){var tmp = new global::S.ReplaceStateRequest();ProtoBuf.ProtoReader.NoteObject(tmp, reader);obj=tmp;}
				reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
			}}
			}
		}
		// Empty input still yields an object.
		if(obj==null){var tmp = new global::S.ReplaceStateRequest();ProtoBuf.ProtoReader.NoteObject(tmp, reader);obj=tmp;}
		return obj;
    }
    /// <summary>
    /// Writes the request envelope: identity fields as scalars (UserId 1, NetworkId 2, SessionId 3,
    /// DeviceUniqueId 7, Version 11, SerialNumber 15) and each non-null operation message nested
    /// under its own field number from 4 to 27. Several operations may be set at once; each
    /// non-null one is written in field-number order.
    /// </summary>
    private static void Write(global::S.Request obj, ProtoBuf.ProtoWriter writer)
    {
		bool skip;
		// Exact-type check.
		if(obj.GetType() != typeof(global::S.Request)) ThrowUnexpectedSubtype(typeof(global::S.Request), obj.GetType());
		{var val = obj.UserId; if(val != default(int)) {
			// UserId omitted when zero.
			ProtoBuf.ProtoWriter.WriteFieldHeader((int)1, global::ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(val, writer);
		}
}
		{var val = obj.NetworkId; if(val != default(global::S.NetworkType)) {
			// NetworkId is written only when it differs from the enum's default, using the same 0
			// to 6 mapping as Write(NetworkType) but under field 2 and without that method's own
			// header.
			ProtoBuf.ProtoWriter.WriteFieldHeader((int)2, global::ProtoBuf.WireType.Variant, writer);
			// Translates the member to its wire number.
			switch(val) {
// Unlisted values are rejected through ThrowEnumException after the field-2 header is written.
default: ProtoBuf.ProtoWriter.ThrowEnumException(writer, val); break;
// None maps to 0, matching the standalone NetworkType writer.
case global::S.NetworkType.None: ProtoBuf.ProtoWriter.WriteInt32((int)0, writer); break;
case global::S.NetworkType.Self: ProtoBuf.ProtoWriter.WriteInt32((int)1, writer); break;
case global::S.NetworkType.Facebook: ProtoBuf.ProtoWriter.WriteInt32((int)2, writer); break;
case global::S.NetworkType.GameCenter: ProtoBuf.ProtoWriter.WriteInt32((int)3, writer); break;
case global::S.NetworkType.PlayGames: ProtoBuf.ProtoWriter.WriteInt32((int)4, writer); break;
case global::S.NetworkType.Website: ProtoBuf.ProtoWriter.WriteInt32((int)5, writer); break;
case global::S.NetworkType.Default: ProtoBuf.ProtoWriter.WriteInt32((int)6, writer); break;
			}
		}
}
		{var val = obj.SessionId; if(val != default(int)) {
			// SessionId omitted when zero.
			ProtoBuf.ProtoWriter.WriteFieldHeader((int)3, global::ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(val, writer);
		}
}
		{global::S.InitRequest tmp;
			// InitRequest nested under field 4; a null operation is simply absent.
			if((tmp = obj.InitRequest) != null) {ProtoBuf.ProtoWriter.WriteFieldHeader((int)4, global::ProtoBuf.WireType.String, writer);
				// Opens the sub-item for the nested message; the token pairs with the EndSubItem
				// below.
				ProtoBuf.SubItemToken tok0 = ProtoBuf.ProtoWriter.StartSubItem(tmp, writer);
				// Writes the nested InitRequest's State and extension data.
				Write(tmp, writer);
				// Closes the sub-item and completes its length.
				ProtoBuf.ProtoWriter.EndSubItem(tok0, writer);
			}
		}
		{global::S.ProcessCommandsBatchRequest tmp;
			// ProcessCommandsBatchRequest under field 5.
			if((tmp = obj.ProcessCommandsBatchRequest) != null) {ProtoBuf.ProtoWriter.WriteFieldHeader((int)5, global::ProtoBuf.WireType.String, writer);
				// Opens its sub-item.
				ProtoBuf.SubItemToken tok0 = ProtoBuf.ProtoWriter.StartSubItem(tmp, writer);
				// Writes hashCode and CommandCount inside it.
				Write(tmp, writer);
				// Closes the sub-item.
				ProtoBuf.ProtoWriter.EndSubItem(tok0, writer);
			}
		}
		{global::S.ResetRequest tmp;
			// ResetRequest under field 6; since it has no known fields, an in-memory instance is
			// written as a header and a zero length, which is enough to mark it present.
			if((tmp = obj.ResetRequest) != null) {ProtoBuf.ProtoWriter.WriteFieldHeader((int)6, global::ProtoBuf.WireType.String, writer);
				ProtoBuf.SubItemToken tok0 = ProtoBuf.ProtoWriter.StartSubItem(tmp, writer);
				Write(tmp, writer);
				ProtoBuf.ProtoWriter.EndSubItem(tok0, writer);
			}
		}
		{string tmp;skip = false;
			// DeviceUniqueId as field 7, omitted when null or empty.
			if((tmp = obj.DeviceUniqueId) != null && tmp != string.Empty) {ProtoBuf.ProtoWriter.WriteFieldHeader((int)7, global::ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(tmp, writer);
			}
		}
		{global::S.SetFacebookIdRequest tmp;
			// SetFacebookIdRequest under field 8.
			if((tmp = obj.SetFacebookIdRequest) != null) {ProtoBuf.ProtoWriter.WriteFieldHeader((int)8, global::ProtoBuf.WireType.String, writer);
				ProtoBuf.SubItemToken tok0 = ProtoBuf.ProtoWriter.StartSubItem(tmp, writer);
				Write(tmp, writer);
				ProtoBuf.ProtoWriter.EndSubItem(tok0, writer);
			}
		}
		{global::S.GetProfileByFacebookIdRequest tmp;
			// GetProfileByFacebookIdRequest under field 9.
			if((tmp = obj.GetProfileByFacebookIdRequest) != null) {ProtoBuf.ProtoWriter.WriteFieldHeader((int)9, global::ProtoBuf.WireType.String, writer);
				ProtoBuf.SubItemToken tok0 = ProtoBuf.ProtoWriter.StartSubItem(tmp, writer);
				Write(tmp, writer);
				ProtoBuf.ProtoWriter.EndSubItem(tok0, writer);
			}
		}
		{global::S.GetRandomUserIds tmp;
			// GetRandomUserIds under field 10.
			if((tmp = obj.GetRandomUserIds) != null) {ProtoBuf.ProtoWriter.WriteFieldHeader((int)10, global::ProtoBuf.WireType.String, writer);
				ProtoBuf.SubItemToken tok0 = ProtoBuf.ProtoWriter.StartSubItem(tmp, writer);
				Write(tmp, writer);
				ProtoBuf.ProtoWriter.EndSubItem(tok0, writer);
			}
		}
		{var val = obj.Version; if(val != default(int)) {
			// Version as field 11, omitted when zero.
			ProtoBuf.ProtoWriter.WriteFieldHeader((int)11, global::ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(val, writer);
		}
}
		{global::S.SyncTime tmp;
			// SyncTime under field 12, written as a marker in the same way as ResetRequest.
			if((tmp = obj.SyncTime) != null) {ProtoBuf.ProtoWriter.WriteFieldHeader((int)12, global::ProtoBuf.WireType.String, writer);
				ProtoBuf.SubItemToken tok0 = ProtoBuf.ProtoWriter.StartSubItem(tmp, writer);
				Write(tmp, writer);
				ProtoBuf.ProtoWriter.EndSubItem(tok0, writer);
			}
		}
		{global::S.ReplaceStateRequest tmp;
			// ReplaceStateRequest under field 13.
			if((tmp = obj.ReplaceStateRequest) != null) {ProtoBuf.ProtoWriter.WriteFieldHeader((int)13, global::ProtoBuf.WireType.String, writer);
				ProtoBuf.SubItemToken tok0 = ProtoBuf.ProtoWriter.StartSubItem(tmp, writer);
				Write(tmp, writer);
				ProtoBuf.ProtoWriter.EndSubItem(tok0, writer);
			}
		}
		{global::S.RegisterPayment tmp;
			// RegisterPayment under field 14.
			if((tmp = obj.RegisterPayment) != null) {ProtoBuf.ProtoWriter.WriteFieldHeader((int)14, global::ProtoBuf.WireType.String, writer);
				ProtoBuf.SubItemToken tok0 = ProtoBuf.ProtoWriter.StartSubItem(tmp, writer);
				Write(tmp, writer);
				ProtoBuf.ProtoWriter.EndSubItem(tok0, writer);
			}
		}
		{var val = obj.SerialNumber; if(val != default(int)) {
			// SerialNumber as field 15, omitted when zero.
			ProtoBuf.ProtoWriter.WriteFieldHeader((int)15, global::ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(val, writer);
		}
}
		{global::S.SendFeedback tmp;
			// SendFeedback under field 16.
			if((tmp = obj.SendFeedback) != null) {ProtoBuf.ProtoWriter.WriteFieldHeader((int)16, global::ProtoBuf.WireType.String, writer);
				ProtoBuf.SubItemToken tok0 = ProtoBuf.ProtoWriter.StartSubItem(tmp, writer);
				Write(tmp, writer);
				ProtoBuf.ProtoWriter.EndSubItem(tok0, writer);
			}
		}
		{global::S.AddPolicyLog tmp;
			// AddPolicyLog under field 17. Field numbers from 16 upward need a two-byte header:
			// here 17 times 8 plus wire type 2 is 138, which exceeds 127, so an empty AddPolicyLog
			// costs three bytes including its zero length.
			if((tmp = obj.AddPolicyLog) != null) {ProtoBuf.ProtoWriter.WriteFieldHeader((int)17, global::ProtoBuf.WireType.String, writer);
				ProtoBuf.SubItemToken tok0 = ProtoBuf.ProtoWriter.StartSubItem(tmp, writer);
				Write(tmp, writer);
				ProtoBuf.ProtoWriter.EndSubItem(tok0, writer);
			}
		}
		{global::S.DeleteAccount tmp;
			// DeleteAccount under field 18.
			if((tmp = obj.DeleteAccount) != null) {ProtoBuf.ProtoWriter.WriteFieldHeader((int)18, global::ProtoBuf.WireType.String, writer);
				ProtoBuf.SubItemToken tok0 = ProtoBuf.ProtoWriter.StartSubItem(tmp, writer);
				Write(tmp, writer);
				ProtoBuf.ProtoWriter.EndSubItem(tok0, writer);
			}
		}
		{global::S.SetPlayGamesIdRequest tmp;
			// SetPlayGamesIdRequest under field 20; field number 19 is not used by this writer.
			if((tmp = obj.SetPlayGamesIdRequest) != null) {ProtoBuf.ProtoWriter.WriteFieldHeader((int)20, global::ProtoBuf.WireType.String, writer);
				ProtoBuf.SubItemToken tok0 = ProtoBuf.ProtoWriter.StartSubItem(tmp, writer);
				Write(tmp, writer);
				ProtoBuf.ProtoWriter.EndSubItem(tok0, writer);
			}
		}
		{global::S.SetGameCenterIdRequest tmp;
			// SetGameCenterIdRequest under field 21.
			if((tmp = obj.SetGameCenterIdRequest) != null) {ProtoBuf.ProtoWriter.WriteFieldHeader((int)21, global::ProtoBuf.WireType.String, writer);
				ProtoBuf.SubItemToken tok0 = ProtoBuf.ProtoWriter.StartSubItem(tmp, writer);
				Write(tmp, writer);
				ProtoBuf.ProtoWriter.EndSubItem(tok0, writer);
			}
		}
		{global::S.ValidatePayment tmp;
			// ValidatePayment under field 22.
			if((tmp = obj.ValidatePayment) != null) {ProtoBuf.ProtoWriter.WriteFieldHeader((int)22, global::ProtoBuf.WireType.String, writer);
				ProtoBuf.SubItemToken tok0 = ProtoBuf.ProtoWriter.StartSubItem(tmp, writer);
				Write(tmp, writer);
				ProtoBuf.ProtoWriter.EndSubItem(tok0, writer);
			}
		}
		{global::S.GetSortProfileByFacebookIdRequest tmp;
			// GetSortProfileByFacebookIdRequest under field 23.
			if((tmp = obj.GetSortProfileByFacebookIdRequest) != null) {ProtoBuf.ProtoWriter.WriteFieldHeader((int)23, global::ProtoBuf.WireType.String, writer);
				ProtoBuf.SubItemToken tok0 = ProtoBuf.ProtoWriter.StartSubItem(tmp, writer);
				Write(tmp, writer);
				ProtoBuf.ProtoWriter.EndSubItem(tok0, writer);
			}
		}
		{global::S.DebugAllPlayersRequest tmp;
			// DebugAllPlayersRequest under field 24.
			if((tmp = obj.DebugAllPlayersRequest) != null) {ProtoBuf.ProtoWriter.WriteFieldHeader((int)24, global::ProtoBuf.WireType.String, writer);
				ProtoBuf.SubItemToken tok0 = ProtoBuf.ProtoWriter.StartSubItem(tmp, writer);
				Write(tmp, writer);
				ProtoBuf.ProtoWriter.EndSubItem(tok0, writer);
			}
		}
		{global::S.DebugCustomRequest tmp;
			// DebugCustomRequest under field 25.
			if((tmp = obj.DebugCustomRequest) != null) {ProtoBuf.ProtoWriter.WriteFieldHeader((int)25, global::ProtoBuf.WireType.String, writer);
				ProtoBuf.SubItemToken tok0 = ProtoBuf.ProtoWriter.StartSubItem(tmp, writer);
				Write(tmp, writer);
				ProtoBuf.ProtoWriter.EndSubItem(tok0, writer);
			}
		}
		{global::S.GetFriendsSortProfileByFacebookIdRequest tmp;
			// GetFriendsSortProfileByFacebookIdRequest under field 26.
			if((tmp = obj.GetFriendsSortProfileByFacebookIdRequest) != null) {ProtoBuf.ProtoWriter.WriteFieldHeader((int)26, global::ProtoBuf.WireType.String, writer);
				ProtoBuf.SubItemToken tok0 = ProtoBuf.ProtoWriter.StartSubItem(tmp, writer);
				Write(tmp, writer);
				ProtoBuf.ProtoWriter.EndSubItem(tok0, writer);
			}
		}
		{global::S.MkTowerRequest tmp;
			// MkTowerRequest under field 27, the highest field number of the envelope.
			if((tmp = obj.MkTowerRequest) != null) {ProtoBuf.ProtoWriter.WriteFieldHeader((int)27, global::ProtoBuf.WireType.String, writer);
				ProtoBuf.SubItemToken tok0 = ProtoBuf.ProtoWriter.StartSubItem(tmp, writer);
				Write(tmp, writer);
				ProtoBuf.ProtoWriter.EndSubItem(tok0, writer);
			}
		}
		// Unknown envelope fields from an earlier read are written after all known ones.
		ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, writer);
    }
    /// <summary>
    /// Reads the envelope: scalar fields are assigned directly and each nested operation is read
    /// inside its own sub-item; any field number without a case, including 19, is kept as extension
    /// data.
    /// </summary>
    private static global::S.Request Read(global::S.Request obj, ProtoBuf.ProtoReader reader)
    {
		bool skip;
		{int num;
			// One pass per field header until the end of the envelope.
			while((num = reader.ReadFieldHeader()) > 0) { switch(num) {
// Field 1 sets UserId.
case (int)1: skip = false;
{if(obj==null)ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::S.Request()), reader);{int newval = reader.ReadInt32(); obj.UserId = newval;}} break;
// Field 2 is decoded into NetworkType inline with the same 0 to 6 mapping as the standalone
// reader.
case (int)2: skip = false;
{if(obj==null)ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::S.Request()), reader);{int id = reader.ReadInt32(); global::S.NetworkType newval;
					// Maps the wire number to a member.
					switch(id) {
						// 0 is None; the following cases continue the mapping in order.
						case (int)0: newval = global::S.NetworkType.None; break;
						case (int)1: newval = global::S.NetworkType.Self; break;
						case (int)2: newval = global::S.NetworkType.Facebook; break;
						case (int)3: newval = global::S.NetworkType.GameCenter; break;
						case (int)4: newval = global::S.NetworkType.PlayGames; break;
						case (int)5: newval = global::S.NetworkType.Website; break;
						case (int)6: newval = global::S.NetworkType.Default; break;
						// Numbers outside 0 to 6 are rejected; the default assignment afterwards
						// is there because C# requires newval to be definitely assigned before
						// use.
						default: reader.ThrowEnumException(typeof(global::S.NetworkType), id); newval = default(global::S.NetworkType); break;
					}
					// The decoded member replaces any earlier NetworkId.
					obj.NetworkId = newval;
				}} break;
// Field 3 sets SessionId.
case (int)3: skip = false;
{if(obj==null)ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::S.Request()), reader);{int newval = reader.ReadInt32(); obj.SessionId = newval;}} break;
// The existing InitRequest, if any, is passed into Read, so a second field-4 entry merges into the
// same object instead of replacing it; StartSubItem and EndSubItem bound the read to this entry's
// length.
case (int)4: skip = false;
{if(obj==null)ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::S.Request()), reader);{var tmp = obj.InitRequest; var tmpToken0 = ProtoBuf.ProtoReader.StartSubItem(reader); global::S.InitRequest newval = Read(tmp, reader); ProtoBuf.ProtoReader.EndSubItem(tmpToken0, reader); if(newval != null) {obj.InitRequest = newval;}}} break;
// ProcessCommandsBatchRequest from field 5, merged into any existing instance.
case (int)5: skip = false;
{if(obj==null)ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::S.Request()), reader);{var tmp = obj.ProcessCommandsBatchRequest; var tmpToken0 = ProtoBuf.ProtoReader.StartSubItem(reader); global::S.ProcessCommandsBatchRequest newval = Read(tmp, reader); ProtoBuf.ProtoReader.EndSubItem(tmpToken0, reader); if(newval != null) {obj.ProcessCommandsBatchRequest = newval;}}} break;
// ResetRequest from field 6; even a zero-length entry creates an instance, which is how its
// presence is carried.
case (int)6: skip = false;
{if(obj==null)ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::S.Request()), reader);{var tmp = obj.ResetRequest; var tmpToken0 = ProtoBuf.ProtoReader.StartSubItem(reader); global::S.ResetRequest newval = Read(tmp, reader); ProtoBuf.ProtoReader.EndSubItem(tmpToken0, reader); if(newval != null) {obj.ResetRequest = newval;}}} break;
// Field 7 sets DeviceUniqueId when the read string is non-null.
case (int)7: skip = false;
{if(obj==null)ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::S.Request()), reader);{string newval = reader.ReadString(); if(newval != null) {obj.DeviceUniqueId = newval;}}} break;
// SetFacebookIdRequest from field 8.
case (int)8: skip = false;
{if(obj==null)ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::S.Request()), reader);{var tmp = obj.SetFacebookIdRequest; var tmpToken0 = ProtoBuf.ProtoReader.StartSubItem(reader); global::S.SetFacebookIdRequest newval = Read(tmp, reader); ProtoBuf.ProtoReader.EndSubItem(tmpToken0, reader); if(newval != null) {obj.SetFacebookIdRequest = newval;}}} break;
// GetProfileByFacebookIdRequest from field 9.
case (int)9: skip = false;
{if(obj==null)ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::S.Request()), reader);{var tmp = obj.GetProfileByFacebookIdRequest; var tmpToken0 = ProtoBuf.ProtoReader.StartSubItem(reader); global::S.GetProfileByFacebookIdRequest newval = Read(tmp, reader); ProtoBuf.ProtoReader.EndSubItem(tmpToken0, reader); if(newval != null) {obj.GetProfileByFacebookIdRequest = newval;}}} break;
// GetRandomUserIds from field 10.
case (int)10: skip = false;
{if(obj==null)ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::S.Request()), reader);{var tmp = obj.GetRandomUserIds; var tmpToken0 = ProtoBuf.ProtoReader.StartSubItem(reader); global::S.GetRandomUserIds newval = Read(tmp, reader); ProtoBuf.ProtoReader.EndSubItem(tmpToken0, reader); if(newval != null) {obj.GetRandomUserIds = newval;}}} break;
// Field 11 sets Version.
case (int)11: skip = false;
{if(obj==null)ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::S.Request()), reader);{int newval = reader.ReadInt32(); obj.Version = newval;}} break;
// SyncTime from field 12.
case (int)12: skip = false;
{if(obj==null)ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::S.Request()), reader);{var tmp = obj.SyncTime; var tmpToken0 = ProtoBuf.ProtoReader.StartSubItem(reader); global::S.SyncTime newval = Read(tmp, reader); ProtoBuf.ProtoReader.EndSubItem(tmpToken0, reader); if(newval != null) {obj.SyncTime = newval;}}} break;
// ReplaceStateRequest from field 13.
case (int)13: skip = false;
{if(obj==null)ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::S.Request()), reader);{var tmp = obj.ReplaceStateRequest; var tmpToken0 = ProtoBuf.ProtoReader.StartSubItem(reader); global::S.ReplaceStateRequest newval = Read(tmp, reader); ProtoBuf.ProtoReader.EndSubItem(tmpToken0, reader); if(newval != null) {obj.ReplaceStateRequest = newval;}}} break;
// RegisterPayment from field 14.
case (int)14: skip = false;
{if(obj==null)ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::S.Request()), reader);{var tmp = obj.RegisterPayment; var tmpToken0 = ProtoBuf.ProtoReader.StartSubItem(reader); global::S.RegisterPayment newval = Read(tmp, reader); ProtoBuf.ProtoReader.EndSubItem(tmpToken0, reader); if(newval != null) {obj.RegisterPayment = newval;}}} break;
// Field 15 sets SerialNumber.
case (int)15: skip = false;
{if(obj==null)ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::S.Request()), reader);{int newval = reader.ReadInt32(); obj.SerialNumber = newval;}} break;
// SendFeedback from field 16.
case (int)16: skip = false;
{if(obj==null)ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::S.Request()), reader);{var tmp = obj.SendFeedback; var tmpToken0 = ProtoBuf.ProtoReader.StartSubItem(reader); global::S.SendFeedback newval = Read(tmp, reader); ProtoBuf.ProtoReader.EndSubItem(tmpToken0, reader); if(newval != null) {obj.SendFeedback = newval;}}} break;
// AddPolicyLog from field 17.
case (int)17: skip = false;
{if(obj==null)ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::S.Request()), reader);{var tmp = obj.AddPolicyLog; var tmpToken0 = ProtoBuf.ProtoReader.StartSubItem(reader); global::S.AddPolicyLog newval = Read(tmp, reader); ProtoBuf.ProtoReader.EndSubItem(tmpToken0, reader); if(newval != null) {obj.AddPolicyLog = newval;}}} break;
// DeleteAccount from field 18.
case (int)18: skip = false;
{if(obj==null)ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::S.Request()), reader);{var tmp = obj.DeleteAccount; var tmpToken0 = ProtoBuf.ProtoReader.StartSubItem(reader); global::S.DeleteAccount newval = Read(tmp, reader); ProtoBuf.ProtoReader.EndSubItem(tmpToken0, reader); if(newval != null) {obj.DeleteAccount = newval;}}} break;
// SetPlayGamesIdRequest from field 20.
case (int)20: skip = false;
{if(obj==null)ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::S.Request()), reader);{var tmp = obj.SetPlayGamesIdRequest; var tmpToken0 = ProtoBuf.ProtoReader.StartSubItem(reader); global::S.SetPlayGamesIdRequest newval = Read(tmp, reader); ProtoBuf.ProtoReader.EndSubItem(tmpToken0, reader); if(newval != null) {obj.SetPlayGamesIdRequest = newval;}}} break;
// SetGameCenterIdRequest from field 21.
case (int)21: skip = false;
{if(obj==null)ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::S.Request()), reader);{var tmp = obj.SetGameCenterIdRequest; var tmpToken0 = ProtoBuf.ProtoReader.StartSubItem(reader); global::S.SetGameCenterIdRequest newval = Read(tmp, reader); ProtoBuf.ProtoReader.EndSubItem(tmpToken0, reader); if(newval != null) {obj.SetGameCenterIdRequest = newval;}}} break;
// ValidatePayment from field 22.
case (int)22: skip = false;
{if(obj==null)ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::S.Request()), reader);{var tmp = obj.ValidatePayment; var tmpToken0 = ProtoBuf.ProtoReader.StartSubItem(reader); global::S.ValidatePayment newval = Read(tmp, reader); ProtoBuf.ProtoReader.EndSubItem(tmpToken0, reader); if(newval != null) {obj.ValidatePayment = newval;}}} break;
// GetSortProfileByFacebookIdRequest from field 23.
case (int)23: skip = false;
{if(obj==null)ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::S.Request()), reader);{var tmp = obj.GetSortProfileByFacebookIdRequest; var tmpToken0 = ProtoBuf.ProtoReader.StartSubItem(reader); global::S.GetSortProfileByFacebookIdRequest newval = Read(tmp, reader); ProtoBuf.ProtoReader.EndSubItem(tmpToken0, reader); if(newval != null) {obj.GetSortProfileByFacebookIdRequest = newval;}}} break;
// DebugAllPlayersRequest from field 24.
case (int)24: skip = false;
{if(obj==null)ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::S.Request()), reader);{var tmp = obj.DebugAllPlayersRequest; var tmpToken0 = ProtoBuf.ProtoReader.StartSubItem(reader); global::S.DebugAllPlayersRequest newval = Read(tmp, reader); ProtoBuf.ProtoReader.EndSubItem(tmpToken0, reader); if(newval != null) {obj.DebugAllPlayersRequest = newval;}}} break;
// DebugCustomRequest from field 25.
case (int)25: skip = false;
{if(obj==null)ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::S.Request()), reader);{var tmp = obj.DebugCustomRequest; var tmpToken0 = ProtoBuf.ProtoReader.StartSubItem(reader); global::S.DebugCustomRequest newval = Read(tmp, reader); ProtoBuf.ProtoReader.EndSubItem(tmpToken0, reader); if(newval != null) {obj.DebugCustomRequest = newval;}}} break;
// GetFriendsSortProfileByFacebookIdRequest from field 26.
case (int)26: skip = false;
{if(obj==null)ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::S.Request()), reader);{var tmp = obj.GetFriendsSortProfileByFacebookIdRequest; var tmpToken0 = ProtoBuf.ProtoReader.StartSubItem(reader); global::S.GetFriendsSortProfileByFacebookIdRequest newval = Read(tmp, reader); ProtoBuf.ProtoReader.EndSubItem(tmpToken0, reader); if(newval != null) {obj.GetFriendsSortProfileByFacebookIdRequest = newval;}}} break;
// MkTowerRequest from field 27.
case (int)27: skip = false;
{if(obj==null)ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::S.Request()), reader);{var tmp = obj.MkTowerRequest; var tmpToken0 = ProtoBuf.ProtoReader.StartSubItem(reader); global::S.MkTowerRequest newval = Read(tmp, reader); ProtoBuf.ProtoReader.EndSubItem(tmpToken0, reader); if(newval != null) {obj.MkTowerRequest = newval;}}} break;
// Field 19 and numbers above 27 land here and are preserved as extension data.
default: skip = true; break; }
			{if(skip) {if(obj==null){var tmp = new global::S.Request();ProtoBuf.ProtoReader.NoteObject(tmp, reader);obj=tmp;}
				reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
			}}
			}
		}
		// Empty input still yields a Request with no operation set.
		if(obj==null){var tmp = new global::S.Request();ProtoBuf.ProtoReader.NoteObject(tmp, reader);obj=tmp;}
		return obj;
    }
    /// <summary>
    /// ResetRequest has no known fields; only extension data is written.
    /// </summary>
    private static void Write(global::S.ResetRequest obj, ProtoBuf.ProtoWriter writer)
    {
		bool skip;
		// Exact-type check.
		if(obj.GetType() != typeof(global::S.ResetRequest)) ThrowUnexpectedSubtype(typeof(global::S.ResetRequest), obj.GetType());
		skip = false;
		// Writes nothing for an in-memory instance.
		ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, writer);
    }
    /// <summary>
    /// Every input field is unknown here and stored as extension data.
    /// </summary>
    private static global::S.ResetRequest Read(global::S.ResetRequest obj, ProtoBuf.ProtoReader reader)
    {
		{int num;
			// Creates the object on the first header, then stores each field raw.
			while ((num = reader.ReadFieldHeader()) > 0) {if(obj==null){var tmp = new global::S.ResetRequest();ProtoBuf.ProtoReader.NoteObject(tmp, reader);obj=tmp;}
				reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
			}
		}
		// A zero-length sub-message still produces an instance.
		if(obj==null){var tmp = new global::S.ResetRequest();ProtoBuf.ProtoReader.NoteObject(tmp, reader);obj=tmp;}
		return obj;
    }
    /// <summary>
    /// Writes the reply: ResponseCode 1, ServerStackTrace 2, PlayerId 3, Timestamp 4 and
    /// RequestSerialNumber 5, each omitted at its default.
    /// </summary>
    private static void Write(global::S.Response obj, ProtoBuf.ProtoWriter writer)
    {
		bool skip;
		// Exact-type check.
		if(obj.GetType() != typeof(global::S.Response)) ThrowUnexpectedSubtype(typeof(global::S.Response), obj.GetType());
		{var val = obj.ResponseCode; if(val != global::S.ResponseCode.OK) {
			// Only a code other than OK is written, so a successful response carries no field 1;
			// the code is translated to a wire number from 1 to 14.
			ProtoBuf.ProtoWriter.WriteFieldHeader((int)1, global::ProtoBuf.WireType.Variant, writer);
			// Translates the code to its wire number.
			switch(val) {
// Unlisted values are rejected through ThrowEnumException.
default: ProtoBuf.ProtoWriter.ThrowEnumException(writer, val); break;
case global::S.ResponseCode.OK: ProtoBuf.ProtoWriter.WriteInt32((int)1, writer); break;
// ArgumentException goes out as 2; the remaining codes follow in order up to ArgumentNullException
// as 14.
case global::S.ResponseCode.ArgumentException: ProtoBuf.ProtoWriter.WriteInt32((int)2, writer); break;
case global::S.ResponseCode.ClientException: ProtoBuf.ProtoWriter.WriteInt32((int)3, writer); break;
case global::S.ResponseCode.CommandFailed: ProtoBuf.ProtoWriter.WriteInt32((int)4, writer); break;
case global::S.ResponseCode.FacebookException: ProtoBuf.ProtoWriter.WriteInt32((int)5, writer); break;
case global::S.ResponseCode.JsonException: ProtoBuf.ProtoWriter.WriteInt32((int)6, writer); break;
case global::S.ResponseCode.NotAuthenticated: ProtoBuf.ProtoWriter.WriteInt32((int)7, writer); break;
case global::S.ResponseCode.NotFound: ProtoBuf.ProtoWriter.WriteInt32((int)8, writer); break;
case global::S.ResponseCode.NotSupported: ProtoBuf.ProtoWriter.WriteInt32((int)9, writer); break;
case global::S.ResponseCode.NullReferenceException: ProtoBuf.ProtoWriter.WriteInt32((int)10, writer); break;
case global::S.ResponseCode.PlayerSuspended: ProtoBuf.ProtoWriter.WriteInt32((int)11, writer); break;
case global::S.ResponseCode.UnknownException: ProtoBuf.ProtoWriter.WriteInt32((int)12, writer); break;
case global::S.ResponseCode.SessionInvalid: ProtoBuf.ProtoWriter.WriteInt32((int)13, writer); break;
case global::S.ResponseCode.ArgumentNullException: ProtoBuf.ProtoWriter.WriteInt32((int)14, writer); break;
			}
		}
}
		{string tmp;skip = false;
			// ServerStackTrace omitted when null or empty.
			if((tmp = obj.ServerStackTrace) != null && tmp != string.Empty) {ProtoBuf.ProtoWriter.WriteFieldHeader((int)2, global::ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(tmp, writer);
			}
		}
		{var val = obj.PlayerId; if(val != default(int)) {
			// PlayerId omitted when zero.
			ProtoBuf.ProtoWriter.WriteFieldHeader((int)3, global::ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(val, writer);
		}
}
		{var val = obj.Timestamp; if(val != default(long)) {
			// Timestamp as a 64-bit varint, omitted when zero.
			ProtoBuf.ProtoWriter.WriteFieldHeader((int)4, global::ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt64(val, writer);
		}
}
		{var val = obj.RequestSerialNumber; if(val != default(int)) {
			// RequestSerialNumber omitted when zero.
			ProtoBuf.ProtoWriter.WriteFieldHeader((int)5, global::ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(val, writer);
		}
}
		// Extension data last.
		ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, writer);
    }
    /// <summary>
    /// Reads the reply fields; a missing field 1 leaves ResponseCode at whatever the new object
    /// holds.
    /// </summary>
    private static global::S.Response Read(global::S.Response obj, ProtoBuf.ProtoReader reader)
    {
		bool skip;
		{int num;
			// Loops until the end of this message.
			while((num = reader.ReadFieldHeader()) > 0) { switch(num) {
// Field 1 carries a ResponseCode wire number in the range 1 to 14.
case (int)1: skip = false;
{if(obj==null)ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::S.Response()), reader);{int id = reader.ReadInt32(); global::S.ResponseCode newval;
					// Maps the wire number back to a code.
					switch(id) {
						// 1 is OK, the inverse of the writer's mapping.
						case (int)1: newval = global::S.ResponseCode.OK; break;
						case (int)2: newval = global::S.ResponseCode.ArgumentException; break;
						case (int)3: newval = global::S.ResponseCode.ClientException; break;
						case (int)4: newval = global::S.ResponseCode.CommandFailed; break;
						case (int)5: newval = global::S.ResponseCode.FacebookException; break;
						case (int)6: newval = global::S.ResponseCode.JsonException; break;
						case (int)7: newval = global::S.ResponseCode.NotAuthenticated; break;
						case (int)8: newval = global::S.ResponseCode.NotFound; break;
						case (int)9: newval = global::S.ResponseCode.NotSupported; break;
						case (int)10: newval = global::S.ResponseCode.NullReferenceException; break;
						case (int)11: newval = global::S.ResponseCode.PlayerSuspended; break;
						case (int)12: newval = global::S.ResponseCode.UnknownException; break;
						case (int)13: newval = global::S.ResponseCode.SessionInvalid; break;
						case (int)14: newval = global::S.ResponseCode.ArgumentNullException; break;
						// Any other number, including 0, is rejected through ThrowEnumException.
						default: reader.ThrowEnumException(typeof(global::S.ResponseCode), id); newval = default(global::S.ResponseCode); break;
					}
					// The decoded code replaces any earlier value.
					obj.ResponseCode = newval;
				}} break;
// Field 2 sets ServerStackTrace when non-null.
case (int)2: skip = false;
{if(obj==null)ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::S.Response()), reader);{string newval = reader.ReadString(); if(newval != null) {obj.ServerStackTrace = newval;}}} break;
// Field 3 sets PlayerId.
case (int)3: skip = false;
{if(obj==null)ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::S.Response()), reader);{int newval = reader.ReadInt32(); obj.PlayerId = newval;}} break;
// Field 4 sets Timestamp from a 64-bit varint.
case (int)4: skip = false;
{if(obj==null)ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::S.Response()), reader);{long newval = reader.ReadInt64(); obj.Timestamp = newval;}} break;
// Field 5 sets RequestSerialNumber.
case (int)5: skip = false;
{if(obj==null)ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::S.Response()), reader);{int newval = reader.ReadInt32(); obj.RequestSerialNumber = newval;}} break;
// Other numbers are kept as extension data.
default: skip = true; break; }
			{if(skip) {if(obj==null){var tmp = new global::S.Response();ProtoBuf.ProtoReader.NoteObject(tmp, reader);obj=tmp;}
				reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
			}}
			}
		}
		// Empty input still yields a Response.
		if(obj==null){var tmp = new global::S.Response();ProtoBuf.ProtoReader.NoteObject(tmp, reader);obj=tmp;}
		return obj;
    }
    /// <summary>
    /// Writes a standalone ResponseCode as field 1 with the 1 to 14 mapping; unlike the field
    /// inside Response, OK is written here rather than omitted.
    /// </summary>
    private static void Write(global::S.ResponseCode obj, ProtoBuf.ProtoWriter writer)
    {
		// Header first, then the translated value.
		ProtoBuf.ProtoWriter.WriteFieldHeader((int)1, global::ProtoBuf.WireType.Variant, writer);
		// Translates the code to its wire number.
		switch(obj) {
// Unlisted values are rejected through ThrowEnumException.
default: ProtoBuf.ProtoWriter.ThrowEnumException(writer, obj); break;
// OK goes out as 1.
case global::S.ResponseCode.OK: ProtoBuf.ProtoWriter.WriteInt32((int)1, writer); break;
case global::S.ResponseCode.ArgumentException: ProtoBuf.ProtoWriter.WriteInt32((int)2, writer); break;
case global::S.ResponseCode.ClientException: ProtoBuf.ProtoWriter.WriteInt32((int)3, writer); break;
case global::S.ResponseCode.CommandFailed: ProtoBuf.ProtoWriter.WriteInt32((int)4, writer); break;
case global::S.ResponseCode.FacebookException: ProtoBuf.ProtoWriter.WriteInt32((int)5, writer); break;
case global::S.ResponseCode.JsonException: ProtoBuf.ProtoWriter.WriteInt32((int)6, writer); break;
case global::S.ResponseCode.NotAuthenticated: ProtoBuf.ProtoWriter.WriteInt32((int)7, writer); break;
case global::S.ResponseCode.NotFound: ProtoBuf.ProtoWriter.WriteInt32((int)8, writer); break;
case global::S.ResponseCode.NotSupported: ProtoBuf.ProtoWriter.WriteInt32((int)9, writer); break;
case global::S.ResponseCode.NullReferenceException: ProtoBuf.ProtoWriter.WriteInt32((int)10, writer); break;
case global::S.ResponseCode.PlayerSuspended: ProtoBuf.ProtoWriter.WriteInt32((int)11, writer); break;
case global::S.ResponseCode.UnknownException: ProtoBuf.ProtoWriter.WriteInt32((int)12, writer); break;
case global::S.ResponseCode.SessionInvalid: ProtoBuf.ProtoWriter.WriteInt32((int)13, writer); break;
case global::S.ResponseCode.ArgumentNullException: ProtoBuf.ProtoWriter.WriteInt32((int)14, writer); break;
		}
    }
    /// <summary>
    /// Reads a ResponseCode wire number and maps it back; the obj argument is not consulted.
    /// </summary>
    private static global::S.ResponseCode Read(global::S.ResponseCode obj, ProtoBuf.ProtoReader reader)
    {
	// Starts from the enum's default, which remains if ThrowEnumException returns.
	global::S.ResponseCode result = default(global::S.ResponseCode);
		// The caller has already consumed the header, so only the varint value is read.
		int id = reader.ReadInt32();
		switch(id) {
// Numbers outside 1 to 14 are rejected.
default: reader.ThrowEnumException(typeof(global::S.ResponseCode), id); break;
// 1 maps back to OK.
case (int)1: result = global::S.ResponseCode.OK; break;
case (int)2: result = global::S.ResponseCode.ArgumentException; break;
case (int)3: result = global::S.ResponseCode.ClientException; break;
case (int)4: result = global::S.ResponseCode.CommandFailed; break;
case (int)5: result = global::S.ResponseCode.FacebookException; break;
case (int)6: result = global::S.ResponseCode.JsonException; break;
case (int)7: result = global::S.ResponseCode.NotAuthenticated; break;
case (int)8: result = global::S.ResponseCode.NotFound; break;
case (int)9: result = global::S.ResponseCode.NotSupported; break;
case (int)10: result = global::S.ResponseCode.NullReferenceException; break;
case (int)11: result = global::S.ResponseCode.PlayerSuspended; break;
case (int)12: result = global::S.ResponseCode.UnknownException; break;
case (int)13: result = global::S.ResponseCode.SessionInvalid; break;
case (int)14: result = global::S.ResponseCode.ArgumentNullException; break;
		}

		// Returns the mapped code.
		return result;
    }
    /// <summary>
    /// Writes email 1, caption 2 and description 3, each omitted when null or empty.
    /// </summary>
    private static void Write(global::S.SendFeedback obj, ProtoBuf.ProtoWriter writer)
    {
		bool skip;
		// Exact-type check.
		if(obj.GetType() != typeof(global::S.SendFeedback)) ThrowUnexpectedSubtype(typeof(global::S.SendFeedback), obj.GetType());
		{string tmp;skip = false;
			// email as field 1.
			if((tmp = obj.email) != null && tmp != string.Empty) {ProtoBuf.ProtoWriter.WriteFieldHeader((int)1, global::ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(tmp, writer);
			}
		}
		{string tmp;skip = false;
			// caption as field 2.
			if((tmp = obj.caption) != null && tmp != string.Empty) {ProtoBuf.ProtoWriter.WriteFieldHeader((int)2, global::ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(tmp, writer);
			}
		}
		{string tmp;skip = false;
			// description as field 3.
			if((tmp = obj.description) != null && tmp != string.Empty) {ProtoBuf.ProtoWriter.WriteFieldHeader((int)3, global::ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(tmp, writer);
			}
		}
		// Extension data last.
		ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, writer);
    }
    /// <summary>
    /// Reads the three strings.
    /// </summary>
    private static global::S.SendFeedback Read(global::S.SendFeedback obj, ProtoBuf.ProtoReader reader)
    {
		bool skip;
		{int num;
			// Loops until the end of this message.
			while((num = reader.ReadFieldHeader()) > 0) { switch(num) {
// Field 1 sets email when non-null.
case (int)1: skip = false;
{if(obj==null)ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::S.SendFeedback()), reader);{string newval = reader.ReadString(); if(newval != null) {obj.email = newval;}}} break;
// Field 2 sets caption.
case (int)2: skip = false;
{if(obj==null)ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::S.SendFeedback()), reader);{string newval = reader.ReadString(); if(newval != null) {obj.caption = newval;}}} break;
// Field 3 sets description.
case (int)3: skip = false;
{if(obj==null)ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::S.SendFeedback()), reader);{string newval = reader.ReadString(); if(newval != null) {obj.description = newval;}}} break;
// Other numbers go to extension data.
default: skip = true; break; }
			{if(skip) {if(obj==null){var tmp = new global::S.SendFeedback();ProtoBuf.ProtoReader.NoteObject(tmp, reader);obj=tmp;}
				reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
			}}
			}
		}
		// Empty input still yields an object.
		if(obj==null){var tmp = new global::S.SendFeedback();ProtoBuf.ProtoReader.NoteObject(tmp, reader);obj=tmp;}
		return obj;
    }
    /// <summary>
    /// Writes FacebookId as field 1 and Forced as field 2.
    /// </summary>
    private static void Write(global::S.SetFacebookIdRequest obj, ProtoBuf.ProtoWriter writer)
    {
		bool skip;
		// Exact-type check.
		if(obj.GetType() != typeof(global::S.SetFacebookIdRequest)) ThrowUnexpectedSubtype(typeof(global::S.SetFacebookIdRequest), obj.GetType());
		{string tmp;skip = false;
			// FacebookId omitted when null or empty.
			if((tmp = obj.FacebookId) != null && tmp != string.Empty) {ProtoBuf.ProtoWriter.WriteFieldHeader((int)1, global::ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(tmp, writer);
			}
		}
		{var val = obj.Forced; if(val != default(bool)) {
			// Forced written only when true.
			ProtoBuf.ProtoWriter.WriteFieldHeader((int)2, global::ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteBoolean(val, writer);
		}
}
		// Extension data last.
		ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, writer);
    }
    /// <summary>
    /// Reads FacebookId and Forced.
    /// </summary>
    private static global::S.SetFacebookIdRequest Read(global::S.SetFacebookIdRequest obj, ProtoBuf.ProtoReader reader)
    {
		bool skip;
		{int num;
			// Loops until the end of this message.
			while((num = reader.ReadFieldHeader()) > 0) { switch(num) {
// Field 1 sets FacebookId.
case (int)1: skip = false;
{if(obj==null)ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::S.SetFacebookIdRequest()), reader);{string newval = reader.ReadString(); if(newval != null) {obj.FacebookId = newval;}}} break;
// Field 2 sets Forced.
case (int)2: skip = false;
{if(obj==null)ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::S.SetFacebookIdRequest()), reader);{bool newval = reader.ReadBoolean(); obj.Forced = newval;}} break;
// Other numbers go to extension data.
default: skip = true; break; }
			{if(skip) {if(obj==null){var tmp = new global::S.SetFacebookIdRequest();ProtoBuf.ProtoReader.NoteObject(tmp, reader);obj=tmp;}
				reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
			}}
			}
		}
		// Empty input still yields an object.
		if(obj==null){var tmp = new global::S.SetFacebookIdRequest();ProtoBuf.ProtoReader.NoteObject(tmp, reader);obj=tmp;}
		return obj;
    }
    /// <summary>
    /// Writes Success as field 1 and NewPlayerId as field 2.
    /// </summary>
    private static void Write(global::S.SetFacebookIdResponse obj, ProtoBuf.ProtoWriter writer)
    {
		bool skip;
		// Exact-type check.
		if(obj.GetType() != typeof(global::S.SetFacebookIdResponse)) ThrowUnexpectedSubtype(typeof(global::S.SetFacebookIdResponse), obj.GetType());
		{var val = obj.Success; if(val != default(bool)) {
			// Success written only when true.
			ProtoBuf.ProtoWriter.WriteFieldHeader((int)1, global::ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteBoolean(val, writer);
		}
}
		{var val = obj.NewPlayerId; if(val != default(int)) {
			// NewPlayerId omitted when zero.
			ProtoBuf.ProtoWriter.WriteFieldHeader((int)2, global::ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(val, writer);
		}
}
		// Extension data last.
		ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, writer);
    }
    /// <summary>
    /// Reads Success and NewPlayerId.
    /// </summary>
    private static global::S.SetFacebookIdResponse Read(global::S.SetFacebookIdResponse obj, ProtoBuf.ProtoReader reader)
    {
		bool skip;
		{int num;
			// Loops until the end of this message.
			while((num = reader.ReadFieldHeader()) > 0) { switch(num) {
// Field 1 sets Success.
case (int)1: skip = false;
{if(obj==null)ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::S.SetFacebookIdResponse()), reader);{bool newval = reader.ReadBoolean(); obj.Success = newval;}} break;
// Field 2 sets NewPlayerId.
case (int)2: skip = false;
{if(obj==null)ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::S.SetFacebookIdResponse()), reader);{int newval = reader.ReadInt32(); obj.NewPlayerId = newval;}} break;
// Other numbers go to extension data.
default: skip = true; break; }
			{if(skip) {if(obj==null){var tmp = new global::S.SetFacebookIdResponse();ProtoBuf.ProtoReader.NoteObject(tmp, reader);obj=tmp;}
				reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
			}}
			}
		}
		// Empty input still yields an object.
		if(obj==null){var tmp = new global::S.SetFacebookIdResponse();ProtoBuf.ProtoReader.NoteObject(tmp, reader);obj=tmp;}
		return obj;
    }
    /// <summary>
    /// Same layout as SetFacebookIdRequest with GameCenterId in field 1 and Forced in field 2.
    /// </summary>
    private static void Write(global::S.SetGameCenterIdRequest obj, ProtoBuf.ProtoWriter writer)
    {
		bool skip;
		// Exact-type check.
		if(obj.GetType() != typeof(global::S.SetGameCenterIdRequest)) ThrowUnexpectedSubtype(typeof(global::S.SetGameCenterIdRequest), obj.GetType());
		{string tmp;skip = false;
			// GameCenterId omitted when null or empty.
			if((tmp = obj.GameCenterId) != null && tmp != string.Empty) {ProtoBuf.ProtoWriter.WriteFieldHeader((int)1, global::ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(tmp, writer);
			}
		}
		{var val = obj.Forced; if(val != default(bool)) {
			// Forced written only when true.
			ProtoBuf.ProtoWriter.WriteFieldHeader((int)2, global::ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteBoolean(val, writer);
		}
}
		// Extension data last.
		ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, writer);
    }
    /// <summary>
    /// Reads GameCenterId and Forced.
    /// </summary>
    private static global::S.SetGameCenterIdRequest Read(global::S.SetGameCenterIdRequest obj, ProtoBuf.ProtoReader reader)
    {
		bool skip;
		{int num;
			// Loops until the end of this message.
			while((num = reader.ReadFieldHeader()) > 0) { switch(num) {
// Field 1 sets GameCenterId.
case (int)1: skip = false;
{if(obj==null)ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::S.SetGameCenterIdRequest()), reader);{string newval = reader.ReadString(); if(newval != null) {obj.GameCenterId = newval;}}} break;
// Field 2 sets Forced.
case (int)2: skip = false;
{if(obj==null)ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::S.SetGameCenterIdRequest()), reader);{bool newval = reader.ReadBoolean(); obj.Forced = newval;}} break;
// Other numbers go to extension data.
default: skip = true; break; }
			{if(skip) {if(obj==null){var tmp = new global::S.SetGameCenterIdRequest();ProtoBuf.ProtoReader.NoteObject(tmp, reader);obj=tmp;}
				reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
			}}
			}
		}
		// Empty input still yields an object.
		if(obj==null){var tmp = new global::S.SetGameCenterIdRequest();ProtoBuf.ProtoReader.NoteObject(tmp, reader);obj=tmp;}
		return obj;
    }
    /// <summary>
    /// Writes Success as field 1 and NewPlayerId as field 2, as the other account-link responses
    /// do.
    /// </summary>
    private static void Write(global::S.SetGameCenterIdResponse obj, ProtoBuf.ProtoWriter writer)
    {
		bool skip;
		// Exact-type check.
		if(obj.GetType() != typeof(global::S.SetGameCenterIdResponse)) ThrowUnexpectedSubtype(typeof(global::S.SetGameCenterIdResponse), obj.GetType());
		{var val = obj.Success; if(val != default(bool)) {
			// Success written only when true.
			ProtoBuf.ProtoWriter.WriteFieldHeader((int)1, global::ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteBoolean(val, writer);
		}
}
		{var val = obj.NewPlayerId; if(val != default(int)) {
			// NewPlayerId omitted when zero.
			ProtoBuf.ProtoWriter.WriteFieldHeader((int)2, global::ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(val, writer);
		}
}
		// Extension data last.
		ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, writer);
    }
    /// <summary>
    /// Reads Success and NewPlayerId.
    /// </summary>
    private static global::S.SetGameCenterIdResponse Read(global::S.SetGameCenterIdResponse obj, ProtoBuf.ProtoReader reader)
    {
		bool skip;
		{int num;
			// Loops until the end of this message.
			while((num = reader.ReadFieldHeader()) > 0) { switch(num) {
// Field 1 sets Success.
case (int)1: skip = false;
{if(obj==null)ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::S.SetGameCenterIdResponse()), reader);{bool newval = reader.ReadBoolean(); obj.Success = newval;}} break;
// Field 2 sets NewPlayerId.
case (int)2: skip = false;
{if(obj==null)ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::S.SetGameCenterIdResponse()), reader);{int newval = reader.ReadInt32(); obj.NewPlayerId = newval;}} break;
// Other numbers go to extension data.
default: skip = true; break; }
			{if(skip) {if(obj==null){var tmp = new global::S.SetGameCenterIdResponse();ProtoBuf.ProtoReader.NoteObject(tmp, reader);obj=tmp;}
				reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
			}}
			}
		}
		// Empty input still yields an object.
		if(obj==null){var tmp = new global::S.SetGameCenterIdResponse();ProtoBuf.ProtoReader.NoteObject(tmp, reader);obj=tmp;}
		return obj;
    }
    /// <summary>
    /// Writes PlayGamesId as field 1 and Forced as field 2.
    /// </summary>
    private static void Write(global::S.SetPlayGamesIdRequest obj, ProtoBuf.ProtoWriter writer)
    {
		bool skip;
		// Exact-type check.
		if(obj.GetType() != typeof(global::S.SetPlayGamesIdRequest)) ThrowUnexpectedSubtype(typeof(global::S.SetPlayGamesIdRequest), obj.GetType());
		{string tmp;skip = false;
			// PlayGamesId omitted when null or empty.
			if((tmp = obj.PlayGamesId) != null && tmp != string.Empty) {ProtoBuf.ProtoWriter.WriteFieldHeader((int)1, global::ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(tmp, writer);
			}
		}
		{var val = obj.Forced; if(val != default(bool)) {
			// Forced written only when true.
			ProtoBuf.ProtoWriter.WriteFieldHeader((int)2, global::ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteBoolean(val, writer);
		}
}
		// Extension data last.
		ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, writer);
    }
    /// <summary>
    /// Reads PlayGamesId and Forced.
    /// </summary>
    private static global::S.SetPlayGamesIdRequest Read(global::S.SetPlayGamesIdRequest obj, ProtoBuf.ProtoReader reader)
    {
		bool skip;
		{int num;
			// Loops until the end of this message.
			while((num = reader.ReadFieldHeader()) > 0) { switch(num) {
// Field 1 sets PlayGamesId.
case (int)1: skip = false;
{if(obj==null)ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::S.SetPlayGamesIdRequest()), reader);{string newval = reader.ReadString(); if(newval != null) {obj.PlayGamesId = newval;}}} break;
// Field 2 sets Forced.
case (int)2: skip = false;
{if(obj==null)ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::S.SetPlayGamesIdRequest()), reader);{bool newval = reader.ReadBoolean(); obj.Forced = newval;}} break;
// Other numbers go to extension data.
default: skip = true; break; }
			{if(skip) {if(obj==null){var tmp = new global::S.SetPlayGamesIdRequest();ProtoBuf.ProtoReader.NoteObject(tmp, reader);obj=tmp;}
				reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
			}}
			}
		}
		// Empty input still yields an object.
		if(obj==null){var tmp = new global::S.SetPlayGamesIdRequest();ProtoBuf.ProtoReader.NoteObject(tmp, reader);obj=tmp;}
		return obj;
    }
    /// <summary>
    /// Writes Success as field 1 and NewPlayerId as field 2.
    /// </summary>
    private static void Write(global::S.SetPlayGamesIdResponse obj, ProtoBuf.ProtoWriter writer)
    {
		bool skip;
		// Exact-type check.
		if(obj.GetType() != typeof(global::S.SetPlayGamesIdResponse)) ThrowUnexpectedSubtype(typeof(global::S.SetPlayGamesIdResponse), obj.GetType());
		{var val = obj.Success; if(val != default(bool)) {
			// Success written only when true.
			ProtoBuf.ProtoWriter.WriteFieldHeader((int)1, global::ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteBoolean(val, writer);
		}
}
		{var val = obj.NewPlayerId; if(val != default(int)) {
			// NewPlayerId omitted when zero.
			ProtoBuf.ProtoWriter.WriteFieldHeader((int)2, global::ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(val, writer);
		}
}
		// Extension data last.
		ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, writer);
    }
    /// <summary>
    /// Reads Success and NewPlayerId.
    /// </summary>
    private static global::S.SetPlayGamesIdResponse Read(global::S.SetPlayGamesIdResponse obj, ProtoBuf.ProtoReader reader)
    {
		bool skip;
		{int num;
			// Loops until the end of this message.
			while((num = reader.ReadFieldHeader()) > 0) { switch(num) {
// Field 1 sets Success.
case (int)1: skip = false;
{if(obj==null)ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::S.SetPlayGamesIdResponse()), reader);{bool newval = reader.ReadBoolean(); obj.Success = newval;}} break;
// Field 2 sets NewPlayerId.
case (int)2: skip = false;
{if(obj==null)ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::S.SetPlayGamesIdResponse()), reader);{int newval = reader.ReadInt32(); obj.NewPlayerId = newval;}} break;
// Other numbers go to extension data.
default: skip = true; break; }
			{if(skip) {if(obj==null){var tmp = new global::S.SetPlayGamesIdResponse();ProtoBuf.ProtoReader.NoteObject(tmp, reader);obj=tmp;}
				reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
			}}
			}
		}
		// Empty input still yields an object.
		if(obj==null){var tmp = new global::S.SetPlayGamesIdResponse();ProtoBuf.ProtoReader.NoteObject(tmp, reader);obj=tmp;}
		return obj;
    }
    /// <summary>
    /// Writes a standalone StoreType as field 1; only the two named members have wire numbers, 1
    /// and 2.
    /// </summary>
    private static void Write(global::S.StoreType obj, ProtoBuf.ProtoWriter writer)
    {
		// Header first, then the translated value.
		ProtoBuf.ProtoWriter.WriteFieldHeader((int)1, global::ProtoBuf.WireType.Variant, writer);
		// Translates the member to its wire number.
		switch(obj) {
// Any other value is rejected through ThrowEnumException.
default: ProtoBuf.ProtoWriter.ThrowEnumException(writer, obj); break;
// AppleAppStore goes out as 1 and GooglePlayStore as 2.
case global::S.StoreType.AppleAppStore: ProtoBuf.ProtoWriter.WriteInt32((int)1, writer); break;
case global::S.StoreType.GooglePlayStore: ProtoBuf.ProtoWriter.WriteInt32((int)2, writer); break;
		}
    }
    /// <summary>
    /// Reads a StoreType wire number; the obj argument is not consulted.
    /// </summary>
    private static global::S.StoreType Read(global::S.StoreType obj, ProtoBuf.ProtoReader reader)
    {
	// Starts from the enum's default, which remains if ThrowEnumException returns.
	global::S.StoreType result = default(global::S.StoreType);
		// Only the varint value is read; the header was consumed by the caller.
		int id = reader.ReadInt32();
		switch(id) {
// Numbers other than 1 and 2, including 0, are rejected.
default: reader.ThrowEnumException(typeof(global::S.StoreType), id); break;
// 1 maps back to AppleAppStore.
case (int)1: result = global::S.StoreType.AppleAppStore; break;
case (int)2: result = global::S.StoreType.GooglePlayStore; break;
		}

		// Returns the mapped member.
		return result;
    }
    /// <summary>
    /// SyncTime has no known fields; only extension data is written.
    /// </summary>
    private static void Write(global::S.SyncTime obj, ProtoBuf.ProtoWriter writer)
    {
		bool skip;
		// Exact-type check.
		if(obj.GetType() != typeof(global::S.SyncTime)) ThrowUnexpectedSubtype(typeof(global::S.SyncTime), obj.GetType());
		skip = false;
		// Writes nothing for an in-memory instance, so inside Request it is a zero-length marker.
		ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, writer);
    }
    /// <summary>
    /// Every input field is unknown here and stored as extension data.
    /// </summary>
    private static global::S.SyncTime Read(global::S.SyncTime obj, ProtoBuf.ProtoReader reader)
    {
		{int num;
			// Creates the object on the first header, then stores each field raw.
			while ((num = reader.ReadFieldHeader()) > 0) {if(obj==null){var tmp = new global::S.SyncTime();ProtoBuf.ProtoReader.NoteObject(tmp, reader);obj=tmp;}
				reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
			}
		}
		// A zero-length sub-message still produces an instance.
		if(obj==null){var tmp = new global::S.SyncTime();ProtoBuf.ProtoReader.NoteObject(tmp, reader);obj=tmp;}
		return obj;
    }
    /// <summary>
    /// Writes Receipt 1, TransactionId 2, StoreSpecificId 3, Username 4, StoreType 5 and
    /// ProductGuid 6.
    /// </summary>
    private static void Write(global::S.ValidatePayment obj, ProtoBuf.ProtoWriter writer)
    {
		bool skip;
		// Exact-type check.
		if(obj.GetType() != typeof(global::S.ValidatePayment)) ThrowUnexpectedSubtype(typeof(global::S.ValidatePayment), obj.GetType());
		{string tmp;skip = false;
			// Receipt omitted when null or empty.
			if((tmp = obj.Receipt) != null && tmp != string.Empty) {ProtoBuf.ProtoWriter.WriteFieldHeader((int)1, global::ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(tmp, writer);
			}
		}
		{string tmp;skip = false;
			// TransactionId, same rule.
			if((tmp = obj.TransactionId) != null && tmp != string.Empty) {ProtoBuf.ProtoWriter.WriteFieldHeader((int)2, global::ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(tmp, writer);
			}
		}
		{string tmp;skip = false;
			// StoreSpecificId, same rule.
			if((tmp = obj.StoreSpecificId) != null && tmp != string.Empty) {ProtoBuf.ProtoWriter.WriteFieldHeader((int)3, global::ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(tmp, writer);
			}
		}
		{string tmp;skip = false;
			// Username, same rule.
			if((tmp = obj.Username) != null && tmp != string.Empty) {ProtoBuf.ProtoWriter.WriteFieldHeader((int)4, global::ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(tmp, writer);
			}
		}
		{var val = obj.StoreType; if(val != global::S.StoreType.AppleAppStore) {
			// StoreType is written only when it is not AppleAppStore, so a payment for that store
			// carries no field 5 and relies on the reading side's initial value.
			ProtoBuf.ProtoWriter.WriteFieldHeader((int)5, global::ProtoBuf.WireType.Variant, writer);
			// Translates the store to its wire number.
			switch(val) {
// Unlisted values are rejected through ThrowEnumException.
default: ProtoBuf.ProtoWriter.ThrowEnumException(writer, val); break;
// AppleAppStore maps to 1, matching the standalone StoreType writer.
case global::S.StoreType.AppleAppStore: ProtoBuf.ProtoWriter.WriteInt32((int)1, writer); break;
// GooglePlayStore maps to 2.
case global::S.StoreType.GooglePlayStore: ProtoBuf.ProtoWriter.WriteInt32((int)2, writer); break;
			}
		}
}
		{string tmp;skip = false;
			// ProductGuid omitted when null or empty.
			if((tmp = obj.ProductGuid) != null && tmp != string.Empty) {ProtoBuf.ProtoWriter.WriteFieldHeader((int)6, global::ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(tmp, writer);
			}
		}
		// Extension data last.
		ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, writer);
    }
    /// <summary>
    /// Reads the payment validation fields into a lazily created object.
    /// </summary>
    private static global::S.ValidatePayment Read(global::S.ValidatePayment obj, ProtoBuf.ProtoReader reader)
    {
		bool skip;
		{int num;
			// Loops until the end of this message.
			while((num = reader.ReadFieldHeader()) > 0) { switch(num) {
// Field 1 sets Receipt when non-null.
case (int)1: skip = false;
{if(obj==null)ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::S.ValidatePayment()), reader);{string newval = reader.ReadString(); if(newval != null) {obj.Receipt = newval;}}} break;
// Field 2 sets TransactionId.
case (int)2: skip = false;
{if(obj==null)ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::S.ValidatePayment()), reader);{string newval = reader.ReadString(); if(newval != null) {obj.TransactionId = newval;}}} break;
// Field 3 sets StoreSpecificId.
case (int)3: skip = false;
{if(obj==null)ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::S.ValidatePayment()), reader);{string newval = reader.ReadString(); if(newval != null) {obj.StoreSpecificId = newval;}}} break;
// Field 4 sets Username.
case (int)4: skip = false;
{if(obj==null)ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::S.ValidatePayment()), reader);{string newval = reader.ReadString(); if(newval != null) {obj.Username = newval;}}} break;
// Field 5 is decoded into StoreType inline.
case (int)5: skip = false;
{if(obj==null)ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::S.ValidatePayment()), reader);{int id = reader.ReadInt32(); global::S.StoreType newval;
					// Maps the wire number to a store.
					switch(id) {
						// 1 is AppleAppStore.
						case (int)1: newval = global::S.StoreType.AppleAppStore; break;
						case (int)2: newval = global::S.StoreType.GooglePlayStore; break;
						// Any number other than 1 or 2 is rejected; the default assignment
						// satisfies C#'s definite-assignment rule.
						default: reader.ThrowEnumException(typeof(global::S.StoreType), id); newval = default(global::S.StoreType); break;
					}
					// The decoded store replaces any earlier value.
					obj.StoreType = newval;
				}} break;
// Field 6 sets ProductGuid.
case (int)6: skip = false;
{if(obj==null)ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::S.ValidatePayment()), reader);{string newval = reader.ReadString(); if(newval != null) {obj.ProductGuid = newval;}}} break;
// Other numbers go to extension data.
default: skip = true; break; }
			{if(skip) {if(obj==null){var tmp = new global::S.ValidatePayment();ProtoBuf.ProtoReader.NoteObject(tmp, reader);obj=tmp;}
				reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
			}}
			}
		}
		// Empty input still yields an object.
		if(obj==null){var tmp = new global::S.ValidatePayment();ProtoBuf.ProtoReader.NoteObject(tmp, reader);obj=tmp;}
		return obj;
    }
    /// <summary>
    /// Writes ProductGuid as field 1 and ValidationResult as field 2.
    /// </summary>
    private static void Write(global::S.ValidatePaymentResponse obj, ProtoBuf.ProtoWriter writer)
    {
		bool skip;
		// Exact-type check.
		if(obj.GetType() != typeof(global::S.ValidatePaymentResponse)) ThrowUnexpectedSubtype(typeof(global::S.ValidatePaymentResponse), obj.GetType());
		{string tmp;skip = false;
			// ProductGuid omitted when null or empty.
			if((tmp = obj.ProductGuid) != null && tmp != string.Empty) {ProtoBuf.ProtoWriter.WriteFieldHeader((int)1, global::ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(tmp, writer);
			}
		}
		{var val = obj.ValidationResult; if(val != global::S.ValidationResult.Success) {
			// ValidationResult is written only when it is not Success, so a successful validation
			// carries no field 2.
			ProtoBuf.ProtoWriter.WriteFieldHeader((int)2, global::ProtoBuf.WireType.Variant, writer);
			// Translates the result to a wire number from 1 to 11.
			switch(val) {
// Unlisted values are rejected through ThrowEnumException.
default: ProtoBuf.ProtoWriter.ThrowEnumException(writer, val); break;
// Success maps to 1, matching the standalone writer.
case global::S.ValidationResult.Success: ProtoBuf.ProtoWriter.WriteInt32((int)1, writer); break;
case global::S.ValidationResult.Failure: ProtoBuf.ProtoWriter.WriteInt32((int)2, writer); break;
case global::S.ValidationResult.ErrorReceiptInvalid: ProtoBuf.ProtoWriter.WriteInt32((int)3, writer); break;
case global::S.ValidationResult.ErrorAlreadyValidated: ProtoBuf.ProtoWriter.WriteInt32((int)4, writer); break;
case global::S.ValidationResult.ErrorPaymentProcessing: ProtoBuf.ProtoWriter.WriteInt32((int)5, writer); break;
case global::S.ValidationResult.ErrorInvalidProductGuid: ProtoBuf.ProtoWriter.WriteInt32((int)6, writer); break;
case global::S.ValidationResult.ErrorInvalidStoreSpecificId: ProtoBuf.ProtoWriter.WriteInt32((int)7, writer); break;
case global::S.ValidationResult.ErrorInvalidUsername: ProtoBuf.ProtoWriter.WriteInt32((int)8, writer); break;
case global::S.ValidationResult.ErrorInvalidPurchaseToken: ProtoBuf.ProtoWriter.WriteInt32((int)9, writer); break;
case global::S.ValidationResult.ErrorPaymentAmountMissing: ProtoBuf.ProtoWriter.WriteInt32((int)10, writer); break;
// ErrorStoreRefused is 11, the highest number.
case global::S.ValidationResult.ErrorStoreRefused: ProtoBuf.ProtoWriter.WriteInt32((int)11, writer); break;
			}
		}
}
		// Extension data last.
		ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, writer);
    }
    /// <summary>
    /// Reads ProductGuid and ValidationResult.
    /// </summary>
    private static global::S.ValidatePaymentResponse Read(global::S.ValidatePaymentResponse obj, ProtoBuf.ProtoReader reader)
    {
		bool skip;
		{int num;
			// Loops until the end of this message.
			while((num = reader.ReadFieldHeader()) > 0) { switch(num) {
// Field 1 sets ProductGuid when non-null.
case (int)1: skip = false;
{if(obj==null)ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::S.ValidatePaymentResponse()), reader);{string newval = reader.ReadString(); if(newval != null) {obj.ProductGuid = newval;}}} break;
// Field 2 is decoded into ValidationResult inline.
case (int)2: skip = false;
{if(obj==null)ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::S.ValidatePaymentResponse()), reader);{int id = reader.ReadInt32(); global::S.ValidationResult newval;
					// Maps wire numbers 1 to 11 to members.
					switch(id) {
						// 1 is Success; the rest follow in the writer's order.
						case (int)1: newval = global::S.ValidationResult.Success; break;
						case (int)2: newval = global::S.ValidationResult.Failure; break;
						case (int)3: newval = global::S.ValidationResult.ErrorReceiptInvalid; break;
						case (int)4: newval = global::S.ValidationResult.ErrorAlreadyValidated; break;
						case (int)5: newval = global::S.ValidationResult.ErrorPaymentProcessing; break;
						case (int)6: newval = global::S.ValidationResult.ErrorInvalidProductGuid; break;
						case (int)7: newval = global::S.ValidationResult.ErrorInvalidStoreSpecificId; break;
						case (int)8: newval = global::S.ValidationResult.ErrorInvalidUsername; break;
						case (int)9: newval = global::S.ValidationResult.ErrorInvalidPurchaseToken; break;
						case (int)10: newval = global::S.ValidationResult.ErrorPaymentAmountMissing; break;
						case (int)11: newval = global::S.ValidationResult.ErrorStoreRefused; break;
						// Numbers outside 1 to 11, including 0, are rejected.
						default: reader.ThrowEnumException(typeof(global::S.ValidationResult), id); newval = default(global::S.ValidationResult); break;
					}
					// The decoded result replaces any earlier value.
					obj.ValidationResult = newval;
				}} break;
// Other numbers go to extension data.
default: skip = true; break; }
			{if(skip) {if(obj==null){var tmp = new global::S.ValidatePaymentResponse();ProtoBuf.ProtoReader.NoteObject(tmp, reader);obj=tmp;}
				reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
			}}
			}
		}
		// Empty input still yields an object.
		if(obj==null){var tmp = new global::S.ValidatePaymentResponse();ProtoBuf.ProtoReader.NoteObject(tmp, reader);obj=tmp;}
		return obj;
    }
    /// <summary>
    /// Writes a standalone ValidationResult as field 1; unlike the field inside
    /// ValidatePaymentResponse, Success is written here.
    /// </summary>
    private static void Write(global::S.ValidationResult obj, ProtoBuf.ProtoWriter writer)
    {
		// Header first, then the translated value.
		ProtoBuf.ProtoWriter.WriteFieldHeader((int)1, global::ProtoBuf.WireType.Variant, writer);
		// Translates the result to its wire number.
		switch(obj) {
// Unlisted values are rejected through ThrowEnumException.
default: ProtoBuf.ProtoWriter.ThrowEnumException(writer, obj); break;
// Success goes out as 1.
case global::S.ValidationResult.Success: ProtoBuf.ProtoWriter.WriteInt32((int)1, writer); break;
case global::S.ValidationResult.Failure: ProtoBuf.ProtoWriter.WriteInt32((int)2, writer); break;
case global::S.ValidationResult.ErrorReceiptInvalid: ProtoBuf.ProtoWriter.WriteInt32((int)3, writer); break;
case global::S.ValidationResult.ErrorAlreadyValidated: ProtoBuf.ProtoWriter.WriteInt32((int)4, writer); break;
case global::S.ValidationResult.ErrorPaymentProcessing: ProtoBuf.ProtoWriter.WriteInt32((int)5, writer); break;
case global::S.ValidationResult.ErrorInvalidProductGuid: ProtoBuf.ProtoWriter.WriteInt32((int)6, writer); break;
case global::S.ValidationResult.ErrorInvalidStoreSpecificId: ProtoBuf.ProtoWriter.WriteInt32((int)7, writer); break;
case global::S.ValidationResult.ErrorInvalidUsername: ProtoBuf.ProtoWriter.WriteInt32((int)8, writer); break;
case global::S.ValidationResult.ErrorInvalidPurchaseToken: ProtoBuf.ProtoWriter.WriteInt32((int)9, writer); break;
case global::S.ValidationResult.ErrorPaymentAmountMissing: ProtoBuf.ProtoWriter.WriteInt32((int)10, writer); break;
case global::S.ValidationResult.ErrorStoreRefused: ProtoBuf.ProtoWriter.WriteInt32((int)11, writer); break;
		}
    }
    /// <summary>
    /// Reads a ValidationResult wire number; the obj argument is not consulted.
    /// </summary>
    private static global::S.ValidationResult Read(global::S.ValidationResult obj, ProtoBuf.ProtoReader reader)
    {
	// Starts from the enum's default, which remains if ThrowEnumException returns.
	global::S.ValidationResult result = default(global::S.ValidationResult);
		// Only the varint value is read; the caller consumed the header.
		int id = reader.ReadInt32();
		switch(id) {
// Numbers outside 1 to 11 are rejected.
default: reader.ThrowEnumException(typeof(global::S.ValidationResult), id); break;
// 1 maps back to Success.
case (int)1: result = global::S.ValidationResult.Success; break;
case (int)2: result = global::S.ValidationResult.Failure; break;
case (int)3: result = global::S.ValidationResult.ErrorReceiptInvalid; break;
case (int)4: result = global::S.ValidationResult.ErrorAlreadyValidated; break;
case (int)5: result = global::S.ValidationResult.ErrorPaymentProcessing; break;
case (int)6: result = global::S.ValidationResult.ErrorInvalidProductGuid; break;
case (int)7: result = global::S.ValidationResult.ErrorInvalidStoreSpecificId; break;
case (int)8: result = global::S.ValidationResult.ErrorInvalidUsername; break;
case (int)9: result = global::S.ValidationResult.ErrorInvalidPurchaseToken; break;
case (int)10: result = global::S.ValidationResult.ErrorPaymentAmountMissing; break;
case (int)11: result = global::S.ValidationResult.ErrorStoreRefused; break;
		}

		// Returns the mapped member.
		return result;
    }
    /// <summary>
    /// Called by the TypeModel base to find the key for a type; the key it returns is what
    /// Serialize and Deserialize switch on.
    /// </summary>
    protected override int GetKeyImpl(System.Type type)
    {
        // Receives the looked-up key.
        int key;
        // Only exact registered types are found; a subclass of a registered message is a different
        // Type and is not in the table.
        if (knownTypes.TryGetValue(type, out key)) return key;
        // -1 marks a type this model does not know.
        return -1;
    }
    /// <summary>
    /// Dispatches by key to the Write overload for that type; value must already be of the type
    /// registered under the key, otherwise the cast throws.
    /// </summary>
    protected internal override void Serialize(int key, object value, ProtoBuf.ProtoWriter dest)
    {
        // Keys match the table built in the static constructor.
        switch(key)
        {
            // Key 0 is AddPolicyLog.
            case (int)0:
                Write((global::S.AddPolicyLog)value, dest);
                break;
            case (int)1:
                Write((global::S.BenchmarkRequest)value, dest);
                break;
            case (int)2:
                Write((global::S.DataCollection)value, dest);
                break;
            case (int)3:
                Write((global::S.DebugAllPlayersRequest)value, dest);
                break;
            case (int)4:
                Write((global::S.DebugAllPlayersResponse)value, dest);
                break;
            case (int)5:
                Write((global::S.DebugCustomRequest)value, dest);
                break;
            case (int)6:
                Write((global::S.DebugCustomResponse)value, dest);
                break;
            case (int)7:
                Write((global::S.DeleteAccount)value, dest);
                break;
            case (int)8:
                Write((global::S.FacebookModel)value, dest);
                break;
            case (int)9:
                Write((global::S.GetFriendsSortProfileByFacebookIdRequest)value, dest);
                break;
            case (int)10:
                Write((global::S.GetProfileByFacebookIdRequest)value, dest);
                break;
            case (int)11:
                Write((global::S.GetProfileByFacebookIdResponse)value, dest);
                break;
            case (int)12:
                Write((global::S.GetRandomUserIds)value, dest);
                break;
            case (int)13:
                Write((global::S.GetRandomUserIdsResponse)value, dest);
                break;
            case (int)14:
                Write((global::S.GetSortProfileByFacebookIdRequest)value, dest);
                break;
            case (int)15:
                Write((global::S.GetSortProfileFacebookResponce)value, dest);
                break;
            case (int)16:
                Write((global::S.InitRequest)value, dest);
                break;
            case (int)17:
                Write((global::S.MkTowerRequest)value, dest);
                break;
            case (int)18:
                Write((global::S.MkTowerResponse)value, dest);
                break;
            // Key 19 unboxes the value to NetworkType and writes it with its own field-1 header.
            case (int)19:
                Write((global::S.NetworkType)value, dest);
                break;
            case (int)20:
                Write((global::S.ProcessCommandsBatchRequest)value, dest);
                break;
            case (int)21:
                Write((global::S.RegisterPayment)value, dest);
                break;
            case (int)22:
                Write((global::S.ReplaceStateRequest)value, dest);
                break;
            // Key 23 is the Request envelope, which writes its nested operations through further
            // Write calls.
            case (int)23:
                Write((global::S.Request)value, dest);
                break;
            case (int)24:
                Write((global::S.ResetRequest)value, dest);
                break;
            case (int)25:
                Write((global::S.Response)value, dest);
                break;
            case (int)26:
                Write((global::S.ResponseCode)value, dest);
                break;
            case (int)27:
                Write((global::S.SendFeedback)value, dest);
                break;
            case (int)28:
                Write((global::S.SetFacebookIdRequest)value, dest);
                break;
            case (int)29:
                Write((global::S.SetFacebookIdResponse)value, dest);
                break;
            case (int)30:
                Write((global::S.SetGameCenterIdRequest)value, dest);
                break;
            case (int)31:
                Write((global::S.SetGameCenterIdResponse)value, dest);
                break;
            case (int)32:
                Write((global::S.SetPlayGamesIdRequest)value, dest);
                break;
            case (int)33:
                Write((global::S.SetPlayGamesIdResponse)value, dest);
                break;
            case (int)34:
                Write((global::S.StoreType)value, dest);
                break;
            case (int)35:
                Write((global::S.SyncTime)value, dest);
                break;
            case (int)36:
                Write((global::S.ValidatePayment)value, dest);
                break;
            case (int)37:
                Write((global::S.ValidatePaymentResponse)value, dest);
                break;
            case (int)38:
                Write((global::S.ValidationResult)value, dest);
                break;
            // A key outside 0 to 38 writes nothing and returns without error.
            default:
                return;
        }
    }
    /// <summary>
    /// Dispatches by key to the Read overload; value is the existing object to merge into or null
    /// to create a new one, and the result is returned boxed.
    /// </summary>
    protected internal override object Deserialize(int key, object value, ProtoBuf.ProtoReader source)
    {
        // Keys match the table built in the static constructor.
        switch(key)
        {
            // Key 0 reads an AddPolicyLog, creating one when value is null.
            case (int)0:
                return Read((global::S.AddPolicyLog)value, source);
            case (int)1:
                return Read((global::S.BenchmarkRequest)value, source);
            case (int)2:
                return Read((global::S.DataCollection)value, source);
            case (int)3:
                return Read((global::S.DebugAllPlayersRequest)value, source);
            case (int)4:
                return Read((global::S.DebugAllPlayersResponse)value, source);
            case (int)5:
                return Read((global::S.DebugCustomRequest)value, source);
            case (int)6:
                return Read((global::S.DebugCustomResponse)value, source);
            case (int)7:
                return Read((global::S.DeleteAccount)value, source);
            case (int)8:
                return Read((global::S.FacebookModel)value, source);
            case (int)9:
                return Read((global::S.GetFriendsSortProfileByFacebookIdRequest)value, source);
            case (int)10:
                return Read((global::S.GetProfileByFacebookIdRequest)value, source);
            case (int)11:
                return Read((global::S.GetProfileByFacebookIdResponse)value, source);
            case (int)12:
                return Read((global::S.GetRandomUserIds)value, source);
            case (int)13:
                return Read((global::S.GetRandomUserIdsResponse)value, source);
            case (int)14:
                return Read((global::S.GetSortProfileByFacebookIdRequest)value, source);
            case (int)15:
                return Read((global::S.GetSortProfileFacebookResponce)value, source);
            case (int)16:
                return Read((global::S.InitRequest)value, source);
            case (int)17:
                return Read((global::S.MkTowerRequest)value, source);
            case (int)18:
                return Read((global::S.MkTowerResponse)value, source);
            // Enum keys go through a helper because casting a null object to an enum would throw
            // on unboxing.
            case (int)19:
                return ReadNetworkType(value, source);
            case (int)20:
                return Read((global::S.ProcessCommandsBatchRequest)value, source);
            case (int)21:
                return Read((global::S.RegisterPayment)value, source);
            case (int)22:
                return Read((global::S.ReplaceStateRequest)value, source);
            // Key 23 reads the Request envelope, recursing into its nested messages.
            case (int)23:
                return Read((global::S.Request)value, source);
            case (int)24:
                return Read((global::S.ResetRequest)value, source);
            case (int)25:
                return Read((global::S.Response)value, source);
            case (int)26:
                return ReadResponseCode(value, source);
            case (int)27:
                return Read((global::S.SendFeedback)value, source);
            case (int)28:
                return Read((global::S.SetFacebookIdRequest)value, source);
            case (int)29:
                return Read((global::S.SetFacebookIdResponse)value, source);
            case (int)30:
                return Read((global::S.SetGameCenterIdRequest)value, source);
            case (int)31:
                return Read((global::S.SetGameCenterIdResponse)value, source);
            case (int)32:
                return Read((global::S.SetPlayGamesIdRequest)value, source);
            case (int)33:
                return Read((global::S.SetPlayGamesIdResponse)value, source);
            case (int)34:
                return ReadStoreType(value, source);
            case (int)35:
                return Read((global::S.SyncTime)value, source);
            case (int)36:
                return Read((global::S.ValidatePayment)value, source);
            case (int)37:
                return Read((global::S.ValidatePaymentResponse)value, source);
            case (int)38:
                return ReadValidationResult(value, source);
            // Unknown keys return null without reading anything.
            default:
                return null;
        }
    }
    /// <summary>
    /// Unboxes value when present, otherwise passes the enum's default; the chosen Read does not
    /// look at that argument, so both paths read the next varint from source in the same way.
    /// </summary>
    internal static object ReadNetworkType(object value, ProtoBuf.ProtoReader source) { if (value != null) return Read((global::S.NetworkType)value, source); return Read(default(global::S.NetworkType), source); }
    /// <summary>
    /// Same null guard for ResponseCode; either way the result depends only on the wire number
    /// read.
    /// </summary>
    internal static object ReadResponseCode(object value, ProtoBuf.ProtoReader source) { if (value != null) return Read((global::S.ResponseCode)value, source); return Read(default(global::S.ResponseCode), source); }
    /// <summary>
    /// Same null guard for StoreType.
    /// </summary>
    internal static object ReadStoreType(object value, ProtoBuf.ProtoReader source) { if (value != null) return Read((global::S.StoreType)value, source); return Read(default(global::S.StoreType), source); }
    /// <summary>
    /// Same null guard for ValidationResult.
    /// </summary>
    internal static object ReadValidationResult(object value, ProtoBuf.ProtoReader source) { if (value != null) return Read((global::S.ValidationResult)value, source); return Read(default(global::S.ValidationResult), source); }
}
