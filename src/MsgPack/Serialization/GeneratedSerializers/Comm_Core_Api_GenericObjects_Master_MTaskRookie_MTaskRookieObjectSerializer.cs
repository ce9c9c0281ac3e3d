namespace MsgPack.Serialization.GeneratedSerializers {
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
	[System.Diagnostics.DebuggerNonUserCodeAttribute()]
	public class Comm_Core_Api_GenericObjects_Master_MTaskRookie_MTaskRookieObjectSerializer : MessagePackSerializer<Comm.Core.Api.GenericObjects.Master.MTaskRookie.MTaskRookieObject> {
		
		private MessagePackSerializer<string> _serializer0;
		
		private MessagePackSerializer<System.Nullable<int>> _serializer1;
		
		private MessagePackSerializer<Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject> _serializer2;
		
		private MessagePackSerializer<int> _serializer3;
		
		private MessagePackSerializer<System.Nullable<long>> _serializer4;
		
		public Comm_Core_Api_GenericObjects_Master_MTaskRookie_MTaskRookieObjectSerializer(SerializationContext context) : 
				base(context) {
			MsgPack.Serialization.PolymorphismSchema schema0 = default(MsgPack.Serialization.PolymorphismSchema);
			schema0 = null;
			this._serializer0 = context.GetSerializer<string>(schema0);
			MsgPack.Serialization.PolymorphismSchema schema1 = default(MsgPack.Serialization.PolymorphismSchema);
			schema1 = null;
			this._serializer1 = context.GetSerializer<System.Nullable<int>>(schema1);
			MsgPack.Serialization.PolymorphismSchema schema2 = default(MsgPack.Serialization.PolymorphismSchema);
			schema2 = null;
			this._serializer2 = context.GetSerializer<Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject>(schema2);
			MsgPack.Serialization.PolymorphismSchema schema3 = default(MsgPack.Serialization.PolymorphismSchema);
			schema3 = null;
			this._serializer3 = context.GetSerializer<int>(schema3);
			MsgPack.Serialization.PolymorphismSchema schema4 = default(MsgPack.Serialization.PolymorphismSchema);
			schema4 = null;
			this._serializer4 = context.GetSerializer<System.Nullable<long>>(schema4);
		}
		
		protected override void PackToCore(MsgPack.Packer packer, Comm.Core.Api.GenericObjects.Master.MTaskRookie.MTaskRookieObject objectTree) {
			packer.PackMapHeader(6);
			this._serializer0.PackTo(packer, "max_clear_count");
			this._serializer1.PackTo(packer, objectTree.max_clear_count);
			this._serializer0.PackTo(packer, "reward");
			this._serializer2.PackTo(packer, objectTree.reward);
			this._serializer0.PackTo(packer, "task_rookie_explanation_id");
			this._serializer3.PackTo(packer, objectTree.task_rookie_explanation_id);
			this._serializer0.PackTo(packer, "task_rookie_id");
			this._serializer3.PackTo(packer, objectTree.task_rookie_id);
			this._serializer0.PackTo(packer, "task_rookie_type");
			this._serializer3.PackTo(packer, objectTree.task_rookie_type);
			this._serializer0.PackTo(packer, "transition_link");
			this._serializer4.PackTo(packer, objectTree.transition_link);
		}
		
		protected override Comm.Core.Api.GenericObjects.Master.MTaskRookie.MTaskRookieObject UnpackFromCore(MsgPack.Unpacker unpacker) {
			Comm.Core.Api.GenericObjects.Master.MTaskRookie.MTaskRookieObject result = default(Comm.Core.Api.GenericObjects.Master.MTaskRookie.MTaskRookieObject);
			result = new Comm.Core.Api.GenericObjects.Master.MTaskRookie.MTaskRookieObject();
			if (unpacker.IsArrayHeader) {
				int unpackingCollectionIndex = default(int);
				unpackingCollectionIndex = 0;
				int itemsCount = default(int);
				itemsCount = MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
				System.Nullable<int> nullable0 = default(System.Nullable<int>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable0 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MTaskRookie.MTaskRookieObject), "System.Nullable`1[System.Int32] max_clear_count");
				}
				if (nullable0.HasValue) {
					result.max_clear_count = nullable0;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject nullable1 = default(Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject);
				if ((unpackingCollectionIndex < itemsCount)) {
					if ((unpacker.Read() == false)) {
						throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(1);
					}
					if (((unpacker.IsArrayHeader == false) 
								&& (unpacker.IsMapHeader == false))) {
						nullable1 = this._serializer2.UnpackFrom(unpacker);
					}
					else {
						MsgPack.Unpacker subtreeUnpacker = default(MsgPack.Unpacker);
						subtreeUnpacker = unpacker.ReadSubtree();
						try {
							nullable1 = this._serializer2.UnpackFrom(subtreeUnpacker);
						}
						finally {
							if ((subtreeUnpacker != null)) {
								subtreeUnpacker.Dispose();
							}
						}
					}
				}
				if ((nullable1 != null)) {
					result.reward = nullable1;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				System.Nullable<int> nullable2 = default(System.Nullable<int>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable2 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MTaskRookie.MTaskRookieObject), "Int32 task_rookie_explanation_id");
				}
				if (nullable2.HasValue) {
					result.task_rookie_explanation_id = nullable2.Value;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				System.Nullable<int> nullable3 = default(System.Nullable<int>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable3 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MTaskRookie.MTaskRookieObject), "Int32 task_rookie_id");
				}
				if (nullable3.HasValue) {
					result.task_rookie_id = nullable3.Value;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				System.Nullable<int> nullable4 = default(System.Nullable<int>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable4 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MTaskRookie.MTaskRookieObject), "Int32 task_rookie_type");
				}
				if (nullable4.HasValue) {
					result.task_rookie_type = nullable4.Value;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				System.Nullable<long> nullable5 = default(System.Nullable<long>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable5 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt64Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MTaskRookie.MTaskRookieObject), "System.Nullable`1[System.Int64] transition_link");
				}
				if (nullable5.HasValue) {
					result.transition_link = nullable5;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
			}
			else {
				int itemsCount1 = default(int);
				itemsCount1 = MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
				for (int unpackingCollectionIndex1 = 0; (unpackingCollectionIndex1 < itemsCount1); unpackingCollectionIndex1 = (unpackingCollectionIndex1 + 1)) {
					string memberName = default(string);
					string unpackHelperVariable = default(string);
					unpackHelperVariable = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MTaskRookie.MTaskRookieObject), "MemberName");
					if ((unpackHelperVariable != null)) {
						memberName = unpackHelperVariable;
					}
					else {
						throw MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited("MemberName");
					}
					if ((memberName == "transition_link")) {
						System.Nullable<long> nullable6 = default(System.Nullable<long>);
						nullable6 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt64Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MTaskRookie.MTaskRookieObject), "System.Nullable`1[System.Int64] transition_link");
						if (nullable6.HasValue) {
							result.transition_link = nullable6;
						}
					}
					else {
						if ((memberName == "task_rookie_type")) {
							System.Nullable<int> nullable7 = default(System.Nullable<int>);
							nullable7 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MTaskRookie.MTaskRookieObject), "Int32 task_rookie_type");
							if (nullable7.HasValue) {
								result.task_rookie_type = nullable7.Value;
							}
						}
						else {
							if ((memberName == "task_rookie_id")) {
								System.Nullable<int> nullable8 = default(System.Nullable<int>);
								nullable8 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MTaskRookie.MTaskRookieObject), "Int32 task_rookie_id");
								if (nullable8.HasValue) {
									result.task_rookie_id = nullable8.Value;
								}
							}
							else {
								if ((memberName == "task_rookie_explanation_id")) {
									System.Nullable<int> nullable9 = default(System.Nullable<int>);
									nullable9 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MTaskRookie.MTaskRookieObject), "Int32 task_rookie_explanation_id");
									if (nullable9.HasValue) {
										result.task_rookie_explanation_id = nullable9.Value;
									}
								}
								else {
									if ((memberName == "reward")) {
										Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject nullable10 = default(Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject);
										if ((unpacker.Read() == false)) {
											throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(unpackingCollectionIndex1);
										}
										if (((unpacker.IsArrayHeader == false) 
													&& (unpacker.IsMapHeader == false))) {
											nullable10 = this._serializer2.UnpackFrom(unpacker);
										}
										else {
											MsgPack.Unpacker subtreeUnpacker0 = default(MsgPack.Unpacker);
											subtreeUnpacker0 = unpacker.ReadSubtree();
											try {
												nullable10 = this._serializer2.UnpackFrom(subtreeUnpacker0);
											}
											finally {
												if ((subtreeUnpacker0 != null)) {
													subtreeUnpacker0.Dispose();
												}
											}
										}
										if ((nullable10 != null)) {
											result.reward = nullable10;
										}
									}
									else {
										if ((memberName == "max_clear_count")) {
											System.Nullable<int> nullable11 = default(System.Nullable<int>);
											nullable11 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MTaskRookie.MTaskRookieObject), "System.Nullable`1[System.Int32] max_clear_count");
											if (nullable11.HasValue) {
												result.max_clear_count = nullable11;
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
