namespace MsgPack.Serialization.GeneratedSerializers {
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
	[System.Diagnostics.DebuggerNonUserCodeAttribute()]
	public class Comm_Core_Api_GenericObjects_User_UTaskLimited_UTaskLimitedObjectSerializer : MessagePackSerializer<Comm.Core.Api.GenericObjects.User.UTaskLimited.UTaskLimitedObject> {
		
		private MessagePackSerializer<string> _serializer0;
		
		private MessagePackSerializer<int> _serializer1;
		
		public Comm_Core_Api_GenericObjects_User_UTaskLimited_UTaskLimitedObjectSerializer(SerializationContext context) : 
				base(context) {
			MsgPack.Serialization.PolymorphismSchema schema0 = default(MsgPack.Serialization.PolymorphismSchema);
			schema0 = null;
			this._serializer0 = context.GetSerializer<string>(schema0);
			MsgPack.Serialization.PolymorphismSchema schema1 = default(MsgPack.Serialization.PolymorphismSchema);
			schema1 = null;
			this._serializer1 = context.GetSerializer<int>(schema1);
		}
		
		protected override void PackToCore(MsgPack.Packer packer, Comm.Core.Api.GenericObjects.User.UTaskLimited.UTaskLimitedObject objectTree) {
			packer.PackMapHeader(4);
			this._serializer0.PackTo(packer, "clear_count");
			this._serializer1.PackTo(packer, objectTree.clear_count);
			this._serializer0.PackTo(packer, "clear_flag");
			this._serializer1.PackTo(packer, objectTree.clear_flag);
			this._serializer0.PackTo(packer, "receipt_flag");
			this._serializer1.PackTo(packer, objectTree.receipt_flag);
			this._serializer0.PackTo(packer, "task_limited_id");
			this._serializer1.PackTo(packer, objectTree.task_limited_id);
		}
		
		protected override Comm.Core.Api.GenericObjects.User.UTaskLimited.UTaskLimitedObject UnpackFromCore(MsgPack.Unpacker unpacker) {
			Comm.Core.Api.GenericObjects.User.UTaskLimited.UTaskLimitedObject result = default(Comm.Core.Api.GenericObjects.User.UTaskLimited.UTaskLimitedObject);
			result = new Comm.Core.Api.GenericObjects.User.UTaskLimited.UTaskLimitedObject();
			if (unpacker.IsArrayHeader) {
				int unpackingCollectionIndex = default(int);
				unpackingCollectionIndex = 0;
				int itemsCount = default(int);
				itemsCount = MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
				System.Nullable<int> nullable0 = default(System.Nullable<int>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable0 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UTaskLimited.UTaskLimitedObject), "Int32 clear_count");
				}
				if (nullable0.HasValue) {
					result.clear_count = nullable0.Value;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				System.Nullable<int> nullable1 = default(System.Nullable<int>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable1 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UTaskLimited.UTaskLimitedObject), "Int32 clear_flag");
				}
				if (nullable1.HasValue) {
					result.clear_flag = nullable1.Value;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				System.Nullable<int> nullable2 = default(System.Nullable<int>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable2 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UTaskLimited.UTaskLimitedObject), "Int32 receipt_flag");
				}
				if (nullable2.HasValue) {
					result.receipt_flag = nullable2.Value;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				System.Nullable<int> nullable3 = default(System.Nullable<int>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable3 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UTaskLimited.UTaskLimitedObject), "Int32 task_limited_id");
				}
				if (nullable3.HasValue) {
					result.task_limited_id = nullable3.Value;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
			}
			else {
				int itemsCount1 = default(int);
				itemsCount1 = MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
				for (int unpackingCollectionIndex1 = 0; (unpackingCollectionIndex1 < itemsCount1); unpackingCollectionIndex1 = (unpackingCollectionIndex1 + 1)) {
					string memberName = default(string);
					string unpackHelperVariable = default(string);
					unpackHelperVariable = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UTaskLimited.UTaskLimitedObject), "MemberName");
					if ((unpackHelperVariable != null)) {
						memberName = unpackHelperVariable;
					}
					else {
						throw MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited("MemberName");
					}
					if ((memberName == "task_limited_id")) {
						System.Nullable<int> nullable4 = default(System.Nullable<int>);
						nullable4 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UTaskLimited.UTaskLimitedObject), "Int32 task_limited_id");
						if (nullable4.HasValue) {
							result.task_limited_id = nullable4.Value;
						}
					}
					else {
						if ((memberName == "receipt_flag")) {
							System.Nullable<int> nullable5 = default(System.Nullable<int>);
							nullable5 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UTaskLimited.UTaskLimitedObject), "Int32 receipt_flag");
							if (nullable5.HasValue) {
								result.receipt_flag = nullable5.Value;
							}
						}
						else {
							if ((memberName == "clear_flag")) {
								System.Nullable<int> nullable6 = default(System.Nullable<int>);
								nullable6 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UTaskLimited.UTaskLimitedObject), "Int32 clear_flag");
								if (nullable6.HasValue) {
									result.clear_flag = nullable6.Value;
								}
							}
							else {
								if ((memberName == "clear_count")) {
									System.Nullable<int> nullable7 = default(System.Nullable<int>);
									nullable7 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UTaskLimited.UTaskLimitedObject), "Int32 clear_count");
									if (nullable7.HasValue) {
										result.clear_count = nullable7.Value;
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
