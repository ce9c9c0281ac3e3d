namespace MsgPack.Serialization.GeneratedSerializers {
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
	[System.Diagnostics.DebuggerNonUserCodeAttribute()]
	public class Comm_Core_Api_GenericObjects_Master_MProgram_MProgramObjectSerializer : MessagePackSerializer<Comm.Core.Api.GenericObjects.Master.MProgram.MProgramObject> {
		
		private MessagePackSerializer<string> _serializer0;
		
		private MessagePackSerializer<int> _serializer1;
		
		private MessagePackSerializer<uint> _serializer2;
		
		public Comm_Core_Api_GenericObjects_Master_MProgram_MProgramObjectSerializer(SerializationContext context) : 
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
		}
		
		protected override void PackToCore(MsgPack.Packer packer, Comm.Core.Api.GenericObjects.Master.MProgram.MProgramObject objectTree) {
			packer.PackMapHeader(8);
			this._serializer0.PackTo(packer, "program_id");
			this._serializer1.PackTo(packer, objectTree.program_id);
			this._serializer0.PackTo(packer, "program_name_id");
			this._serializer1.PackTo(packer, objectTree.program_name_id);
			this._serializer0.PackTo(packer, "program_open_rank");
			this._serializer1.PackTo(packer, objectTree.program_open_rank);
			this._serializer0.PackTo(packer, "program_type");
			this._serializer1.PackTo(packer, objectTree.program_type);
			this._serializer0.PackTo(packer, "section_id");
			this._serializer1.PackTo(packer, objectTree.section_id);
			this._serializer0.PackTo(packer, "show_flag");
			this._serializer1.PackTo(packer, objectTree.show_flag);
			this._serializer0.PackTo(packer, "team_type");
			this._serializer1.PackTo(packer, objectTree.team_type);
			this._serializer0.PackTo(packer, "week_bit");
			this._serializer2.PackTo(packer, objectTree.week_bit);
		}
		
		protected override Comm.Core.Api.GenericObjects.Master.MProgram.MProgramObject UnpackFromCore(MsgPack.Unpacker unpacker) {
			Comm.Core.Api.GenericObjects.Master.MProgram.MProgramObject result = default(Comm.Core.Api.GenericObjects.Master.MProgram.MProgramObject);
			result = new Comm.Core.Api.GenericObjects.Master.MProgram.MProgramObject();
			if (unpacker.IsArrayHeader) {
				int unpackingCollectionIndex = default(int);
				unpackingCollectionIndex = 0;
				int itemsCount = default(int);
				itemsCount = MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
				System.Nullable<int> nullable0 = default(System.Nullable<int>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable0 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MProgram.MProgramObject), "Int32 program_id");
				}
				if (nullable0.HasValue) {
					result.program_id = nullable0.Value;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				System.Nullable<int> nullable1 = default(System.Nullable<int>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable1 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MProgram.MProgramObject), "Int32 program_name_id");
				}
				if (nullable1.HasValue) {
					result.program_name_id = nullable1.Value;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				System.Nullable<int> nullable2 = default(System.Nullable<int>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable2 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MProgram.MProgramObject), "Int32 program_open_rank");
				}
				if (nullable2.HasValue) {
					result.program_open_rank = nullable2.Value;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				System.Nullable<int> nullable3 = default(System.Nullable<int>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable3 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MProgram.MProgramObject), "Int32 program_type");
				}
				if (nullable3.HasValue) {
					result.program_type = nullable3.Value;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				System.Nullable<int> nullable4 = default(System.Nullable<int>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable4 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MProgram.MProgramObject), "Int32 section_id");
				}
				if (nullable4.HasValue) {
					result.section_id = nullable4.Value;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				System.Nullable<int> nullable5 = default(System.Nullable<int>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable5 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MProgram.MProgramObject), "Int32 show_flag");
				}
				if (nullable5.HasValue) {
					result.show_flag = nullable5.Value;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				System.Nullable<int> nullable6 = default(System.Nullable<int>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable6 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MProgram.MProgramObject), "Int32 team_type");
				}
				if (nullable6.HasValue) {
					result.team_type = nullable6.Value;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				System.Nullable<uint> nullable7 = default(System.Nullable<uint>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable7 = MsgPack.Serialization.UnpackHelpers.UnpackNullableUInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MProgram.MProgramObject), "UInt32 week_bit");
				}
				if (nullable7.HasValue) {
					result.week_bit = nullable7.Value;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
			}
			else {
				int itemsCount1 = default(int);
				itemsCount1 = MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
				for (int unpackingCollectionIndex1 = 0; (unpackingCollectionIndex1 < itemsCount1); unpackingCollectionIndex1 = (unpackingCollectionIndex1 + 1)) {
					string memberName = default(string);
					string unpackHelperVariable = default(string);
					unpackHelperVariable = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MProgram.MProgramObject), "MemberName");
					if ((unpackHelperVariable != null)) {
						memberName = unpackHelperVariable;
					}
					else {
						throw MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited("MemberName");
					}
					if ((memberName == "week_bit")) {
						System.Nullable<uint> nullable8 = default(System.Nullable<uint>);
						nullable8 = MsgPack.Serialization.UnpackHelpers.UnpackNullableUInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MProgram.MProgramObject), "UInt32 week_bit");
						if (nullable8.HasValue) {
							result.week_bit = nullable8.Value;
						}
					}
					else {
						if ((memberName == "team_type")) {
							System.Nullable<int> nullable9 = default(System.Nullable<int>);
							nullable9 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MProgram.MProgramObject), "Int32 team_type");
							if (nullable9.HasValue) {
								result.team_type = nullable9.Value;
							}
						}
						else {
							if ((memberName == "show_flag")) {
								System.Nullable<int> nullable10 = default(System.Nullable<int>);
								nullable10 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MProgram.MProgramObject), "Int32 show_flag");
								if (nullable10.HasValue) {
									result.show_flag = nullable10.Value;
								}
							}
							else {
								if ((memberName == "section_id")) {
									System.Nullable<int> nullable11 = default(System.Nullable<int>);
									nullable11 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MProgram.MProgramObject), "Int32 section_id");
									if (nullable11.HasValue) {
										result.section_id = nullable11.Value;
									}
								}
								else {
									if ((memberName == "program_type")) {
										System.Nullable<int> nullable12 = default(System.Nullable<int>);
										nullable12 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MProgram.MProgramObject), "Int32 program_type");
										if (nullable12.HasValue) {
											result.program_type = nullable12.Value;
										}
									}
									else {
										if ((memberName == "program_open_rank")) {
											System.Nullable<int> nullable13 = default(System.Nullable<int>);
											nullable13 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MProgram.MProgramObject), "Int32 program_open_rank");
											if (nullable13.HasValue) {
												result.program_open_rank = nullable13.Value;
											}
										}
										else {
											if ((memberName == "program_name_id")) {
												System.Nullable<int> nullable14 = default(System.Nullable<int>);
												nullable14 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MProgram.MProgramObject), "Int32 program_name_id");
												if (nullable14.HasValue) {
													result.program_name_id = nullable14.Value;
												}
											}
											else {
												if ((memberName == "program_id")) {
													System.Nullable<int> nullable15 = default(System.Nullable<int>);
													nullable15 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MProgram.MProgramObject), "Int32 program_id");
													if (nullable15.HasValue) {
														result.program_id = nullable15.Value;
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
