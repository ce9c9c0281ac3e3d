/*
 * Converts UScoutHistoryObject to and from MessagePack. The constructor resolves string, int and
 * long serializers from the SerializationContext for PackToCore to reuse. Packing writes a
 * five-entry map with keys in alphabetical order: card_id, in_date, log_no, scout_id,
 * scout_name_id. Unpacking builds a new object from either an array read in that positional order
 * or a map read by key. In either layout, nil values and absent members leave the constructed
 * values in place.
 */
#pragma warning disable 1591

namespace MsgPack.Serialization.GeneratedSerializers
{
	[global::System.CodeDom.Compiler.GeneratedCode( "MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0" )]
	[global::System.Diagnostics.DebuggerNonUserCode]
	public class Comm_Core_Api_GenericObjects_User_UScoutHistory_UScoutHistoryObjectSerializer : global::MsgPack.Serialization.MessagePackSerializer<global::Comm.Core.Api.GenericObjects.User.UScoutHistory.UScoutHistoryObject>
	{
		
		/// <summary>
		/// Used for all map keys and for the string member in_date.
		/// </summary>
		private global::MsgPack.Serialization.MessagePackSerializer<string> _serializer0;
		
		/// <summary>
		/// Used for the Int32 members card_id, scout_id and scout_name_id.
		/// </summary>
		private global::MsgPack.Serialization.MessagePackSerializer<int> _serializer1;
		
		/// <summary>
		/// Used only for log_no, the one Int64 member.
		/// </summary>
		private global::MsgPack.Serialization.MessagePackSerializer<long> _serializer2;
		
		public Comm_Core_Api_GenericObjects_User_UScoutHistory_UScoutHistoryObjectSerializer( global::MsgPack.Serialization.SerializationContext context ) : 
				base( context)
		{
			global::MsgPack.Serialization.PolymorphismSchema schema0 = default(global::MsgPack.Serialization.PolymorphismSchema);
			schema0 = null;
			this._serializer0 = context.GetSerializer<string>(schema0);
			global::MsgPack.Serialization.PolymorphismSchema schema1 = default(global::MsgPack.Serialization.PolymorphismSchema);
			schema1 = null;
			this._serializer1 = context.GetSerializer<int>(schema1);
			global::MsgPack.Serialization.PolymorphismSchema schema2 = default(global::MsgPack.Serialization.PolymorphismSchema);
			schema2 = null;
			this._serializer2 = context.GetSerializer<long>(schema2);
		}
		
		/// <summary>
		/// Emits each member as a key followed by its value; the key order matches the positions
		/// used by the array branch of UnpackFromCore.
		/// </summary>
		protected override void PackToCore( global::MsgPack.Packer packer, global::Comm.Core.Api.GenericObjects.User.UScoutHistory.UScoutHistoryObject objectTree )
		{
			// The 5 must match the pairs written below, or a reader will consume the wrong number
			// of entries.
			packer.PackMapHeader(5);
			this._serializer0.PackTo(packer, "card_id");
			this._serializer1.PackTo(packer, objectTree.card_id);
			this._serializer0.PackTo(packer, "in_date");
			this._serializer0.PackTo(packer, objectTree.in_date);
			this._serializer0.PackTo(packer, "log_no");
			this._serializer2.PackTo(packer, objectTree.log_no);
			this._serializer0.PackTo(packer, "scout_id");
			this._serializer1.PackTo(packer, objectTree.scout_id);
			this._serializer0.PackTo(packer, "scout_name_id");
			this._serializer1.PackTo(packer, objectTree.scout_name_id);
		}
		
		protected override global::Comm.Core.Api.GenericObjects.User.UScoutHistory.UScoutHistoryObject UnpackFromCore( global::MsgPack.Unpacker unpacker )
		{
			global::Comm.Core.Api.GenericObjects.User.UScoutHistory.UScoutHistoryObject result = default(global::Comm.Core.Api.GenericObjects.User.UScoutHistory.UScoutHistoryObject);
			result = new global::Comm.Core.Api.GenericObjects.User.UScoutHistory.UScoutHistoryObject();
			// An array header selects positional reading; any other header is handled as a map of
			// named entries.
			if (unpacker.IsArrayHeader)
			{
				int index = default(int);
				index = 0;
				int itemsCount = default(int);
				itemsCount = global::MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
				global::System.Nullable<int> nullable3 = default(global::System.Nullable<int>);
				nullable3 = default(global::System.Nullable<int>);
				// Positions are read only while index is below itemsCount. For example, with 2
				// items only card_id and in_date are read, and log_no, scout_id and scout_name_id
				// keep their constructed values.
				if (index < itemsCount)
				{
					nullable3 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.User.UScoutHistory.UScoutHistoryObject), "Int32 card_id");
				}
				if (nullable3 != null)
				{
					result.card_id = nullable3.Value;
				}
				index = (index + 1);
				string string4 = default(string);
				string4 = default(string);
				if (index < itemsCount)
				{
					string4 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(global::Comm.Core.Api.GenericObjects.User.UScoutHistory.UScoutHistoryObject), "System.String in_date");
				}
				if (string4 != null)
				{
					result.in_date = string4;
				}
				index = (index + 1);
				global::System.Nullable<long> nullable5 = default(global::System.Nullable<long>);
				nullable5 = default(global::System.Nullable<long>);
				// log_no at position 2 is read as a nullable Int64, matching its long type, rather
				// than through the Int32 helper.
				if (index < itemsCount)
				{
					nullable5 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt64Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.User.UScoutHistory.UScoutHistoryObject), "Int64 log_no");
				}
				if (nullable5 != null)
				{
					result.log_no = nullable5.Value;
				}
				// index advances whether or not an item was read, so each guard stays tied to its
				// fixed position.
				index = (index + 1);
				global::System.Nullable<int> nullable6 = default(global::System.Nullable<int>);
				nullable6 = default(global::System.Nullable<int>);
				if (index < itemsCount)
				{
					nullable6 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.User.UScoutHistory.UScoutHistoryObject), "Int32 scout_id");
				}
				if (nullable6 != null)
				{
					result.scout_id = nullable6.Value;
				}
				index = (index + 1);
				global::System.Nullable<int> nullable7 = default(global::System.Nullable<int>);
				nullable7 = default(global::System.Nullable<int>);
				if (index < itemsCount)
				{
					nullable7 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.User.UScoutHistory.UScoutHistoryObject), "Int32 scout_name_id");
				}
				if (nullable7 != null)
				{
					result.scout_name_id = nullable7.Value;
				}
				index = (index + 1);
			}
			else
			{
				int itemsCount8 = default(int);
				itemsCount8 = global::MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
				// Each map entry supplies a key, which must be a non-nil string, and then its
				// value.
				for (int i = 0; (i < itemsCount8); i++)
				{
					string memberName = default(string);
					global::System.Nullable<int> nullable9 = default(global::System.Nullable<int>);
					string string10 = default(string);
					string10 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(global::Comm.Core.Api.GenericObjects.User.UScoutHistory.UScoutHistoryObject), "MemberName");
					if (string10 != null)
					{
						memberName = string10;
					}
					else
					{
						throw global::MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited("MemberName");
					}
					// Ordinal, case-sensitive comparison; if a key occurs twice, the later non-nil
					// value replaces the earlier one.
					if ((memberName == "scout_name_id"))
					{
						nullable9 = default(global::System.Nullable<int>);
						nullable9 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.User.UScoutHistory.UScoutHistoryObject), "Int32 scout_name_id");
						if (nullable9 != null)
						{
							result.scout_name_id = nullable9.Value;
						}
					}
					else
					{
						if ((memberName == "scout_id"))
						{
							nullable9 = default(global::System.Nullable<int>);
							nullable9 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.User.UScoutHistory.UScoutHistoryObject), "Int32 scout_id");
							if (nullable9 != null)
							{
								result.scout_id = nullable9.Value;
							}
						}
						else
						{
							if ((memberName == "log_no"))
							{
								// log_no needs its own Nullable<long> local because nullable9
								// holds only Int32 values.
								global::System.Nullable<long> nullable11 = default(global::System.Nullable<long>);
								nullable11 = default(global::System.Nullable<long>);
								nullable11 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt64Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.User.UScoutHistory.UScoutHistoryObject), "Int64 log_no");
								if (nullable11 != null)
								{
									result.log_no = nullable11.Value;
								}
							}
							else
							{
								if ((memberName == "in_date"))
								{
									string string12 = default(string);
									string12 = default(string);
									string12 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(global::Comm.Core.Api.GenericObjects.User.UScoutHistory.UScoutHistoryObject), "System.String in_date");
									if (string12 != null)
									{
										result.in_date = string12;
									}
								}
								else
								{
									if ((memberName == "card_id"))
									{
										nullable9 = default(global::System.Nullable<int>);
										nullable9 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.User.UScoutHistory.UScoutHistoryObject), "Int32 card_id");
										if (nullable9 != null)
										{
											result.card_id = nullable9.Value;
										}
									}
									else
									{
										// Consumes the value of an unrecognised key so that the
										// next iteration reads a key and not this value.
										unpacker.Skip();
									}
								}
							}
						}
					}
				}
			}
			return result;
		}
		
		/// <summary>
		/// Returns whenTrue when condition is true, otherwise whenFalse; unlike the ?: operator,
		/// both arguments are evaluated first.
		/// </summary>
		private static T __Conditional<T>( bool condition, T whenTrue, T whenFalse )
		{
			if (condition)
			{
				return whenTrue;
			}
			else
			{
				return whenFalse;
			}
		}
	}
}
#pragma warning restore 1591
