namespace MsgPack.Serialization.GeneratedSerializers {
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
	[System.Diagnostics.DebuggerNonUserCodeAttribute()]
	public class Comm_Core_Api_GenericObjects_User_UWorkspot_UWorkspotObjectSerializer : MessagePackSerializer<Comm.Core.Api.GenericObjects.User.UWorkspot.UWorkspotObject> {
		
		private MessagePackSerializer<string> _serializer0;
		
		private MessagePackSerializer<int> _serializer1;
		
		public Comm_Core_Api_GenericObjects_User_UWorkspot_UWorkspotObjectSerializer(SerializationContext context) : 
				base(context) {
			MsgPack.Serialization.PolymorphismSchema schema0 = default(MsgPack.Serialization.PolymorphismSchema);
			schema0 = null;
			this._serializer0 = context.GetSerializer<string>(schema0);
			MsgPack.Serialization.PolymorphismSchema schema1 = default(MsgPack.Serialization.PolymorphismSchema);
			schema1 = null;
			this._serializer1 = context.GetSerializer<int>(schema1);
		}
		
		protected override void PackToCore(MsgPack.Packer packer, Comm.Core.Api.GenericObjects.User.UWorkspot.UWorkspotObject objectTree) {
			packer.PackMapHeader(4);
			this._serializer0.PackTo(packer, "limited_date");
			this._serializer0.PackTo(packer, objectTree.limited_date);
			this._serializer0.PackTo(packer, "new_flag");
			this._serializer1.PackTo(packer, objectTree.new_flag);
			this._serializer0.PackTo(packer, "workarea_id");
			this._serializer1.PackTo(packer, objectTree.workarea_id);
			this._serializer0.PackTo(packer, "workspot_id");
			this._serializer1.PackTo(packer, objectTree.workspot_id);
		}
		
		protected override Comm.Core.Api.GenericObjects.User.UWorkspot.UWorkspotObject UnpackFromCore(MsgPack.Unpacker unpacker) {
			Comm.Core.Api.GenericObjects.User.UWorkspot.UWorkspotObject result = default(Comm.Core.Api.GenericObjects.User.UWorkspot.UWorkspotObject);
			result = new Comm.Core.Api.GenericObjects.User.UWorkspot.UWorkspotObject();
			if (unpacker.IsArrayHeader) {
				int unpackingCollectionIndex = default(int);
				unpackingCollectionIndex = 0;
				int itemsCount = default(int);
				itemsCount = MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
				string nullable0 = default(string);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable0 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UWorkspot.UWorkspotObject), "System.String limited_date");
				}
				if ((nullable0 != null)) {
					result.limited_date = nullable0;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				System.Nullable<int> nullable1 = default(System.Nullable<int>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable1 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UWorkspot.UWorkspotObject), "Int32 new_flag");
				}
				if (nullable1.HasValue) {
					result.new_flag = nullable1.Value;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				System.Nullable<int> nullable2 = default(System.Nullable<int>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable2 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UWorkspot.UWorkspotObject), "Int32 workarea_id");
				}
				if (nullable2.HasValue) {
					result.workarea_id = nullable2.Value;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				System.Nullable<int> nullable3 = default(System.Nullable<int>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable3 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UWorkspot.UWorkspotObject), "Int32 workspot_id");
				}
				if (nullable3.HasValue) {
					result.workspot_id = nullable3.Value;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
			}
			else {
				int itemsCount1 = default(int);
				itemsCount1 = MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
				for (int unpackingCollectionIndex1 = 0; (unpackingCollectionIndex1 < itemsCount1); unpackingCollectionIndex1 = (unpackingCollectionIndex1 + 1)) {
					string memberName = default(string);
					string unpackHelperVariable = default(string);
					unpackHelperVariable = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UWorkspot.UWorkspotObject), "MemberName");
					if ((unpackHelperVariable != null)) {
						memberName = unpackHelperVariable;
					}
					else {
						throw MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited("MemberName");
					}
					if ((memberName == "workspot_id")) {
						System.Nullable<int> nullable4 = default(System.Nullable<int>);
						nullable4 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UWorkspot.UWorkspotObject), "Int32 workspot_id");
						if (nullable4.HasValue) {
							result.workspot_id = nullable4.Value;
						}
					}
					else {
						if ((memberName == "workarea_id")) {
							System.Nullable<int> nullable5 = default(System.Nullable<int>);
							nullable5 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UWorkspot.UWorkspotObject), "Int32 workarea_id");
							if (nullable5.HasValue) {
								result.workarea_id = nullable5.Value;
							}
						}
						else {
							if ((memberName == "new_flag")) {
								System.Nullable<int> nullable6 = default(System.Nullable<int>);
								nullable6 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UWorkspot.UWorkspotObject), "Int32 new_flag");
								if (nullable6.HasValue) {
									result.new_flag = nullable6.Value;
								}
							}
							else {
								if ((memberName == "limited_date")) {
									string nullable7 = default(string);
									nullable7 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UWorkspot.UWorkspotObject), "System.String limited_date");
									if ((nullable7 != null)) {
										result.limited_date = nullable7;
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
