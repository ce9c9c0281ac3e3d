using System;

namespace MsgPack.Serialization.GeneratedSerializers
{
	/// <summary>
	///		Provides method set to serialize or deserialize <see cref="T:Comm.Core.Api.GenericObjects.User.UEventTrainingCard.UEventTrainingCardObject" />.
	///		This type is generated automatically by MsgPack.CodeDomSerializerBuilder 0.6.0.0.
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
	[System.Diagnostics.DebuggerNonUserCodeAttribute()]
	public class Comm_Core_Api_GenericObjects_User_UEventTrainingCard_UEventTrainingCardObjectSerializer : MsgPack.Serialization.MessagePackSerializer<Comm.Core.Api.GenericObjects.User.UEventTrainingCard.UEventTrainingCardObject>
	{
			
			private MsgPack.Serialization.MessagePackSerializer<string> _serializer0;
			
			private MsgPack.Serialization.MessagePackSerializer<int> _serializer1;
			
			private MsgPack.Serialization.MessagePackSerializer<long> _serializer2;
		
			public Comm_Core_Api_GenericObjects_User_UEventTrainingCard_UEventTrainingCardObjectSerializer(MsgPack.Serialization.SerializationContext context) : 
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
		
			protected override void PackToCore(MsgPack.Packer packer, Comm.Core.Api.GenericObjects.User.UEventTrainingCard.UEventTrainingCardObject objectTree)
			{
				// CAUTION: parameters objectTree, packer are not null, because these are checked by caller Pack/PackAsync method.
				packer.PackMapHeader(9);
				this._serializer0.PackTo(packer, "card_id");
				this._serializer1.PackTo(packer, objectTree.card_id);
				this._serializer0.PackTo(packer, "card_level");
				this._serializer1.PackTo(packer, objectTree.card_level);
				this._serializer0.PackTo(packer, "cutin_count");
				this._serializer1.PackTo(packer, objectTree.cutin_count);
				this._serializer0.PackTo(packer, "event_id");
				this._serializer1.PackTo(packer, objectTree.event_id);
				this._serializer0.PackTo(packer, "get_flag");
				this._serializer1.PackTo(packer, objectTree.get_flag);
				this._serializer0.PackTo(packer, "performance_clear_count");
				this._serializer1.PackTo(packer, objectTree.performance_clear_count);
				this._serializer0.PackTo(packer, "specialtraining");
				this._serializer1.PackTo(packer, objectTree.specialtraining);
				this._serializer0.PackTo(packer, "star_level");
				this._serializer1.PackTo(packer, objectTree.star_level);
				this._serializer0.PackTo(packer, "unit_get_point");
				this._serializer2.PackTo(packer, objectTree.unit_get_point);
			}
		
			protected override Comm.Core.Api.GenericObjects.User.UEventTrainingCard.UEventTrainingCardObject UnpackFromCore(MsgPack.Unpacker unpacker)
			{
				// CAUTION: parameter unpacker is not null, because this is checked by caller Unpack/UnpackAsync method.
				Comm.Core.Api.GenericObjects.User.UEventTrainingCard.UEventTrainingCardObject result;
				result = new Comm.Core.Api.GenericObjects.User.UEventTrainingCard.UEventTrainingCardObject();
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
						localresult0 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UEventTrainingCard.UEventTrainingCardObject), "Int32 card_id");
					}
					if (localresult0.HasValue)
					{
						result.card_id = localresult0.Value;
					}
					currentIndex = (currentIndex + 1);
					int? localresult1;
					localresult1 = null;
					if ((currentIndex < itemsCount))
					{
						localresult1 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UEventTrainingCard.UEventTrainingCardObject), "Int32 card_level");
					}
					if (localresult1.HasValue)
					{
						result.card_level = localresult1.Value;
					}
					currentIndex = (currentIndex + 1);
					int? localresult2;
					localresult2 = null;
					if ((currentIndex < itemsCount))
					{
						localresult2 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UEventTrainingCard.UEventTrainingCardObject), "Int32 cutin_count");
					}
					if (localresult2.HasValue)
					{
						result.cutin_count = localresult2.Value;
					}
					currentIndex = (currentIndex + 1);
					int? localresult3;
					localresult3 = null;
					if ((currentIndex < itemsCount))
					{
						localresult3 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UEventTrainingCard.UEventTrainingCardObject), "Int32 event_id");
					}
					if (localresult3.HasValue)
					{
						result.event_id = localresult3.Value;
					}
					currentIndex = (currentIndex + 1);
					int? localresult4;
					localresult4 = null;
					if ((currentIndex < itemsCount))
					{
						localresult4 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UEventTrainingCard.UEventTrainingCardObject), "Int32 get_flag");
					}
					if (localresult4.HasValue)
					{
						result.get_flag = localresult4.Value;
					}
					currentIndex = (currentIndex + 1);
					int? localresult5;
					localresult5 = null;
					if ((currentIndex < itemsCount))
					{
						localresult5 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UEventTrainingCard.UEventTrainingCardObject), "Int32 performance_clear_count");
					}
					if (localresult5.HasValue)
					{
						result.performance_clear_count = localresult5.Value;
					}
					currentIndex = (currentIndex + 1);
					int? localresult6;
					localresult6 = null;
					if ((currentIndex < itemsCount))
					{
						localresult6 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UEventTrainingCard.UEventTrainingCardObject), "Int32 specialtraining");
					}
					if (localresult6.HasValue)
					{
						result.specialtraining = localresult6.Value;
					}
					currentIndex = (currentIndex + 1);
					int? localresult7;
					localresult7 = null;
					if ((currentIndex < itemsCount))
					{
						localresult7 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UEventTrainingCard.UEventTrainingCardObject), "Int32 star_level");
					}
					if (localresult7.HasValue)
					{
						result.star_level = localresult7.Value;
					}
					currentIndex = (currentIndex + 1);
					long? localresult8;
					localresult8 = null;
					if ((currentIndex < itemsCount))
					{
						localresult8 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt64Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UEventTrainingCard.UEventTrainingCardObject), "Int64 unit_get_point");
					}
					if (localresult8.HasValue)
					{
						result.unit_get_point = localresult8.Value;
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
						nullCheckTemp = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UEventTrainingCard.UEventTrainingCardObject), "MemberName");
						if ((nullCheckTemp != null))
						{
							memberName = nullCheckTemp;
						}
						else
						{
							throw MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited("MemberName");
						}
						if ((memberName == "unit_get_point"))
						{
							long? localresult9;
							localresult9 = null;
							localresult9 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt64Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UEventTrainingCard.UEventTrainingCardObject), "Int64 unit_get_point");
							if (localresult9.HasValue)
							{
								result.unit_get_point = localresult9.Value;
							}
						}
						else
						{
							if ((memberName == "star_level"))
							{
								int? localresult10;
								localresult10 = null;
								localresult10 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UEventTrainingCard.UEventTrainingCardObject), "Int32 star_level");
								if (localresult10.HasValue)
								{
									result.star_level = localresult10.Value;
								}
							}
							else
							{
								if ((memberName == "specialtraining"))
								{
									int? localresult11;
									localresult11 = null;
									localresult11 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UEventTrainingCard.UEventTrainingCardObject), "Int32 specialtraining");
									if (localresult11.HasValue)
									{
										result.specialtraining = localresult11.Value;
									}
								}
								else
								{
									if ((memberName == "performance_clear_count"))
									{
										int? localresult12;
										localresult12 = null;
										localresult12 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UEventTrainingCard.UEventTrainingCardObject), "Int32 performance_clear_count");
										if (localresult12.HasValue)
										{
											result.performance_clear_count = localresult12.Value;
										}
									}
									else
									{
										if ((memberName == "get_flag"))
										{
											int? localresult13;
											localresult13 = null;
											localresult13 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UEventTrainingCard.UEventTrainingCardObject), "Int32 get_flag");
											if (localresult13.HasValue)
											{
												result.get_flag = localresult13.Value;
											}
										}
										else
										{
											if ((memberName == "event_id"))
											{
												int? localresult14;
												localresult14 = null;
												localresult14 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UEventTrainingCard.UEventTrainingCardObject), "Int32 event_id");
												if (localresult14.HasValue)
												{
													result.event_id = localresult14.Value;
												}
											}
											else
											{
												if ((memberName == "cutin_count"))
												{
													int? localresult15;
													localresult15 = null;
													localresult15 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UEventTrainingCard.UEventTrainingCardObject), "Int32 cutin_count");
													if (localresult15.HasValue)
													{
														result.cutin_count = localresult15.Value;
													}
												}
												else
												{
													if ((memberName == "card_level"))
													{
														int? localresult16;
														localresult16 = null;
														localresult16 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UEventTrainingCard.UEventTrainingCardObject), "Int32 card_level");
														if (localresult16.HasValue)
														{
															result.card_level = localresult16.Value;
														}
													}
													else
													{
														if ((memberName == "card_id"))
														{
															int? localresult17;
															localresult17 = null;
															localresult17 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UEventTrainingCard.UEventTrainingCardObject), "Int32 card_id");
															if (localresult17.HasValue)
															{
																result.card_id = localresult17.Value;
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
