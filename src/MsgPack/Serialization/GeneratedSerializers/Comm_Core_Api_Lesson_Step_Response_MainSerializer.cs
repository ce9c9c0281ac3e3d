namespace MsgPack.Serialization.GeneratedSerializers {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Comm_Core_Api_Lesson_Step_Response_MainSerializer : MessagePackSerializer<Comm.Core.Api.Lesson.Step.Response.Main> {
        
        private MessagePackSerializer<string> _serializer0;
        private MessagePackSerializer<int> _serializer1;
        private MessagePackSerializer<System.Nullable<int>> _serializer2;
        private MessagePackSerializer<Comm.Core.Api.Lesson.Step.Response.EtudeEventInfo.EtudeEventInfoObject> _serializer3;
        private MessagePackSerializer<Comm.Core.Api.Lesson.Step.Response.Intimacy.IntimacyObject> _serializer4;
        private MessagePackSerializer<Comm.Core.Api.GenericObjects.Others.ItemSaveInfo.ItemSaveInfoObject> _serializer5;
        private MessagePackSerializer<Comm.Core.Api.Lesson.Step.Response.LessonAdvEventInfo.LessonAdvEventInfoObject> _serializer6;
        private MessagePackSerializer<Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject> _serializer7;
        private MessagePackSerializer<Comm.Core.Api.Lesson.Step.Response.Mission.MissionObject> _serializer8;
        private MessagePackSerializer<Comm.Core.Api.Lesson.Step.Response.OutingEventInfo.OutingEventInfoObject> _serializer9;
        private MessagePackSerializer<Comm.Core.Api.Lesson.Step.Response.PerformanceEventInfo.PerformanceEventInfoObject> _serializer10;
        private MessagePackSerializer<Comm.Core.Api.Lesson.Step.Response.RankUpEventInfo.RankUpEventInfoObject> _serializer11;
        private MessagePackSerializer<Comm.Core.Api.Lesson.Step.Response.SpecialLessonAdvEventInfo.SpecialLessonAdvEventInfoObject> _serializer12;
        
        public Comm_Core_Api_Lesson_Step_Response_MainSerializer(SerializationContext context) : 
                base(context) {
            PolymorphismSchema schema0 = default(PolymorphismSchema);
            schema0 = null;
            this._serializer0 = context.GetSerializer<string>(schema0);
            PolymorphismSchema schema1 = default(PolymorphismSchema);
            schema1 = null;
            this._serializer1 = context.GetSerializer<int>(schema1);
            PolymorphismSchema schema2 = default(PolymorphismSchema);
            schema2 = null;
            this._serializer2 = context.GetSerializer<System.Nullable<int>>(schema2);
            PolymorphismSchema schema3 = default(PolymorphismSchema);
            schema3 = null;
            this._serializer3 = context.GetSerializer<Comm.Core.Api.Lesson.Step.Response.EtudeEventInfo.EtudeEventInfoObject>(schema3);
            PolymorphismSchema schema4 = default(PolymorphismSchema);
            schema4 = null;
            this._serializer4 = context.GetSerializer<Comm.Core.Api.Lesson.Step.Response.Intimacy.IntimacyObject>(schema4);
            PolymorphismSchema schema5 = default(PolymorphismSchema);
            schema5 = null;
            this._serializer5 = context.GetSerializer<Comm.Core.Api.GenericObjects.Others.ItemSaveInfo.ItemSaveInfoObject>(schema5);
            PolymorphismSchema schema6 = default(PolymorphismSchema);
            schema6 = null;
            this._serializer6 = context.GetSerializer<Comm.Core.Api.Lesson.Step.Response.LessonAdvEventInfo.LessonAdvEventInfoObject>(schema6);
            PolymorphismSchema schema7 = default(PolymorphismSchema);
            schema7 = null;
            this._serializer7 = context.GetSerializer<Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject>(schema7);
            PolymorphismSchema schema8 = default(PolymorphismSchema);
            schema8 = null;
            this._serializer8 = context.GetSerializer<Comm.Core.Api.Lesson.Step.Response.Mission.MissionObject>(schema8);
            PolymorphismSchema schema9 = default(PolymorphismSchema);
            schema9 = null;
            this._serializer9 = context.GetSerializer<Comm.Core.Api.Lesson.Step.Response.OutingEventInfo.OutingEventInfoObject>(schema9);
            PolymorphismSchema schema10 = default(PolymorphismSchema);
            schema10 = null;
            this._serializer10 = context.GetSerializer<Comm.Core.Api.Lesson.Step.Response.PerformanceEventInfo.PerformanceEventInfoObject>(schema10);
            PolymorphismSchema schema11 = default(PolymorphismSchema);
            schema11 = null;
            this._serializer11 = context.GetSerializer<Comm.Core.Api.Lesson.Step.Response.RankUpEventInfo.RankUpEventInfoObject>(schema11);
            PolymorphismSchema schema12 = default(PolymorphismSchema);
            schema12 = null;
            this._serializer12 = context.GetSerializer<Comm.Core.Api.Lesson.Step.Response.SpecialLessonAdvEventInfo.SpecialLessonAdvEventInfoObject>(schema12);
        }
        
        protected override void PackToCore(MsgPack.Packer packer, Comm.Core.Api.Lesson.Step.Response.Main objectTree) {
            packer.PackMapHeader(36);
            this._serializer0.PackTo(packer, "actorshigh_flag");
            this._serializer1.PackTo(packer, objectTree.actorshigh_flag);
            this._serializer0.PackTo(packer, "add_player_exp");
            this._serializer1.PackTo(packer, objectTree.add_player_exp);
            this._serializer0.PackTo(packer, "add_player_exp_actorshigh");
            this._serializer1.PackTo(packer, objectTree.add_player_exp_actorshigh);
            this._serializer0.PackTo(packer, "add_player_exp_boost_card");
            this._serializer2.PackTo(packer, objectTree.add_player_exp_boost_card);
            this._serializer0.PackTo(packer, "add_point");
            this._serializer1.PackTo(packer, objectTree.add_point);
            this._serializer0.PackTo(packer, "add_point_actorshigh");
            this._serializer1.PackTo(packer, objectTree.add_point_actorshigh);
            this._serializer0.PackTo(packer, "add_tension");
            this._serializer1.PackTo(packer, objectTree.add_tension);
            this._serializer0.PackTo(packer, "drop_card_count");
            this._serializer1.PackTo(packer, objectTree.drop_card_count);
            this._serializer0.PackTo(packer, "drop_card_flag");
            this._serializer1.PackTo(packer, objectTree.drop_card_flag);
            this._serializer0.PackTo(packer, "drop_item_count");
            this._serializer1.PackTo(packer, objectTree.drop_item_count);
            this._serializer0.PackTo(packer, "drop_item_flag");
            this._serializer1.PackTo(packer, objectTree.drop_item_flag);
            this._serializer0.PackTo(packer, "etude_event_info");
            this._serializer3.PackTo(packer, objectTree.etude_event_info);
            this._serializer0.PackTo(packer, "etude_flag");
            this._serializer1.PackTo(packer, objectTree.etude_flag);
            this._serializer0.PackTo(packer, "hash");
            this._serializer0.PackTo(packer, objectTree.hash);
            this._serializer0.PackTo(packer, "intimacy");
            this._serializer4.PackTo(packer, objectTree.intimacy);
            this._serializer0.PackTo(packer, "item_save_info");
            this._serializer5.PackTo(packer, objectTree.item_save_info);
            this._serializer0.PackTo(packer, "learning");
            this._serializer1.PackTo(packer, objectTree.learning);
            this._serializer0.PackTo(packer, "lesson_adv_event_info");
            this._serializer6.PackTo(packer, objectTree.lesson_adv_event_info);
            this._serializer0.PackTo(packer, "lesson_adv_flag");
            this._serializer1.PackTo(packer, objectTree.lesson_adv_flag);
            this._serializer0.PackTo(packer, "lesson_learning");
            this._serializer7.PackTo(packer, objectTree.lesson_learning);
            this._serializer0.PackTo(packer, "loop_rank_up_flag");
            this._serializer1.PackTo(packer, objectTree.loop_rank_up_flag);
            this._serializer0.PackTo(packer, "mission");
            this._serializer8.PackTo(packer, objectTree.mission);
            this._serializer0.PackTo(packer, "next_lesson_count");
            this._serializer1.PackTo(packer, objectTree.next_lesson_count);
            this._serializer0.PackTo(packer, "outing_event_info");
            this._serializer9.PackTo(packer, objectTree.outing_event_info);
            this._serializer0.PackTo(packer, "outing_flag");
            this._serializer1.PackTo(packer, objectTree.outing_flag);
            this._serializer0.PackTo(packer, "performance_event_info");
            this._serializer10.PackTo(packer, objectTree.performance_event_info);
            this._serializer0.PackTo(packer, "performance_flag");
            this._serializer1.PackTo(packer, objectTree.performance_flag);
            this._serializer0.PackTo(packer, "player_exp");
            this._serializer1.PackTo(packer, objectTree.player_exp);
            this._serializer0.PackTo(packer, "position_no");
            this._serializer1.PackTo(packer, objectTree.position_no);
            this._serializer0.PackTo(packer, "rank_up");
            this._serializer7.PackTo(packer, objectTree.rank_up);
            this._serializer0.PackTo(packer, "rank_up_event_info");
            this._serializer11.PackTo(packer, objectTree.rank_up_event_info);
            this._serializer0.PackTo(packer, "rank_up_flag");
            this._serializer1.PackTo(packer, objectTree.rank_up_flag);
            this._serializer0.PackTo(packer, "remaining_actorshigh");
            this._serializer1.PackTo(packer, objectTree.remaining_actorshigh);
            this._serializer0.PackTo(packer, "special_lesson_adv_event_info");
            this._serializer12.PackTo(packer, objectTree.special_lesson_adv_event_info);
            this._serializer0.PackTo(packer, "special_lesson_adv_flag");
            this._serializer1.PackTo(packer, objectTree.special_lesson_adv_flag);
            this._serializer0.PackTo(packer, "tension");
            this._serializer1.PackTo(packer, objectTree.tension);
        }
        
        protected override Comm.Core.Api.Lesson.Step.Response.Main UnpackFromCore(MsgPack.Unpacker unpacker) {
            Comm.Core.Api.Lesson.Step.Response.Main result = default(Comm.Core.Api.Lesson.Step.Response.Main);
            result = new Comm.Core.Api.Lesson.Step.Response.Main();
            if (unpacker.IsArrayHeader) {
                int unpackingIndex = 0;
                int itemsCount = 0;
                itemsCount = UnpackHelpers.GetItemsCount(unpacker);
                System.Nullable<int> nullable0 = default(System.Nullable<int>);
                nullable0 = default(System.Nullable<int>);
                if ((unpackingIndex < itemsCount)) {
                    nullable0 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Lesson.Step.Response.Main), "Int32 actorshigh_flag");
                }
                if (nullable0.HasValue) {
                    result.actorshigh_flag = nullable0.Value;
                }
                unpackingIndex = (unpackingIndex + 1);
                System.Nullable<int> nullable1 = default(System.Nullable<int>);
                nullable1 = default(System.Nullable<int>);
                if ((unpackingIndex < itemsCount)) {
                    nullable1 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Lesson.Step.Response.Main), "Int32 add_player_exp");
                }
                if (nullable1.HasValue) {
                    result.add_player_exp = nullable1.Value;
                }
                unpackingIndex = (unpackingIndex + 1);
                System.Nullable<int> nullable2 = default(System.Nullable<int>);
                nullable2 = default(System.Nullable<int>);
                if ((unpackingIndex < itemsCount)) {
                    nullable2 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Lesson.Step.Response.Main), "Int32 add_player_exp_actorshigh");
                }
                if (nullable2.HasValue) {
                    result.add_player_exp_actorshigh = nullable2.Value;
                }
                unpackingIndex = (unpackingIndex + 1);
                System.Nullable<int> nullable3 = default(System.Nullable<int>);
                nullable3 = default(System.Nullable<int>);
                if ((unpackingIndex < itemsCount)) {
                    nullable3 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Lesson.Step.Response.Main), "System.Nullable`1[System.Int32] add_player_exp_boost_card");
                }
                if (nullable3.HasValue) {
                    result.add_player_exp_boost_card = nullable3;
                }
                unpackingIndex = (unpackingIndex + 1);
                System.Nullable<int> nullable4 = default(System.Nullable<int>);
                nullable4 = default(System.Nullable<int>);
                if ((unpackingIndex < itemsCount)) {
                    nullable4 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Lesson.Step.Response.Main), "Int32 add_point");
                }
                if (nullable4.HasValue) {
                    result.add_point = nullable4.Value;
                }
                unpackingIndex = (unpackingIndex + 1);
                System.Nullable<int> nullable5 = default(System.Nullable<int>);
                nullable5 = default(System.Nullable<int>);
                if ((unpackingIndex < itemsCount)) {
                    nullable5 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Lesson.Step.Response.Main), "Int32 add_point_actorshigh");
                }
                if (nullable5.HasValue) {
                    result.add_point_actorshigh = nullable5.Value;
                }
                unpackingIndex = (unpackingIndex + 1);
                System.Nullable<int> nullable6 = default(System.Nullable<int>);
                nullable6 = default(System.Nullable<int>);
                if ((unpackingIndex < itemsCount)) {
                    nullable6 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Lesson.Step.Response.Main), "Int32 add_tension");
                }
                if (nullable6.HasValue) {
                    result.add_tension = nullable6.Value;
                }
                unpackingIndex = (unpackingIndex + 1);
                System.Nullable<int> nullable7 = default(System.Nullable<int>);
                nullable7 = default(System.Nullable<int>);
                if ((unpackingIndex < itemsCount)) {
                    nullable7 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Lesson.Step.Response.Main), "Int32 drop_card_count");
                }
                if (nullable7.HasValue) {
                    result.drop_card_count = nullable7.Value;
                }
                unpackingIndex = (unpackingIndex + 1);
                System.Nullable<int> nullable8 = default(System.Nullable<int>);
                nullable8 = default(System.Nullable<int>);
                if ((unpackingIndex < itemsCount)) {
                    nullable8 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Lesson.Step.Response.Main), "Int32 drop_card_flag");
                }
                if (nullable8.HasValue) {
                    result.drop_card_flag = nullable8.Value;
                }
                unpackingIndex = (unpackingIndex + 1);
                System.Nullable<int> nullable9 = default(System.Nullable<int>);
                nullable9 = default(System.Nullable<int>);
                if ((unpackingIndex < itemsCount)) {
                    nullable9 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Lesson.Step.Response.Main), "Int32 drop_item_count");
                }
                if (nullable9.HasValue) {
                    result.drop_item_count = nullable9.Value;
                }
                unpackingIndex = (unpackingIndex + 1);
                System.Nullable<int> nullable10 = default(System.Nullable<int>);
                nullable10 = default(System.Nullable<int>);
                if ((unpackingIndex < itemsCount)) {
                    nullable10 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Lesson.Step.Response.Main), "Int32 drop_item_flag");
                }
                if (nullable10.HasValue) {
                    result.drop_item_flag = nullable10.Value;
                }
                unpackingIndex = (unpackingIndex + 1);
                Comm.Core.Api.Lesson.Step.Response.EtudeEventInfo.EtudeEventInfoObject local0 = default(Comm.Core.Api.Lesson.Step.Response.EtudeEventInfo.EtudeEventInfoObject);
                local0 = default(Comm.Core.Api.Lesson.Step.Response.EtudeEventInfo.EtudeEventInfoObject);
                if ((unpackingIndex < itemsCount)) {
                    if ((unpacker.Read() == false)) {
                        throw SerializationExceptions.NewMissingItem(11);
                    }
                    if (((unpacker.IsArrayHeader || unpacker.IsMapHeader) 
                                == false)) {
                        local0 = this._serializer3.UnpackFrom(unpacker);
                    }
                    else {
                        MsgPack.Unpacker subtreeUnpacker = default(MsgPack.Unpacker);
                        subtreeUnpacker = default(MsgPack.Unpacker);
                        subtreeUnpacker = unpacker.ReadSubtree();
                        try {
                            local0 = this._serializer3.UnpackFrom(subtreeUnpacker);
                        }
                        finally {
                            if ((subtreeUnpacker != null)) {
                                subtreeUnpacker.Dispose();
                            }
                        }
                    }
                }
                if ((local0 != null)) {
                    result.etude_event_info = local0;
                }
                unpackingIndex = (unpackingIndex + 1);
                System.Nullable<int> nullable11 = default(System.Nullable<int>);
                nullable11 = default(System.Nullable<int>);
                if ((unpackingIndex < itemsCount)) {
                    nullable11 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Lesson.Step.Response.Main), "Int32 etude_flag");
                }
                if (nullable11.HasValue) {
                    result.etude_flag = nullable11.Value;
                }
                unpackingIndex = (unpackingIndex + 1);
                string local1 = default(string);
                local1 = default(string);
                if ((unpackingIndex < itemsCount)) {
                    local1 = UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Lesson.Step.Response.Main), "System.String hash");
                }
                if ((local1 != null)) {
                    result.hash = local1;
                }
                unpackingIndex = (unpackingIndex + 1);
                Comm.Core.Api.Lesson.Step.Response.Intimacy.IntimacyObject local2 = default(Comm.Core.Api.Lesson.Step.Response.Intimacy.IntimacyObject);
                local2 = default(Comm.Core.Api.Lesson.Step.Response.Intimacy.IntimacyObject);
                if ((unpackingIndex < itemsCount)) {
                    if ((unpacker.Read() == false)) {
                        throw SerializationExceptions.NewMissingItem(14);
                    }
                    if (((unpacker.IsArrayHeader || unpacker.IsMapHeader) 
                                == false)) {
                        local2 = this._serializer4.UnpackFrom(unpacker);
                    }
                    else {
                        MsgPack.Unpacker subtreeUnpacker0 = default(MsgPack.Unpacker);
                        subtreeUnpacker0 = default(MsgPack.Unpacker);
                        subtreeUnpacker0 = unpacker.ReadSubtree();
                        try {
                            local2 = this._serializer4.UnpackFrom(subtreeUnpacker0);
                        }
                        finally {
                            if ((subtreeUnpacker0 != null)) {
                                subtreeUnpacker0.Dispose();
                            }
                        }
                    }
                }
                if ((local2 != null)) {
                    result.intimacy = local2;
                }
                unpackingIndex = (unpackingIndex + 1);
                Comm.Core.Api.GenericObjects.Others.ItemSaveInfo.ItemSaveInfoObject local3 = default(Comm.Core.Api.GenericObjects.Others.ItemSaveInfo.ItemSaveInfoObject);
                local3 = default(Comm.Core.Api.GenericObjects.Others.ItemSaveInfo.ItemSaveInfoObject);
                if ((unpackingIndex < itemsCount)) {
                    if ((unpacker.Read() == false)) {
                        throw SerializationExceptions.NewMissingItem(15);
                    }
                    if (((unpacker.IsArrayHeader || unpacker.IsMapHeader) 
                                == false)) {
                        local3 = this._serializer5.UnpackFrom(unpacker);
                    }
                    else {
                        MsgPack.Unpacker subtreeUnpacker1 = default(MsgPack.Unpacker);
                        subtreeUnpacker1 = default(MsgPack.Unpacker);
                        subtreeUnpacker1 = unpacker.ReadSubtree();
                        try {
                            local3 = this._serializer5.UnpackFrom(subtreeUnpacker1);
                        }
                        finally {
                            if ((subtreeUnpacker1 != null)) {
                                subtreeUnpacker1.Dispose();
                            }
                        }
                    }
                }
                if ((local3 != null)) {
                    result.item_save_info = local3;
                }
                unpackingIndex = (unpackingIndex + 1);
                System.Nullable<int> nullable12 = default(System.Nullable<int>);
                nullable12 = default(System.Nullable<int>);
                if ((unpackingIndex < itemsCount)) {
                    nullable12 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Lesson.Step.Response.Main), "Int32 learning");
                }
                if (nullable12.HasValue) {
                    result.learning = nullable12.Value;
                }
                unpackingIndex = (unpackingIndex + 1);
                Comm.Core.Api.Lesson.Step.Response.LessonAdvEventInfo.LessonAdvEventInfoObject local4 = default(Comm.Core.Api.Lesson.Step.Response.LessonAdvEventInfo.LessonAdvEventInfoObject);
                local4 = default(Comm.Core.Api.Lesson.Step.Response.LessonAdvEventInfo.LessonAdvEventInfoObject);
                if ((unpackingIndex < itemsCount)) {
                    if ((unpacker.Read() == false)) {
                        throw SerializationExceptions.NewMissingItem(17);
                    }
                    if (((unpacker.IsArrayHeader || unpacker.IsMapHeader) 
                                == false)) {
                        local4 = this._serializer6.UnpackFrom(unpacker);
                    }
                    else {
                        MsgPack.Unpacker subtreeUnpacker2 = default(MsgPack.Unpacker);
                        subtreeUnpacker2 = default(MsgPack.Unpacker);
                        subtreeUnpacker2 = unpacker.ReadSubtree();
                        try {
                            local4 = this._serializer6.UnpackFrom(subtreeUnpacker2);
                        }
                        finally {
                            if ((subtreeUnpacker2 != null)) {
                                subtreeUnpacker2.Dispose();
                            }
                        }
                    }
                }
                if ((local4 != null)) {
                    result.lesson_adv_event_info = local4;
                }
                unpackingIndex = (unpackingIndex + 1);
                System.Nullable<int> nullable13 = default(System.Nullable<int>);
                nullable13 = default(System.Nullable<int>);
                if ((unpackingIndex < itemsCount)) {
                    nullable13 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Lesson.Step.Response.Main), "Int32 lesson_adv_flag");
                }
                if (nullable13.HasValue) {
                    result.lesson_adv_flag = nullable13.Value;
                }
                unpackingIndex = (unpackingIndex + 1);
                Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject local5 = default(Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject);
                local5 = default(Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject);
                if ((unpackingIndex < itemsCount)) {
                    if ((unpacker.Read() == false)) {
                        throw SerializationExceptions.NewMissingItem(19);
                    }
                    if (((unpacker.IsArrayHeader || unpacker.IsMapHeader) 
                                == false)) {
                        local5 = this._serializer7.UnpackFrom(unpacker);
                    }
                    else {
                        MsgPack.Unpacker subtreeUnpacker3 = default(MsgPack.Unpacker);
                        subtreeUnpacker3 = default(MsgPack.Unpacker);
                        subtreeUnpacker3 = unpacker.ReadSubtree();
                        try {
                            local5 = this._serializer7.UnpackFrom(subtreeUnpacker3);
                        }
                        finally {
                            if ((subtreeUnpacker3 != null)) {
                                subtreeUnpacker3.Dispose();
                            }
                        }
                    }
                }
                if ((local5 != null)) {
                    result.lesson_learning = local5;
                }
                unpackingIndex = (unpackingIndex + 1);
                System.Nullable<int> nullable14 = default(System.Nullable<int>);
                nullable14 = default(System.Nullable<int>);
                if ((unpackingIndex < itemsCount)) {
                    nullable14 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Lesson.Step.Response.Main), "Int32 loop_rank_up_flag");
                }
                if (nullable14.HasValue) {
                    result.loop_rank_up_flag = nullable14.Value;
                }
                unpackingIndex = (unpackingIndex + 1);
                Comm.Core.Api.Lesson.Step.Response.Mission.MissionObject local6 = default(Comm.Core.Api.Lesson.Step.Response.Mission.MissionObject);
                local6 = default(Comm.Core.Api.Lesson.Step.Response.Mission.MissionObject);
                if ((unpackingIndex < itemsCount)) {
                    if ((unpacker.Read() == false)) {
                        throw SerializationExceptions.NewMissingItem(21);
                    }
                    if (((unpacker.IsArrayHeader || unpacker.IsMapHeader) 
                                == false)) {
                        local6 = this._serializer8.UnpackFrom(unpacker);
                    }
                    else {
                        MsgPack.Unpacker subtreeUnpacker4 = default(MsgPack.Unpacker);
                        subtreeUnpacker4 = default(MsgPack.Unpacker);
                        subtreeUnpacker4 = unpacker.ReadSubtree();
                        try {
                            local6 = this._serializer8.UnpackFrom(subtreeUnpacker4);
                        }
                        finally {
                            if ((subtreeUnpacker4 != null)) {
                                subtreeUnpacker4.Dispose();
                            }
                        }
                    }
                }
                if ((local6 != null)) {
                    result.mission = local6;
                }
                unpackingIndex = (unpackingIndex + 1);
                System.Nullable<int> nullable15 = default(System.Nullable<int>);
                nullable15 = default(System.Nullable<int>);
                if ((unpackingIndex < itemsCount)) {
                    nullable15 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Lesson.Step.Response.Main), "Int32 next_lesson_count");
                }
                if (nullable15.HasValue) {
                    result.next_lesson_count = nullable15.Value;
                }
                unpackingIndex = (unpackingIndex + 1);
                Comm.Core.Api.Lesson.Step.Response.OutingEventInfo.OutingEventInfoObject local7 = default(Comm.Core.Api.Lesson.Step.Response.OutingEventInfo.OutingEventInfoObject);
                local7 = default(Comm.Core.Api.Lesson.Step.Response.OutingEventInfo.OutingEventInfoObject);
                if ((unpackingIndex < itemsCount)) {
                    if ((unpacker.Read() == false)) {
                        throw SerializationExceptions.NewMissingItem(23);
                    }
                    if (((unpacker.IsArrayHeader || unpacker.IsMapHeader) 
                                == false)) {
                        local7 = this._serializer9.UnpackFrom(unpacker);
                    }
                    else {
                        MsgPack.Unpacker subtreeUnpacker5 = default(MsgPack.Unpacker);
                        subtreeUnpacker5 = default(MsgPack.Unpacker);
                        subtreeUnpacker5 = unpacker.ReadSubtree();
                        try {
                            local7 = this._serializer9.UnpackFrom(subtreeUnpacker5);
                        }
                        finally {
                            if ((subtreeUnpacker5 != null)) {
                                subtreeUnpacker5.Dispose();
                            }
                        }
                    }
                }
                if ((local7 != null)) {
                    result.outing_event_info = local7;
                }
                unpackingIndex = (unpackingIndex + 1);
                System.Nullable<int> nullable16 = default(System.Nullable<int>);
                nullable16 = default(System.Nullable<int>);
                if ((unpackingIndex < itemsCount)) {
                    nullable16 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Lesson.Step.Response.Main), "Int32 outing_flag");
                }
                if (nullable16.HasValue) {
                    result.outing_flag = nullable16.Value;
                }
                unpackingIndex = (unpackingIndex + 1);
                Comm.Core.Api.Lesson.Step.Response.PerformanceEventInfo.PerformanceEventInfoObject local8 = default(Comm.Core.Api.Lesson.Step.Response.PerformanceEventInfo.PerformanceEventInfoObject);
                local8 = default(Comm.Core.Api.Lesson.Step.Response.PerformanceEventInfo.PerformanceEventInfoObject);
                if ((unpackingIndex < itemsCount)) {
                    if ((unpacker.Read() == false)) {
                        throw SerializationExceptions.NewMissingItem(25);
                    }
                    if (((unpacker.IsArrayHeader || unpacker.IsMapHeader) 
                                == false)) {
                        local8 = this._serializer10.UnpackFrom(unpacker);
                    }
                    else {
                        MsgPack.Unpacker subtreeUnpacker6 = default(MsgPack.Unpacker);
                        subtreeUnpacker6 = default(MsgPack.Unpacker);
                        subtreeUnpacker6 = unpacker.ReadSubtree();
                        try {
                            local8 = this._serializer10.UnpackFrom(subtreeUnpacker6);
                        }
                        finally {
                            if ((subtreeUnpacker6 != null)) {
                                subtreeUnpacker6.Dispose();
                            }
                        }
                    }
                }
                if ((local8 != null)) {
                    result.performance_event_info = local8;
                }
                unpackingIndex = (unpackingIndex + 1);
                System.Nullable<int> nullable17 = default(System.Nullable<int>);
                nullable17 = default(System.Nullable<int>);
                if ((unpackingIndex < itemsCount)) {
                    nullable17 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Lesson.Step.Response.Main), "Int32 performance_flag");
                }
                if (nullable17.HasValue) {
                    result.performance_flag = nullable17.Value;
                }
                unpackingIndex = (unpackingIndex + 1);
                System.Nullable<int> nullable18 = default(System.Nullable<int>);
                nullable18 = default(System.Nullable<int>);
                if ((unpackingIndex < itemsCount)) {
                    nullable18 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Lesson.Step.Response.Main), "Int32 player_exp");
                }
                if (nullable18.HasValue) {
                    result.player_exp = nullable18.Value;
                }
                unpackingIndex = (unpackingIndex + 1);
                System.Nullable<int> nullable19 = default(System.Nullable<int>);
                nullable19 = default(System.Nullable<int>);
                if ((unpackingIndex < itemsCount)) {
                    nullable19 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Lesson.Step.Response.Main), "Int32 position_no");
                }
                if (nullable19.HasValue) {
                    result.position_no = nullable19.Value;
                }
                unpackingIndex = (unpackingIndex + 1);
                Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject local9 = default(Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject);
                local9 = default(Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject);
                if ((unpackingIndex < itemsCount)) {
                    if ((unpacker.Read() == false)) {
                        throw SerializationExceptions.NewMissingItem(29);
                    }
                    if (((unpacker.IsArrayHeader || unpacker.IsMapHeader) 
                                == false)) {
                        local9 = this._serializer7.UnpackFrom(unpacker);
                    }
                    else {
                        MsgPack.Unpacker subtreeUnpacker7 = default(MsgPack.Unpacker);
                        subtreeUnpacker7 = default(MsgPack.Unpacker);
                        subtreeUnpacker7 = unpacker.ReadSubtree();
                        try {
                            local9 = this._serializer7.UnpackFrom(subtreeUnpacker7);
                        }
                        finally {
                            if ((subtreeUnpacker7 != null)) {
                                subtreeUnpacker7.Dispose();
                            }
                        }
                    }
                }
                if ((local9 != null)) {
                    result.rank_up = local9;
                }
                unpackingIndex = (unpackingIndex + 1);
                Comm.Core.Api.Lesson.Step.Response.RankUpEventInfo.RankUpEventInfoObject local10 = default(Comm.Core.Api.Lesson.Step.Response.RankUpEventInfo.RankUpEventInfoObject);
                local10 = default(Comm.Core.Api.Lesson.Step.Response.RankUpEventInfo.RankUpEventInfoObject);
                if ((unpackingIndex < itemsCount)) {
                    if ((unpacker.Read() == false)) {
                        throw SerializationExceptions.NewMissingItem(30);
                    }
                    if (((unpacker.IsArrayHeader || unpacker.IsMapHeader) 
                                == false)) {
                        local10 = this._serializer11.UnpackFrom(unpacker);
                    }
                    else {
                        MsgPack.Unpacker subtreeUnpacker8 = default(MsgPack.Unpacker);
                        subtreeUnpacker8 = default(MsgPack.Unpacker);
                        subtreeUnpacker8 = unpacker.ReadSubtree();
                        try {
                            local10 = this._serializer11.UnpackFrom(subtreeUnpacker8);
                        }
                        finally {
                            if ((subtreeUnpacker8 != null)) {
                                subtreeUnpacker8.Dispose();
                            }
                        }
                    }
                }
                if ((local10 != null)) {
                    result.rank_up_event_info = local10;
                }
                unpackingIndex = (unpackingIndex + 1);
                System.Nullable<int> nullable20 = default(System.Nullable<int>);
                nullable20 = default(System.Nullable<int>);
                if ((unpackingIndex < itemsCount)) {
                    nullable20 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Lesson.Step.Response.Main), "Int32 rank_up_flag");
                }
                if (nullable20.HasValue) {
                    result.rank_up_flag = nullable20.Value;
                }
                unpackingIndex = (unpackingIndex + 1);
                System.Nullable<int> nullable21 = default(System.Nullable<int>);
                nullable21 = default(System.Nullable<int>);
                if ((unpackingIndex < itemsCount)) {
                    nullable21 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Lesson.Step.Response.Main), "Int32 remaining_actorshigh");
                }
                if (nullable21.HasValue) {
                    result.remaining_actorshigh = nullable21.Value;
                }
                unpackingIndex = (unpackingIndex + 1);
                Comm.Core.Api.Lesson.Step.Response.SpecialLessonAdvEventInfo.SpecialLessonAdvEventInfoObject local11 = default(Comm.Core.Api.Lesson.Step.Response.SpecialLessonAdvEventInfo.SpecialLessonAdvEventInfoObject);
                local11 = default(Comm.Core.Api.Lesson.Step.Response.SpecialLessonAdvEventInfo.SpecialLessonAdvEventInfoObject);
                if ((unpackingIndex < itemsCount)) {
                    if ((unpacker.Read() == false)) {
                        throw SerializationExceptions.NewMissingItem(33);
                    }
                    if (((unpacker.IsArrayHeader || unpacker.IsMapHeader) 
                                == false)) {
                        local11 = this._serializer12.UnpackFrom(unpacker);
                    }
                    else {
                        MsgPack.Unpacker subtreeUnpacker9 = default(MsgPack.Unpacker);
                        subtreeUnpacker9 = default(MsgPack.Unpacker);
                        subtreeUnpacker9 = unpacker.ReadSubtree();
                        try {
                            local11 = this._serializer12.UnpackFrom(subtreeUnpacker9);
                        }
                        finally {
                            if ((subtreeUnpacker9 != null)) {
                                subtreeUnpacker9.Dispose();
                            }
                        }
                    }
                }
                if ((local11 != null)) {
                    result.special_lesson_adv_event_info = local11;
                }
                unpackingIndex = (unpackingIndex + 1);
                System.Nullable<int> nullable22 = default(System.Nullable<int>);
                nullable22 = default(System.Nullable<int>);
                if ((unpackingIndex < itemsCount)) {
                    nullable22 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Lesson.Step.Response.Main), "Int32 special_lesson_adv_flag");
                }
                if (nullable22.HasValue) {
                    result.special_lesson_adv_flag = nullable22.Value;
                }
                unpackingIndex = (unpackingIndex + 1);
                System.Nullable<int> nullable23 = default(System.Nullable<int>);
                nullable23 = default(System.Nullable<int>);
                if ((unpackingIndex < itemsCount)) {
                    nullable23 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Lesson.Step.Response.Main), "Int32 tension");
                }
                if (nullable23.HasValue) {
                    result.tension = nullable23.Value;
                }
                unpackingIndex = (unpackingIndex + 1);
            }
            else {
                int itemsCount0 = 0;
                itemsCount0 = UnpackHelpers.GetItemsCount(unpacker);
                for (int unpackingIndex0 = 0; (unpackingIndex0 < itemsCount0); unpackingIndex0 = (unpackingIndex0 + 1)) {
                    string memberName = default(string);
                    memberName = default(string);
                    string local12 = default(string);
                    local12 = default(string);
                    local12 = UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Lesson.Step.Response.Main), "MemberName");
                    if ((local12 != null)) {
                        memberName = local12;
                    }
                    else {
                        throw SerializationExceptions.NewNullIsProhibited("MemberName");
                    }
                    if ((memberName == "tension")) {
                        System.Nullable<int> nullable24 = default(System.Nullable<int>);
                        nullable24 = default(System.Nullable<int>);
                        nullable24 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Lesson.Step.Response.Main), "Int32 tension");
                        if (nullable24.HasValue) {
                            result.tension = nullable24.Value;
                        }
                    }
                    else {
                        if ((memberName == "special_lesson_adv_flag")) {
                            System.Nullable<int> nullable25 = default(System.Nullable<int>);
                            nullable25 = default(System.Nullable<int>);
                            nullable25 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Lesson.Step.Response.Main), "Int32 special_lesson_adv_flag");
                            if (nullable25.HasValue) {
                                result.special_lesson_adv_flag = nullable25.Value;
                            }
                        }
                        else {
                            if ((memberName == "special_lesson_adv_event_info")) {
                                Comm.Core.Api.Lesson.Step.Response.SpecialLessonAdvEventInfo.SpecialLessonAdvEventInfoObject local13 = default(Comm.Core.Api.Lesson.Step.Response.SpecialLessonAdvEventInfo.SpecialLessonAdvEventInfoObject);
                                local13 = default(Comm.Core.Api.Lesson.Step.Response.SpecialLessonAdvEventInfo.SpecialLessonAdvEventInfoObject);
                                if ((unpacker.Read() == false)) {
                                    throw SerializationExceptions.NewMissingItem(unpackingIndex0);
                                }
                                if (((unpacker.IsArrayHeader || unpacker.IsMapHeader) 
                                            == false)) {
                                    local13 = this._serializer12.UnpackFrom(unpacker);
                                }
                                else {
                                    MsgPack.Unpacker subtreeUnpacker10 = default(MsgPack.Unpacker);
                                    subtreeUnpacker10 = default(MsgPack.Unpacker);
                                    subtreeUnpacker10 = unpacker.ReadSubtree();
                                    try {
                                        local13 = this._serializer12.UnpackFrom(subtreeUnpacker10);
                                    }
                                    finally {
                                        if ((subtreeUnpacker10 != null)) {
                                            subtreeUnpacker10.Dispose();
                                        }
                                    }
                                }
                                if ((local13 != null)) {
                                    result.special_lesson_adv_event_info = local13;
                                }
                            }
                            else {
                                if ((memberName == "remaining_actorshigh")) {
                                    System.Nullable<int> nullable26 = default(System.Nullable<int>);
                                    nullable26 = default(System.Nullable<int>);
                                    nullable26 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Lesson.Step.Response.Main), "Int32 remaining_actorshigh");
                                    if (nullable26.HasValue) {
                                        result.remaining_actorshigh = nullable26.Value;
                                    }
                                }
                                else {
                                    if ((memberName == "rank_up_flag")) {
                                        System.Nullable<int> nullable27 = default(System.Nullable<int>);
                                        nullable27 = default(System.Nullable<int>);
                                        nullable27 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Lesson.Step.Response.Main), "Int32 rank_up_flag");
                                        if (nullable27.HasValue) {
                                            result.rank_up_flag = nullable27.Value;
                                        }
                                    }
                                    else {
                                        if ((memberName == "rank_up_event_info")) {
                                            Comm.Core.Api.Lesson.Step.Response.RankUpEventInfo.RankUpEventInfoObject local14 = default(Comm.Core.Api.Lesson.Step.Response.RankUpEventInfo.RankUpEventInfoObject);
                                            local14 = default(Comm.Core.Api.Lesson.Step.Response.RankUpEventInfo.RankUpEventInfoObject);
                                            if ((unpacker.Read() == false)) {
                                                throw SerializationExceptions.NewMissingItem(unpackingIndex0);
                                            }
                                            if (((unpacker.IsArrayHeader || unpacker.IsMapHeader) 
                                                        == false)) {
                                                local14 = this._serializer11.UnpackFrom(unpacker);
                                            }
                                            else {
                                                MsgPack.Unpacker subtreeUnpacker11 = default(MsgPack.Unpacker);
                                                subtreeUnpacker11 = default(MsgPack.Unpacker);
                                                subtreeUnpacker11 = unpacker.ReadSubtree();
                                                try {
                                                    local14 = this._serializer11.UnpackFrom(subtreeUnpacker11);
                                                }
                                                finally {
                                                    if ((subtreeUnpacker11 != null)) {
                                                        subtreeUnpacker11.Dispose();
                                                    }
                                                }
                                            }
                                            if ((local14 != null)) {
                                                result.rank_up_event_info = local14;
                                            }
                                        }
                                        else {
                                            if ((memberName == "rank_up")) {
                                                Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject local15 = default(Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject);
                                                local15 = default(Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject);
                                                if ((unpacker.Read() == false)) {
                                                    throw SerializationExceptions.NewMissingItem(unpackingIndex0);
                                                }
                                                if (((unpacker.IsArrayHeader || unpacker.IsMapHeader) 
                                                            == false)) {
                                                    local15 = this._serializer7.UnpackFrom(unpacker);
                                                }
                                                else {
                                                    MsgPack.Unpacker subtreeUnpacker12 = default(MsgPack.Unpacker);
                                                    subtreeUnpacker12 = default(MsgPack.Unpacker);
                                                    subtreeUnpacker12 = unpacker.ReadSubtree();
                                                    try {
                                                        local15 = this._serializer7.UnpackFrom(subtreeUnpacker12);
                                                    }
                                                    finally {
                                                        if ((subtreeUnpacker12 != null)) {
                                                            subtreeUnpacker12.Dispose();
                                                        }
                                                    }
                                                }
                                                if ((local15 != null)) {
                                                    result.rank_up = local15;
                                                }
                                            }
                                            else {
                                                if ((memberName == "position_no")) {
                                                    System.Nullable<int> nullable28 = default(System.Nullable<int>);
                                                    nullable28 = default(System.Nullable<int>);
                                                    nullable28 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Lesson.Step.Response.Main), "Int32 position_no");
                                                    if (nullable28.HasValue) {
                                                        result.position_no = nullable28.Value;
                                                    }
                                                }
                                                else {
                                                    if ((memberName == "player_exp")) {
                                                        System.Nullable<int> nullable29 = default(System.Nullable<int>);
                                                        nullable29 = default(System.Nullable<int>);
                                                        nullable29 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Lesson.Step.Response.Main), "Int32 player_exp");
                                                        if (nullable29.HasValue) {
                                                            result.player_exp = nullable29.Value;
                                                        }
                                                    }
                                                    else {
                                                        if ((memberName == "performance_flag")) {
                                                            System.Nullable<int> nullable30 = default(System.Nullable<int>);
                                                            nullable30 = default(System.Nullable<int>);
                                                            nullable30 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Lesson.Step.Response.Main), "Int32 performance_flag");
                                                            if (nullable30.HasValue) {
                                                                result.performance_flag = nullable30.Value;
                                                            }
                                                        }
                                                        else {
                                                            if ((memberName == "performance_event_info")) {
                                                                Comm.Core.Api.Lesson.Step.Response.PerformanceEventInfo.PerformanceEventInfoObject local16 = default(Comm.Core.Api.Lesson.Step.Response.PerformanceEventInfo.PerformanceEventInfoObject);
                                                                local16 = default(Comm.Core.Api.Lesson.Step.Response.PerformanceEventInfo.PerformanceEventInfoObject);
                                                                if ((unpacker.Read() == false)) {
                                                                    throw SerializationExceptions.NewMissingItem(unpackingIndex0);
                                                                }
                                                                if (((unpacker.IsArrayHeader || unpacker.IsMapHeader) 
                                                                            == false)) {
                                                                    local16 = this._serializer10.UnpackFrom(unpacker);
                                                                }
                                                                else {
                                                                    MsgPack.Unpacker subtreeUnpacker13 = default(MsgPack.Unpacker);
                                                                    subtreeUnpacker13 = default(MsgPack.Unpacker);
                                                                    subtreeUnpacker13 = unpacker.ReadSubtree();
                                                                    try {
                                                                        local16 = this._serializer10.UnpackFrom(subtreeUnpacker13);
                                                                    }
                                                                    finally {
                                                                        if ((subtreeUnpacker13 != null)) {
                                                                            subtreeUnpacker13.Dispose();
                                                                        }
                                                                    }
                                                                }
                                                                if ((local16 != null)) {
                                                                    result.performance_event_info = local16;
                                                                }
                                                            }
                                                            else {
                                                                if ((memberName == "outing_flag")) {
                                                                    System.Nullable<int> nullable31 = default(System.Nullable<int>);
                                                                    nullable31 = default(System.Nullable<int>);
                                                                    nullable31 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Lesson.Step.Response.Main), "Int32 outing_flag");
                                                                    if (nullable31.HasValue) {
                                                                        result.outing_flag = nullable31.Value;
                                                                    }
                                                                }
                                                                else {
                                                                    if ((memberName == "outing_event_info")) {
                                                                        Comm.Core.Api.Lesson.Step.Response.OutingEventInfo.OutingEventInfoObject local17 = default(Comm.Core.Api.Lesson.Step.Response.OutingEventInfo.OutingEventInfoObject);
                                                                        local17 = default(Comm.Core.Api.Lesson.Step.Response.OutingEventInfo.OutingEventInfoObject);
                                                                        if ((unpacker.Read() == false)) {
                                                                            throw SerializationExceptions.NewMissingItem(unpackingIndex0);
                                                                        }
                                                                        if (((unpacker.IsArrayHeader || unpacker.IsMapHeader) 
                                                                                    == false)) {
                                                                            local17 = this._serializer9.UnpackFrom(unpacker);
                                                                        }
                                                                        else {
                                                                            MsgPack.Unpacker subtreeUnpacker14 = default(MsgPack.Unpacker);
                                                                            subtreeUnpacker14 = default(MsgPack.Unpacker);
                                                                            subtreeUnpacker14 = unpacker.ReadSubtree();
                                                                            try {
                                                                                local17 = this._serializer9.UnpackFrom(subtreeUnpacker14);
                                                                            }
                                                                            finally {
                                                                                if ((subtreeUnpacker14 != null)) {
                                                                                    subtreeUnpacker14.Dispose();
                                                                                }
                                                                            }
                                                                        }
                                                                        if ((local17 != null)) {
                                                                            result.outing_event_info = local17;
                                                                        }
                                                                    }
                                                                    else {
                                                                        if ((memberName == "next_lesson_count")) {
                                                                            System.Nullable<int> nullable32 = default(System.Nullable<int>);
                                                                            nullable32 = default(System.Nullable<int>);
                                                                            nullable32 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Lesson.Step.Response.Main), "Int32 next_lesson_count");
                                                                            if (nullable32.HasValue) {
                                                                                result.next_lesson_count = nullable32.Value;
                                                                            }
                                                                        }
                                                                        else {
                                                                            if ((memberName == "mission")) {
                                                                                Comm.Core.Api.Lesson.Step.Response.Mission.MissionObject local18 = default(Comm.Core.Api.Lesson.Step.Response.Mission.MissionObject);
                                                                                local18 = default(Comm.Core.Api.Lesson.Step.Response.Mission.MissionObject);
                                                                                if ((unpacker.Read() == false)) {
                                                                                    throw SerializationExceptions.NewMissingItem(unpackingIndex0);
                                                                                }
                                                                                if (((unpacker.IsArrayHeader || unpacker.IsMapHeader) 
                                                                                            == false)) {
                                                                                    local18 = this._serializer8.UnpackFrom(unpacker);
                                                                                }
                                                                                else {
                                                                                    MsgPack.Unpacker subtreeUnpacker15 = default(MsgPack.Unpacker);
                                                                                    subtreeUnpacker15 = default(MsgPack.Unpacker);
                                                                                    subtreeUnpacker15 = unpacker.ReadSubtree();
                                                                                    try {
                                                                                        local18 = this._serializer8.UnpackFrom(subtreeUnpacker15);
                                                                                    }
                                                                                    finally {
                                                                                        if ((subtreeUnpacker15 != null)) {
                                                                                            subtreeUnpacker15.Dispose();
                                                                                        }
                                                                                    }
                                                                                }
                                                                                if ((local18 != null)) {
                                                                                    result.mission = local18;
                                                                                }
                                                                            }
                                                                            else {
                                                                                if ((memberName == "loop_rank_up_flag")) {
                                                                                    System.Nullable<int> nullable33 = default(System.Nullable<int>);
                                                                                    nullable33 = default(System.Nullable<int>);
                                                                                    nullable33 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Lesson.Step.Response.Main), "Int32 loop_rank_up_flag");
                                                                                    if (nullable33.HasValue) {
                                                                                        result.loop_rank_up_flag = nullable33.Value;
                                                                                    }
                                                                                }
                                                                                else {
                                                                                    if ((memberName == "lesson_learning")) {
                                                                                        Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject local19 = default(Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject);
                                                                                        local19 = default(Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject);
                                                                                        if ((unpacker.Read() == false)) {
                                                                                            throw SerializationExceptions.NewMissingItem(unpackingIndex0);
                                                                                        }
                                                                                        if (((unpacker.IsArrayHeader || unpacker.IsMapHeader) 
                                                                                                    == false)) {
                                                                                            local19 = this._serializer7.UnpackFrom(unpacker);
                                                                                        }
                                                                                        else {
                                                                                            MsgPack.Unpacker subtreeUnpacker16 = default(MsgPack.Unpacker);
                                                                                            subtreeUnpacker16 = default(MsgPack.Unpacker);
                                                                                            subtreeUnpacker16 = unpacker.ReadSubtree();
                                                                                            try {
                                                                                                local19 = this._serializer7.UnpackFrom(subtreeUnpacker16);
                                                                                            }
                                                                                            finally {
                                                                                                if ((subtreeUnpacker16 != null)) {
                                                                                                    subtreeUnpacker16.Dispose();
                                                                                                }
                                                                                            }
                                                                                        }
                                                                                        if ((local19 != null)) {
                                                                                            result.lesson_learning = local19;
                                                                                        }
                                                                                    }
                                                                                    else {
                                                                                        if ((memberName == "lesson_adv_flag")) {
                                                                                            System.Nullable<int> nullable34 = default(System.Nullable<int>);
                                                                                            nullable34 = default(System.Nullable<int>);
                                                                                            nullable34 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Lesson.Step.Response.Main), "Int32 lesson_adv_flag");
                                                                                            if (nullable34.HasValue) {
                                                                                                result.lesson_adv_flag = nullable34.Value;
                                                                                            }
                                                                                        }
                                                                                        else {
                                                                                            if ((memberName == "lesson_adv_event_info")) {
                                                                                                Comm.Core.Api.Lesson.Step.Response.LessonAdvEventInfo.LessonAdvEventInfoObject local20 = default(Comm.Core.Api.Lesson.Step.Response.LessonAdvEventInfo.LessonAdvEventInfoObject);
                                                                                                local20 = default(Comm.Core.Api.Lesson.Step.Response.LessonAdvEventInfo.LessonAdvEventInfoObject);
                                                                                                if ((unpacker.Read() == false)) {
                                                                                                    throw SerializationExceptions.NewMissingItem(unpackingIndex0);
                                                                                                }
                                                                                                if (((unpacker.IsArrayHeader || unpacker.IsMapHeader) 
                                                                                                            == false)) {
                                                                                                    local20 = this._serializer6.UnpackFrom(unpacker);
                                                                                                }
                                                                                                else {
                                                                                                    MsgPack.Unpacker subtreeUnpacker17 = default(MsgPack.Unpacker);
                                                                                                    subtreeUnpacker17 = default(MsgPack.Unpacker);
                                                                                                    subtreeUnpacker17 = unpacker.ReadSubtree();
                                                                                                    try {
                                                                                                        local20 = this._serializer6.UnpackFrom(subtreeUnpacker17);
                                                                                                    }
                                                                                                    finally {
                                                                                                        if ((subtreeUnpacker17 != null)) {
                                                                                                            subtreeUnpacker17.Dispose();
                                                                                                        }
                                                                                                    }
                                                                                                }
                                                                                                if ((local20 != null)) {
                                                                                                    result.lesson_adv_event_info = local20;
                                                                                                }
                                                                                            }
                                                                                            else {
                                                                                                if ((memberName == "learning")) {
                                                                                                    System.Nullable<int> nullable35 = default(System.Nullable<int>);
                                                                                                    nullable35 = default(System.Nullable<int>);
                                                                                                    nullable35 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Lesson.Step.Response.Main), "Int32 learning");
                                                                                                    if (nullable35.HasValue) {
                                                                                                        result.learning = nullable35.Value;
                                                                                                    }
                                                                                                }
                                                                                                else {
                                                                                                    if ((memberName == "item_save_info")) {
                                                                                                        Comm.Core.Api.GenericObjects.Others.ItemSaveInfo.ItemSaveInfoObject local21 = default(Comm.Core.Api.GenericObjects.Others.ItemSaveInfo.ItemSaveInfoObject);
                                                                                                        local21 = default(Comm.Core.Api.GenericObjects.Others.ItemSaveInfo.ItemSaveInfoObject);
                                                                                                        if ((unpacker.Read() == false)) {
                                                                                                            throw SerializationExceptions.NewMissingItem(unpackingIndex0);
                                                                                                        }
                                                                                                        if (((unpacker.IsArrayHeader || unpacker.IsMapHeader) 
                                                                                                                    == false)) {
                                                                                                            local21 = this._serializer5.UnpackFrom(unpacker);
                                                                                                        }
                                                                                                        else {
                                                                                                            MsgPack.Unpacker subtreeUnpacker18 = default(MsgPack.Unpacker);
                                                                                                            subtreeUnpacker18 = default(MsgPack.Unpacker);
                                                                                                            subtreeUnpacker18 = unpacker.ReadSubtree();
                                                                                                            try {
                                                                                                                local21 = this._serializer5.UnpackFrom(subtreeUnpacker18);
                                                                                                            }
                                                                                                            finally {
                                                                                                                if ((subtreeUnpacker18 != null)) {
                                                                                                                    subtreeUnpacker18.Dispose();
                                                                                                                }
                                                                                                            }
                                                                                                        }
                                                                                                        if ((local21 != null)) {
                                                                                                            result.item_save_info = local21;
                                                                                                        }
                                                                                                    }
                                                                                                    else {
                                                                                                        if ((memberName == "intimacy")) {
                                                                                                            Comm.Core.Api.Lesson.Step.Response.Intimacy.IntimacyObject local22 = default(Comm.Core.Api.Lesson.Step.Response.Intimacy.IntimacyObject);
                                                                                                            local22 = default(Comm.Core.Api.Lesson.Step.Response.Intimacy.IntimacyObject);
                                                                                                            if ((unpacker.Read() == false)) {
                                                                                                                throw SerializationExceptions.NewMissingItem(unpackingIndex0);
                                                                                                            }
                                                                                                            if (((unpacker.IsArrayHeader || unpacker.IsMapHeader) 
                                                                                                                        == false)) {
                                                                                                                local22 = this._serializer4.UnpackFrom(unpacker);
                                                                                                            }
                                                                                                            else {
                                                                                                                MsgPack.Unpacker subtreeUnpacker19 = default(MsgPack.Unpacker);
                                                                                                                subtreeUnpacker19 = default(MsgPack.Unpacker);
                                                                                                                subtreeUnpacker19 = unpacker.ReadSubtree();
                                                                                                                try {
                                                                                                                    local22 = this._serializer4.UnpackFrom(subtreeUnpacker19);
                                                                                                                }
                                                                                                                finally {
                                                                                                                    if ((subtreeUnpacker19 != null)) {
                                                                                                                        subtreeUnpacker19.Dispose();
                                                                                                                    }
                                                                                                                }
                                                                                                            }
                                                                                                            if ((local22 != null)) {
                                                                                                                result.intimacy = local22;
                                                                                                            }
                                                                                                        }
                                                                                                        else {
                                                                                                            if ((memberName == "hash")) {
                                                                                                                string local23 = default(string);
                                                                                                                local23 = default(string);
                                                                                                                local23 = UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Lesson.Step.Response.Main), "System.String hash");
                                                                                                                if ((local23 != null)) {
                                                                                                                    result.hash = local23;
                                                                                                                }
                                                                                                            }
                                                                                                            else {
                                                                                                                if ((memberName == "etude_flag")) {
                                                                                                                    System.Nullable<int> nullable36 = default(System.Nullable<int>);
                                                                                                                    nullable36 = default(System.Nullable<int>);
                                                                                                                    nullable36 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Lesson.Step.Response.Main), "Int32 etude_flag");
                                                                                                                    if (nullable36.HasValue) {
                                                                                                                        result.etude_flag = nullable36.Value;
                                                                                                                    }
                                                                                                                }
                                                                                                                else {
                                                                                                                    if ((memberName == "etude_event_info")) {
                                                                                                                        Comm.Core.Api.Lesson.Step.Response.EtudeEventInfo.EtudeEventInfoObject local24 = default(Comm.Core.Api.Lesson.Step.Response.EtudeEventInfo.EtudeEventInfoObject);
                                                                                                                        local24 = default(Comm.Core.Api.Lesson.Step.Response.EtudeEventInfo.EtudeEventInfoObject);
                                                                                                                        if ((unpacker.Read() == false)) {
                                                                                                                            throw SerializationExceptions.NewMissingItem(unpackingIndex0);
                                                                                                                        }
                                                                                                                        if (((unpacker.IsArrayHeader || unpacker.IsMapHeader) 
                                                                                                                                    == false)) {
                                                                                                                            local24 = this._serializer3.UnpackFrom(unpacker);
                                                                                                                        }
                                                                                                                        else {
                                                                                                                            MsgPack.Unpacker subtreeUnpacker20 = default(MsgPack.Unpacker);
                                                                                                                            subtreeUnpacker20 = default(MsgPack.Unpacker);
                                                                                                                            subtreeUnpacker20 = unpacker.ReadSubtree();
                                                                                                                            try {
                                                                                                                                local24 = this._serializer3.UnpackFrom(subtreeUnpacker20);
                                                                                                                            }
                                                                                                                            finally {
                                                                                                                                if ((subtreeUnpacker20 != null)) {
                                                                                                                                    subtreeUnpacker20.Dispose();
                                                                                                                                }
                                                                                                                            }
                                                                                                                        }
                                                                                                                        if ((local24 != null)) {
                                                                                                                            result.etude_event_info = local24;
                                                                                                                        }
                                                                                                                    }
                                                                                                                    else {
                                                                                                                        if ((memberName == "drop_item_flag")) {
                                                                                                                            System.Nullable<int> nullable37 = default(System.Nullable<int>);
                                                                                                                            nullable37 = default(System.Nullable<int>);
                                                                                                                            nullable37 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Lesson.Step.Response.Main), "Int32 drop_item_flag");
                                                                                                                            if (nullable37.HasValue) {
                                                                                                                                result.drop_item_flag = nullable37.Value;
                                                                                                                            }
                                                                                                                        }
                                                                                                                        else {
                                                                                                                            if ((memberName == "drop_item_count")) {
                                                                                                                                System.Nullable<int> nullable38 = default(System.Nullable<int>);
                                                                                                                                nullable38 = default(System.Nullable<int>);
                                                                                                                                nullable38 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Lesson.Step.Response.Main), "Int32 drop_item_count");
                                                                                                                                if (nullable38.HasValue) {
                                                                                                                                    result.drop_item_count = nullable38.Value;
                                                                                                                                }
                                                                                                                            }
                                                                                                                            else {
                                                                                                                                if ((memberName == "drop_card_flag")) {
                                                                                                                                    System.Nullable<int> nullable39 = default(System.Nullable<int>);
                                                                                                                                    nullable39 = default(System.Nullable<int>);
                                                                                                                                    nullable39 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Lesson.Step.Response.Main), "Int32 drop_card_flag");
                                                                                                                                    if (nullable39.HasValue) {
                                                                                                                                        result.drop_card_flag = nullable39.Value;
                                                                                                                                    }
                                                                                                                                }
                                                                                                                                else {
                                                                                                                                    if ((memberName == "drop_card_count")) {
                                                                                                                                        System.Nullable<int> nullable40 = default(System.Nullable<int>);
                                                                                                                                        nullable40 = default(System.Nullable<int>);
                                                                                                                                        nullable40 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Lesson.Step.Response.Main), "Int32 drop_card_count");
                                                                                                                                        if (nullable40.HasValue) {
                                                                                                                                            result.drop_card_count = nullable40.Value;
                                                                                                                                        }
                                                                                                                                    }
                                                                                                                                    else {
                                                                                                                                        if ((memberName == "add_tension")) {
                                                                                                                                            System.Nullable<int> nullable41 = default(System.Nullable<int>);
                                                                                                                                            nullable41 = default(System.Nullable<int>);
                                                                                                                                            nullable41 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Lesson.Step.Response.Main), "Int32 add_tension");
                                                                                                                                            if (nullable41.HasValue) {
                                                                                                                                                result.add_tension = nullable41.Value;
                                                                                                                                            }
                                                                                                                                        }
                                                                                                                                        else {
                                                                                                                                            if ((memberName == "add_point_actorshigh")) {
                                                                                                                                                System.Nullable<int> nullable42 = default(System.Nullable<int>);
                                                                                                                                                nullable42 = default(System.Nullable<int>);
                                                                                                                                                nullable42 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Lesson.Step.Response.Main), "Int32 add_point_actorshigh");
                                                                                                                                                if (nullable42.HasValue) {
                                                                                                                                                    result.add_point_actorshigh = nullable42.Value;
                                                                                                                                                }
                                                                                                                                            }
                                                                                                                                            else {
                                                                                                                                                if ((memberName == "add_point")) {
                                                                                                                                                    System.Nullable<int> nullable43 = default(System.Nullable<int>);
                                                                                                                                                    nullable43 = default(System.Nullable<int>);
                                                                                                                                                    nullable43 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Lesson.Step.Response.Main), "Int32 add_point");
                                                                                                                                                    if (nullable43.HasValue) {
                                                                                                                                                        result.add_point = nullable43.Value;
                                                                                                                                                    }
                                                                                                                                                }
                                                                                                                                                else {
                                                                                                                                                    if ((memberName == "add_player_exp_boost_card")) {
                                                                                                                                                        System.Nullable<int> nullable44 = default(System.Nullable<int>);
                                                                                                                                                        nullable44 = default(System.Nullable<int>);
                                                                                                                                                        nullable44 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Lesson.Step.Response.Main), "System.Nullable`1[System.Int32] add_player_exp_boost_card");
                                                                                                                                                        if (nullable44.HasValue) {
                                                                                                                                                            result.add_player_exp_boost_card = nullable44;
                                                                                                                                                        }
                                                                                                                                                    }
                                                                                                                                                    else {
                                                                                                                                                        if ((memberName == "add_player_exp_actorshigh")) {
                                                                                                                                                            System.Nullable<int> nullable45 = default(System.Nullable<int>);
                                                                                                                                                            nullable45 = default(System.Nullable<int>);
                                                                                                                                                            nullable45 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Lesson.Step.Response.Main), "Int32 add_player_exp_actorshigh");
                                                                                                                                                            if (nullable45.HasValue) {
                                                                                                                                                                result.add_player_exp_actorshigh = nullable45.Value;
                                                                                                                                                            }
                                                                                                                                                        }
                                                                                                                                                        else {
                                                                                                                                                            if ((memberName == "add_player_exp")) {
                                                                                                                                                                System.Nullable<int> nullable46 = default(System.Nullable<int>);
                                                                                                                                                                nullable46 = default(System.Nullable<int>);
                                                                                                                                                                nullable46 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Lesson.Step.Response.Main), "Int32 add_player_exp");
                                                                                                                                                                if (nullable46.HasValue) {
                                                                                                                                                                    result.add_player_exp = nullable46.Value;
                                                                                                                                                                }
                                                                                                                                                            }
                                                                                                                                                            else {
                                                                                                                                                                if ((memberName == "actorshigh_flag")) {
                                                                                                                                                                    System.Nullable<int> nullable47 = default(System.Nullable<int>);
                                                                                                                                                                    nullable47 = default(System.Nullable<int>);
                                                                                                                                                                    nullable47 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Lesson.Step.Response.Main), "Int32 actorshigh_flag");
                                                                                                                                                                    if (nullable47.HasValue) {
                                                                                                                                                                        result.actorshigh_flag = nullable47.Value;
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
