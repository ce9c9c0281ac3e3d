/*
 * Converts UProgramOutingObject to and from MessagePack. The constructor fetches string, int, uint
 * and nullable-int serializers from the SerializationContext once, and PackToCore reuses them for
 * every object it writes. Packing always emits a nine-entry map whose keys are the member names in
 * alphabetical order. Unpacking builds a new object and fills it from either layout: positionally
 * from an array, in that same alphabetical order, or by name from a map. Both layouts therefore
 * depend on the member order PackToCore uses.
 */
#pragma warning disable 1591

namespace MsgPack.Serialization.GeneratedSerializers
{
	[global::System.CodeDom.Compiler.GeneratedCode( "MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0" )]
	[global::System.Diagnostics.DebuggerNonUserCode]
	public class Comm_Core_Api_GenericObjects_User_UProgramOuting_UProgramOutingObjectSerializer : global::MsgPack.Serialization.MessagePackSerializer<global::Comm.Core.Api.GenericObjects.User.UProgramOuting.UProgramOutingObject>
	{
		
		/// <summary>
		/// Serves both for every map key and for the one string member, outing_limited_date, so all
		/// keys written by PackToCore go through it.
		/// </summary>
		private global::MsgPack.Serialization.MessagePackSerializer<string> _serializer0;
		
		/// <summary>
		/// Packs the Int32 members attr_type, outing_id, outing_level, program_id and showing_flag.
		/// </summary>
		private global::MsgPack.Serialization.MessagePackSerializer<int> _serializer1;
		
		/// <summary>
		/// Packs the two UInt32 members, need_satisfy_point and outed_satisfy_point.
		/// </summary>
		private global::MsgPack.Serialization.MessagePackSerializer<uint> _serializer2;
		
		/// <summary>
		/// Packs spot_id, the only nullable member, so that a missing value can be written as nil
		/// instead of a number.
		/// </summary>
		private global::MsgPack.Serialization.MessagePackSerializer<global::System.Nullable<int>> _serializer3;
		
		/// <summary>
		/// Looks up each serializer once per instance, so packing many objects does no further
		/// context lookups; a null PolymorphismSchema requests the context's plain serializer for
		/// that type, with no polymorphic type information.
		/// </summary>
		public Comm_Core_Api_GenericObjects_User_UProgramOuting_UProgramOutingObjectSerializer( global::MsgPack.Serialization.SerializationContext context ) : 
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
			this._serializer2 = context.GetSerializer<uint>(schema2);
			global::MsgPack.Serialization.PolymorphismSchema schema3 = default(global::MsgPack.Serialization.PolymorphismSchema);
			schema3 = null;
			this._serializer3 = context.GetSerializer<global::System.Nullable<int>>(schema3);
		}
		
		/// <summary>
		/// Writes objectTree as a map of name/value pairs: each key goes through _serializer0 and
		/// is followed by its value, packed with the serializer that matches that member's type.
		/// </summary>
		protected override void PackToCore( global::MsgPack.Packer packer, global::Comm.Core.Api.GenericObjects.User.UProgramOuting.UProgramOutingObject objectTree )
		{
			// The header count must equal the number of pairs written below; if a member is added
			// or removed without changing 9, any reader falls out of step with the stream.
			packer.PackMapHeader(9);
			// Keys are written in alphabetical order, which is also the position order that the
			// array branch of UnpackFromCore reads.
			this._serializer0.PackTo(packer, "attr_type");
			this._serializer1.PackTo(packer, objectTree.attr_type);
			this._serializer0.PackTo(packer, "need_satisfy_point");
			this._serializer2.PackTo(packer, objectTree.need_satisfy_point);
			this._serializer0.PackTo(packer, "outed_satisfy_point");
			this._serializer2.PackTo(packer, objectTree.outed_satisfy_point);
			this._serializer0.PackTo(packer, "outing_id");
			this._serializer1.PackTo(packer, objectTree.outing_id);
			this._serializer0.PackTo(packer, "outing_level");
			this._serializer1.PackTo(packer, objectTree.outing_level);
			this._serializer0.PackTo(packer, "outing_limited_date");
			this._serializer0.PackTo(packer, objectTree.outing_limited_date);
			this._serializer0.PackTo(packer, "program_id");
			this._serializer1.PackTo(packer, objectTree.program_id);
			this._serializer0.PackTo(packer, "showing_flag");
			this._serializer1.PackTo(packer, objectTree.showing_flag);
			this._serializer0.PackTo(packer, "spot_id");
			// spot_id goes through the Nullable<int> serializer, so a null spot_id is packed as
			// nil rather than as a number.
			this._serializer3.PackTo(packer, objectTree.spot_id);
		}
		
		/// <summary>
		/// Accepts either an array, whose items are taken by position, or a map, whose entries are
		/// matched by key. The result starts as a freshly constructed object, so any member absent
		/// from the input keeps the value the object was built with.
		/// </summary>
		protected override global::Comm.Core.Api.GenericObjects.User.UProgramOuting.UProgramOutingObject UnpackFromCore( global::MsgPack.Unpacker unpacker )
		{
			global::Comm.Core.Api.GenericObjects.User.UProgramOuting.UProgramOutingObject result = default(global::Comm.Core.Api.GenericObjects.User.UProgramOuting.UProgramOutingObject);
			result = new global::Comm.Core.Api.GenericObjects.User.UProgramOuting.UProgramOutingObject();
			if (unpacker.IsArrayHeader)
			{
				int index = default(int);
				index = 0;
				int itemsCount = default(int);
				// The count from the array header bounds how many positions are read below.
				itemsCount = global::MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
				global::System.Nullable<int> nullable4 = default(global::System.Nullable<int>);
				nullable4 = default(global::System.Nullable<int>);
				// Each position is read only while index is below itemsCount, so a short array
				// fills only a prefix of the members. For example, with itemsCount 3 only
				// attr_type, need_satisfy_point and outed_satisfy_point are read, and outing_id
				// onward stay untouched.
				if (index < itemsCount)
				{
					nullable4 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.User.UProgramOuting.UProgramOutingObject), "Int32 attr_type");
				}
				// A nil item leaves the member as constructed instead of forcing it to zero.
				if (nullable4 != null)
				{
					result.attr_type = nullable4.Value;
				}
				// index advances even when no item was read, which keeps each later check tied to
				// its own fixed position.
				index = (index + 1);
				global::System.Nullable<uint> nullable5 = default(global::System.Nullable<uint>);
				nullable5 = default(global::System.Nullable<uint>);
				if (index < itemsCount)
				{
					nullable5 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableUInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.User.UProgramOuting.UProgramOutingObject), "UInt32 need_satisfy_point");
				}
				if (nullable5 != null)
				{
					result.need_satisfy_point = nullable5.Value;
				}
				index = (index + 1);
				global::System.Nullable<uint> nullable6 = default(global::System.Nullable<uint>);
				nullable6 = default(global::System.Nullable<uint>);
				if (index < itemsCount)
				{
					nullable6 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableUInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.User.UProgramOuting.UProgramOutingObject), "UInt32 outed_satisfy_point");
				}
				if (nullable6 != null)
				{
					result.outed_satisfy_point = nullable6.Value;
				}
				index = (index + 1);
				global::System.Nullable<int> nullable7 = default(global::System.Nullable<int>);
				nullable7 = default(global::System.Nullable<int>);
				if (index < itemsCount)
				{
					nullable7 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.User.UProgramOuting.UProgramOutingObject), "Int32 outing_id");
				}
				if (nullable7 != null)
				{
					result.outing_id = nullable7.Value;
				}
				index = (index + 1);
				global::System.Nullable<int> nullable8 = default(global::System.Nullable<int>);
				nullable8 = default(global::System.Nullable<int>);
				if (index < itemsCount)
				{
					nullable8 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.User.UProgramOuting.UProgramOutingObject), "Int32 outing_level");
				}
				if (nullable8 != null)
				{
					result.outing_level = nullable8.Value;
				}
				index = (index + 1);
				string string9 = default(string);
				string9 = default(string);
				if (index < itemsCount)
				{
					// outing_limited_date sits at zero-based position 5; a nil string is not
					// copied over the existing value.
					string9 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(global::Comm.Core.Api.GenericObjects.User.UProgramOuting.UProgramOutingObject), "System.String outing_limited_date");
				}
				if (string9 != null)
				{
					result.outing_limited_date = string9;
				}
				index = (index + 1);
				global::System.Nullable<int> nullable10 = default(global::System.Nullable<int>);
				nullable10 = default(global::System.Nullable<int>);
				if (index < itemsCount)
				{
					nullable10 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.User.UProgramOuting.UProgramOutingObject), "Int32 program_id");
				}
				if (nullable10 != null)
				{
					result.program_id = nullable10.Value;
				}
				index = (index + 1);
				global::System.Nullable<int> nullable11 = default(global::System.Nullable<int>);
				nullable11 = default(global::System.Nullable<int>);
				if (index < itemsCount)
				{
					nullable11 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.User.UProgramOuting.UProgramOutingObject), "Int32 showing_flag");
				}
				if (nullable11 != null)
				{
					result.showing_flag = nullable11.Value;
				}
				index = (index + 1);
				global::System.Nullable<int> nullable12 = default(global::System.Nullable<int>);
				nullable12 = default(global::System.Nullable<int>);
				if (index < itemsCount)
				{
					// Position 8 is spot_id. Because the member is itself nullable, the whole
					// Nullable is assigned, but the check below still keeps a nil from overwriting
					// the constructed value.
					nullable12 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.User.UProgramOuting.UProgramOutingObject), "System.Nullable`1[System.Int32] spot_id");
				}
				if (nullable12 != null)
				{
					result.spot_id = nullable12;
				}
				index = (index + 1);
			}
			else
			{
				// In the map layout, each of the itemsCount entries is a key string followed by
				// its value, and the entries may come in any order.
				int itemsCount13 = default(int);
				itemsCount13 = global::MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
				for (int i = 0; (i < itemsCount13); i++)
				{
					string memberName = default(string);
					global::System.Nullable<int> nullable14 = default(global::System.Nullable<int>);
					string string15 = default(string);
					// Keys must be strings; a nil key ends unpacking with an exception instead of
					// leaving the following value unattributed.
					string15 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(global::Comm.Core.Api.GenericObjects.User.UProgramOuting.UProgramOutingObject), "MemberName");
					if (string15 != null)
					{
						memberName = string15;
					}
					else
					{
						throw global::MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited("MemberName");
					}
					// Keys are matched with ordinal, case-sensitive string equality. If a key
					// repeats, each occurrence is read and the last non-nil value wins.
					if ((memberName == "spot_id"))
					{
						nullable14 = default(global::System.Nullable<int>);
						nullable14 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.User.UProgramOuting.UProgramOutingObject), "System.Nullable`1[System.Int32] spot_id");
						if (nullable14 != null)
						{
							result.spot_id = nullable14;
						}
					}
					else
					{
						if ((memberName == "showing_flag"))
						{
							nullable14 = default(global::System.Nullable<int>);
							nullable14 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.User.UProgramOuting.UProgramOutingObject), "Int32 showing_flag");
							if (nullable14 != null)
							{
								result.showing_flag = nullable14.Value;
							}
						}
						else
						{
							if ((memberName == "program_id"))
							{
								nullable14 = default(global::System.Nullable<int>);
								nullable14 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.User.UProgramOuting.UProgramOutingObject), "Int32 program_id");
								if (nullable14 != null)
								{
									result.program_id = nullable14.Value;
								}
							}
							else
							{
								if ((memberName == "outing_limited_date"))
								{
									string string16 = default(string);
									string16 = default(string);
									string16 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(global::Comm.Core.Api.GenericObjects.User.UProgramOuting.UProgramOutingObject), "System.String outing_limited_date");
									if (string16 != null)
									{
										result.outing_limited_date = string16;
									}
								}
								else
								{
									if ((memberName == "outing_level"))
									{
										nullable14 = default(global::System.Nullable<int>);
										nullable14 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.User.UProgramOuting.UProgramOutingObject), "Int32 outing_level");
										if (nullable14 != null)
										{
											result.outing_level = nullable14.Value;
										}
									}
									else
									{
										if ((memberName == "outing_id"))
										{
											nullable14 = default(global::System.Nullable<int>);
											nullable14 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.User.UProgramOuting.UProgramOutingObject), "Int32 outing_id");
											if (nullable14 != null)
											{
												result.outing_id = nullable14.Value;
											}
										}
										else
										{
											if ((memberName == "outed_satisfy_point"))
											{
												// The uint members read into their own
												// Nullable<uint> local, because nullable14 holds
												// only Int32 values.
												global::System.Nullable<uint> nullable17 = default(global::System.Nullable<uint>);
												nullable17 = default(global::System.Nullable<uint>);
												nullable17 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableUInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.User.UProgramOuting.UProgramOutingObject), "UInt32 outed_satisfy_point");
												if (nullable17 != null)
												{
													result.outed_satisfy_point = nullable17.Value;
												}
											}
											else
											{
												if ((memberName == "need_satisfy_point"))
												{
													global::System.Nullable<uint> nullable17 = default(global::System.Nullable<uint>);
													nullable17 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableUInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.User.UProgramOuting.UProgramOutingObject), "UInt32 need_satisfy_point");
													if (nullable17 != null)
													{
														result.need_satisfy_point = nullable17.Value;
													}
												}
												else
												{
													if ((memberName == "attr_type"))
													{
														nullable14 = default(global::System.Nullable<int>);
														nullable14 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.User.UProgramOuting.UProgramOutingObject), "Int32 attr_type");
														if (nullable14 != null)
														{
															result.attr_type = nullable14.Value;
														}
													}
													else
													{
														// An unrecognised key still has a value in the
														// stream, so Skip consumes that value; without it,
														// the value would be read as the next member name
														// and the loop would fall out of step.
														unpacker.Skip();
													}
												}
											}
										}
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
		/// Returns whenTrue when condition holds and whenFalse otherwise; unlike the ?: operator,
		/// both arguments are evaluated before the call.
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
