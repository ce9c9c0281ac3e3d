using System;
using System.Linq;
using MsgPack.Serialization;
using MsgPack.Serialization.GeneratedSerializers;

namespace MsgPack.Serialization.GeneratedSerializers {
	[System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
	[System.Diagnostics.DebuggerNonUserCodeAttribute()]
	public class Comm_Core_Api_GenericObjects_Master_MEvent_MEventObjectSerializer : MsgPack.Serialization.MessagePackSerializer<Comm.Core.Api.GenericObjects.Master.MEvent.MEventObject> {
		
		private MsgPack.Serialization.MessagePackSerializer<System.String> _serializer0;
		private MsgPack.Serialization.MessagePackSerializer<System.Int32> _serializer1;
		private MsgPack.Serialization.MessagePackSerializer<System.Nullable<System.Int32>> _serializer2;
		private MsgPack.Serialization.MessagePackSerializer<System.Nullable<System.Int64>> _serializer3;
		
		public Comm_Core_Api_GenericObjects_Master_MEvent_MEventObjectSerializer(MsgPack.Serialization.SerializationContext context) : 
				base(context) {
			MsgPack.Serialization.PolymorphismSchema schema0 = default(MsgPack.Serialization.PolymorphismSchema);
			schema0 = null;
			this._serializer0 = context.GetSerializer<System.String>(schema0);
			MsgPack.Serialization.PolymorphismSchema schema1 = default(MsgPack.Serialization.PolymorphismSchema);
			schema1 = null;
			this._serializer1 = context.GetSerializer<System.Int32>(schema1);
			MsgPack.Serialization.PolymorphismSchema schema2 = default(MsgPack.Serialization.PolymorphismSchema);
			schema2 = null;
			this._serializer2 = context.GetSerializer<System.Nullable<System.Int32>>(schema2);
			MsgPack.Serialization.PolymorphismSchema schema3 = default(MsgPack.Serialization.PolymorphismSchema);
			schema3 = null;
			this._serializer3 = context.GetSerializer<System.Nullable<System.Int64>>(schema3);
		}
		
		/// <summary>
		///    Serializes specified object by using specified Packer.
		/// </summary>
		/// <param name="packer">Packer which packs the serialization result.</param>
		/// <param name="objectTree">Serialization target which should be serialized.</param>
		protected override void PackToCore(MsgPack.Packer packer, global::Comm.Core.Api.GenericObjects.Master.MEvent.MEventObject objectTree) {
			packer.PackMapHeader(25);
			// ed_date
			this._serializer0.PackTo(packer, "ed_date");
			this._serializer0.PackTo(packer, objectTree.ed_date);
			// event_boost_id
			this._serializer0.PackTo(packer, "event_boost_id");
			this._serializer1.PackTo(packer, objectTree.event_boost_id);
			// event_ed_date
			this._serializer0.PackTo(packer, "event_ed_date");
			this._serializer0.PackTo(packer, objectTree.event_ed_date);
			// event_ed_flag
			this._serializer0.PackTo(packer, "event_ed_flag");
			this._serializer1.PackTo(packer, objectTree.event_ed_flag);
			// event_id
			this._serializer0.PackTo(packer, "event_id");
			this._serializer1.PackTo(packer, objectTree.event_id);
			// event_name_id
			this._serializer0.PackTo(packer, "event_name_id");
			this._serializer1.PackTo(packer, objectTree.event_name_id);
			// event_point_name_id
			this._serializer0.PackTo(packer, "event_point_name_id");
			this._serializer2.PackTo(packer, objectTree.event_point_name_id);
			// event_resource_no
			this._serializer0.PackTo(packer, "event_resource_no");
			this._serializer1.PackTo(packer, objectTree.event_resource_no);
			// event_story_id
			this._serializer0.PackTo(packer, "event_story_id");
			this._serializer2.PackTo(packer, objectTree.event_story_id);
			// event_type
			this._serializer0.PackTo(packer, "event_type");
			this._serializer1.PackTo(packer, objectTree.event_type);
			// final_report_date
			this._serializer0.PackTo(packer, "final_report_date");
			this._serializer0.PackTo(packer, objectTree.final_report_date);
			// item_icon_id
			this._serializer0.PackTo(packer, "item_icon_id");
			this._serializer2.PackTo(packer, objectTree.item_icon_id);
			// kamepon_explanation_id
			this._serializer0.PackTo(packer, "kamepon_explanation_id");
			this._serializer2.PackTo(packer, objectTree.kamepon_explanation_id);
			// loop_interval_point
			this._serializer0.PackTo(packer, "loop_interval_point");
			this._serializer2.PackTo(packer, objectTree.loop_interval_point);
			// middle_report_date
			this._serializer0.PackTo(packer, "middle_report_date");
			this._serializer0.PackTo(packer, objectTree.middle_report_date);
			// outing_map_id
			this._serializer0.PackTo(packer, "outing_map_id");
			this._serializer2.PackTo(packer, objectTree.outing_map_id);
			// performance_border_point
			this._serializer0.PackTo(packer, "performance_border_point");
			this._serializer3.PackTo(packer, objectTree.performance_border_point);
			// pre_op_date
			this._serializer0.PackTo(packer, "pre_op_date");
			this._serializer0.PackTo(packer, objectTree.pre_op_date);
			// program_id
			this._serializer0.PackTo(packer, "program_id");
			this._serializer2.PackTo(packer, objectTree.program_id);
			// rival_name_id
			this._serializer0.PackTo(packer, "rival_name_id");
			this._serializer2.PackTo(packer, objectTree.rival_name_id);
			// season_type
			this._serializer0.PackTo(packer, "season_type");
			this._serializer2.PackTo(packer, objectTree.season_type);
			// title_border_point
			this._serializer0.PackTo(packer, "title_border_point");
			this._serializer2.PackTo(packer, objectTree.title_border_point);
			// training_card_id
			this._serializer0.PackTo(packer, "training_card_id");
			this._serializer2.PackTo(packer, objectTree.training_card_id);
			// training_card_reward_point
			this._serializer0.PackTo(packer, "training_card_reward_point");
			this._serializer3.PackTo(packer, objectTree.training_card_reward_point);
			// unit_name_id
			this._serializer0.PackTo(packer, "unit_name_id");
			this._serializer2.PackTo(packer, objectTree.unit_name_id);
		}
		
		/// <summary>
		///    Deserializes object from the stream which the specified Unpacker reads.
		/// </summary>
		/// <param name="unpacker">Unpacker which unpacks packed stream which contains serialized object graph.</param>
		/// <returns>Deserialized object.</returns>
		protected override global::Comm.Core.Api.GenericObjects.Master.MEvent.MEventObject UnpackFromCore(MsgPack.Unpacker unpacker) {
			var result = default(global::Comm.Core.Api.GenericObjects.Master.MEvent.MEventObject);
			result = new global::Comm.Core.Api.GenericObjects.Master.MEvent.MEventObject();
			if (unpacker.IsArrayHeader) {
				// cast
				var itemsCount = 0;
				itemsCount = UnpackHelpers.GetItemsCount(unpacker);
				var tempResult = default(System.String);
				// ed_date
				if (itemsCount > 0) {
					tempResult = UnpackHelpers.UnpackStringValue(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MEvent.MEventObject), "System.String ed_date");
				}
				if (tempResult != null) {
					result.ed_date = tempResult;
				}
				--itemsCount;
				var tempResult0 = default(System.Nullable<System.Int32>);
				// event_boost_id
				if (itemsCount > 0) {
					tempResult0 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MEvent.MEventObject), "Int32 event_boost_id");
				}
				if (tempResult0.HasValue) {
					result.event_boost_id = tempResult0.Value;
				}
				--itemsCount;
				var tempResult1 = default(System.String);
				// event_ed_date
				if (itemsCount > 0) {
					tempResult1 = UnpackHelpers.UnpackStringValue(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MEvent.MEventObject), "System.String event_ed_date");
				}
				if (tempResult1 != null) {
					result.event_ed_date = tempResult1;
				}
				--itemsCount;
				var tempResult2 = default(System.Nullable<System.Int32>);
				// event_ed_flag
				if (itemsCount > 0) {
					tempResult2 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MEvent.MEventObject), "Int32 event_ed_flag");
				}
				if (tempResult2.HasValue) {
					result.event_ed_flag = tempResult2.Value;
				}
				--itemsCount;
				var tempResult3 = default(System.Nullable<System.Int32>);
				// event_id
				if (itemsCount > 0) {
					tempResult3 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MEvent.MEventObject), "Int32 event_id");
				}
				if (tempResult3.HasValue) {
					result.event_id = tempResult3.Value;
				}
				--itemsCount;
				var tempResult4 = default(System.Nullable<System.Int32>);
				// event_name_id
				if (itemsCount > 0) {
					tempResult4 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MEvent.MEventObject), "Int32 event_name_id");
				}
				if (tempResult4.HasValue) {
					result.event_name_id = tempResult4.Value;
				}
				--itemsCount;
				var tempResult5 = default(System.Nullable<System.Int32>);
				// event_point_name_id
				if (itemsCount > 0) {
					tempResult5 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MEvent.MEventObject), "System.Nullable`1[System.Int32] event_point_name_id");
				}
				if (tempResult5.HasValue) {
					result.event_point_name_id = tempResult5;
				}
				--itemsCount;
				var tempResult6 = default(System.Nullable<System.Int32>);
				// event_resource_no
				if (itemsCount > 0) {
					tempResult6 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MEvent.MEventObject), "Int32 event_resource_no");
				}
				if (tempResult6.HasValue) {
					result.event_resource_no = tempResult6.Value;
				}
				--itemsCount;
				var tempResult7 = default(System.Nullable<System.Int32>);
				// event_story_id
				if (itemsCount > 0) {
					tempResult7 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MEvent.MEventObject), "System.Nullable`1[System.Int32] event_story_id");
				}
				if (tempResult7.HasValue) {
					result.event_story_id = tempResult7;
				}
				--itemsCount;
				var tempResult8 = default(System.Nullable<System.Int32>);
				// event_type
				if (itemsCount > 0) {
					tempResult8 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MEvent.MEventObject), "Int32 event_type");
				}
				if (tempResult8.HasValue) {
					result.event_type = tempResult8.Value;
				}
				--itemsCount;
				var tempResult9 = default(System.String);
				// final_report_date
				if (itemsCount > 0) {
					tempResult9 = UnpackHelpers.UnpackStringValue(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MEvent.MEventObject), "System.String final_report_date");
				}
				if (tempResult9 != null) {
					result.final_report_date = tempResult9;
				}
				--itemsCount;
				var tempResult10 = default(System.Nullable<System.Int32>);
				// item_icon_id
				if (itemsCount > 0) {
					tempResult10 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MEvent.MEventObject), "System.Nullable`1[System.Int32] item_icon_id");
				}
				if (tempResult10.HasValue) {
					result.item_icon_id = tempResult10;
				}
				--itemsCount;
				var tempResult11 = default(System.Nullable<System.Int32>);
				// kamepon_explanation_id
				if (itemsCount > 0) {
					tempResult11 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MEvent.MEventObject), "System.Nullable`1[System.Int32] kamepon_explanation_id");
				}
				if (tempResult11.HasValue) {
					result.kamepon_explanation_id = tempResult11;
				}
				--itemsCount;
				var tempResult12 = default(System.Nullable<System.Int32>);
				// loop_interval_point
				if (itemsCount > 0) {
					tempResult12 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MEvent.MEventObject), "System.Nullable`1[System.Int32] loop_interval_point");
				}
				if (tempResult12.HasValue) {
					result.loop_interval_point = tempResult12;
				}
				--itemsCount;
				var tempResult13 = default(System.String);
				// middle_report_date
				if (itemsCount > 0) {
					tempResult13 = UnpackHelpers.UnpackStringValue(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MEvent.MEventObject), "System.String middle_report_date");
				}
				if (tempResult13 != null) {
					result.middle_report_date = tempResult13;
				}
				--itemsCount;
				var tempResult14 = default(System.Nullable<System.Int32>);
				// outing_map_id
				if (itemsCount > 0) {
					tempResult14 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MEvent.MEventObject), "System.Nullable`1[System.Int32] outing_map_id");
				}
				if (tempResult14.HasValue) {
					result.outing_map_id = tempResult14;
				}
				--itemsCount;
				var tempResult15 = default(System.Nullable<System.Int64>);
				// performance_border_point
				if (itemsCount > 0) {
					tempResult15 = UnpackHelpers.UnpackNullableInt64Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MEvent.MEventObject), "System.Nullable`1[System.Int64] performance_border_point");
				}
				if (tempResult15.HasValue) {
					result.performance_border_point = tempResult15;
				}
				--itemsCount;
				var tempResult16 = default(System.String);
				// pre_op_date
				if (itemsCount > 0) {
					tempResult16 = UnpackHelpers.UnpackStringValue(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MEvent.MEventObject), "System.String pre_op_date");
				}
				if (tempResult16 != null) {
					result.pre_op_date = tempResult16;
				}
				--itemsCount;
				var tempResult17 = default(System.Nullable<System.Int32>);
				// program_id
				if (itemsCount > 0) {
					tempResult17 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MEvent.MEventObject), "System.Nullable`1[System.Int32] program_id");
				}
				if (tempResult17.HasValue) {
					result.program_id = tempResult17;
				}
				--itemsCount;
				var tempResult18 = default(System.Nullable<System.Int32>);
				// rival_name_id
				if (itemsCount > 0) {
					tempResult18 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MEvent.MEventObject), "System.Nullable`1[System.Int32] rival_name_id");
				}
				if (tempResult18.HasValue) {
					result.rival_name_id = tempResult18;
				}
				--itemsCount;
				var tempResult19 = default(System.Nullable<System.Int32>);
				// season_type
				if (itemsCount > 0) {
					tempResult19 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MEvent.MEventObject), "System.Nullable`1[System.Int32] season_type");
				}
				if (tempResult19.HasValue) {
					result.season_type = tempResult19;
				}
				--itemsCount;
				var tempResult20 = default(System.Nullable<System.Int32>);
				// title_border_point
				if (itemsCount > 0) {
					tempResult20 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MEvent.MEventObject), "System.Nullable`1[System.Int32] title_border_point");
				}
				if (tempResult20.HasValue) {
					result.title_border_point = tempResult20;
				}
				--itemsCount;
				var tempResult21 = default(System.Nullable<System.Int32>);
				// training_card_id
				if (itemsCount > 0) {
					tempResult21 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MEvent.MEventObject), "System.Nullable`1[System.Int32] training_card_id");
				}
				if (tempResult21.HasValue) {
					result.training_card_id = tempResult21;
				}
				--itemsCount;
				var tempResult22 = default(System.Nullable<System.Int64>);
				// training_card_reward_point
				if (itemsCount > 0) {
					tempResult22 = UnpackHelpers.UnpackNullableInt64Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MEvent.MEventObject), "System.Nullable`1[System.Int64] training_card_reward_point");
				}
				if (tempResult22.HasValue) {
					result.training_card_reward_point = tempResult22;
				}
				--itemsCount;
				var tempResult23 = default(System.Nullable<System.Int32>);
				// unit_name_id
				if (itemsCount > 0) {
					tempResult23 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MEvent.MEventObject), "System.Nullable`1[System.Int32] unit_name_id");
				}
				if (tempResult23.HasValue) {
					result.unit_name_id = tempResult23;
				}
				--itemsCount;
			}
			else {
				// map
				var itemsCount = 0;
				itemsCount = UnpackHelpers.GetItemsCount(unpacker);
				for (int i = 0; i < itemsCount; i++) {
					string nameBuffer = null;
					var tempMemberName = UnpackHelpers.UnpackStringValue(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MEvent.MEventObject), "MemberName");
					if (tempMemberName != null) {
						nameBuffer = tempMemberName;
					}
					else {
						throw SerializationExceptions.NewNullIsProhibited("MemberName");
					}
					if (nameBuffer == "unit_name_id") {
						var tempResult = default(System.Nullable<System.Int32>);
						tempResult = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MEvent.MEventObject), "System.Nullable`1[System.Int32] unit_name_id");
						if (tempResult.HasValue) {
							result.unit_name_id = tempResult;
						}
					}
					else if (nameBuffer == "training_card_reward_point") {
						var tempResult = default(System.Nullable<System.Int64>);
						tempResult = UnpackHelpers.UnpackNullableInt64Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MEvent.MEventObject), "System.Nullable`1[System.Int64] training_card_reward_point");
						if (tempResult.HasValue) {
							result.training_card_reward_point = tempResult;
						}
					}
					else if (nameBuffer == "training_card_id") {
						var tempResult = default(System.Nullable<System.Int32>);
						tempResult = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MEvent.MEventObject), "System.Nullable`1[System.Int32] training_card_id");
						if (tempResult.HasValue) {
							result.training_card_id = tempResult;
						}
					}
					else if (nameBuffer == "title_border_point") {
						var tempResult = default(System.Nullable<System.Int32>);
						tempResult = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MEvent.MEventObject), "System.Nullable`1[System.Int32] title_border_point");
						if (tempResult.HasValue) {
							result.title_border_point = tempResult;
						}
					}
					else if (nameBuffer == "season_type") {
						var tempResult = default(System.Nullable<System.Int32>);
						tempResult = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MEvent.MEventObject), "System.Nullable`1[System.Int32] season_type");
						if (tempResult.HasValue) {
							result.season_type = tempResult;
						}
					}
					else if (nameBuffer == "rival_name_id") {
						var tempResult = default(System.Nullable<System.Int32>);
						tempResult = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MEvent.MEventObject), "System.Nullable`1[System.Int32] rival_name_id");
						if (tempResult.HasValue) {
							result.rival_name_id = tempResult;
						}
					}
					else if (nameBuffer == "program_id") {
						var tempResult = default(System.Nullable<System.Int32>);
						tempResult = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MEvent.MEventObject), "System.Nullable`1[System.Int32] program_id");
						if (tempResult.HasValue) {
							result.program_id = tempResult;
						}
					}
					else if (nameBuffer == "pre_op_date") {
						var tempResult = default(System.String);
						tempResult = UnpackHelpers.UnpackStringValue(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MEvent.MEventObject), "System.String pre_op_date");
						if (tempResult != null) {
							result.pre_op_date = tempResult;
						}
					}
					else if (nameBuffer == "performance_border_point") {
						var tempResult = default(System.Nullable<System.Int64>);
						tempResult = UnpackHelpers.UnpackNullableInt64Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MEvent.MEventObject), "System.Nullable`1[System.Int64] performance_border_point");
						if (tempResult.HasValue) {
							result.performance_border_point = tempResult;
						}
					}
					else if (nameBuffer == "outing_map_id") {
						var tempResult = default(System.Nullable<System.Int32>);
						tempResult = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MEvent.MEventObject), "System.Nullable`1[System.Int32] outing_map_id");
						if (tempResult.HasValue) {
							result.outing_map_id = tempResult;
						}
					}
					else if (nameBuffer == "middle_report_date") {
						var tempResult = default(System.String);
						tempResult = UnpackHelpers.UnpackStringValue(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MEvent.MEventObject), "System.String middle_report_date");
						if (tempResult != null) {
							result.middle_report_date = tempResult;
						}
					}
					else if (nameBuffer == "loop_interval_point") {
						var tempResult = default(System.Nullable<System.Int32>);
						tempResult = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MEvent.MEventObject), "System.Nullable`1[System.Int32] loop_interval_point");
						if (tempResult.HasValue) {
							result.loop_interval_point = tempResult;
						}
					}
					else if (nameBuffer == "kamepon_explanation_id") {
						var tempResult = default(System.Nullable<System.Int32>);
						tempResult = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MEvent.MEventObject), "System.Nullable`1[System.Int32] kamepon_explanation_id");
						if (tempResult.HasValue) {
							result.kamepon_explanation_id = tempResult;
						}
					}
					else if (nameBuffer == "item_icon_id") {
						var tempResult = default(System.Nullable<System.Int32>);
						tempResult = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MEvent.MEventObject), "System.Nullable`1[System.Int32] item_icon_id");
						if (tempResult.HasValue) {
							result.item_icon_id = tempResult;
						}
					}
					else if (nameBuffer == "final_report_date") {
						var tempResult = default(System.String);
						tempResult = UnpackHelpers.UnpackStringValue(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MEvent.MEventObject), "System.String final_report_date");
						if (tempResult != null) {
							result.final_report_date = tempResult;
						}
					}
					else if (nameBuffer == "event_type") {
						var tempResult = default(System.Nullable<System.Int32>);
						tempResult = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MEvent.MEventObject), "Int32 event_type");
						if (tempResult.HasValue) {
							result.event_type = tempResult.Value;
						}
					}
					else if (nameBuffer == "event_story_id") {
						var tempResult = default(System.Nullable<System.Int32>);
						tempResult = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MEvent.MEventObject), "System.Nullable`1[System.Int32] event_story_id");
						if (tempResult.HasValue) {
							result.event_story_id = tempResult;
						}
					}
					else if (nameBuffer == "event_resource_no") {
						var tempResult = default(System.Nullable<System.Int32>);
						tempResult = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MEvent.MEventObject), "Int32 event_resource_no");
						if (tempResult.HasValue) {
							result.event_resource_no = tempResult.Value;
						}
					}
					else if (nameBuffer == "event_point_name_id") {
						var tempResult = default(System.Nullable<System.Int32>);
						tempResult = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MEvent.MEventObject), "System.Nullable`1[System.Int32] event_point_name_id");
						if (tempResult.HasValue) {
							result.event_point_name_id = tempResult;
						}
					}
					else if (nameBuffer == "event_name_id") {
						var tempResult = default(System.Nullable<System.Int32>);
						tempResult = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MEvent.MEventObject), "Int32 event_name_id");
						if (tempResult.HasValue) {
							result.event_name_id = tempResult.Value;
						}
					}
					else if (nameBuffer == "event_id") {
						var tempResult = default(System.Nullable<System.Int32>);
						tempResult = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MEvent.MEventObject), "Int32 event_id");
						if (tempResult.HasValue) {
							result.event_id = tempResult.Value;
						}
					}
					else if (nameBuffer == "event_ed_flag") {
						var tempResult = default(System.Nullable<System.Int32>);
						tempResult = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MEvent.MEventObject), "Int32 event_ed_flag");
						if (tempResult.HasValue) {
							result.event_ed_flag = tempResult.Value;
						}
					}
					else if (nameBuffer == "event_ed_date") {
						var tempResult = default(System.String);
						tempResult = UnpackHelpers.UnpackStringValue(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MEvent.MEventObject), "System.String event_ed_date");
						if (tempResult != null) {
							result.event_ed_date = tempResult;
						}
					}
					else if (nameBuffer == "event_boost_id") {
						var tempResult = default(System.Nullable<System.Int32>);
						tempResult = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MEvent.MEventObject), "Int32 event_boost_id");
						if (tempResult.HasValue) {
							result.event_boost_id = tempResult.Value;
						}
					}
					else if (nameBuffer == "ed_date") {
						var tempResult = default(System.String);
						tempResult = UnpackHelpers.UnpackStringValue(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MEvent.MEventObject), "System.String ed_date");
						if (tempResult != null) {
							result.ed_date = tempResult;
						}
					}
					else {
						unpacker.Skip();
					}
				}
			}
			return result;
		}
		
		/// <summary>
		///    Invokes inline condition. For work aournd of CodeDOM limitation.
		/// </summary>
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
namespace MsgPack.Serialization.GeneratedSerializers {
	[System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
	[System.Diagnostics.DebuggerNonUserCodeAttribute()]
	public class Comm_Core_Api_GenericObjects_Master_MEventBanner_MEventBannerObjectSerializer : MsgPack.Serialization.MessagePackSerializer<Comm.Core.Api.GenericObjects.Master.MEventBanner.MEventBannerObject> {
		
		private MsgPack.Serialization.MessagePackSerializer<System.String> _serializer0;
		private MsgPack.Serialization.MessagePackSerializer<System.Int32> _serializer1;
		private MsgPack.Serialization.MessagePackSerializer<System.Nullable<System.Int64>> _serializer2;
		
		public Comm_Core_Api_GenericObjects_Master_MEventBanner_MEventBannerObjectSerializer(MsgPack.Serialization.SerializationContext context) : 
				base(context) {
			MsgPack.Serialization.PolymorphismSchema schema0 = default(MsgPack.Serialization.PolymorphismSchema);
			schema0 = null;
			this._serializer0 = context.GetSerializer<System.String>(schema0);
			MsgPack.Serialization.PolymorphismSchema schema1 = default(MsgPack.Serialization.PolymorphismSchema);
			schema1 = null;
			this._serializer1 = context.GetSerializer<System.Int32>(schema1);
			MsgPack.Serialization.PolymorphismSchema schema2 = default(MsgPack.Serialization.PolymorphismSchema);
			schema2 = null;
			this._serializer2 = context.GetSerializer<System.Nullable<System.Int64>>(schema2);
		}
		
		/// <summary>
		///    Serializes specified object by using specified Packer.
		/// </summary>
		/// <param name="packer">Packer which packs the serialization result.</param>
		/// <param name="objectTree">Serialization target which should be serialized.</param>
		protected override void PackToCore(MsgPack.Packer packer, global::Comm.Core.Api.GenericObjects.Master.MEventBanner.MEventBannerObject objectTree) {
			packer.PackMapHeader(5);
			// banner_url
			this._serializer0.PackTo(packer, "banner_url");
			this._serializer0.PackTo(packer, objectTree.banner_url);
			// event_banner_id
			this._serializer0.PackTo(packer, "event_banner_id");
			this._serializer1.PackTo(packer, objectTree.event_banner_id);
			// transition_link
			this._serializer0.PackTo(packer, "transition_link");
			this._serializer2.PackTo(packer, objectTree.transition_link);
			// transition_type
			this._serializer0.PackTo(packer, "transition_type");
			this._serializer1.PackTo(packer, objectTree.transition_type);
			// url
			this._serializer0.PackTo(packer, "url");
			this._serializer0.PackTo(packer, objectTree.url);
		}
		
		/// <summary>
		///    Deserializes object from the stream which the specified Unpacker reads.
		/// </summary>
		/// <param name="unpacker">Unpacker which unpacks packed stream which contains serialized object graph.</param>
		/// <returns>Deserialized object.</returns>
		protected override global::Comm.Core.Api.GenericObjects.Master.MEventBanner.MEventBannerObject UnpackFromCore(MsgPack.Unpacker unpacker) {
			var result = default(global::Comm.Core.Api.GenericObjects.Master.MEventBanner.MEventBannerObject);
			result = new global::Comm.Core.Api.GenericObjects.Master.MEventBanner.MEventBannerObject();
			if (unpacker.IsArrayHeader) {
				// cast
				var itemsCount = 0;
				itemsCount = UnpackHelpers.GetItemsCount(unpacker);
				var tempResult = default(System.String);
				// banner_url
				if (itemsCount > 0) {
					tempResult = UnpackHelpers.UnpackStringValue(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MEventBanner.MEventBannerObject), "System.String banner_url");
				}
				if (tempResult != null) {
					result.banner_url = tempResult;
				}
				--itemsCount;
				var tempResult0 = default(System.Nullable<System.Int32>);
				// event_banner_id
				if (itemsCount > 0) {
					tempResult0 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MEventBanner.MEventBannerObject), "Int32 event_banner_id");
				}
				if (tempResult0.HasValue) {
					result.event_banner_id = tempResult0.Value;
				}
				--itemsCount;
				var tempResult1 = default(System.Nullable<System.Int64>);
				// transition_link
				if (itemsCount > 0) {
					tempResult1 = UnpackHelpers.UnpackNullableInt64Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MEventBanner.MEventBannerObject), "System.Nullable`1[System.Int64] transition_link");
				}
				if (tempResult1.HasValue) {
					result.transition_link = tempResult1;
				}
				--itemsCount;
				var tempResult2 = default(System.Nullable<System.Int32>);
				// transition_type
				if (itemsCount > 0) {
					tempResult2 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MEventBanner.MEventBannerObject), "Int32 transition_type");
				}
				if (tempResult2.HasValue) {
					result.transition_type = tempResult2.Value;
				}
				--itemsCount;
				var tempResult3 = default(System.String);
				// url
				if (itemsCount > 0) {
					tempResult3 = UnpackHelpers.UnpackStringValue(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MEventBanner.MEventBannerObject), "System.String url");
				}
				if (tempResult3 != null) {
					result.url = tempResult3;
				}
				--itemsCount;
			}
			else {
				// map
				var itemsCount = 0;
				itemsCount = UnpackHelpers.GetItemsCount(unpacker);
				for (int i = 0; i < itemsCount; i++) {
					string nameBuffer = null;
					var tempMemberName = UnpackHelpers.UnpackStringValue(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MEventBanner.MEventBannerObject), "MemberName");
					if (tempMemberName != null) {
						nameBuffer = tempMemberName;
					}
					else {
						throw SerializationExceptions.NewNullIsProhibited("MemberName");
					}
					if (nameBuffer == "url") {
						var tempResult = default(System.String);
						tempResult = UnpackHelpers.UnpackStringValue(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MEventBanner.MEventBannerObject), "System.String url");
						if (tempResult != null) {
							result.url = tempResult;
						}
					}
					else if (nameBuffer == "transition_type") {
						var tempResult = default(System.Nullable<System.Int32>);
						tempResult = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MEventBanner.MEventBannerObject), "Int32 transition_type");
						if (tempResult.HasValue) {
							result.transition_type = tempResult.Value;
						}
					}
					else if (nameBuffer == "transition_link") {
						var tempResult = default(System.Nullable<System.Int64>);
						tempResult = UnpackHelpers.UnpackNullableInt64Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MEventBanner.MEventBannerObject), "System.Nullable`1[System.Int64] transition_link");
						if (tempResult.HasValue) {
							result.transition_link = tempResult;
						}
					}
					else if (nameBuffer == "event_banner_id") {
						var tempResult = default(System.Nullable<System.Int32>);
						tempResult = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MEventBanner.MEventBannerObject), "Int32 event_banner_id");
						if (tempResult.HasValue) {
							result.event_banner_id = tempResult.Value;
						}
					}
					else if (nameBuffer == "banner_url") {
						var tempResult = default(System.String);
						tempResult = UnpackHelpers.UnpackStringValue(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MEventBanner.MEventBannerObject), "System.String banner_url");
						if (tempResult != null) {
							result.banner_url = tempResult;
						}
					}
					else {
						unpacker.Skip();
					}
				}
			}
			return result;
		}
		
		/// <summary>
		///    Invokes inline condition. For work aournd of CodeDOM limitation.
		/// </summary>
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
