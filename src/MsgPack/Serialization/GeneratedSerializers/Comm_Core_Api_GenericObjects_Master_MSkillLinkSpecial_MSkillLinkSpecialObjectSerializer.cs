namespace MsgPack.Serialization.GeneratedSerializers {
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
	[System.Diagnostics.DebuggerNonUserCodeAttribute()]
	public class Comm_Core_Api_GenericObjects_Master_MSkillLinkSpecial_MSkillLinkSpecialObjectSerializer : MessagePackSerializer<Comm.Core.Api.GenericObjects.Master.MSkillLinkSpecial.MSkillLinkSpecialObject> {
		
		private MessagePackSerializer<string> _serializer0;
		
		private MessagePackSerializer<int> _serializer1;
		
		public Comm_Core_Api_GenericObjects_Master_MSkillLinkSpecial_MSkillLinkSpecialObjectSerializer(SerializationContext context) : 
				base(context) {
			MsgPack.Serialization.PolymorphismSchema schema0 = default(MsgPack.Serialization.PolymorphismSchema);
			schema0 = null;
			this._serializer0 = context.GetSerializer<string>(schema0);
			MsgPack.Serialization.PolymorphismSchema schema1 = default(MsgPack.Serialization.PolymorphismSchema);
			schema1 = null;
			this._serializer1 = context.GetSerializer<int>(schema1);
		}
		
		protected override void PackToCore(MsgPack.Packer packer, Comm.Core.Api.GenericObjects.Master.MSkillLinkSpecial.MSkillLinkSpecialObject objectTree) {
			packer.PackMapHeader(5);
			this._serializer0.PackTo(packer, "ed_date");
			this._serializer0.PackTo(packer, objectTree.ed_date);
			this._serializer0.PackTo(packer, "program_id");
			this._serializer1.PackTo(packer, objectTree.program_id);
			this._serializer0.PackTo(packer, "skill_link_special_explanation_id");
			this._serializer1.PackTo(packer, objectTree.skill_link_special_explanation_id);
			this._serializer0.PackTo(packer, "skill_link_special_id");
			this._serializer1.PackTo(packer, objectTree.skill_link_special_id);
			this._serializer0.PackTo(packer, "skill_link_special_name_id");
			this._serializer1.PackTo(packer, objectTree.skill_link_special_name_id);
		}
		
		protected override Comm.Core.Api.GenericObjects.Master.MSkillLinkSpecial.MSkillLinkSpecialObject UnpackFromCore(MsgPack.Unpacker unpacker) {
			Comm.Core.Api.GenericObjects.Master.MSkillLinkSpecial.MSkillLinkSpecialObject result = default(Comm.Core.Api.GenericObjects.Master.MSkillLinkSpecial.MSkillLinkSpecialObject);
			result = new Comm.Core.Api.GenericObjects.Master.MSkillLinkSpecial.MSkillLinkSpecialObject();
			if (unpacker.IsArrayHeader) {
				int unpackingCollectionIndex = default(int);
				unpackingCollectionIndex = 0;
				int itemsCount = default(int);
				itemsCount = MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
				string nullable0 = default(string);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable0 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MSkillLinkSpecial.MSkillLinkSpecialObject), "System.String ed_date");
				}
				if ((nullable0 != null)) {
					result.ed_date = nullable0;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				System.Nullable<int> nullable1 = default(System.Nullable<int>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable1 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MSkillLinkSpecial.MSkillLinkSpecialObject), "Int32 program_id");
				}
				if (nullable1.HasValue) {
					result.program_id = nullable1.Value;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				System.Nullable<int> nullable2 = default(System.Nullable<int>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable2 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MSkillLinkSpecial.MSkillLinkSpecialObject), "Int32 skill_link_special_explanation_id");
				}
				if (nullable2.HasValue) {
					result.skill_link_special_explanation_id = nullable2.Value;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				System.Nullable<int> nullable3 = default(System.Nullable<int>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable3 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MSkillLinkSpecial.MSkillLinkSpecialObject), "Int32 skill_link_special_id");
				}
				if (nullable3.HasValue) {
					result.skill_link_special_id = nullable3.Value;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				System.Nullable<int> nullable4 = default(System.Nullable<int>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable4 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MSkillLinkSpecial.MSkillLinkSpecialObject), "Int32 skill_link_special_name_id");
				}
				if (nullable4.HasValue) {
					result.skill_link_special_name_id = nullable4.Value;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
			}
			else {
				int itemsCount1 = default(int);
				itemsCount1 = MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
				for (int unpackingCollectionIndex1 = 0; (unpackingCollectionIndex1 < itemsCount1); unpackingCollectionIndex1 = (unpackingCollectionIndex1 + 1)) {
					string memberName = default(string);
					string unpackHelperVariable = default(string);
					unpackHelperVariable = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MSkillLinkSpecial.MSkillLinkSpecialObject), "MemberName");
					if ((unpackHelperVariable != null)) {
						memberName = unpackHelperVariable;
					}
					else {
						throw MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited("MemberName");
					}
					if ((memberName == "skill_link_special_name_id")) {
						System.Nullable<int> nullable5 = default(System.Nullable<int>);
						nullable5 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MSkillLinkSpecial.MSkillLinkSpecialObject), "Int32 skill_link_special_name_id");
						if (nullable5.HasValue) {
							result.skill_link_special_name_id = nullable5.Value;
						}
					}
					else {
						if ((memberName == "skill_link_special_id")) {
							System.Nullable<int> nullable6 = default(System.Nullable<int>);
							nullable6 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MSkillLinkSpecial.MSkillLinkSpecialObject), "Int32 skill_link_special_id");
							if (nullable6.HasValue) {
								result.skill_link_special_id = nullable6.Value;
							}
						}
						else {
							if ((memberName == "skill_link_special_explanation_id")) {
								System.Nullable<int> nullable7 = default(System.Nullable<int>);
								nullable7 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MSkillLinkSpecial.MSkillLinkSpecialObject), "Int32 skill_link_special_explanation_id");
								if (nullable7.HasValue) {
									result.skill_link_special_explanation_id = nullable7.Value;
								}
							}
							else {
								if ((memberName == "program_id")) {
									System.Nullable<int> nullable8 = default(System.Nullable<int>);
									nullable8 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MSkillLinkSpecial.MSkillLinkSpecialObject), "Int32 program_id");
									if (nullable8.HasValue) {
										result.program_id = nullable8.Value;
									}
								}
								else {
									if ((memberName == "ed_date")) {
										string nullable9 = default(string);
										nullable9 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MSkillLinkSpecial.MSkillLinkSpecialObject), "System.String ed_date");
										if ((nullable9 != null)) {
											result.ed_date = nullable9;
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
