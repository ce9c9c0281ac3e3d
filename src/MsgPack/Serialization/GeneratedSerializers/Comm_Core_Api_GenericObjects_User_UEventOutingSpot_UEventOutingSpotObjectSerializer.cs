using System;

namespace MsgPack.Serialization.GeneratedSerializers
{
	/// <summary>
	///		Provides method set to serialize or deserialize <see cref="T:Comm.Core.Api.GenericObjects.User.UEventOutingSpot.UEventOutingSpotObject" />.
	///		This type is generated automatically by MsgPack.CodeDomSerializerBuilder 0.6.0.0.
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
	[System.Diagnostics.DebuggerNonUserCodeAttribute()]
	public class Comm_Core_Api_GenericObjects_User_UEventOutingSpot_UEventOutingSpotObjectSerializer : MsgPack.Serialization.MessagePackSerializer<Comm.Core.Api.GenericObjects.User.UEventOutingSpot.UEventOutingSpotObject>
	{
			
			private MsgPack.Serialization.MessagePackSerializer<string> _serializer0;
			
			private MsgPack.Serialization.MessagePackSerializer<int> _serializer1;
			
			private MsgPack.Serialization.MessagePackSerializer<long> _serializer2;
		
			public Comm_Core_Api_GenericObjects_User_UEventOutingSpot_UEventOutingSpotObjectSerializer(MsgPack.Serialization.SerializationContext context) : 
					base(context)
			{
				MsgPack.Serialization.PolymorphismSchema schema0 = default(MsgPack.Serialization.PolymorphismSchema);
				schema0 = null;
				this._serializer0 = context.GetSerializer<string>(schema0);
				MsgPack.Serialization.PolymorphismSchema schema1 = default(MsgPack.Serialization.PolymorphismSchema);
				schema1 = null;
				this._serializer1 = context.GetSerializer<int>(schema1);
				MsgPack.Serialization.PolymorphismSchema schema2 = default(MsgPack.Serialization.PolymorphismSchema);
				schema2 = null;
				this._serializer2 = context.GetSerializer<long>(schema2);
			}
		
			protected override void PackToCore(MsgPack.Packer packer, Comm.Core.Api.GenericObjects.User.UEventOutingSpot.UEventOutingSpotObject objectTree)
			{
				// CAUTION: parameters objectTree, packer are not null, because these are checked by caller Pack/PackAsync method.
				packer.PackMapHeader(5);
				this._serializer0.PackTo(packer, "clear_flag");
				this._serializer1.PackTo(packer, objectTree.clear_flag);
				this._serializer0.PackTo(packer, "event_id");
				this._serializer1.PackTo(packer, objectTree.event_id);
				this._serializer0.PackTo(packer, "event_point");
				this._serializer2.PackTo(packer, objectTree.event_point);
				this._serializer0.PackTo(packer, "open_flag");
				this._serializer1.PackTo(packer, objectTree.open_flag);
				this._serializer0.PackTo(packer, "spot_id");
				this._serializer1.PackTo(packer, objectTree.spot_id);
			}
		
			protected override Comm.Core.Api.GenericObjects.User.UEventOutingSpot.UEventOutingSpotObject UnpackFromCore(MsgPack.Unpacker unpacker)
			{
				// CAUTION: parameter unpacker is not null, because this is checked by caller Unpack/UnpackAsync method.
				Comm.Core.Api.GenericObjects.User.UEventOutingSpot.UEventOutingSpotObject result;
				result = new Comm.Core.Api.GenericObjects.User.UEventOutingSpot.UEventOutingSpotObject();
				if (unpacker.IsArrayHeader)
				{
					int itemsCount;
					itemsCount = global::MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
					int currentIndex;
					currentIndex = 0;
					int? localresult0;
					localresult0 = null;
					if ((currentIndex < itemsCount))
					{
						localresult0 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UEventOutingSpot.UEventOutingSpotObject), "Int32 clear_flag");
					}
					if (localresult0.HasValue)
					{
						result.clear_flag = localresult0.Value;
					}
					currentIndex = (currentIndex + 1);
					int? localresult1;
					localresult1 = null;
					if ((currentIndex < itemsCount))
					{
						localresult1 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UEventOutingSpot.UEventOutingSpotObject), "Int32 event_id");
					}
					if (localresult1.HasValue)
					{
						result.event_id = localresult1.Value;
					}
					currentIndex = (currentIndex + 1);
					long? localresult2;
					localresult2 = null;
					if ((currentIndex < itemsCount))
					{
						localresult2 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt64Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UEventOutingSpot.UEventOutingSpotObject), "Int64 event_point");
					}
					if (localresult2.HasValue)
					{
						result.event_point = localresult2.Value;
					}
					currentIndex = (currentIndex + 1);
					int? localresult3;
					localresult3 = null;
					if ((currentIndex < itemsCount))
					{
						localresult3 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UEventOutingSpot.UEventOutingSpotObject), "Int32 open_flag");
					}
					if (localresult3.HasValue)
					{
						result.open_flag = localresult3.Value;
					}
					currentIndex = (currentIndex + 1);
					int? localresult4;
					localresult4 = null;
					if ((currentIndex < itemsCount))
					{
						localresult4 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UEventOutingSpot.UEventOutingSpotObject), "Int32 spot_id");
					}
					if (localresult4.HasValue)
					{
						result.spot_id = localresult4.Value;
					}
					currentIndex = (currentIndex + 1);
				}
				else
				{
					int itemsCount0;
					itemsCount0 = global::MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
					int i;
					i = 0;
					for (
					; (i < itemsCount0); 
					i = (i + 1))
					{
						string memberName;
						memberName = default(string);
						string nullCheckTemp;
						nullCheckTemp = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UEventOutingSpot.UEventOutingSpotObject), "MemberName");
						if ((nullCheckTemp != null))
						{
							memberName = nullCheckTemp;
						}
						else
						{
							throw MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited("MemberName");
						}
						if ((memberName == "spot_id"))
						{
							int? localresult5;
							localresult5 = null;
							localresult5 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UEventOutingSpot.UEventOutingSpotObject), "Int32 spot_id");
							if (localresult5.HasValue)
							{
								result.spot_id = localresult5.Value;
							}
						}
						else
						{
							if ((memberName == "open_flag"))
							{
								int? localresult6;
								localresult6 = null;
								localresult6 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UEventOutingSpot.UEventOutingSpotObject), "Int32 open_flag");
								if (localresult6.HasValue)
								{
									result.open_flag = localresult6.Value;
								}
							}
							else
							{
								if ((memberName == "event_point"))
								{
									long? localresult7;
									localresult7 = null;
									localresult7 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt64Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UEventOutingSpot.UEventOutingSpotObject), "Int64 event_point");
									if (localresult7.HasValue)
									{
										result.event_point = localresult7.Value;
									}
								}
								else
								{
									if ((memberName == "event_id"))
									{
										int? localresult8;
										localresult8 = null;
										localresult8 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UEventOutingSpot.UEventOutingSpotObject), "Int32 event_id");
										if (localresult8.HasValue)
										{
											result.event_id = localresult8.Value;
										}
									}
									else
									{
										if ((memberName == "clear_flag"))
										{
											int? localresult9;
											localresult9 = null;
											localresult9 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UEventOutingSpot.UEventOutingSpotObject), "Int32 clear_flag");
											if (localresult9.HasValue)
											{
												result.clear_flag = localresult9.Value;
											}
										}
										else
										{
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
			
			private static T __Conditional<T>(bool condition, T whenTrue, T whenFalse)
			{
				if (condition)
				{
					return whenTrue;
				}
				return whenFalse;
			}
	}
}
