namespace MsgPack.Serialization.GeneratedSerializers {
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
	[System.Diagnostics.DebuggerNonUserCodeAttribute()]
	public class Comm_Core_Api_GenericObjects_User_UBox_UBoxObjectSerializer : MessagePackSerializer<Comm.Core.Api.GenericObjects.User.UBox.UBoxObject> {
		
		private MessagePackSerializer<string> _serializer0;
		
		private MessagePackSerializer<long> _serializer1;
		
		private MessagePackSerializer<int> _serializer2;
		
		private MessagePackSerializer<System.Nullable<int>> _serializer3;
		
		public Comm_Core_Api_GenericObjects_User_UBox_UBoxObjectSerializer(SerializationContext context) : 
				base(context) {
			MsgPack.Serialization.PolymorphismSchema schema0 = default(MsgPack.Serialization.PolymorphismSchema);
			schema0 = null;
			this._serializer0 = context.GetSerializer<string>(schema0);
			MsgPack.Serialization.PolymorphismSchema schema1 = default(MsgPack.Serialization.PolymorphismSchema);
			schema1 = null;
			this._serializer1 = context.GetSerializer<long>(schema1);
			MsgPack.Serialization.PolymorphismSchema schema2 = default(MsgPack.Serialization.PolymorphismSchema);
			schema2 = null;
			this._serializer2 = context.GetSerializer<int>(schema2);
			MsgPack.Serialization.PolymorphismSchema schema3 = default(MsgPack.Serialization.PolymorphismSchema);
			schema3 = null;
			this._serializer3 = context.GetSerializer<System.Nullable<int>>(schema3);
		}
		
		protected override void PackToCore(MsgPack.Packer packer, Comm.Core.Api.GenericObjects.User.UBox.UBoxObject objectTree) {
			packer.PackMapHeader(8);
			this._serializer0.PackTo(packer, "box_no");
			this._serializer1.PackTo(packer, objectTree.box_no);
			this._serializer0.PackTo(packer, "in_date");
			this._serializer0.PackTo(packer, objectTree.in_date);
			this._serializer0.PackTo(packer, "limit_date");
			this._serializer0.PackTo(packer, objectTree.limit_date);
			this._serializer0.PackTo(packer, "message");
			this._serializer0.PackTo(packer, objectTree.message);
			this._serializer0.PackTo(packer, "new_flag");
			this._serializer2.PackTo(packer, objectTree.new_flag);
			this._serializer0.PackTo(packer, "num");
			this._serializer2.PackTo(packer, objectTree.num);
			this._serializer0.PackTo(packer, "option_id");
			this._serializer3.PackTo(packer, objectTree.option_id);
			this._serializer0.PackTo(packer, "type");
			this._serializer2.PackTo(packer, objectTree.type);
		}
		
		protected override Comm.Core.Api.GenericObjects.User.UBox.UBoxObject UnpackFromCore(MsgPack.Unpacker unpacker) {
			Comm.Core.Api.GenericObjects.User.UBox.UBoxObject result = default(Comm.Core.Api.GenericObjects.User.UBox.UBoxObject);
			result = new Comm.Core.Api.GenericObjects.User.UBox.UBoxObject();
			if (unpacker.IsArrayHeader) {
				int unpackingCollectionIndex = default(int);
				unpackingCollectionIndex = 0;
				int itemsCount = default(int);
				itemsCount = MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
				System.Nullable<long> nullable0 = default(System.Nullable<long>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable0 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt64Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UBox.UBoxObject), "Int64 box_no");
				}
				if (nullable0.HasValue) {
					result.box_no = nullable0.Value;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				string nullable1 = default(string);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable1 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UBox.UBoxObject), "System.String in_date");
				}
				if ((nullable1 != null)) {
					result.in_date = nullable1;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				string nullable2 = default(string);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable2 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UBox.UBoxObject), "System.String limit_date");
				}
				if ((nullable2 != null)) {
					result.limit_date = nullable2;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				string nullable3 = default(string);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable3 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UBox.UBoxObject), "System.String message");
				}
				if ((nullable3 != null)) {
					result.message = nullable3;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				System.Nullable<int> nullable4 = default(System.Nullable<int>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable4 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UBox.UBoxObject), "Int32 new_flag");
				}
				if (nullable4.HasValue) {
					result.new_flag = nullable4.Value;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				System.Nullable<int> nullable5 = default(System.Nullable<int>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable5 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UBox.UBoxObject), "Int32 num");
				}
				if (nullable5.HasValue) {
					result.num = nullable5.Value;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				System.Nullable<int> nullable6 = default(System.Nullable<int>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable6 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UBox.UBoxObject), "System.Nullable`1[System.Int32] option_id");
				}
				if (nullable6.HasValue) {
					result.option_id = nullable6;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				System.Nullable<int> nullable7 = default(System.Nullable<int>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable7 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UBox.UBoxObject), "Int32 type");
				}
				if (nullable7.HasValue) {
					result.type = nullable7.Value;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
			}
			else {
				int itemsCount1 = default(int);
				itemsCount1 = MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
				for (int unpackingCollectionIndex1 = 0; (unpackingCollectionIndex1 < itemsCount1); unpackingCollectionIndex1 = (unpackingCollectionIndex1 + 1)) {
					string memberName = default(string);
					string unpackHelperVariable = default(string);
					unpackHelperVariable = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UBox.UBoxObject), "MemberName");
					if ((unpackHelperVariable != null)) {
						memberName = unpackHelperVariable;
					}
					else {
						throw MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited("MemberName");
					}
					if ((memberName == "type")) {
						System.Nullable<int> nullable8 = default(System.Nullable<int>);
						nullable8 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UBox.UBoxObject), "Int32 type");
						if (nullable8.HasValue) {
							result.type = nullable8.Value;
						}
					}
					else {
						if ((memberName == "option_id")) {
							System.Nullable<int> nullable9 = default(System.Nullable<int>);
							nullable9 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UBox.UBoxObject), "System.Nullable`1[System.Int32] option_id");
							if (nullable9.HasValue) {
								result.option_id = nullable9;
							}
						}
						else {
							if ((memberName == "num")) {
								System.Nullable<int> nullable10 = default(System.Nullable<int>);
								nullable10 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UBox.UBoxObject), "Int32 num");
								if (nullable10.HasValue) {
									result.num = nullable10.Value;
								}
							}
							else {
								if ((memberName == "new_flag")) {
									System.Nullable<int> nullable11 = default(System.Nullable<int>);
									nullable11 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UBox.UBoxObject), "Int32 new_flag");
									if (nullable11.HasValue) {
										result.new_flag = nullable11.Value;
									}
								}
								else {
									if ((memberName == "message")) {
										string nullable12 = default(string);
										nullable12 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UBox.UBoxObject), "System.String message");
										if ((nullable12 != null)) {
											result.message = nullable12;
										}
									}
									else {
										if ((memberName == "limit_date")) {
											string nullable13 = default(string);
											nullable13 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UBox.UBoxObject), "System.String limit_date");
											if ((nullable13 != null)) {
												result.limit_date = nullable13;
											}
										}
										else {
											if ((memberName == "in_date")) {
												string nullable14 = default(string);
												nullable14 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UBox.UBoxObject), "System.String in_date");
												if ((nullable14 != null)) {
													result.in_date = nullable14;
												}
											}
											else {
												if ((memberName == "box_no")) {
													System.Nullable<long> nullable15 = default(System.Nullable<long>);
													nullable15 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt64Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UBox.UBoxObject), "Int64 box_no");
													if (nullable15.HasValue) {
														result.box_no = nullable15.Value;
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
