/*
 * Converts a group of Cmd message classes to and from the protobuf wire format through
 * protobuf-net's ProtoWriter and ProtoReader, using static Write and Read overloads picked by
 * parameter type. Write emits each nonzero int field as a varint under a fixed field number, each
 * list element as a length-delimited sub-message, and then any stored extension data. Read loops
 * over field headers until the current message or sub-message ends. It creates the target lazily,
 * registers it with NoteObject and moves unrecognised field numbers into extension data. Nested
 * messages pass through paired StartSubItem/EndSubItem calls around a recursive Write or Read.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class SerializeInterface : TypeModel
{
/// <summary>
/// Fills obj from the reader and returns it; when obj is passed in non-null, fields absent from the
/// stream keep their prior values, so a call merges rather than replaces, and when obj is null a
/// new instance is built.
/// </summary>
private static Cmd.Skill_Request Read(Cmd.Skill_Request obj, ProtoReader source)
{
	int num;
	// ReadFieldHeader yields the next field number, or 0 once the current message or
	// length-limited sub-item is exhausted, which is what ends the loop.
	while ((num = source.ReadFieldHeader()) > 0)
	{
		switch (num)
		{
		case 1:
		{
			// The object is created only when the first header arrives, and NoteObject tells the
			// reader about it before any field is stored; the same guard is repeated in every
			// branch because any field number may come first.
			if ((object)obj == null)
			{
				object obj2 = new Cmd.Skill_Request();
				ProtoReader.NoteObject(obj2, source);
				obj = (Cmd.Skill_Request)obj2;
			}
			// num is reused to hold the decoded value; the loop condition reloads it from the next
			// header, so the overwrite is harmless.
			num = source.ReadInt32();
			obj.uid = num;
			continue;
		}
		case 2:
		{
			if ((object)obj == null)
			{
				object obj3 = new Cmd.Skill_Request();
				ProtoReader.NoteObject(obj3, source);
				obj = (Cmd.Skill_Request)obj3;
			}
			num = source.ReadInt32();
			obj.skillIdx = num;
			continue;
		}
		case 3:
		{
			if ((object)obj == null)
			{
				object obj4 = new Cmd.Skill_Request();
				ProtoReader.NoteObject(obj4, source);
				obj = (Cmd.Skill_Request)obj4;
			}
			num = source.ReadInt32();
			obj.targetUid = num;
			continue;
		}
		}
		// Field numbers other than 1 to 3 reach here; the raw field is kept as extension data on
		// obj instead of being dropped, so a later Write of the same object can carry it back out.
		if ((object)obj == null)
		{
			object obj5 = new Cmd.Skill_Request();
			ProtoReader.NoteObject(obj5, source);
			obj = (Cmd.Skill_Request)obj5;
		}
		source.AppendExtensionData(obj);
	}
	// A message with no fields at all still yields a fresh instance, so this method never returns
	// null.
	if ((object)obj == null)
	{
		object obj6 = new Cmd.Skill_Request();
		ProtoReader.NoteObject(obj6, source);
		obj = (Cmd.Skill_Request)obj6;
	}
	return obj;
}

/// <summary>
/// Writes uid, skillIdx and targetUid as fields 1 to 3, then every Target in list as a repeated
/// field 4.
/// </summary>
private static void Write(Cmd.Skill_Response obj, ProtoWriter dest)
{
	// Only the exact type is accepted; a derived instance would carry data this layout cannot
	// describe, so ThrowUnexpectedSubtype is raised before anything reaches dest.
	if ((object)obj.GetType() != (object)typeof(Cmd.Skill_Response))
	{
		TypeModel.ThrowUnexpectedSubtype(typeof(Cmd.Skill_Response), obj.GetType());
	}
	int value = obj.uid;
	// Zero values are skipped entirely, so uid = 0 produces no bytes, and on reading the field
	// stays at whatever the constructor set; uid = 5 produces tag byte 0x08 (field 1 shifted left
	// 3, wire type 0) followed by 0x05.
	if (value != 0)
	{
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteInt32(value, dest);
	}
	int value2 = obj.skillIdx;
	if (value2 != 0)
	{
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
		ProtoWriter.WriteInt32(value2, dest);
	}
	int value3 = obj.targetUid;
	if (value3 != 0)
	{
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
		ProtoWriter.WriteInt32(value3, dest);
	}
	// A null list and an empty list both write nothing, and a reader cannot tell them apart.
	List<Cmd.Skill_Response.Target> list = obj.list;
	if (list != null)
	{
		List<Cmd.Skill_Response.Target> list2 = list;
		foreach (Cmd.Skill_Response.Target item in list2)
		{
			// Each element gets its own header, tag byte (4 << 3) | 2 = 0x22, so a list of three
			// Targets yields three separate field-4 entries rather than one packed block.
			ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
			// StartSubItem reserves space for the length prefix and EndSubItem fills it in, so the
			// token must be passed back to close exactly this item before the next header is
			// written.
			SubItemToken token = ProtoWriter.StartSubItem(item, dest);
			Write(item, dest);
			ProtoWriter.EndSubItem(token, dest);
		}
	}
	// Unknown fields captured by an earlier Read are written after all known fields, preserving
	// them across a read-write round trip.
	ProtoWriter.AppendExtensionData(obj, dest);
}

/// <summary>
/// Same lazy-creation and merge rules as the other Read overloads, plus a repeated field 4 of
/// nested Targets.
/// </summary>
private static Cmd.Skill_Response Read(Cmd.Skill_Response obj, ProtoReader source)
{
	int num;
	while ((num = source.ReadFieldHeader()) > 0)
	{
		switch (num)
		{
		case 1:
		{
			if ((object)obj == null)
			{
				object obj2 = new Cmd.Skill_Response();
				ProtoReader.NoteObject(obj2, source);
				obj = (Cmd.Skill_Response)obj2;
			}
			num = source.ReadInt32();
			obj.uid = num;
			continue;
		}
		case 2:
		{
			if ((object)obj == null)
			{
				object obj3 = new Cmd.Skill_Response();
				ProtoReader.NoteObject(obj3, source);
				obj = (Cmd.Skill_Response)obj3;
			}
			num = source.ReadInt32();
			obj.skillIdx = num;
			continue;
		}
		case 3:
		{
			if ((object)obj == null)
			{
				object obj4 = new Cmd.Skill_Response();
				ProtoReader.NoteObject(obj4, source);
				obj = (Cmd.Skill_Response)obj4;
			}
			num = source.ReadInt32();
			obj.targetUid = num;
			continue;
		}
		case 4:
		{
			if ((object)obj == null)
			{
				object obj5 = new Cmd.Skill_Response();
				ProtoReader.NoteObject(obj5, source);
				obj = (Cmd.Skill_Response)obj5;
			}
			// Items are appended to the list held by the field, so merging into an existing obj
			// adds to its earlier entries rather than replacing them.
			List<Cmd.Skill_Response.Target> list = obj.list;
			if (list == null)
			{
				list = new List<Cmd.Skill_Response.Target>();
			}
			// The outer loop has already consumed the first field-4 header, so num now pins the
			// field number that TryReadFieldHeader must match for the loop to continue.
			num = source.FieldNumber;
			// Do-while runs at least once for the header already read, then keeps going while the
			// very next header is also field 4; a different header is left unread for the outer
			// switch.
			do
			{
				List<Cmd.Skill_Response.Target> list2 = list;
				SubItemToken token = ProtoReader.StartSubItem(source);
				// Passing null makes the nested Read build a new Target; between StartSubItem and
				// EndSubItem the reader is limited to this item's length, so its header loop stops
				// at the item's end.
				Cmd.Skill_Response.Target item = Read((Cmd.Skill_Response.Target)null, source);
				ProtoReader.EndSubItem(token, source);
				list2.Add(item);
			}
			while (source.TryReadFieldHeader(num));
			continue;
		}
		}
		if ((object)obj == null)
		{
			object obj6 = new Cmd.Skill_Response();
			ProtoReader.NoteObject(obj6, source);
			obj = (Cmd.Skill_Response)obj6;
		}
		source.AppendExtensionData(obj);
	}
	// An empty Skill_Response still comes back as a new object with its list untouched.
	if ((object)obj == null)
	{
		object obj7 = new Cmd.Skill_Response();
		ProtoReader.NoteObject(obj7, source);
		obj = (Cmd.Skill_Response)obj7;
	}
	return obj;
}

/// <summary>
/// Writes the scalar fields uid, type, value and hitstate as fields 1 to 4, then triggerlist as
/// repeated field 5 of the same Target type, so this method calls itself once per nested entry.
/// </summary>
private static void Write(Cmd.Skill_Response.Target obj, ProtoWriter dest)
{
	if ((object)obj.GetType() != (object)typeof(Cmd.Skill_Response.Target))
	{
		TypeModel.ThrowUnexpectedSubtype(typeof(Cmd.Skill_Response.Target), obj.GetType());
	}
	int value = obj.uid;
	if (value != 0)
	{
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteInt32(value, dest);
	}
	int value2 = obj.type;
	if (value2 != 0)
	{
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
		ProtoWriter.WriteInt32(value2, dest);
	}
	int value3 = obj.value;
	if (value3 != 0)
	{
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
		ProtoWriter.WriteInt32(value3, dest);
	}
	// hitstate follows the same zero-skip rule: a hitstate of 0 is indistinguishable on the wire
	// from an absent field.
	int hitstate = obj.hitstate;
	if (hitstate != 0)
	{
		ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
		ProtoWriter.WriteInt32(hitstate, dest);
	}
	// Recursion depth equals the nesting depth of triggerlist in the data; a Target with a null or
	// empty triggerlist ends that branch.
	List<Cmd.Skill_Response.Target> triggerlist = obj.triggerlist;
	if (triggerlist != null)
	{
		List<Cmd.Skill_Response.Target> list = triggerlist;
		foreach (Cmd.Skill_Response.Target item in list)
		{
			ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
			SubItemToken token = ProtoWriter.StartSubItem(item, dest);
			Write(item, dest);
			ProtoWriter.EndSubItem(token, dest);
		}
	}
	ProtoWriter.AppendExtensionData(obj, dest);
}

/// <summary>
/// Reads a Target and, through field 5, any chain of nested trigger Targets, recursing once per
/// nested entry.
/// </summary>
private static Cmd.Skill_Response.Target Read(Cmd.Skill_Response.Target obj, ProtoReader source)
{
	int num;
	while ((num = source.ReadFieldHeader()) > 0)
	{
		switch (num)
		{
		case 1:
		{
			if ((object)obj == null)
			{
				object obj2 = new Cmd.Skill_Response.Target();
				ProtoReader.NoteObject(obj2, source);
				obj = (Cmd.Skill_Response.Target)obj2;
			}
			num = source.ReadInt32();
			obj.uid = num;
			continue;
		}
		case 2:
		{
			if ((object)obj == null)
			{
				object obj3 = new Cmd.Skill_Response.Target();
				ProtoReader.NoteObject(obj3, source);
				obj = (Cmd.Skill_Response.Target)obj3;
			}
			num = source.ReadInt32();
			obj.type = num;
			continue;
		}
		case 3:
		{
			if ((object)obj == null)
			{
				object obj4 = new Cmd.Skill_Response.Target();
				ProtoReader.NoteObject(obj4, source);
				obj = (Cmd.Skill_Response.Target)obj4;
			}
			num = source.ReadInt32();
			obj.value = num;
			continue;
		}
		case 4:
		{
			if ((object)obj == null)
			{
				object obj5 = new Cmd.Skill_Response.Target();
				ProtoReader.NoteObject(obj5, source);
				obj = (Cmd.Skill_Response.Target)obj5;
			}
			num = source.ReadInt32();
			obj.hitstate = num;
			continue;
		}
		case 5:
		{
			if ((object)obj == null)
			{
				object obj6 = new Cmd.Skill_Response.Target();
				ProtoReader.NoteObject(obj6, source);
				obj = (Cmd.Skill_Response.Target)obj6;
			}
			// As with field 4 in Skill_Response, each parsed trigger is appended after any entries
			// the field already holds.
			List<Cmd.Skill_Response.Target> triggerlist = obj.triggerlist;
			if (triggerlist == null)
			{
				triggerlist = new List<Cmd.Skill_Response.Target>();
			}
			// num is reset to 5 here so that TryReadFieldHeader keeps consuming only consecutive
			// field-5 entries.
			num = source.FieldNumber;
			do
			{
				List<Cmd.Skill_Response.Target> list = triggerlist;
				SubItemToken token = ProtoReader.StartSubItem(source);
				// The nested call gets null, so each trigger entry is a new Target, and its own
				// field-5 entries recurse one level deeper.
				Cmd.Skill_Response.Target item = Read((Cmd.Skill_Response.Target)null, source);
				ProtoReader.EndSubItem(token, source);
				list.Add(item);
			}
			while (source.TryReadFieldHeader(num));
			continue;
		}
		}
		if ((object)obj == null)
		{
			object obj7 = new Cmd.Skill_Response.Target();
			ProtoReader.NoteObject(obj7, source);
			obj = (Cmd.Skill_Response.Target)obj7;
		}
		source.AppendExtensionData(obj);
	}
	if ((object)obj == null)
	{
		object obj8 = new Cmd.Skill_Response.Target();
		ProtoReader.NoteObject(obj8, source);
		obj = (Cmd.Skill_Response.Target)obj8;
	}
	return obj;
}

/// <summary>
/// Seven int fields map to field numbers 1 to 7 in order: herotid first, then skill_1 to skill_6;
/// each is omitted when zero.
/// </summary>
private static void Write(Cmd.SkillInfo_Response obj, ProtoWriter dest)
{
	if ((object)obj.GetType() != (object)typeof(Cmd.SkillInfo_Response))
	{
		TypeModel.ThrowUnexpectedSubtype(typeof(Cmd.SkillInfo_Response), obj.GetType());
	}
	// Example: herotid = 0 and skill_1 = 12 write only field 2, tag byte 0x10 then 0x0C; the
	// reader sets skill_1 and leaves herotid at its constructor value.
	int value = obj.herotid;
	if (value != 0)
	{
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteInt32(value, dest);
	}
	int value2 = obj.skill_1;
	if (value2 != 0)
	{
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
		ProtoWriter.WriteInt32(value2, dest);
	}
	int value3 = obj.skill_2;
	if (value3 != 0)
	{
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
		ProtoWriter.WriteInt32(value3, dest);
	}
	int value4 = obj.skill_3;
	if (value4 != 0)
	{
		ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
		ProtoWriter.WriteInt32(value4, dest);
	}
	int value5 = obj.skill_4;
	if (value5 != 0)
	{
		ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
		ProtoWriter.WriteInt32(value5, dest);
	}
	int value6 = obj.skill_5;
	if (value6 != 0)
	{
		ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
		ProtoWriter.WriteInt32(value6, dest);
	}
	int value7 = obj.skill_6;
	if (value7 != 0)
	{
		ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
		ProtoWriter.WriteInt32(value7, dest);
	}
	ProtoWriter.AppendExtensionData(obj, dest);
}

/// <summary>
/// Reads the seven int fields, one switch case per field number; repeated occurrences of the same
/// number overwrite, so the last value in the stream wins.
/// </summary>
private static Cmd.SkillInfo_Response Read(Cmd.SkillInfo_Response obj, ProtoReader source)
{
	int num;
	while ((num = source.ReadFieldHeader()) > 0)
	{
		switch (num)
		{
		case 1:
		{
			if ((object)obj == null)
			{
				object obj2 = new Cmd.SkillInfo_Response();
				ProtoReader.NoteObject(obj2, source);
				obj = (Cmd.SkillInfo_Response)obj2;
			}
			num = source.ReadInt32();
			obj.herotid = num;
			continue;
		}
		case 2:
		{
			if ((object)obj == null)
			{
				object obj3 = new Cmd.SkillInfo_Response();
				ProtoReader.NoteObject(obj3, source);
				obj = (Cmd.SkillInfo_Response)obj3;
			}
			num = source.ReadInt32();
			obj.skill_1 = num;
			continue;
		}
		case 3:
		{
			if ((object)obj == null)
			{
				object obj4 = new Cmd.SkillInfo_Response();
				ProtoReader.NoteObject(obj4, source);
				obj = (Cmd.SkillInfo_Response)obj4;
			}
			num = source.ReadInt32();
			obj.skill_2 = num;
			continue;
		}
		case 4:
		{
			if ((object)obj == null)
			{
				object obj5 = new Cmd.SkillInfo_Response();
				ProtoReader.NoteObject(obj5, source);
				obj = (Cmd.SkillInfo_Response)obj5;
			}
			num = source.ReadInt32();
			obj.skill_3 = num;
			continue;
		}
		case 5:
		{
			if ((object)obj == null)
			{
				object obj6 = new Cmd.SkillInfo_Response();
				ProtoReader.NoteObject(obj6, source);
				obj = (Cmd.SkillInfo_Response)obj6;
			}
			num = source.ReadInt32();
			obj.skill_4 = num;
			continue;
		}
		case 6:
		{
			if ((object)obj == null)
			{
				object obj7 = new Cmd.SkillInfo_Response();
				ProtoReader.NoteObject(obj7, source);
				obj = (Cmd.SkillInfo_Response)obj7;
			}
			num = source.ReadInt32();
			obj.skill_5 = num;
			continue;
		}
		case 7:
		{
			if ((object)obj == null)
			{
				object obj8 = new Cmd.SkillInfo_Response();
				ProtoReader.NoteObject(obj8, source);
				obj = (Cmd.SkillInfo_Response)obj8;
			}
			num = source.ReadInt32();
			obj.skill_6 = num;
			continue;
		}
		}
		// Any field number above 7 or below 1 is stored as extension data rather than rejected.
		if ((object)obj == null)
		{
			object obj9 = new Cmd.SkillInfo_Response();
			ProtoReader.NoteObject(obj9, source);
			obj = (Cmd.SkillInfo_Response)obj9;
		}
		source.AppendExtensionData(obj);
	}
	if ((object)obj == null)
	{
		object obj10 = new Cmd.SkillInfo_Response();
		ProtoReader.NoteObject(obj10, source);
		obj = (Cmd.SkillInfo_Response)obj10;
	}
	return obj;
}

/// <summary>
/// Writes levelidx and index as fields 1 and 2, each skipped when zero; a StarReward with both zero
/// writes only its extension data.
/// </summary>
private static void Write(Cmd.StarReward obj, ProtoWriter dest)
{
	if ((object)obj.GetType() != (object)typeof(Cmd.StarReward))
	{
		TypeModel.ThrowUnexpectedSubtype(typeof(Cmd.StarReward), obj.GetType());
	}
	int value = obj.levelidx;
	if (value != 0)
	{
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteInt32(value, dest);
	}
	int value2 = obj.index;
	if (value2 != 0)
	{
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
		ProtoWriter.WriteInt32(value2, dest);
	}
	ProtoWriter.AppendExtensionData(obj, dest);
}

/// <summary>
/// Two-field reader with the same merge behaviour: a field missing from the stream keeps the value
/// obj already had.
/// </summary>
private static Cmd.StarReward Read(Cmd.StarReward obj, ProtoReader source)
{
	int num;
	while ((num = source.ReadFieldHeader()) > 0)
	{
		switch (num)
		{
		case 1:
		{
			if ((object)obj == null)
			{
				object obj2 = new Cmd.StarReward();
				ProtoReader.NoteObject(obj2, source);
				obj = (Cmd.StarReward)obj2;
			}
			num = source.ReadInt32();
			obj.levelidx = num;
			continue;
		}
		case 2:
		{
			if ((object)obj == null)
			{
				object obj3 = new Cmd.StarReward();
				ProtoReader.NoteObject(obj3, source);
				obj = (Cmd.StarReward)obj3;
			}
			num = source.ReadInt32();
			obj.index = num;
			continue;
		}
		}
		if ((object)obj == null)
		{
			object obj4 = new Cmd.StarReward();
			ProtoReader.NoteObject(obj4, source);
			obj = (Cmd.StarReward)obj4;
		}
		source.AppendExtensionData(obj);
	}
	if ((object)obj == null)
	{
		object obj5 = new Cmd.StarReward();
		ProtoReader.NoteObject(obj5, source);
		obj = (Cmd.StarReward)obj5;
	}
	return obj;
}

/// <summary>
/// Writes type, herotid and bcampindex as fields 1 to 3, each omitted when zero; negative values
/// are written as 10-byte varints, as protobuf requires for int32.
/// </summary>
private static void Write(Cmd.StartBcamp_Request obj, ProtoWriter dest)
{
	if ((object)obj.GetType() != (object)typeof(Cmd.StartBcamp_Request))
	{
		TypeModel.ThrowUnexpectedSubtype(typeof(Cmd.StartBcamp_Request), obj.GetType());
	}
	int value = obj.type;
	if (value != 0)
	{
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteInt32(value, dest);
	}
	int value2 = obj.herotid;
	if (value2 != 0)
	{
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
		ProtoWriter.WriteInt32(value2, dest);
	}
	int value3 = obj.bcampindex;
	if (value3 != 0)
	{
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
		ProtoWriter.WriteInt32(value3, dest);
	}
	ProtoWriter.AppendExtensionData(obj, dest);
}

/// <summary>
/// Reads fields 1 to 3 into type, herotid and bcampindex; unknown numbers go to extension data.
/// </summary>
private static Cmd.StartBcamp_Request Read(Cmd.StartBcamp_Request obj, ProtoReader source)
{
	int num;
	while ((num = source.ReadFieldHeader()) > 0)
	{
		switch (num)
		{
		case 1:
		{
			if ((object)obj == null)
			{
				object obj2 = new Cmd.StartBcamp_Request();
				ProtoReader.NoteObject(obj2, source);
				obj = (Cmd.StartBcamp_Request)obj2;
			}
			num = source.ReadInt32();
			obj.type = num;
			continue;
		}
		case 2:
		{
			if ((object)obj == null)
			{
				object obj3 = new Cmd.StartBcamp_Request();
				ProtoReader.NoteObject(obj3, source);
				obj = (Cmd.StartBcamp_Request)obj3;
			}
			num = source.ReadInt32();
			obj.herotid = num;
			continue;
		}
		case 3:
		{
			if ((object)obj == null)
			{
				object obj4 = new Cmd.StartBcamp_Request();
				ProtoReader.NoteObject(obj4, source);
				obj = (Cmd.StartBcamp_Request)obj4;
			}
			num = source.ReadInt32();
			obj.bcampindex = num;
			continue;
		}
		}
		if ((object)obj == null)
		{
			object obj5 = new Cmd.StartBcamp_Request();
			ProtoReader.NoteObject(obj5, source);
			obj = (Cmd.StartBcamp_Request)obj5;
		}
		source.AppendExtensionData(obj);
	}
	if ((object)obj == null)
	{
		object obj6 = new Cmd.StartBcamp_Request();
		ProtoReader.NoteObject(obj6, source);
		obj = (Cmd.StartBcamp_Request)obj6;
	}
	return obj;
}

/// <summary>
/// Writes templateidx and itemnum as fields 1 and 2; this is also the per-element writer for the
/// entries of StoreItemList_Request.
/// </summary>
private static void Write(Cmd.StoreItem_Request obj, ProtoWriter dest)
{
	if ((object)obj.GetType() != (object)typeof(Cmd.StoreItem_Request))
	{
		TypeModel.ThrowUnexpectedSubtype(typeof(Cmd.StoreItem_Request), obj.GetType());
	}
	int value = obj.templateidx;
	if (value != 0)
	{
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteInt32(value, dest);
	}
	int value2 = obj.itemnum;
	if (value2 != 0)
	{
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
		ProtoWriter.WriteInt32(value2, dest);
	}
	ProtoWriter.AppendExtensionData(obj, dest);
}

/// <summary>
/// Called with null for each list entry in StoreItemList_Request, so every entry becomes its own
/// instance even when the entry is empty on the wire.
/// </summary>
private static Cmd.StoreItem_Request Read(Cmd.StoreItem_Request obj, ProtoReader source)
{
	int num;
	while ((num = source.ReadFieldHeader()) > 0)
	{
		switch (num)
		{
		case 1:
		{
			if ((object)obj == null)
			{
				object obj2 = new Cmd.StoreItem_Request();
				ProtoReader.NoteObject(obj2, source);
				obj = (Cmd.StoreItem_Request)obj2;
			}
			num = source.ReadInt32();
			obj.templateidx = num;
			continue;
		}
		case 2:
		{
			if ((object)obj == null)
			{
				object obj3 = new Cmd.StoreItem_Request();
				ProtoReader.NoteObject(obj3, source);
				obj = (Cmd.StoreItem_Request)obj3;
			}
			num = source.ReadInt32();
			obj.itemnum = num;
			continue;
		}
		}
		if ((object)obj == null)
		{
			object obj4 = new Cmd.StoreItem_Request();
			ProtoReader.NoteObject(obj4, source);
			obj = (Cmd.StoreItem_Request)obj4;
		}
		source.AppendExtensionData(obj);
	}
	if ((object)obj == null)
	{
		object obj5 = new Cmd.StoreItem_Request();
		ProtoReader.NoteObject(obj5, source);
		obj = (Cmd.StoreItem_Request)obj5;
	}
	return obj;
}

/// <summary>
/// The message has only one known field, a repeated field 1 of StoreItem_Request, each element
/// written as its own length-delimited entry, tag byte 0x0A.
/// </summary>
private static void Write(Cmd.StoreItemList_Request obj, ProtoWriter dest)
{
	if ((object)obj.GetType() != (object)typeof(Cmd.StoreItemList_Request))
	{
		TypeModel.ThrowUnexpectedSubtype(typeof(Cmd.StoreItemList_Request), obj.GetType());
	}
	// A null or empty item_list leaves the message with only extension data, possibly zero bytes.
	List<Cmd.StoreItem_Request> item_list = obj.item_list;
	if (item_list != null)
	{
		List<Cmd.StoreItem_Request> list = item_list;
		foreach (Cmd.StoreItem_Request item in list)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
			SubItemToken token = ProtoWriter.StartSubItem(item, dest);
			Write(item, dest);
			ProtoWriter.EndSubItem(token, dest);
		}
	}
	ProtoWriter.AppendExtensionData(obj, dest);
}

/// <summary>
/// Collects consecutive field-1 entries into item_list; every other field number is kept as
/// extension data.
/// </summary>
private static Cmd.StoreItemList_Request Read(Cmd.StoreItemList_Request obj, ProtoReader source)
{
	int num;
	while ((num = source.ReadFieldHeader()) > 0)
	{
		switch (num)
		{
		case 1:
		{
			if ((object)obj == null)
			{
				object obj2 = new Cmd.StoreItemList_Request();
				ProtoReader.NoteObject(obj2, source);
				obj = (Cmd.StoreItemList_Request)obj2;
			}
			List<Cmd.StoreItem_Request> item_list = obj.item_list;
			if (item_list == null)
			{
				item_list = new List<Cmd.StoreItem_Request>();
			}
			// Field number 1 is pinned so the inner loop stops at the first header that is not
			// another list entry; that header is then dispatched by the outer loop.
			num = source.FieldNumber;
			do
			{
				List<Cmd.StoreItem_Request> list = item_list;
				SubItemToken token = ProtoReader.StartSubItem(source);
				Cmd.StoreItem_Request item = Read((Cmd.StoreItem_Request)null, source);
				ProtoReader.EndSubItem(token, source);
				list.Add(item);
			}
			while (source.TryReadFieldHeader(num));
			continue;
		}
		}
		if ((object)obj == null)
		{
			object obj3 = new Cmd.StoreItemList_Request();
			ProtoReader.NoteObject(obj3, source);
			obj = (Cmd.StoreItemList_Request)obj3;
		}
		source.AppendExtensionData(obj);
	}
	if ((object)obj == null)
	{
		object obj4 = new Cmd.StoreItemList_Request();
		ProtoReader.NoteObject(obj4, source);
		obj = (Cmd.StoreItemList_Request)obj4;
	}
	return obj;
}

/// <summary>
/// Writes taskidx, type, target and value as fields 1 to 4, each skipped when zero.
/// </summary>
private static void Write(Cmd.Task obj, ProtoWriter dest)
{
	if ((object)obj.GetType() != (object)typeof(Cmd.Task))
	{
		TypeModel.ThrowUnexpectedSubtype(typeof(Cmd.Task), obj.GetType());
	}
	int value = obj.taskidx;
	if (value != 0)
	{
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteInt32(value, dest);
	}
	int value2 = obj.type;
	if (value2 != 0)
	{
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
		ProtoWriter.WriteInt32(value2, dest);
	}
	int value3 = obj.target;
	if (value3 != 0)
	{
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
		ProtoWriter.WriteInt32(value3, dest);
	}
	int value4 = obj.value;
	if (value4 != 0)
	{
		ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
		ProtoWriter.WriteInt32(value4, dest);
	}
	ProtoWriter.AppendExtensionData(obj, dest);
}

/// <summary>
/// Reads the four Task fields; when the same field number occurs twice, the later value overwrites
/// the earlier one.
/// </summary>
private static Cmd.Task Read(Cmd.Task obj, ProtoReader source)
{
	int num;
	while ((num = source.ReadFieldHeader()) > 0)
	{
		switch (num)
		{
		case 1:
		{
			if ((object)obj == null)
			{
				object obj2 = new Cmd.Task();
				ProtoReader.NoteObject(obj2, source);
				obj = (Cmd.Task)obj2;
			}
			num = source.ReadInt32();
			obj.taskidx = num;
			continue;
		}
		case 2:
		{
			if ((object)obj == null)
			{
				object obj3 = new Cmd.Task();
				ProtoReader.NoteObject(obj3, source);
				obj = (Cmd.Task)obj3;
			}
			num = source.ReadInt32();
			obj.type = num;
			continue;
		}
		case 3:
		{
			if ((object)obj == null)
			{
				object obj4 = new Cmd.Task();
				ProtoReader.NoteObject(obj4, source);
				obj = (Cmd.Task)obj4;
			}
			num = source.ReadInt32();
			obj.target = num;
			continue;
		}
		case 4:
		{
			if ((object)obj == null)
			{
				object obj5 = new Cmd.Task();
				ProtoReader.NoteObject(obj5, source);
				obj = (Cmd.Task)obj5;
			}
			num = source.ReadInt32();
			obj.value = num;
			continue;
		}
		}
		if ((object)obj == null)
		{
			object obj6 = new Cmd.Task();
			ProtoReader.NoteObject(obj6, source);
			obj = (Cmd.Task)obj6;
		}
		source.AppendExtensionData(obj);
	}
	if ((object)obj == null)
	{
		object obj7 = new Cmd.Task();
		ProtoReader.NoteObject(obj7, source);
		obj = (Cmd.Task)obj7;
	}
	return obj;
}

/// <summary>
/// Single-field message: taskid as field 1, omitted when zero, so a TaskIdx with taskid = 0
/// serialises to nothing beyond its extension data.
/// </summary>
private static void Write(Cmd.TaskIdx obj, ProtoWriter dest)
{
	if ((object)obj.GetType() != (object)typeof(Cmd.TaskIdx))
	{
		TypeModel.ThrowUnexpectedSubtype(typeof(Cmd.TaskIdx), obj.GetType());
	}
	int value = obj.taskid;
	if (value != 0)
	{
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteInt32(value, dest);
	}
	ProtoWriter.AppendExtensionData(obj, dest);
}

/// <summary>
/// Reads field 1 into taskid; an empty payload still returns a new TaskIdx.
/// </summary>
private static Cmd.TaskIdx Read(Cmd.TaskIdx obj, ProtoReader source)
{
	int num;
	while ((num = source.ReadFieldHeader()) > 0)
	{
		switch (num)
		{
		case 1:
		{
			if ((object)obj == null)
			{
				object obj2 = new Cmd.TaskIdx();
				ProtoReader.NoteObject(obj2, source);
				obj = (Cmd.TaskIdx)obj2;
			}
			num = source.ReadInt32();
			obj.taskid = num;
			continue;
		}
		}
		if ((object)obj == null)
		{
			object obj3 = new Cmd.TaskIdx();
			ProtoReader.NoteObject(obj3, source);
			obj = (Cmd.TaskIdx)obj3;
		}
		source.AppendExtensionData(obj);
	}
	// Reached when the stream held no fields, or when obj was passed in non-null and is returned
	// after merging.
	if ((object)obj == null)
	{
		object obj4 = new Cmd.TaskIdx();
		ProtoReader.NoteObject(obj4, source);
		obj = (Cmd.TaskIdx)obj4;
	}
	return obj;
}
}
