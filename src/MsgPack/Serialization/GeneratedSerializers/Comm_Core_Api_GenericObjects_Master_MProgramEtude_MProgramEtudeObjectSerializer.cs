namespace MsgPack.Serialization.GeneratedSerializers {
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
	[System.Diagnostics.DebuggerNonUserCodeAttribute()]
	public class Comm_Core_Api_GenericObjects_Master_MProgramEtude_MProgramEtudeObjectSerializer : MessagePackSerializer<Comm.Core.Api.GenericObjects.Master.MProgramEtude.MProgramEtudeObject> {
		
		private MessagePackSerializer<string> _serializer0;
		
		private MessagePackSerializer<System.Nullable<int>> _serializer1;
		
		private MessagePackSerializer<int> _serializer2;
		
		private MessagePackSerializer<string[]> _serializer3;
		
		public Comm_Core_Api_GenericObjects_Master_MProgramEtude_MProgramEtudeObjectSerializer(SerializationContext context) : 
				base(context) {
			MsgPack.Serialization.PolymorphismSchema schema0 = default(MsgPack.Serialization.PolymorphismSchema);
			schema0 = null;
			this._serializer0 = context.GetSerializer<string>(schema0);
			MsgPack.Serialization.PolymorphismSchema schema1 = default(MsgPack.Serialization.PolymorphismSchema);
			schema1 = null;
			this._serializer1 = context.GetSerializer<System.Nullable<int>>(schema1);
			MsgPack.Serialization.PolymorphismSchema schema2 = default(MsgPack.Serialization.PolymorphismSchema);
			schema2 = null;
			this._serializer2 = context.GetSerializer<int>(schema2);
			MsgPack.Serialization.PolymorphismSchema schema3 = default(MsgPack.Serialization.PolymorphismSchema);
			schema3 = null;
			this._serializer3 = context.GetSerializer<string[]>(schema3);
		}
		
		protected override void PackToCore(MsgPack.Packer packer, Comm.Core.Api.GenericObjects.Master.MProgramEtude.MProgramEtudeObject objectTree) {
			packer.PackMapHeader(8);
			this._serializer0.PackTo(packer, "appearance_serif_id");
			this._serializer1.PackTo(packer, objectTree.appearance_serif_id);
			this._serializer0.PackTo(packer, "boss_resource_string");
			this._serializer0.PackTo(packer, objectTree.boss_resource_string);
			this._serializer0.PackTo(packer, "defeat_serif_id");
			this._serializer1.PackTo(packer, objectTree.defeat_serif_id);
			this._serializer0.PackTo(packer, "etude_id");
			this._serializer2.PackTo(packer, objectTree.etude_id);
			this._serializer0.PackTo(packer, "etude_name_id");
			this._serializer2.PackTo(packer, objectTree.etude_name_id);
			this._serializer0.PackTo(packer, "max_etude_level");
			this._serializer2.PackTo(packer, objectTree.max_etude_level);
			this._serializer0.PackTo(packer, "program_id");
			this._serializer2.PackTo(packer, objectTree.program_id);
			this._serializer0.PackTo(packer, "sdchara_resource_list");
			this._serializer3.PackTo(packer, objectTree.sdchara_resource_list);
		}
		
		protected override Comm.Core.Api.GenericObjects.Master.MProgramEtude.MProgramEtudeObject UnpackFromCore(MsgPack.Unpacker unpacker) {
			Comm.Core.Api.GenericObjects.Master.MProgramEtude.MProgramEtudeObject result = default(Comm.Core.Api.GenericObjects.Master.MProgramEtude.MProgramEtudeObject);
			result = new Comm.Core.Api.GenericObjects.Master.MProgramEtude.MProgramEtudeObject();
			if (unpacker.IsArrayHeader) {
				int unpackingCollectionIndex = default(int);
				unpackingCollectionIndex = 0;
				int itemsCount = default(int);
				itemsCount = MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
				System.Nullable<int> nullable0 = default(System.Nullable<int>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable0 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MProgramEtude.MProgramEtudeObject), "System.Nullable`1[System.Int32] appearance_serif_id");
				}
				if (nullable0.HasValue) {
					result.appearance_serif_id = nullable0;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				string nullable1 = default(string);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable1 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MProgramEtude.MProgramEtudeObject), "System.String boss_resource_string");
				}
				if ((nullable1 != null)) {
					result.boss_resource_string = nullable1;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				System.Nullable<int> nullable2 = default(System.Nullable<int>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable2 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MProgramEtude.MProgramEtudeObject), "System.Nullable`1[System.Int32] defeat_serif_id");
				}
				if (nullable2.HasValue) {
					result.defeat_serif_id = nullable2;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				System.Nullable<int> nullable3 = default(System.Nullable<int>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable3 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MProgramEtude.MProgramEtudeObject), "Int32 etude_id");
				}
				if (nullable3.HasValue) {
					result.etude_id = nullable3.Value;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				System.Nullable<int> nullable4 = default(System.Nullable<int>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable4 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MProgramEtude.MProgramEtudeObject), "Int32 etude_name_id");
				}
				if (nullable4.HasValue) {
					result.etude_name_id = nullable4.Value;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				System.Nullable<int> nullable5 = default(System.Nullable<int>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable5 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MProgramEtude.MProgramEtudeObject), "Int32 max_etude_level");
				}
				if (nullable5.HasValue) {
					result.max_etude_level = nullable5.Value;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				System.Nullable<int> nullable6 = default(System.Nullable<int>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable6 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MProgramEtude.MProgramEtudeObject), "Int32 program_id");
				}
				if (nullable6.HasValue) {
					result.program_id = nullable6.Value;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				string[] nullable7 = default(string[]);
				if ((unpackingCollectionIndex < itemsCount)) {
					if ((unpacker.Read() == false)) {
						throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(7);
					}
					if (((unpacker.IsArrayHeader == false) 
								&& (unpacker.IsMapHeader == false))) {
						nullable7 = this._serializer3.UnpackFrom(unpacker);
					}
					else {
						MsgPack.Unpacker subtreeUnpacker = default(MsgPack.Unpacker);
						subtreeUnpacker = unpacker.ReadSubtree();
						try {
							nullable7 = this._serializer3.UnpackFrom(subtreeUnpacker);
						}
						finally {
							if ((subtreeUnpacker != null)) {
								subtreeUnpacker.Dispose();
							}
						}
					}
				}
				if ((nullable7 != null)) {
					result.sdchara_resource_list = nullable7;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
			}
			else {
				int itemsCount1 = default(int);
				itemsCount1 = MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
				for (int unpackingCollectionIndex1 = 0; (unpackingCollectionIndex1 < itemsCount1); unpackingCollectionIndex1 = (unpackingCollectionIndex1 + 1)) {
					string memberName = default(string);
					string unpackHelperVariable = default(string);
					unpackHelperVariable = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MProgramEtude.MProgramEtudeObject), "MemberName");
					if ((unpackHelperVariable != null)) {
						memberName = unpackHelperVariable;
					}
					else {
						throw MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited("MemberName");
					}
					if ((memberName == "sdchara_resource_list")) {
						string[] nullable8 = default(string[]);
						if ((unpacker.Read() == false)) {
							throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(unpackingCollectionIndex1);
						}
						if (((unpacker.IsArrayHeader == false) 
									&& (unpacker.IsMapHeader == false))) {
							nullable8 = this._serializer3.UnpackFrom(unpacker);
						}
						else {
							MsgPack.Unpacker subtreeUnpacker0 = default(MsgPack.Unpacker);
							subtreeUnpacker0 = unpacker.ReadSubtree();
							try {
								nullable8 = this._serializer3.UnpackFrom(subtreeUnpacker0);
							}
							finally {
								if ((subtreeUnpacker0 != null)) {
									subtreeUnpacker0.Dispose();
								}
							}
						}
						if ((nullable8 != null)) {
							result.sdchara_resource_list = nullable8;
						}
					}
					else {
						if ((memberName == "program_id")) {
							System.Nullable<int> nullable9 = default(System.Nullable<int>);
							nullable9 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MProgramEtude.MProgramEtudeObject), "Int32 program_id");
							if (nullable9.HasValue) {
								result.program_id = nullable9.Value;
							}
						}
						else {
							if ((memberName == "max_etude_level")) {
								System.Nullable<int> nullable10 = default(System.Nullable<int>);
								nullable10 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MProgramEtude.MProgramEtudeObject), "Int32 max_etude_level");
								if (nullable10.HasValue) {
									result.max_etude_level = nullable10.Value;
								}
							}
							else {
								if ((memberName == "etude_name_id")) {
									System.Nullable<int> nullable11 = default(System.Nullable<int>);
									nullable11 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MProgramEtude.MProgramEtudeObject), "Int32 etude_name_id");
									if (nullable11.HasValue) {
										result.etude_name_id = nullable11.Value;
									}
								}
								else {
									if ((memberName == "etude_id")) {
										System.Nullable<int> nullable12 = default(System.Nullable<int>);
										nullable12 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MProgramEtude.MProgramEtudeObject), "Int32 etude_id");
										if (nullable12.HasValue) {
											result.etude_id = nullable12.Value;
										}
									}
									else {
										if ((memberName == "defeat_serif_id")) {
											System.Nullable<int> nullable13 = default(System.Nullable<int>);
											nullable13 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MProgramEtude.MProgramEtudeObject), "System.Nullable`1[System.Int32] defeat_serif_id");
											if (nullable13.HasValue) {
												result.defeat_serif_id = nullable13;
											}
										}
										else {
											if ((memberName == "boss_resource_string")) {
												string nullable14 = default(string);
												nullable14 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MProgramEtude.MProgramEtudeObject), "System.String boss_resource_string");
												if ((nullable14 != null)) {
													result.boss_resource_string = nullable14;
												}
											}
											else {
												if ((memberName == "appearance_serif_id")) {
													System.Nullable<int> nullable15 = default(System.Nullable<int>);
													nullable15 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MProgramEtude.MProgramEtudeObject), "System.Nullable`1[System.Int32] appearance_serif_id");
													if (nullable15.HasValue) {
														result.appearance_serif_id = nullable15;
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
