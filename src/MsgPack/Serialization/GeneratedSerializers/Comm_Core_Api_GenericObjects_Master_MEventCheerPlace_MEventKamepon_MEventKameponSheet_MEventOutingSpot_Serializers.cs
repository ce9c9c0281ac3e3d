namespace MsgPack.Serialization.GeneratedSerializers
{
    using System;
    using MsgPack.Serialization;

    /// <summary>
    ///		Optimized serializer(Packer/Unpacker) for the object graph which has following schema:
    ///		MemberInformations: 
    ///		[9,[["System.Nullable`1[System.Int32]","card_id_thanks"],["System.Int32","card_id1"],["System.Int32","card_id2"],["System.Int32","card_id3"],["System.Int32","chara_id"],["System.String","cheer_serif"],["System.Int32","event_id"],["System.String","thanks_serif"],["System.Int32","title_id"]]]
    ///		CollectionTraits: 
    ///		EnumSerializationMethod: ByUnderlyingValue
    ///	</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder" ,"0.6.0.0")]
	[System.Diagnostics.DebuggerNonUserCodeAttribute()]
	public class Comm_Core_Api_GenericObjects_Master_MEventCheerPlace_MEventCheerPlaceObjectSerializer : MessagePackSerializer<Comm.Core.Api.GenericObjects.Master.MEventCheerPlace.MEventCheerPlaceObject>
	{
		
		private MessagePackSerializer<string> _serializer0;
		
		private MessagePackSerializer<System.Nullable<int>> _serializer1;
		
		private MessagePackSerializer<int> _serializer2;
		
		/// <summary>
		///		Initializes a new instance of ObjectSerializer.
		///	</summary>
		///	<param name="context">
		///		A SerializationContext which will provide serializer.
		///	</param>
        public Comm_Core_Api_GenericObjects_Master_MEventCheerPlace_MEventCheerPlaceObjectSerializer(MsgPack.Serialization.SerializationContext context) : 
				base(context)
		{
			global::MsgPack.Serialization.PolymorphismSchema schema0 = default(global::MsgPack.Serialization.PolymorphismSchema);
			schema0 = null;
			this._serializer0 = context.GetSerializer<string>(schema0);
			global::MsgPack.Serialization.PolymorphismSchema schema1 = default(global::MsgPack.Serialization.PolymorphismSchema);
			schema1 = null;
			this._serializer1 = context.GetSerializer<System.Nullable<int>>(schema1);
			global::MsgPack.Serialization.PolymorphismSchema schema2 = default(global::MsgPack.Serialization.PolymorphismSchema);
			schema2 = null;
			this._serializer2 = context.GetSerializer<int>(schema2);
		}
		
		protected override void PackToCore(global::MsgPack.Packer packer, global::Comm.Core.Api.GenericObjects.Master.MEventCheerPlace.MEventCheerPlaceObject objectTree)
		{
            packer.PackMapHeader(9);
            this._serializer0.PackTo(packer, "card_id_thanks");
			this._serializer1.PackTo(packer, objectTree.card_id_thanks);
            this._serializer0.PackTo(packer, "card_id1");
			this._serializer2.PackTo(packer, objectTree.card_id1);
            this._serializer0.PackTo(packer, "card_id2");
			this._serializer2.PackTo(packer, objectTree.card_id2);
            this._serializer0.PackTo(packer, "card_id3");
			this._serializer2.PackTo(packer, objectTree.card_id3);
            this._serializer0.PackTo(packer, "chara_id");
			this._serializer2.PackTo(packer, objectTree.chara_id);
            this._serializer0.PackTo(packer, "cheer_serif");
			this._serializer0.PackTo(packer, objectTree.cheer_serif);
            this._serializer0.PackTo(packer, "event_id");
			this._serializer2.PackTo(packer, objectTree.event_id);
            this._serializer0.PackTo(packer, "thanks_serif");
			this._serializer0.PackTo(packer, objectTree.thanks_serif);
            this._serializer0.PackTo(packer, "title_id");
			this._serializer2.PackTo(packer, objectTree.title_id);
		}
		
		protected override global::Comm.Core.Api.GenericObjects.Master.MEventCheerPlace.MEventCheerPlaceObject UnpackFromCore(global::MsgPack.Unpacker unpacker)
		{
            global::Comm.Core.Api.GenericObjects.Master.MEventCheerPlace.MEventCheerPlaceObject result = default(global::Comm.Core.Api.GenericObjects.Master.MEventCheerPlace.MEventCheerPlaceObject);
			result = new global::Comm.Core.Api.GenericObjects.Master.MEventCheerPlace.MEventCheerPlaceObject();
			if (unpacker.IsArrayHeader)
			{
                int itemsCount = default(int);
                int unpackingItemCount = default(int);
                unpackingItemCount = 0;
                itemsCount = global::MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
				System.Nullable<int> local0 = default(System.Nullable<int>);
				local0 = default(System.Nullable<int>);
				if (unpackingItemCount < itemsCount)
				{
					local0 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MEventCheerPlace.MEventCheerPlaceObject), "System.Nullable`1[System.Int32] card_id_thanks");
				}
				if (local0.HasValue)
				{
					result.card_id_thanks = local0;
				}
				unpackingItemCount = unpackingItemCount + 1;
				System.Nullable<int> local1 = default(System.Nullable<int>);
				local1 = default(System.Nullable<int>);
				if (unpackingItemCount < itemsCount)
				{
					local1 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MEventCheerPlace.MEventCheerPlaceObject), "Int32 card_id1");
				}
				if (local1.HasValue)
				{
					result.card_id1 = local1.Value;
				}
				unpackingItemCount = unpackingItemCount + 1;
				System.Nullable<int> local2 = default(System.Nullable<int>);
				local2 = default(System.Nullable<int>);
				if (unpackingItemCount < itemsCount)
				{
					local2 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MEventCheerPlace.MEventCheerPlaceObject), "Int32 card_id2");
				}
				if (local2.HasValue)
				{
					result.card_id2 = local2.Value;
				}
				unpackingItemCount = unpackingItemCount + 1;
				System.Nullable<int> local3 = default(System.Nullable<int>);
				local3 = default(System.Nullable<int>);
				if (unpackingItemCount < itemsCount)
				{
					local3 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MEventCheerPlace.MEventCheerPlaceObject), "Int32 card_id3");
				}
				if (local3.HasValue)
				{
					result.card_id3 = local3.Value;
				}
				unpackingItemCount = unpackingItemCount + 1;
				System.Nullable<int> local4 = default(System.Nullable<int>);
				local4 = default(System.Nullable<int>);
				if (unpackingItemCount < itemsCount)
				{
					local4 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MEventCheerPlace.MEventCheerPlaceObject), "Int32 chara_id");
				}
				if (local4.HasValue)
				{
					result.chara_id = local4.Value;
				}
				unpackingItemCount = unpackingItemCount + 1;
				string local5 = default(string);
				local5 = null;
				if (unpackingItemCount < itemsCount)
				{
					local5 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MEventCheerPlace.MEventCheerPlaceObject), "System.String cheer_serif");
				}
				if ((local5 != null))
				{
					result.cheer_serif = local5;
				}
				unpackingItemCount = unpackingItemCount + 1;
				System.Nullable<int> local6 = default(System.Nullable<int>);
				local6 = default(System.Nullable<int>);
				if (unpackingItemCount < itemsCount)
				{
					local6 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MEventCheerPlace.MEventCheerPlaceObject), "Int32 event_id");
				}
				if (local6.HasValue)
				{
					result.event_id = local6.Value;
				}
				unpackingItemCount = unpackingItemCount + 1;
				string local7 = default(string);
				local7 = null;
				if (unpackingItemCount < itemsCount)
				{
					local7 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MEventCheerPlace.MEventCheerPlaceObject), "System.String thanks_serif");
				}
				if ((local7 != null))
				{
					result.thanks_serif = local7;
				}
				unpackingItemCount = unpackingItemCount + 1;
				System.Nullable<int> local8 = default(System.Nullable<int>);
				local8 = default(System.Nullable<int>);
				if (unpackingItemCount < itemsCount)
				{
					local8 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MEventCheerPlace.MEventCheerPlaceObject), "Int32 title_id");
				}
				if (local8.HasValue)
				{
					result.title_id = local8.Value;
				}
				unpackingItemCount = unpackingItemCount + 1;
			}
			else
			{
                int itemsCount = default(int);
                itemsCount = global::MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
                for (int i = 0; (i < itemsCount); i = (i + 1))
				{
					string memberName0 = default(string);
					memberName0 = null;
					string local9 = default(string);
					local9 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MEventCheerPlace.MEventCheerPlaceObject), "MemberName");
					if ((local9 != null))
					{
						memberName0 = local9;
					}
					else
					{
						throw global::MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited("MemberName");
					}
					if ((memberName0 == "title_id"))
					{
						System.Nullable<int> local10 = default(System.Nullable<int>);
						local10 = default(System.Nullable<int>);
						local10 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MEventCheerPlace.MEventCheerPlaceObject), "Int32 title_id");
						if (local10.HasValue)
						{
							result.title_id = local10.Value;
						}
					}
					else
					{
						if ((memberName0 == "thanks_serif"))
						{
							string local11 = default(string);
							local11 = null;
							local11 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MEventCheerPlace.MEventCheerPlaceObject), "System.String thanks_serif");
							if ((local11 != null))
							{
								result.thanks_serif = local11;
							}
						}
						else
						{
							if ((memberName0 == "event_id"))
							{
								System.Nullable<int> local12 = default(System.Nullable<int>);
								local12 = default(System.Nullable<int>);
								local12 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MEventCheerPlace.MEventCheerPlaceObject), "Int32 event_id");
								if (local12.HasValue)
								{
									result.event_id = local12.Value;
								}
							}
							else
							{
								if ((memberName0 == "cheer_serif"))
								{
									string local13 = default(string);
									local13 = null;
									local13 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MEventCheerPlace.MEventCheerPlaceObject), "System.String cheer_serif");
									if ((local13 != null))
									{
										result.cheer_serif = local13;
									}
								}
								else
								{
									if ((memberName0 == "chara_id"))
									{
										System.Nullable<int> local14 = default(System.Nullable<int>);
										local14 = default(System.Nullable<int>);
										local14 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MEventCheerPlace.MEventCheerPlaceObject), "Int32 chara_id");
										if (local14.HasValue)
										{
											result.chara_id = local14.Value;
										}
									}
									else
									{
										if ((memberName0 == "card_id3"))
										{
											System.Nullable<int> local15 = default(System.Nullable<int>);
											local15 = default(System.Nullable<int>);
											local15 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MEventCheerPlace.MEventCheerPlaceObject), "Int32 card_id3");
											if (local15.HasValue)
											{
												result.card_id3 = local15.Value;
											}
										}
										else
										{
											if ((memberName0 == "card_id2"))
											{
												System.Nullable<int> local16 = default(System.Nullable<int>);
												local16 = default(System.Nullable<int>);
												local16 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MEventCheerPlace.MEventCheerPlaceObject), "Int32 card_id2");
												if (local16.HasValue)
												{
													result.card_id2 = local16.Value;
												}
											}
											else
											{
												if ((memberName0 == "card_id1"))
												{
													System.Nullable<int> local17 = default(System.Nullable<int>);
													local17 = default(System.Nullable<int>);
													local17 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MEventCheerPlace.MEventCheerPlaceObject), "Int32 card_id1");
													if (local17.HasValue)
													{
														result.card_id1 = local17.Value;
													}
												}
												else
												{
													if ((memberName0 == "card_id_thanks"))
													{
														System.Nullable<int> local18 = default(System.Nullable<int>);
														local18 = default(System.Nullable<int>);
														local18 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MEventCheerPlace.MEventCheerPlaceObject), "System.Nullable`1[System.Int32] card_id_thanks");
														if (local18.HasValue)
														{
															result.card_id_thanks = local18;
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
			else
			{
				return whenFalse;
			}
		}
	}

    /// <summary>
    ///		Optimized serializer(Packer/Unpacker) for the object graph which has following schema:
    ///		MemberInformations: 
    ///		[5,[["System.Int32","add_point"],["System.Int32","consume_once"],["System.Int32","event_id"],["System.Int32","kamepon_type"],["System.Int32","loop_flag"]]]
    ///		CollectionTraits: 
    ///		EnumSerializationMethod: ByUnderlyingValue
    ///	</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder" ,"0.6.0.0")]
	[System.Diagnostics.DebuggerNonUserCodeAttribute()]
	public class Comm_Core_Api_GenericObjects_Master_MEventKamepon_MEventKameponObjectSerializer : MessagePackSerializer<Comm.Core.Api.GenericObjects.Master.MEventKamepon.MEventKameponObject>
	{
		
		private MessagePackSerializer<string> _serializer0;
		
		private MessagePackSerializer<int> _serializer1;
		
		/// <summary>
		///		Initializes a new instance of ObjectSerializer.
		///	</summary>
		///	<param name="context">
		///		A SerializationContext which will provide serializer.
		///	</param>
        public Comm_Core_Api_GenericObjects_Master_MEventKamepon_MEventKameponObjectSerializer(MsgPack.Serialization.SerializationContext context) : 
				base(context)
		{
			global::MsgPack.Serialization.PolymorphismSchema schema0 = default(global::MsgPack.Serialization.PolymorphismSchema);
			schema0 = null;
			this._serializer0 = context.GetSerializer<string>(schema0);
			global::MsgPack.Serialization.PolymorphismSchema schema1 = default(global::MsgPack.Serialization.PolymorphismSchema);
			schema1 = null;
			this._serializer1 = context.GetSerializer<int>(schema1);
		}
		
		protected override void PackToCore(global::MsgPack.Packer packer, global::Comm.Core.Api.GenericObjects.Master.MEventKamepon.MEventKameponObject objectTree)
		{
            packer.PackMapHeader(5);
            this._serializer0.PackTo(packer, "add_point");
			this._serializer1.PackTo(packer, objectTree.add_point);
            this._serializer0.PackTo(packer, "consume_once");
			this._serializer1.PackTo(packer, objectTree.consume_once);
            this._serializer0.PackTo(packer, "event_id");
			this._serializer1.PackTo(packer, objectTree.event_id);
            this._serializer0.PackTo(packer, "kamepon_type");
			this._serializer1.PackTo(packer, objectTree.kamepon_type);
            this._serializer0.PackTo(packer, "loop_flag");
			this._serializer1.PackTo(packer, objectTree.loop_flag);
		}
		
		protected override global::Comm.Core.Api.GenericObjects.Master.MEventKamepon.MEventKameponObject UnpackFromCore(global::MsgPack.Unpacker unpacker)
		{
            global::Comm.Core.Api.GenericObjects.Master.MEventKamepon.MEventKameponObject result = default(global::Comm.Core.Api.GenericObjects.Master.MEventKamepon.MEventKameponObject);
			result = new global::Comm.Core.Api.GenericObjects.Master.MEventKamepon.MEventKameponObject();
			if (unpacker.IsArrayHeader)
			{
                int itemsCount = default(int);
                int unpackingItemCount = default(int);
                unpackingItemCount = 0;
                itemsCount = global::MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
				System.Nullable<int> local0 = default(System.Nullable<int>);
				local0 = default(System.Nullable<int>);
				if (unpackingItemCount < itemsCount)
				{
					local0 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MEventKamepon.MEventKameponObject), "Int32 add_point");
				}
				if (local0.HasValue)
				{
					result.add_point = local0.Value;
				}
				unpackingItemCount = unpackingItemCount + 1;
				System.Nullable<int> local1 = default(System.Nullable<int>);
				local1 = default(System.Nullable<int>);
				if (unpackingItemCount < itemsCount)
				{
					local1 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MEventKamepon.MEventKameponObject), "Int32 consume_once");
				}
				if (local1.HasValue)
				{
					result.consume_once = local1.Value;
				}
				unpackingItemCount = unpackingItemCount + 1;
				System.Nullable<int> local2 = default(System.Nullable<int>);
				local2 = default(System.Nullable<int>);
				if (unpackingItemCount < itemsCount)
				{
					local2 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MEventKamepon.MEventKameponObject), "Int32 event_id");
				}
				if (local2.HasValue)
				{
					result.event_id = local2.Value;
				}
				unpackingItemCount = unpackingItemCount + 1;
				System.Nullable<int> local3 = default(System.Nullable<int>);
				local3 = default(System.Nullable<int>);
				if (unpackingItemCount < itemsCount)
				{
					local3 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MEventKamepon.MEventKameponObject), "Int32 kamepon_type");
				}
				if (local3.HasValue)
				{
					result.kamepon_type = local3.Value;
				}
				unpackingItemCount = unpackingItemCount + 1;
				System.Nullable<int> local4 = default(System.Nullable<int>);
				local4 = default(System.Nullable<int>);
				if (unpackingItemCount < itemsCount)
				{
					local4 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MEventKamepon.MEventKameponObject), "Int32 loop_flag");
				}
				if (local4.HasValue)
				{
					result.loop_flag = local4.Value;
				}
				unpackingItemCount = unpackingItemCount + 1;
			}
			else
			{
                int itemsCount = default(int);
                itemsCount = global::MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
                for (int i = 0; (i < itemsCount); i = (i + 1))
				{
					string memberName0 = default(string);
					memberName0 = null;
					string local5 = default(string);
					local5 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MEventKamepon.MEventKameponObject), "MemberName");
					if ((local5 != null))
					{
						memberName0 = local5;
					}
					else
					{
						throw global::MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited("MemberName");
					}
					if ((memberName0 == "loop_flag"))
					{
						System.Nullable<int> local6 = default(System.Nullable<int>);
						local6 = default(System.Nullable<int>);
						local6 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MEventKamepon.MEventKameponObject), "Int32 loop_flag");
						if (local6.HasValue)
						{
							result.loop_flag = local6.Value;
						}
					}
					else
					{
						if ((memberName0 == "kamepon_type"))
						{
							System.Nullable<int> local7 = default(System.Nullable<int>);
							local7 = default(System.Nullable<int>);
							local7 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MEventKamepon.MEventKameponObject), "Int32 kamepon_type");
							if (local7.HasValue)
							{
								result.kamepon_type = local7.Value;
							}
						}
						else
						{
							if ((memberName0 == "event_id"))
							{
								System.Nullable<int> local8 = default(System.Nullable<int>);
								local8 = default(System.Nullable<int>);
								local8 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MEventKamepon.MEventKameponObject), "Int32 event_id");
								if (local8.HasValue)
								{
									result.event_id = local8.Value;
								}
							}
							else
							{
								if ((memberName0 == "consume_once"))
								{
									System.Nullable<int> local9 = default(System.Nullable<int>);
									local9 = default(System.Nullable<int>);
									local9 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MEventKamepon.MEventKameponObject), "Int32 consume_once");
									if (local9.HasValue)
									{
										result.consume_once = local9.Value;
									}
								}
								else
								{
									if ((memberName0 == "add_point"))
									{
										System.Nullable<int> local10 = default(System.Nullable<int>);
										local10 = default(System.Nullable<int>);
										local10 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MEventKamepon.MEventKameponObject), "Int32 add_point");
										if (local10.HasValue)
										{
											result.add_point = local10.Value;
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
			else
			{
				return whenFalse;
			}
		}
	}

    /// <summary>
    ///		Optimized serializer(Packer/Unpacker) for the object graph which has following schema:
    ///		MemberInformations: 
    ///		[5,[["System.Int32","event_id"],["System.Int32","kamepon_id"],["System.Int32","kamepon_type"],["System.Int32","max_count"],["Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject","reward"]]]
    ///		CollectionTraits: 
    ///		EnumSerializationMethod: ByUnderlyingValue
    ///	</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder" ,"0.6.0.0")]
	[System.Diagnostics.DebuggerNonUserCodeAttribute()]
	public class Comm_Core_Api_GenericObjects_Master_MEventKameponSheet_MEventKameponSheetObjectSerializer : MessagePackSerializer<Comm.Core.Api.GenericObjects.Master.MEventKameponSheet.MEventKameponSheetObject>
	{
		
		private MessagePackSerializer<string> _serializer0;
		
		private MessagePackSerializer<int> _serializer1;
		
		private MessagePackSerializer<global::Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject> _serializer2;
		
		/// <summary>
		///		Initializes a new instance of ObjectSerializer.
		///	</summary>
		///	<param name="context">
		///		A SerializationContext which will provide serializer.
		///	</param>
        public Comm_Core_Api_GenericObjects_Master_MEventKameponSheet_MEventKameponSheetObjectSerializer(MsgPack.Serialization.SerializationContext context) : 
				base(context)
		{
			global::MsgPack.Serialization.PolymorphismSchema schema0 = default(global::MsgPack.Serialization.PolymorphismSchema);
			schema0 = null;
			this._serializer0 = context.GetSerializer<string>(schema0);
			global::MsgPack.Serialization.PolymorphismSchema schema1 = default(global::MsgPack.Serialization.PolymorphismSchema);
			schema1 = null;
			this._serializer1 = context.GetSerializer<int>(schema1);
			global::MsgPack.Serialization.PolymorphismSchema schema2 = default(global::MsgPack.Serialization.PolymorphismSchema);
			schema2 = null;
			this._serializer2 = context.GetSerializer<global::Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject>(schema2);
		}
		
		protected override void PackToCore(global::MsgPack.Packer packer, global::Comm.Core.Api.GenericObjects.Master.MEventKameponSheet.MEventKameponSheetObject objectTree)
		{
            packer.PackMapHeader(5);
            this._serializer0.PackTo(packer, "event_id");
			this._serializer1.PackTo(packer, objectTree.event_id);
            this._serializer0.PackTo(packer, "kamepon_id");
			this._serializer1.PackTo(packer, objectTree.kamepon_id);
            this._serializer0.PackTo(packer, "kamepon_type");
			this._serializer1.PackTo(packer, objectTree.kamepon_type);
            this._serializer0.PackTo(packer, "max_count");
			this._serializer1.PackTo(packer, objectTree.max_count);
            this._serializer0.PackTo(packer, "reward");
			this._serializer2.PackTo(packer, objectTree.reward);
		}
		
		protected override global::Comm.Core.Api.GenericObjects.Master.MEventKameponSheet.MEventKameponSheetObject UnpackFromCore(global::MsgPack.Unpacker unpacker)
		{
            global::Comm.Core.Api.GenericObjects.Master.MEventKameponSheet.MEventKameponSheetObject result = default(global::Comm.Core.Api.GenericObjects.Master.MEventKameponSheet.MEventKameponSheetObject);
			result = new global::Comm.Core.Api.GenericObjects.Master.MEventKameponSheet.MEventKameponSheetObject();
			if (unpacker.IsArrayHeader)
			{
                int itemsCount = default(int);
                int unpackingItemCount = default(int);
                unpackingItemCount = 0;
                itemsCount = global::MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
				System.Nullable<int> local0 = default(System.Nullable<int>);
				local0 = default(System.Nullable<int>);
				if (unpackingItemCount < itemsCount)
				{
					local0 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MEventKameponSheet.MEventKameponSheetObject), "Int32 event_id");
				}
				if (local0.HasValue)
				{
					result.event_id = local0.Value;
				}
				unpackingItemCount = unpackingItemCount + 1;
				System.Nullable<int> local1 = default(System.Nullable<int>);
				local1 = default(System.Nullable<int>);
				if (unpackingItemCount < itemsCount)
				{
					local1 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MEventKameponSheet.MEventKameponSheetObject), "Int32 kamepon_id");
				}
				if (local1.HasValue)
				{
					result.kamepon_id = local1.Value;
				}
				unpackingItemCount = unpackingItemCount + 1;
				System.Nullable<int> local2 = default(System.Nullable<int>);
				local2 = default(System.Nullable<int>);
				if (unpackingItemCount < itemsCount)
				{
					local2 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MEventKameponSheet.MEventKameponSheetObject), "Int32 kamepon_type");
				}
				if (local2.HasValue)
				{
					result.kamepon_type = local2.Value;
				}
				unpackingItemCount = unpackingItemCount + 1;
				System.Nullable<int> local3 = default(System.Nullable<int>);
				local3 = default(System.Nullable<int>);
				if (unpackingItemCount < itemsCount)
				{
					local3 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MEventKameponSheet.MEventKameponSheetObject), "Int32 max_count");
				}
				if (local3.HasValue)
				{
					result.max_count = local3.Value;
				}
				unpackingItemCount = unpackingItemCount + 1;
				global::Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject local4 = default(global::Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject);
				local4 = null;
				if (unpackingItemCount < itemsCount)
				{
					if (!unpacker.Read())
					{
						throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(4);
					}
					if (!unpacker.IsArrayHeader && !unpacker.IsMapHeader)
					{
						local4 = _serializer2.UnpackFrom(unpacker);
					}
					else
					{
                        global::MsgPack.Unpacker subtreeUnpacker = default(global::MsgPack.Unpacker);
                        subtreeUnpacker = unpacker.ReadSubtree();
						try
						{
							local4 = _serializer2.UnpackFrom(subtreeUnpacker);
						}
						finally
						{
							if ((subtreeUnpacker != null))
							{
								subtreeUnpacker.Dispose();
							}
						}
					}
				}
				if ((local4 != null))
				{
					result.reward = local4;
				}
				unpackingItemCount = unpackingItemCount + 1;
			}
			else
			{
                int itemsCount = default(int);
                itemsCount = global::MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
                for (int i = 0; (i < itemsCount); i = (i + 1))
				{
					string memberName0 = default(string);
					memberName0 = null;
					string local5 = default(string);
					local5 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MEventKameponSheet.MEventKameponSheetObject), "MemberName");
					if ((local5 != null))
					{
						memberName0 = local5;
					}
					else
					{
						throw global::MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited("MemberName");
					}
					if ((memberName0 == "reward"))
					{
						global::Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject local6 = default(global::Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject);
						local6 = null;
						if (!unpacker.Read())
						{
							throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
						}
						if (!unpacker.IsArrayHeader && !unpacker.IsMapHeader)
						{
							local6 = _serializer2.UnpackFrom(unpacker);
						}
						else
						{
                            global::MsgPack.Unpacker subtreeUnpacker = default(global::MsgPack.Unpacker);
                            subtreeUnpacker = unpacker.ReadSubtree();
							try
							{
								local6 = _serializer2.UnpackFrom(subtreeUnpacker);
							}
							finally
							{
								if ((subtreeUnpacker != null))
								{
									subtreeUnpacker.Dispose();
								}
							}
						}
						if ((local6 != null))
						{
							result.reward = local6;
						}
					}
					else
					{
						if ((memberName0 == "max_count"))
						{
							System.Nullable<int> local7 = default(System.Nullable<int>);
							local7 = default(System.Nullable<int>);
							local7 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MEventKameponSheet.MEventKameponSheetObject), "Int32 max_count");
							if (local7.HasValue)
							{
								result.max_count = local7.Value;
							}
						}
						else
						{
							if ((memberName0 == "kamepon_type"))
							{
								System.Nullable<int> local8 = default(System.Nullable<int>);
								local8 = default(System.Nullable<int>);
								local8 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MEventKameponSheet.MEventKameponSheetObject), "Int32 kamepon_type");
								if (local8.HasValue)
								{
									result.kamepon_type = local8.Value;
								}
							}
							else
							{
								if ((memberName0 == "kamepon_id"))
								{
									System.Nullable<int> local9 = default(System.Nullable<int>);
									local9 = default(System.Nullable<int>);
									local9 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MEventKameponSheet.MEventKameponSheetObject), "Int32 kamepon_id");
									if (local9.HasValue)
									{
										result.kamepon_id = local9.Value;
									}
								}
								else
								{
									if ((memberName0 == "event_id"))
									{
										System.Nullable<int> local10 = default(System.Nullable<int>);
										local10 = default(System.Nullable<int>);
										local10 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MEventKameponSheet.MEventKameponSheetObject), "Int32 event_id");
										if (local10.HasValue)
										{
											result.event_id = local10.Value;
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
			else
			{
				return whenFalse;
			}
		}
	}

    /// <summary>
    ///		Optimized serializer(Packer/Unpacker) for the object graph which has following schema:
    ///		MemberInformations: 
    ///		[2,[["System.Int32","event_id"],["System.Int32","spot_id"]]]
    ///		CollectionTraits: 
    ///		EnumSerializationMethod: ByUnderlyingValue
    ///	</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder" ,"0.6.0.0")]
	[System.Diagnostics.DebuggerNonUserCodeAttribute()]
	public class Comm_Core_Api_GenericObjects_Master_MEventOutingSpot_MEventOutingSpotObjectSerializer : MessagePackSerializer<Comm.Core.Api.GenericObjects.Master.MEventOutingSpot.MEventOutingSpotObject>
	{
		
		private MessagePackSerializer<string> _serializer0;
		
		private MessagePackSerializer<int> _serializer1;
		
		/// <summary>
		///		Initializes a new instance of ObjectSerializer.
		///	</summary>
		///	<param name="context">
		///		A SerializationContext which will provide serializer.
		///	</param>
        public Comm_Core_Api_GenericObjects_Master_MEventOutingSpot_MEventOutingSpotObjectSerializer(MsgPack.Serialization.SerializationContext context) : 
				base(context)
		{
			global::MsgPack.Serialization.PolymorphismSchema schema0 = default(global::MsgPack.Serialization.PolymorphismSchema);
			schema0 = null;
			this._serializer0 = context.GetSerializer<string>(schema0);
			global::MsgPack.Serialization.PolymorphismSchema schema1 = default(global::MsgPack.Serialization.PolymorphismSchema);
			schema1 = null;
			this._serializer1 = context.GetSerializer<int>(schema1);
		}
		
		protected override void PackToCore(global::MsgPack.Packer packer, global::Comm.Core.Api.GenericObjects.Master.MEventOutingSpot.MEventOutingSpotObject objectTree)
		{
            packer.PackMapHeader(2);
            this._serializer0.PackTo(packer, "event_id");
			this._serializer1.PackTo(packer, objectTree.event_id);
            this._serializer0.PackTo(packer, "spot_id");
			this._serializer1.PackTo(packer, objectTree.spot_id);
		}
		
		protected override global::Comm.Core.Api.GenericObjects.Master.MEventOutingSpot.MEventOutingSpotObject UnpackFromCore(global::MsgPack.Unpacker unpacker)
		{
            global::Comm.Core.Api.GenericObjects.Master.MEventOutingSpot.MEventOutingSpotObject result = default(global::Comm.Core.Api.GenericObjects.Master.MEventOutingSpot.MEventOutingSpotObject);
			result = new global::Comm.Core.Api.GenericObjects.Master.MEventOutingSpot.MEventOutingSpotObject();
			if (unpacker.IsArrayHeader)
			{
                int itemsCount = default(int);
                int unpackingItemCount = default(int);
                unpackingItemCount = 0;
                itemsCount = global::MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
				System.Nullable<int> local0 = default(System.Nullable<int>);
				local0 = default(System.Nullable<int>);
				if (unpackingItemCount < itemsCount)
				{
					local0 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MEventOutingSpot.MEventOutingSpotObject), "Int32 event_id");
				}
				if (local0.HasValue)
				{
					result.event_id = local0.Value;
				}
				unpackingItemCount = unpackingItemCount + 1;
				System.Nullable<int> local1 = default(System.Nullable<int>);
				local1 = default(System.Nullable<int>);
				if (unpackingItemCount < itemsCount)
				{
					local1 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MEventOutingSpot.MEventOutingSpotObject), "Int32 spot_id");
				}
				if (local1.HasValue)
				{
					result.spot_id = local1.Value;
				}
				unpackingItemCount = unpackingItemCount + 1;
			}
			else
			{
                int itemsCount = default(int);
                itemsCount = global::MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
                for (int i = 0; (i < itemsCount); i = (i + 1))
				{
					string memberName0 = default(string);
					memberName0 = null;
					string local2 = default(string);
					local2 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MEventOutingSpot.MEventOutingSpotObject), "MemberName");
					if ((local2 != null))
					{
						memberName0 = local2;
					}
					else
					{
						throw global::MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited("MemberName");
					}
					if ((memberName0 == "spot_id"))
					{
						System.Nullable<int> local3 = default(System.Nullable<int>);
						local3 = default(System.Nullable<int>);
						local3 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MEventOutingSpot.MEventOutingSpotObject), "Int32 spot_id");
						if (local3.HasValue)
						{
							result.spot_id = local3.Value;
						}
					}
					else
					{
						if ((memberName0 == "event_id"))
						{
							System.Nullable<int> local4 = default(System.Nullable<int>);
							local4 = default(System.Nullable<int>);
							local4 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MEventOutingSpot.MEventOutingSpotObject), "Int32 event_id");
							if (local4.HasValue)
							{
								result.event_id = local4.Value;
							}
						}
						else
						{
							unpacker.Skip();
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
			else
			{
				return whenFalse;
			}
		}
	}
}
