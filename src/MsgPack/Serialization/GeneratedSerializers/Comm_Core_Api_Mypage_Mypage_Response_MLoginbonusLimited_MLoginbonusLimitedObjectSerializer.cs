namespace MsgPack.Serialization.GeneratedSerializers {
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
	[System.Diagnostics.DebuggerNonUserCodeAttribute()]
	public class Comm_Core_Api_Mypage_Mypage_Response_MLoginbonusLimited_MLoginbonusLimitedObjectSerializer : MessagePackSerializer<Comm.Core.Api.Mypage.Mypage.Response.MLoginbonusLimited.MLoginbonusLimitedObject> {
		
		private MessagePackSerializer<string> _serializer0;
		
		private MessagePackSerializer<int> _serializer1;
		
		private MessagePackSerializer<uint> _serializer2;
		
		private MessagePackSerializer<System.Nullable<int>> _serializer3;
		
		public Comm_Core_Api_Mypage_Mypage_Response_MLoginbonusLimited_MLoginbonusLimitedObjectSerializer(SerializationContext context) : 
				base(context) {
			MsgPack.Serialization.PolymorphismSchema schema0 = default(MsgPack.Serialization.PolymorphismSchema);
			schema0 = null;
			this._serializer0 = context.GetSerializer<string>(schema0);
			MsgPack.Serialization.PolymorphismSchema schema1 = default(MsgPack.Serialization.PolymorphismSchema);
			schema1 = null;
			this._serializer1 = context.GetSerializer<int>(schema1);
			MsgPack.Serialization.PolymorphismSchema schema2 = default(MsgPack.Serialization.PolymorphismSchema);
			schema2 = null;
			this._serializer2 = context.GetSerializer<uint>(schema2);
			MsgPack.Serialization.PolymorphismSchema schema3 = default(MsgPack.Serialization.PolymorphismSchema);
			schema3 = null;
			this._serializer3 = context.GetSerializer<System.Nullable<int>>(schema3);
		}
		
		protected override void PackToCore(MsgPack.Packer packer, Comm.Core.Api.Mypage.Mypage.Response.MLoginbonusLimited.MLoginbonusLimitedObject objectTree) {
			packer.PackMapHeader(11);
			this._serializer0.PackTo(packer, "ed_date");
			this._serializer0.PackTo(packer, objectTree.ed_date);
			this._serializer0.PackTo(packer, "login_limited_count");
			this._serializer1.PackTo(packer, objectTree.login_limited_count);
			this._serializer0.PackTo(packer, "loginbonus_limited_id");
			this._serializer1.PackTo(packer, objectTree.loginbonus_limited_id);
			this._serializer0.PackTo(packer, "loginbonus_limited_resource_no");
			this._serializer2.PackTo(packer, objectTree.loginbonus_limited_resource_no);
			this._serializer0.PackTo(packer, "num");
			this._serializer1.PackTo(packer, objectTree.num);
			this._serializer0.PackTo(packer, "op_date");
			this._serializer0.PackTo(packer, objectTree.op_date);
			this._serializer0.PackTo(packer, "option_id");
			this._serializer3.PackTo(packer, objectTree.option_id);
			this._serializer0.PackTo(packer, "post_filename");
			this._serializer1.PackTo(packer, objectTree.post_filename);
			this._serializer0.PackTo(packer, "pre_filename");
			this._serializer1.PackTo(packer, objectTree.pre_filename);
			this._serializer0.PackTo(packer, "serif");
			this._serializer0.PackTo(packer, objectTree.serif);
			this._serializer0.PackTo(packer, "type");
			this._serializer1.PackTo(packer, objectTree.type);
		}
		
		protected override Comm.Core.Api.Mypage.Mypage.Response.MLoginbonusLimited.MLoginbonusLimitedObject UnpackFromCore(MsgPack.Unpacker unpacker) {
			Comm.Core.Api.Mypage.Mypage.Response.MLoginbonusLimited.MLoginbonusLimitedObject result = default(Comm.Core.Api.Mypage.Mypage.Response.MLoginbonusLimited.MLoginbonusLimitedObject);
			result = new Comm.Core.Api.Mypage.Mypage.Response.MLoginbonusLimited.MLoginbonusLimitedObject();
			if (unpacker.IsArrayHeader) {
				int unpackingCollectionIndex = default(int);
				unpackingCollectionIndex = 0;
				int itemsCount = default(int);
				itemsCount = MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
				string nullable0 = default(string);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable0 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Mypage.Mypage.Response.MLoginbonusLimited.MLoginbonusLimitedObject), "System.String ed_date");
				}
				if ((nullable0 != null)) {
					result.ed_date = nullable0;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				System.Nullable<int> nullable1 = default(System.Nullable<int>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable1 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Mypage.Mypage.Response.MLoginbonusLimited.MLoginbonusLimitedObject), "Int32 login_limited_count");
				}
				if (nullable1.HasValue) {
					result.login_limited_count = nullable1.Value;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				System.Nullable<int> nullable2 = default(System.Nullable<int>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable2 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Mypage.Mypage.Response.MLoginbonusLimited.MLoginbonusLimitedObject), "Int32 loginbonus_limited_id");
				}
				if (nullable2.HasValue) {
					result.loginbonus_limited_id = nullable2.Value;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				System.Nullable<uint> nullable3 = default(System.Nullable<uint>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable3 = MsgPack.Serialization.UnpackHelpers.UnpackNullableUInt32Value(unpacker, typeof(Comm.Core.Api.Mypage.Mypage.Response.MLoginbonusLimited.MLoginbonusLimitedObject), "UInt32 loginbonus_limited_resource_no");
				}
				if (nullable3.HasValue) {
					result.loginbonus_limited_resource_no = nullable3.Value;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				System.Nullable<int> nullable4 = default(System.Nullable<int>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable4 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Mypage.Mypage.Response.MLoginbonusLimited.MLoginbonusLimitedObject), "Int32 num");
				}
				if (nullable4.HasValue) {
					result.num = nullable4.Value;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				string nullable5 = default(string);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable5 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Mypage.Mypage.Response.MLoginbonusLimited.MLoginbonusLimitedObject), "System.String op_date");
				}
				if ((nullable5 != null)) {
					result.op_date = nullable5;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				System.Nullable<int> nullable6 = default(System.Nullable<int>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable6 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Mypage.Mypage.Response.MLoginbonusLimited.MLoginbonusLimitedObject), "System.Nullable`1[System.Int32] option_id");
				}
				if (nullable6.HasValue) {
					result.option_id = nullable6;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				System.Nullable<int> nullable7 = default(System.Nullable<int>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable7 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Mypage.Mypage.Response.MLoginbonusLimited.MLoginbonusLimitedObject), "Int32 post_filename");
				}
				if (nullable7.HasValue) {
					result.post_filename = nullable7.Value;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				System.Nullable<int> nullable8 = default(System.Nullable<int>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable8 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Mypage.Mypage.Response.MLoginbonusLimited.MLoginbonusLimitedObject), "Int32 pre_filename");
				}
				if (nullable8.HasValue) {
					result.pre_filename = nullable8.Value;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				string nullable9 = default(string);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable9 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Mypage.Mypage.Response.MLoginbonusLimited.MLoginbonusLimitedObject), "System.String serif");
				}
				if ((nullable9 != null)) {
					result.serif = nullable9;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				System.Nullable<int> nullable10 = default(System.Nullable<int>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable10 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Mypage.Mypage.Response.MLoginbonusLimited.MLoginbonusLimitedObject), "Int32 type");
				}
				if (nullable10.HasValue) {
					result.type = nullable10.Value;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
			}
			else {
				int itemsCount1 = default(int);
				itemsCount1 = MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
				for (int unpackingCollectionIndex1 = 0; (unpackingCollectionIndex1 < itemsCount1); unpackingCollectionIndex1 = (unpackingCollectionIndex1 + 1)) {
					string memberName = default(string);
					string unpackHelperVariable = default(string);
					unpackHelperVariable = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Mypage.Mypage.Response.MLoginbonusLimited.MLoginbonusLimitedObject), "MemberName");
					if ((unpackHelperVariable != null)) {
						memberName = unpackHelperVariable;
					}
					else {
						throw MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited("MemberName");
					}
					if ((memberName == "type")) {
						System.Nullable<int> nullable11 = default(System.Nullable<int>);
						nullable11 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Mypage.Mypage.Response.MLoginbonusLimited.MLoginbonusLimitedObject), "Int32 type");
						if (nullable11.HasValue) {
							result.type = nullable11.Value;
						}
					}
					else {
						if ((memberName == "serif")) {
							string nullable12 = default(string);
							nullable12 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Mypage.Mypage.Response.MLoginbonusLimited.MLoginbonusLimitedObject), "System.String serif");
							if ((nullable12 != null)) {
								result.serif = nullable12;
							}
						}
						else {
							if ((memberName == "pre_filename")) {
								System.Nullable<int> nullable13 = default(System.Nullable<int>);
								nullable13 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Mypage.Mypage.Response.MLoginbonusLimited.MLoginbonusLimitedObject), "Int32 pre_filename");
								if (nullable13.HasValue) {
									result.pre_filename = nullable13.Value;
								}
							}
							else {
								if ((memberName == "post_filename")) {
									System.Nullable<int> nullable14 = default(System.Nullable<int>);
									nullable14 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Mypage.Mypage.Response.MLoginbonusLimited.MLoginbonusLimitedObject), "Int32 post_filename");
									if (nullable14.HasValue) {
										result.post_filename = nullable14.Value;
									}
								}
								else {
									if ((memberName == "option_id")) {
										System.Nullable<int> nullable15 = default(System.Nullable<int>);
										nullable15 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Mypage.Mypage.Response.MLoginbonusLimited.MLoginbonusLimitedObject), "System.Nullable`1[System.Int32] option_id");
										if (nullable15.HasValue) {
											result.option_id = nullable15;
										}
									}
									else {
										if ((memberName == "op_date")) {
											string nullable16 = default(string);
											nullable16 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Mypage.Mypage.Response.MLoginbonusLimited.MLoginbonusLimitedObject), "System.String op_date");
											if ((nullable16 != null)) {
												result.op_date = nullable16;
											}
										}
										else {
											if ((memberName == "num")) {
												System.Nullable<int> nullable17 = default(System.Nullable<int>);
												nullable17 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Mypage.Mypage.Response.MLoginbonusLimited.MLoginbonusLimitedObject), "Int32 num");
												if (nullable17.HasValue) {
													result.num = nullable17.Value;
												}
											}
											else {
												if ((memberName == "loginbonus_limited_resource_no")) {
													System.Nullable<uint> nullable18 = default(System.Nullable<uint>);
													nullable18 = MsgPack.Serialization.UnpackHelpers.UnpackNullableUInt32Value(unpacker, typeof(Comm.Core.Api.Mypage.Mypage.Response.MLoginbonusLimited.MLoginbonusLimitedObject), "UInt32 loginbonus_limited_resource_no");
													if (nullable18.HasValue) {
														result.loginbonus_limited_resource_no = nullable18.Value;
													}
												}
												else {
													if ((memberName == "loginbonus_limited_id")) {
														System.Nullable<int> nullable19 = default(System.Nullable<int>);
														nullable19 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Mypage.Mypage.Response.MLoginbonusLimited.MLoginbonusLimitedObject), "Int32 loginbonus_limited_id");
														if (nullable19.HasValue) {
															result.loginbonus_limited_id = nullable19.Value;
														}
													}
													else {
														if ((memberName == "login_limited_count")) {
															System.Nullable<int> nullable20 = default(System.Nullable<int>);
															nullable20 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Mypage.Mypage.Response.MLoginbonusLimited.MLoginbonusLimitedObject), "Int32 login_limited_count");
															if (nullable20.HasValue) {
																result.login_limited_count = nullable20.Value;
															}
														}
														else {
															if ((memberName == "ed_date")) {
																string nullable21 = default(string);
																nullable21 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Mypage.Mypage.Response.MLoginbonusLimited.MLoginbonusLimitedObject), "System.String ed_date");
																if ((nullable21 != null)) {
																	result.ed_date = nullable21;
																}
															}
															else {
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
				}
			}
			return result;
		}
		
		private static T __Conditional<T>(bool condition, T whenTrue, T whenFalse) {
			if (condition) {
				return whenTrue;
			}
			else {
				return whenFalse;
			}
		}
	}
}
