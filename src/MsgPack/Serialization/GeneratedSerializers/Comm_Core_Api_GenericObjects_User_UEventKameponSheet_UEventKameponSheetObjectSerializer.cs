using System;

namespace MsgPack.Serialization.GeneratedSerializers
{
	/// <summary>
	///		Provides method set to serialize or deserialize <see cref="T:Comm.Core.Api.GenericObjects.User.UEventKameponSheet.UEventKameponSheetObject" />.
	///		This type is generated automatically by MsgPack.CodeDomSerializerBuilder 0.6.0.0.
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
	[System.Diagnostics.DebuggerNonUserCodeAttribute()]
	public class Comm_Core_Api_GenericObjects_User_UEventKameponSheet_UEventKameponSheetObjectSerializer : MsgPack.Serialization.MessagePackSerializer<Comm.Core.Api.GenericObjects.User.UEventKameponSheet.UEventKameponSheetObject>
	{
			
			private MsgPack.Serialization.MessagePackSerializer<string> _serializer0;
			
			private MsgPack.Serialization.MessagePackSerializer<int> _serializer1;
		
			public Comm_Core_Api_GenericObjects_User_UEventKameponSheet_UEventKameponSheetObjectSerializer(MsgPack.Serialization.SerializationContext context) : 
					base(context)
			{
				MsgPack.Serialization.PolymorphismSchema schema0 = default(MsgPack.Serialization.PolymorphismSchema);
				schema0 = null;
				this._serializer0 = context.GetSerializer<string>(schema0);
				MsgPack.Serialization.PolymorphismSchema schema1 = default(MsgPack.Serialization.PolymorphismSchema);
				schema1 = null;
				this._serializer1 = context.GetSerializer<int>(schema1);
			}
		
			protected override void PackToCore(MsgPack.Packer packer, Comm.Core.Api.GenericObjects.User.UEventKameponSheet.UEventKameponSheetObject objectTree)
			{
				// CAUTION: parameters objectTree, packer are not null, because these are checked by caller Pack/PackAsync method.
				packer.PackMapHeader(4);
				this._serializer0.PackTo(packer, "count");
				this._serializer1.PackTo(packer, objectTree.count);
				this._serializer0.PackTo(packer, "event_id");
				this._serializer1.PackTo(packer, objectTree.event_id);
				this._serializer0.PackTo(packer, "kamepon_id");
				this._serializer1.PackTo(packer, objectTree.kamepon_id);
				this._serializer0.PackTo(packer, "kamepon_type");
				this._serializer1.PackTo(packer, objectTree.kamepon_type);
			}
		
			protected override Comm.Core.Api.GenericObjects.User.UEventKameponSheet.UEventKameponSheetObject UnpackFromCore(MsgPack.Unpacker unpacker)
			{
				// CAUTION: parameter unpacker is not null, because this is checked by caller Unpack/UnpackAsync method.
				Comm.Core.Api.GenericObjects.User.UEventKameponSheet.UEventKameponSheetObject result;
				result = new Comm.Core.Api.GenericObjects.User.UEventKameponSheet.UEventKameponSheetObject();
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
						localresult0 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UEventKameponSheet.UEventKameponSheetObject), "Int32 count");
					}
					if (localresult0.HasValue)
					{
						result.count = localresult0.Value;
					}
					currentIndex = (currentIndex + 1);
					int? localresult1;
					localresult1 = null;
					if ((currentIndex < itemsCount))
					{
						localresult1 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UEventKameponSheet.UEventKameponSheetObject), "Int32 event_id");
					}
					if (localresult1.HasValue)
					{
						result.event_id = localresult1.Value;
					}
					currentIndex = (currentIndex + 1);
					int? localresult2;
					localresult2 = null;
					if ((currentIndex < itemsCount))
					{
						localresult2 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UEventKameponSheet.UEventKameponSheetObject), "Int32 kamepon_id");
					}
					if (localresult2.HasValue)
					{
						result.kamepon_id = localresult2.Value;
					}
					currentIndex = (currentIndex + 1);
					int? localresult3;
					localresult3 = null;
					if ((currentIndex < itemsCount))
					{
						localresult3 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UEventKameponSheet.UEventKameponSheetObject), "Int32 kamepon_type");
					}
					if (localresult3.HasValue)
					{
						result.kamepon_type = localresult3.Value;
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
						nullCheckTemp = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UEventKameponSheet.UEventKameponSheetObject), "MemberName");
						if ((nullCheckTemp != null))
						{
							memberName = nullCheckTemp;
						}
						else
						{
							throw MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited("MemberName");
						}
						if ((memberName == "kamepon_type"))
						{
							int? localresult4;
							localresult4 = null;
							localresult4 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UEventKameponSheet.UEventKameponSheetObject), "Int32 kamepon_type");
							if (localresult4.HasValue)
							{
								result.kamepon_type = localresult4.Value;
							}
						}
						else
						{
							if ((memberName == "kamepon_id"))
							{
								int? localresult5;
								localresult5 = null;
								localresult5 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UEventKameponSheet.UEventKameponSheetObject), "Int32 kamepon_id");
								if (localresult5.HasValue)
								{
									result.kamepon_id = localresult5.Value;
								}
							}
							else
							{
								if ((memberName == "event_id"))
								{
									int? localresult6;
									localresult6 = null;
									localresult6 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UEventKameponSheet.UEventKameponSheetObject), "Int32 event_id");
									if (localresult6.HasValue)
									{
										result.event_id = localresult6.Value;
									}
								}
								else
								{
									if ((memberName == "count"))
									{
										int? localresult7;
										localresult7 = null;
										localresult7 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UEventKameponSheet.UEventKameponSheetObject), "Int32 count");
										if (localresult7.HasValue)
										{
											result.count = localresult7.Value;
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
