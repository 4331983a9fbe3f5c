public sealed partial class SerializeInterface : global::ProtoBuf.Meta.TypeModel
{
	/// <summary>
	/// Fills a GuildDonate_Request from the reader's current message, field by field, and returns
	/// it. If the caller passes null, an instance is created only once the first field arrives, or
	/// at the end if none does. Field 1 goes to tid and field 2 to num. Any other field number is
	/// kept as extension data.
	/// </summary>
	private static global::Cmd.GuildDonate_Request Read(global::Cmd.GuildDonate_Request value, global::ProtoBuf.ProtoReader source)
	{
		// ReadFieldHeader returns 0 at the end of the message or sub-item, so the loop runs once
		// per encoded field. Fields may come in any order, and a repeated scalar field simply
		// overwrites the earlier value.
		while (source.ReadFieldHeader() > 0)
		{
			int num;
			switch (source.FieldNumber)
			{
			case 1:
				// Each branch repeats this lazy creation, so whichever field comes first builds
				// the object. NoteObject registers the new instance with the reader right after
				// construction and before any field is stored on it.
				if (value == null)
				{
					value = new global::Cmd.GuildDonate_Request();
					global::ProtoBuf.ProtoReader.NoteObject(value, source);
				}
				// The value is read as a plain varint int32, so a negative number written by the
				// matching writer decodes back to the same negative value.
				num = source.ReadInt32();
				value.tid = num;
				break;
			case 2:
				if (value == null)
				{
					value = new global::Cmd.GuildDonate_Request();
					global::ProtoBuf.ProtoReader.NoteObject(value, source);
				}
				num = source.ReadInt32();
				value.num = num;
				break;
			// Unknown field numbers are not dropped. AppendExtensionData stores their raw bytes on
			// the object, so a later write of the same object can emit them again.
			default:
				if (value == null)
				{
					value = new global::Cmd.GuildDonate_Request();
					global::ProtoBuf.ProtoReader.NoteObject(value, source);
				}
				source.AppendExtensionData(value);
				break;
			}
		}
		// An empty message (zero fields) still yields a fresh, registered instance, so callers
		// that pass null never get null back.
		if (value == null)
		{
			value = new global::Cmd.GuildDonate_Request();
			global::ProtoBuf.ProtoReader.NoteObject(value, source);
		}
		return value;
	}

	/// <summary>
	/// Writes a GuildList as a sequence of field-1 entries, one nested Guild_Response message per
	/// list element. Unknown fields kept from an earlier read are written after them.
	/// </summary>
	private static void Write(global::Cmd.GuildList value, global::ProtoBuf.ProtoWriter dest)
	{
		// Only the exact type is accepted. A derived object throws here instead of being written
		// with a layout that could lose its extra members.
		if (value.GetType() != typeof(global::Cmd.GuildList))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Cmd.GuildList), value.GetType());
		}
		global::System.Collections.Generic.List<global::Cmd.Guild_Response> list = value.list;
		// A null list and an empty list both produce no field-1 entries at all.
		if (list != null)
		{
			global::System.Collections.Generic.List<global::Cmd.Guild_Response>.Enumerator enumerator = list.GetEnumerator();
			while (enumerator.MoveNext())
			{
				global::Cmd.Guild_Response current = enumerator.Current;
				// Every element gets its own header with wire type String (length-delimited). A
				// list of three guilds therefore becomes three separate field-1 records, not one
				// packed block.
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				// StartSubItem and EndSubItem must stay paired around the nested Write. The token
				// lets the writer fill in the element's byte length once its body has been
				// written.
				global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(current, dest);
				Write(current, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
			}
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
	}

	/// <summary>
	/// Reads a GuildList. Each field-1 record is decoded as a nested Guild_Response, and other
	/// field numbers become extension data. The returned object is never null.
	/// </summary>
	private static global::Cmd.GuildList Read(global::Cmd.GuildList value, global::ProtoBuf.ProtoReader source)
	{
		while (source.ReadFieldHeader() > 0)
		{
			switch (source.FieldNumber)
			{
			case 1:
			{
				if (value == null)
				{
					value = new global::Cmd.GuildList();
					global::ProtoBuf.ProtoReader.NoteObject(value, source);
				}
				global::System.Collections.Generic.List<global::Cmd.Guild_Response> list = value.list;
				if (list == null)
				{
					list = new global::System.Collections.Generic.List<global::Cmd.Guild_Response>();
				}
				// The field number is saved so the loop below keeps consuming records only while
				// the next header carries that same number. A run of consecutive elements is
				// handled in one pass.
				int fieldNumber = source.FieldNumber;
				do
				{
					global::System.Collections.Generic.List<global::Cmd.Guild_Response> list2 = list;
					// StartSubItem bounds the reader to this element's length prefix, so the
					// nested Read stops at the element's end and not at the end of the outer list.
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
					// Null is passed so every element is decoded into its own new Guild_Response
					// instead of into a shared one.
					global::Cmd.Guild_Response item = Read((global::Cmd.Guild_Response)null, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token, source);
					list2.Add(item);
				}
				while (source.TryReadFieldHeader(fieldNumber));
				break;
			}
			default:
				if (value == null)
				{
					value = new global::Cmd.GuildList();
					global::ProtoBuf.ProtoReader.NoteObject(value, source);
				}
				source.AppendExtensionData(value);
				break;
			}
		}
		if (value == null)
		{
			value = new global::Cmd.GuildList();
			global::ProtoBuf.ProtoReader.NoteObject(value, source);
		}
		return value;
	}

	/// <summary>
	/// Writes idx as field 1 and num as field 2, skipping any field equal to 0. For example, idx 3
	/// and num 0 produce only the field-1 header followed by 3. On reading, num then keeps whatever
	/// the instance already holds.
	/// </summary>
	private static void Write(global::Cmd.GuildList_Request value, global::ProtoBuf.ProtoWriter dest)
	{
		if (value.GetType() != typeof(global::Cmd.GuildList_Request))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Cmd.GuildList_Request), value.GetType());
		}
		int idx = value.idx;
		// The zero check is the only filter applied. A negative idx is still written, as a
		// full-length varint.
		if (idx != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(idx, dest);
		}
		int num = value.num;
		if (num != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
	}

	/// <summary>
	/// Reads a GuildList_Request. Field 1 sets idx, field 2 sets num, and other numbers are kept as
	/// extension data. Fields absent from the input leave the instance's current values untouched.
	/// </summary>
	private static global::Cmd.GuildList_Request Read(global::Cmd.GuildList_Request value, global::ProtoBuf.ProtoReader source)
	{
		while (source.ReadFieldHeader() > 0)
		{
			int num;
			switch (source.FieldNumber)
			{
			case 1:
				if (value == null)
				{
					value = new global::Cmd.GuildList_Request();
					global::ProtoBuf.ProtoReader.NoteObject(value, source);
				}
				num = source.ReadInt32();
				value.idx = num;
				break;
			case 2:
				if (value == null)
				{
					value = new global::Cmd.GuildList_Request();
					global::ProtoBuf.ProtoReader.NoteObject(value, source);
				}
				num = source.ReadInt32();
				value.num = num;
				break;
			default:
				if (value == null)
				{
					value = new global::Cmd.GuildList_Request();
					global::ProtoBuf.ProtoReader.NoteObject(value, source);
				}
				source.AppendExtensionData(value);
				break;
			}
		}
		if (value == null)
		{
			value = new global::Cmd.GuildList_Request();
			global::ProtoBuf.ProtoReader.NoteObject(value, source);
		}
		return value;
	}

	/// <summary>
	/// Uses the same layout as GuildList_Request: idx as field 1 and num as field 2, each omitted
	/// when 0, with extension data last.
	/// </summary>
	private static void Write(global::Cmd.GuildLog_Request value, global::ProtoBuf.ProtoWriter dest)
	{
		if (value.GetType() != typeof(global::Cmd.GuildLog_Request))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Cmd.GuildLog_Request), value.GetType());
		}
		int idx = value.idx;
		if (idx != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(idx, dest);
		}
		int num = value.num;
		if (num != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
	}

	/// <summary>
	/// Mirrors the writer above. Field 1 goes to idx and field 2 to num, and unknown fields are
	/// kept. An instance is created on the first field or at the end if the message is empty.
	/// </summary>
	private static global::Cmd.GuildLog_Request Read(global::Cmd.GuildLog_Request value, global::ProtoBuf.ProtoReader source)
	{
		while (source.ReadFieldHeader() > 0)
		{
			int num;
			switch (source.FieldNumber)
			{
			case 1:
				if (value == null)
				{
					value = new global::Cmd.GuildLog_Request();
					global::ProtoBuf.ProtoReader.NoteObject(value, source);
				}
				num = source.ReadInt32();
				value.idx = num;
				break;
			case 2:
				if (value == null)
				{
					value = new global::Cmd.GuildLog_Request();
					global::ProtoBuf.ProtoReader.NoteObject(value, source);
				}
				num = source.ReadInt32();
				value.num = num;
				break;
			default:
				if (value == null)
				{
					value = new global::Cmd.GuildLog_Request();
					global::ProtoBuf.ProtoReader.NoteObject(value, source);
				}
				source.AppendExtensionData(value);
				break;
			}
		}
		if (value == null)
		{
			value = new global::Cmd.GuildLog_Request();
			global::ProtoBuf.ProtoReader.NoteObject(value, source);
		}
		return value;
	}

	/// <summary>
	/// Writes a log entry in three parts: type as field 1 (a fixed wire number per enum member),
	/// updatetime as field 2 when it is nonzero, and each val_list string as its own field-3
	/// record.
	/// </summary>
	private static void Write(global::Cmd.GuildLog_Response value, global::ProtoBuf.ProtoWriter dest)
	{
		if (value.GetType() != typeof(global::Cmd.GuildLog_Response))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Cmd.GuildLog_Response), value.GetType());
		}
		global::Cmd.GuildLog_Response.GUILDLOG_TYPE type = value.type;
		// When type is _GUILDLOG_SIGNIN, field 1 is left out entirely. The reader then leaves the
		// instance's type as it was.
		if (type != global::Cmd.GuildLog_Response.GUILDLOG_TYPE._GUILDLOG_SIGNIN)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			// Wire numbers come from this switch, not from the enum's own numeric values. For
			// example, _GUILDLOG_DONATE2 is written as 6, and the reader maps 6 back to
			// _GUILDLOG_DONATE2.
			switch (type)
			{
			case global::Cmd.GuildLog_Response.GUILDLOG_TYPE._GUILDLOG_SIGNIN:
				global::ProtoBuf.ProtoWriter.WriteInt32(1, dest);
				break;
			case global::Cmd.GuildLog_Response.GUILDLOG_TYPE._GUILDLOG_CONTRIB:
				global::ProtoBuf.ProtoWriter.WriteInt32(2, dest);
				break;
			case global::Cmd.GuildLog_Response.GUILDLOG_TYPE._GUILDLOG_RECRUIT:
				global::ProtoBuf.ProtoWriter.WriteInt32(3, dest);
				break;
			case global::Cmd.GuildLog_Response.GUILDLOG_TYPE._GUILDLOG_CC:
				global::ProtoBuf.ProtoWriter.WriteInt32(4, dest);
				break;
			case global::Cmd.GuildLog_Response.GUILDLOG_TYPE._GUILDLOG_DONATE1:
				global::ProtoBuf.ProtoWriter.WriteInt32(5, dest);
				break;
			case global::Cmd.GuildLog_Response.GUILDLOG_TYPE._GUILDLOG_DONATE2:
				global::ProtoBuf.ProtoWriter.WriteInt32(6, dest);
				break;
			case global::Cmd.GuildLog_Response.GUILDLOG_TYPE._GUILDLOG_DONATE3:
				global::ProtoBuf.ProtoWriter.WriteInt32(7, dest);
				break;
			case global::Cmd.GuildLog_Response.GUILDLOG_TYPE._GUILDLOG_DONATE4:
				global::ProtoBuf.ProtoWriter.WriteInt32(8, dest);
				break;
			// An enum value outside the eight listed members is passed to ThrowEnumException, with
			// the field header for field 1 already written.
			default:
				global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, type);
				break;
			}
		}
		int updatetime = value.updatetime;
		if (updatetime != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(updatetime, dest);
		}
		// A null list writes nothing. Otherwise each string, including an empty one, becomes a
		// separate length-delimited field-3 record, in list order.
		global::System.Collections.Generic.List<string> val_list = value.val_list;
		if (val_list != null)
		{
			global::System.Collections.Generic.List<string>.Enumerator enumerator = val_list.GetEnumerator();
			while (enumerator.MoveNext())
			{
				string current = enumerator.Current;
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(current, dest);
			}
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
	}

	/// <summary>
	/// Reads a log entry. The field-1 integer is turned back into a GUILDLOG_TYPE through the same
	/// 1-to-8 table the writer uses, field 2 sets updatetime, and runs of field 3 are read as
	/// strings.
	/// </summary>
	private static global::Cmd.GuildLog_Response Read(global::Cmd.GuildLog_Response value, global::ProtoBuf.ProtoReader source)
	{
		// A local holds the decoded enum so the switch can set it, and it is then stored into
		// value.type. It starts at the enum's default value.
		global::Cmd.GuildLog_Response.GUILDLOG_TYPE type = default(global::Cmd.GuildLog_Response.GUILDLOG_TYPE);
		while (source.ReadFieldHeader() > 0)
		{
			int num;
			switch (source.FieldNumber)
			{
			case 1:
				if (value == null)
				{
					value = new global::Cmd.GuildLog_Response();
					global::ProtoBuf.ProtoReader.NoteObject(value, source);
				}
				num = source.ReadInt32();
				// Wire numbers 1 through 8 map in order to SIGNIN, CONTRIB, RECRUIT, CC, DONATE1,
				// DONATE2, DONATE3 and DONATE4. For example, reading 4 yields _GUILDLOG_CC.
				switch (num)
				{
				case 1:
					type = global::Cmd.GuildLog_Response.GUILDLOG_TYPE._GUILDLOG_SIGNIN;
					break;
				case 2:
					type = global::Cmd.GuildLog_Response.GUILDLOG_TYPE._GUILDLOG_CONTRIB;
					break;
				case 3:
					type = global::Cmd.GuildLog_Response.GUILDLOG_TYPE._GUILDLOG_RECRUIT;
					break;
				case 4:
					type = global::Cmd.GuildLog_Response.GUILDLOG_TYPE._GUILDLOG_CC;
					break;
				case 5:
					type = global::Cmd.GuildLog_Response.GUILDLOG_TYPE._GUILDLOG_DONATE1;
					break;
				case 6:
					type = global::Cmd.GuildLog_Response.GUILDLOG_TYPE._GUILDLOG_DONATE2;
					break;
				case 7:
					type = global::Cmd.GuildLog_Response.GUILDLOG_TYPE._GUILDLOG_DONATE3;
					break;
				case 8:
					type = global::Cmd.GuildLog_Response.GUILDLOG_TYPE._GUILDLOG_DONATE4;
					break;
				// Any number outside 1 to 8 is reported through ThrowEnumException, naming the
				// enum type and the number that was received.
				default:
					source.ThrowEnumException(typeof(global::Cmd.GuildLog_Response.GUILDLOG_TYPE), num);
					break;
				}
				value.type = type;
				break;
			case 2:
				if (value == null)
				{
					value = new global::Cmd.GuildLog_Response();
					global::ProtoBuf.ProtoReader.NoteObject(value, source);
				}
				num = source.ReadInt32();
				value.updatetime = num;
				break;
			case 3:
			{
				if (value == null)
				{
					value = new global::Cmd.GuildLog_Response();
					global::ProtoBuf.ProtoReader.NoteObject(value, source);
				}
				global::System.Collections.Generic.List<string> val_list = value.val_list;
				if (val_list == null)
				{
					val_list = new global::System.Collections.Generic.List<string>();
				}
				// Consecutive field-3 headers are consumed in one pass. Each iteration reads one
				// length-prefixed string, so three back-to-back field-3 records yield three reads.
				int fieldNumber = source.FieldNumber;
				do
				{
					val_list.Add(source.ReadString());
				}
				while (source.TryReadFieldHeader(fieldNumber));
				break;
			}
			default:
				if (value == null)
				{
					value = new global::Cmd.GuildLog_Response();
					global::ProtoBuf.ProtoReader.NoteObject(value, source);
				}
				source.AppendExtensionData(value);
				break;
			}
		}
		if (value == null)
		{
			value = new global::Cmd.GuildLog_Response();
			global::ProtoBuf.ProtoReader.NoteObject(value, source);
		}
		return value;
	}

	/// <summary>
	/// Writes a bare GUILDLOG_TYPE as field 1, using the same 1-to-8 wire numbers as
	/// GuildLog_Response. Unlike that writer, it always writes the header, including for
	/// _GUILDLOG_SIGNIN, which becomes 1.
	/// </summary>
	private static void Write(global::Cmd.GuildLog_Response.GUILDLOG_TYPE value, global::ProtoBuf.ProtoWriter dest)
	{
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
		switch (value)
		{
		case global::Cmd.GuildLog_Response.GUILDLOG_TYPE._GUILDLOG_SIGNIN:
			global::ProtoBuf.ProtoWriter.WriteInt32(1, dest);
			break;
		case global::Cmd.GuildLog_Response.GUILDLOG_TYPE._GUILDLOG_CONTRIB:
			global::ProtoBuf.ProtoWriter.WriteInt32(2, dest);
			break;
		case global::Cmd.GuildLog_Response.GUILDLOG_TYPE._GUILDLOG_RECRUIT:
			global::ProtoBuf.ProtoWriter.WriteInt32(3, dest);
			break;
		case global::Cmd.GuildLog_Response.GUILDLOG_TYPE._GUILDLOG_CC:
			global::ProtoBuf.ProtoWriter.WriteInt32(4, dest);
			break;
		case global::Cmd.GuildLog_Response.GUILDLOG_TYPE._GUILDLOG_DONATE1:
			global::ProtoBuf.ProtoWriter.WriteInt32(5, dest);
			break;
		case global::Cmd.GuildLog_Response.GUILDLOG_TYPE._GUILDLOG_DONATE2:
			global::ProtoBuf.ProtoWriter.WriteInt32(6, dest);
			break;
		case global::Cmd.GuildLog_Response.GUILDLOG_TYPE._GUILDLOG_DONATE3:
			global::ProtoBuf.ProtoWriter.WriteInt32(7, dest);
			break;
		case global::Cmd.GuildLog_Response.GUILDLOG_TYPE._GUILDLOG_DONATE4:
			global::ProtoBuf.ProtoWriter.WriteInt32(8, dest);
			break;
		default:
			global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, value);
			break;
		}
	}

	/// <summary>
	/// Decodes one varint into a GUILDLOG_TYPE using the 1-to-8 table. The incoming value parameter
	/// is never read, so the result depends only on the input.
	/// </summary>
	private static global::Cmd.GuildLog_Response.GUILDLOG_TYPE Read(global::Cmd.GuildLog_Response.GUILDLOG_TYPE value, global::ProtoBuf.ProtoReader source)
	{
		int num = source.ReadInt32();
		switch (num)
		{
		case 1:
			return global::Cmd.GuildLog_Response.GUILDLOG_TYPE._GUILDLOG_SIGNIN;
		case 2:
			return global::Cmd.GuildLog_Response.GUILDLOG_TYPE._GUILDLOG_CONTRIB;
		case 3:
			return global::Cmd.GuildLog_Response.GUILDLOG_TYPE._GUILDLOG_RECRUIT;
		case 4:
			return global::Cmd.GuildLog_Response.GUILDLOG_TYPE._GUILDLOG_CC;
		case 5:
			return global::Cmd.GuildLog_Response.GUILDLOG_TYPE._GUILDLOG_DONATE1;
		case 6:
			return global::Cmd.GuildLog_Response.GUILDLOG_TYPE._GUILDLOG_DONATE2;
		case 7:
			return global::Cmd.GuildLog_Response.GUILDLOG_TYPE._GUILDLOG_DONATE3;
		case 8:
			return global::Cmd.GuildLog_Response.GUILDLOG_TYPE._GUILDLOG_DONATE4;
		// For an unknown number, ThrowEnumException is called. The default return is reached only
		// if that call comes back without throwing.
		default:
			source.ThrowEnumException(typeof(global::Cmd.GuildLog_Response.GUILDLOG_TYPE), num);
			return default(global::Cmd.GuildLog_Response.GUILDLOG_TYPE);
		}
	}

	/// <summary>
	/// Writes a GuildLogList as repeated field-1 entries, each a length-delimited nested
	/// GuildLog_Response produced by the writer above, followed by any stored extension data.
	/// </summary>
	private static void Write(global::Cmd.GuildLogList value, global::ProtoBuf.ProtoWriter dest)
	{
		if (value.GetType() != typeof(global::Cmd.GuildLogList))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Cmd.GuildLogList), value.GetType());
		}
		global::System.Collections.Generic.List<global::Cmd.GuildLog_Response> list = value.list;
		if (list != null)
		{
			global::System.Collections.Generic.List<global::Cmd.GuildLog_Response>.Enumerator enumerator = list.GetEnumerator();
			while (enumerator.MoveNext())
			{
				global::Cmd.GuildLog_Response current = enumerator.Current;
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(current, dest);
				Write(current, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
			}
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
	}

	/// <summary>
	/// Reads a GuildLogList. Each consecutive run of field-1 records is decoded as separate nested
	/// GuildLog_Response messages, and all other field numbers become extension data.
	/// </summary>
	private static global::Cmd.GuildLogList Read(global::Cmd.GuildLogList value, global::ProtoBuf.ProtoReader source)
	{
		while (source.ReadFieldHeader() > 0)
		{
			switch (source.FieldNumber)
			{
			case 1:
			{
				if (value == null)
				{
					value = new global::Cmd.GuildLogList();
					global::ProtoBuf.ProtoReader.NoteObject(value, source);
				}
				global::System.Collections.Generic.List<global::Cmd.GuildLog_Response> list = value.list;
				if (list == null)
				{
					list = new global::System.Collections.Generic.List<global::Cmd.GuildLog_Response>();
				}
				int fieldNumber = source.FieldNumber;
				do
				{
					global::System.Collections.Generic.List<global::Cmd.GuildLog_Response> list2 = list;
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
					// Each entry is decoded from null into a new object, within the bounds set by
					// StartSubItem, before EndSubItem moves the reader past it.
					global::Cmd.GuildLog_Response item = Read((global::Cmd.GuildLog_Response)null, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token, source);
					list2.Add(item);
				}
				while (source.TryReadFieldHeader(fieldNumber));
				break;
			}
			default:
				if (value == null)
				{
					value = new global::Cmd.GuildLogList();
					global::ProtoBuf.ProtoReader.NoteObject(value, source);
				}
				source.AppendExtensionData(value);
				break;
			}
		}
		if (value == null)
		{
			value = new global::Cmd.GuildLogList();
			global::ProtoBuf.ProtoReader.NoteObject(value, source);
		}
		return value;
	}

	/// <summary>
	/// Writes uid as field 1 and post as field 2, omitting each one that is 0, then any stored
	/// extension data.
	/// </summary>
	private static void Write(global::Cmd.GuildMemberChange_Request value, global::ProtoBuf.ProtoWriter dest)
	{
		if (value.GetType() != typeof(global::Cmd.GuildMemberChange_Request))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Cmd.GuildMemberChange_Request), value.GetType());
		}
		int uid = value.uid;
		if (uid != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(uid, dest);
		}
		int post = value.post;
		if (post != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(post, dest);
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
	}

	/// <summary>
	/// Reads uid from field 1 and post from field 2, keeping unknown fields as extension data. The
	/// result is never null, even for an empty message.
	/// </summary>
	private static global::Cmd.GuildMemberChange_Request Read(global::Cmd.GuildMemberChange_Request value, global::ProtoBuf.ProtoReader source)
	{
		while (source.ReadFieldHeader() > 0)
		{
			int num;
			switch (source.FieldNumber)
			{
			case 1:
				if (value == null)
				{
					value = new global::Cmd.GuildMemberChange_Request();
					global::ProtoBuf.ProtoReader.NoteObject(value, source);
				}
				num = source.ReadInt32();
				value.uid = num;
				break;
			case 2:
				if (value == null)
				{
					value = new global::Cmd.GuildMemberChange_Request();
					global::ProtoBuf.ProtoReader.NoteObject(value, source);
				}
				num = source.ReadInt32();
				value.post = num;
				break;
			default:
				if (value == null)
				{
					value = new global::Cmd.GuildMemberChange_Request();
					global::ProtoBuf.ProtoReader.NoteObject(value, source);
				}
				source.AppendExtensionData(value);
				break;
			}
		}
		if (value == null)
		{
			value = new global::Cmd.GuildMemberChange_Request();
			global::ProtoBuf.ProtoReader.NoteObject(value, source);
		}
		return value;
	}

	/// <summary>
	/// Writes a member record. Fields 1, 2, 3 and 5 hold integers and are skipped when 0. Field 4
	/// holds the username, skipped when null or empty. Field 6 holds role_info as a nested message,
	/// skipped when null.
	/// </summary>
	private static void Write(global::Cmd.GuildMemberData value, global::ProtoBuf.ProtoWriter dest)
	{
		if (value.GetType() != typeof(global::Cmd.GuildMemberData))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Cmd.GuildMemberData), value.GetType());
		}
		int uid = value.uid;
		if (uid != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(uid, dest);
		}
		int guildpost = value.guildpost;
		if (guildpost != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(guildpost, dest);
		}
		int contribution = value.contribution;
		if (contribution != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(contribution, dest);
		}
		string username = value.username;
		// Null and empty usernames are treated alike and not written, so the reader cannot tell
		// them apart. Either way, username keeps whatever the instance already holds.
		if (username != null && username != "")
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.ProtoWriter.WriteString(username, dest);
		}
		int total_contribution = value.total_contribution;
		if (total_contribution != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(total_contribution, dest);
		}
		// role_info is written inside its own length-delimited sub-item through the SimpleRole
		// overload of Write, with the token pairing its length prefix.
		global::Cmd.SimpleRole role_info = value.role_info;
		if (role_info != null)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(role_info, dest);
			Write(role_info, dest);
			global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
	}

	/// <summary>
	/// Reads a member record. Fields 1 to 5 set plain values, field 6 decodes a nested SimpleRole,
	/// and other numbers become extension data.
	/// </summary>
	private static global::Cmd.GuildMemberData Read(global::Cmd.GuildMemberData value, global::ProtoBuf.ProtoReader source)
	{
		while (source.ReadFieldHeader() > 0)
		{
			int num;
			switch (source.FieldNumber)
			{
			case 1:
				if (value == null)
				{
					value = new global::Cmd.GuildMemberData();
					global::ProtoBuf.ProtoReader.NoteObject(value, source);
				}
				num = source.ReadInt32();
				value.uid = num;
				break;
			case 2:
				if (value == null)
				{
					value = new global::Cmd.GuildMemberData();
					global::ProtoBuf.ProtoReader.NoteObject(value, source);
				}
				num = source.ReadInt32();
				value.guildpost = num;
				break;
			case 3:
				if (value == null)
				{
					value = new global::Cmd.GuildMemberData();
					global::ProtoBuf.ProtoReader.NoteObject(value, source);
				}
				num = source.ReadInt32();
				value.contribution = num;
				break;
			case 4:
			{
				if (value == null)
				{
					value = new global::Cmd.GuildMemberData();
					global::ProtoBuf.ProtoReader.NoteObject(value, source);
				}
				// A null string is never assigned, so an earlier username is kept in that case.
				string text = source.ReadString();
				if (text != null)
				{
					value.username = text;
				}
				break;
			}
			case 5:
				if (value == null)
				{
					value = new global::Cmd.GuildMemberData();
					global::ProtoBuf.ProtoReader.NoteObject(value, source);
				}
				num = source.ReadInt32();
				value.total_contribution = num;
				break;
			case 6:
			{
				if (value == null)
				{
					value = new global::Cmd.GuildMemberData();
					global::ProtoBuf.ProtoReader.NoteObject(value, source);
				}
				// The existing role_info is passed into the nested Read, so a field-6 record fills
				// in the current object instead of always building a new one. If two field-6
				// records arrive, the second merges into the result of the first.
				global::Cmd.SimpleRole role_info = value.role_info;
				global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
				global::Cmd.SimpleRole simpleRole = Read(role_info, source);
				global::ProtoBuf.ProtoReader.EndSubItem(token, source);
				global::Cmd.SimpleRole simpleRole2 = simpleRole;
				// role_info is replaced only when the nested Read returns an object, so it is
				// never overwritten with null.
				if (simpleRole2 != null)
				{
					value.role_info = simpleRole2;
				}
				break;
			}
			default:
				if (value == null)
				{
					value = new global::Cmd.GuildMemberData();
					global::ProtoBuf.ProtoReader.NoteObject(value, source);
				}
				source.AppendExtensionData(value);
				break;
			}
		}
		if (value == null)
		{
			value = new global::Cmd.GuildMemberData();
			global::ProtoBuf.ProtoReader.NoteObject(value, source);
		}
		return value;
	}

	/// <summary>
	/// Writes a GuildMemberList as repeated field-1 entries, each a nested GuildMemberData framed
	/// by StartSubItem and EndSubItem. A null list writes only extension data.
	/// </summary>
	private static void Write(global::Cmd.GuildMemberList value, global::ProtoBuf.ProtoWriter dest)
	{
		if (value.GetType() != typeof(global::Cmd.GuildMemberList))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Cmd.GuildMemberList), value.GetType());
		}
		global::System.Collections.Generic.List<global::Cmd.GuildMemberData> list = value.list;
		if (list != null)
		{
			global::System.Collections.Generic.List<global::Cmd.GuildMemberData>.Enumerator enumerator = list.GetEnumerator();
			while (enumerator.MoveNext())
			{
				global::Cmd.GuildMemberData current = enumerator.Current;
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(current, dest);
				Write(current, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
			}
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
	}

	/// <summary>
	/// Reads a GuildMemberList. Consecutive field-1 records are each decoded from null into a new
	/// GuildMemberData within their own length bounds, and unknown fields are stored as extension
	/// data.
	/// </summary>
	private static global::Cmd.GuildMemberList Read(global::Cmd.GuildMemberList value, global::ProtoBuf.ProtoReader source)
	{
		while (source.ReadFieldHeader() > 0)
		{
			switch (source.FieldNumber)
			{
			case 1:
			{
				if (value == null)
				{
					value = new global::Cmd.GuildMemberList();
					global::ProtoBuf.ProtoReader.NoteObject(value, source);
				}
				global::System.Collections.Generic.List<global::Cmd.GuildMemberData> list = value.list;
				if (list == null)
				{
					list = new global::System.Collections.Generic.List<global::Cmd.GuildMemberData>();
				}
				int fieldNumber = source.FieldNumber;
				do
				{
					global::System.Collections.Generic.List<global::Cmd.GuildMemberData> list2 = list;
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Cmd.GuildMemberData item = Read((global::Cmd.GuildMemberData)null, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token, source);
					list2.Add(item);
				}
				while (source.TryReadFieldHeader(fieldNumber));
				break;
			}
			default:
				if (value == null)
				{
					value = new global::Cmd.GuildMemberList();
					global::ProtoBuf.ProtoReader.NoteObject(value, source);
				}
				source.AppendExtensionData(value);
				break;
			}
		}
		if (value == null)
		{
			value = new global::Cmd.GuildMemberList();
			global::ProtoBuf.ProtoReader.NoteObject(value, source);
		}
		return value;
	}

	/// <summary>
	/// Writes guildidx as field 1 only when it is nonzero, followed by any extension data kept from
	/// an earlier read.
	/// </summary>
	private static void Write(global::Cmd.GuildMemberList_Request value, global::ProtoBuf.ProtoWriter dest)
	{
		if (value.GetType() != typeof(global::Cmd.GuildMemberList_Request))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Cmd.GuildMemberList_Request), value.GetType());
		}
		int guildidx = value.guildidx;
		if (guildidx != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(guildidx, dest);
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
	}
}
