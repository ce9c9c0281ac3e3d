/*
 * Converts a MasterObject to and from MessagePack, carrying eleven array-valued fields that each
 * go through their own element-array serializer. The constructor fetches those serializers from
 * the SerializationContext once, plus one string serializer for the keys, and PackToCore and
 * UnpackFromCore both reuse them. Packing always writes a map of eleven name/value pairs in a
 * fixed order. Unpacking accepts that map, matched by key name with unknown keys passed over, or
 * an array read by position in the same order. In both forms a field is assigned only when its
 * decoded value is non-null, so absent or nil entries leave whatever a new MasterObject holds.
 */
namespace MsgPack.Serialization.GeneratedSerializers {
    
    
    /// <summary>
    /// Serializer for "Comm.Core.Api.Info.Event.Response.Master.MasterObject".
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Comm_Core_Api_Info_Event_Response_Master_MasterObjectSerializer : global::MsgPack.Serialization.MessagePackSerializer<global::Comm.Core.Api.Info.Event.Response.Master.MasterObject> {
        
        /// <summary>
        /// Writes every map key in PackToCore. Keys are never read back through it, because
        /// UnpackFromCore reads member names with UnpackHelpers.UnpackStringValue instead.
        /// </summary>
        private global::MsgPack.Serialization.MessagePackSerializer<string> _serializer0;
        
        /// <summary>
        /// _serializer1 through _serializer11 each handle one array field, numbered in the order
        /// PackToCore writes the keys. _serializerN serves array position N-1 in UnpackFromCore, so
        /// _serializer1 is position 0, m_event_card_level.
        /// </summary>
        private global::MsgPack.Serialization.MessagePackSerializer<global::Comm.Core.Api.GenericObjects.Master.MEventCardLevel.MEventCardLevelObject[]> _serializer1;
        
        /// <summary>
        /// Handles m_event_card_specialtraining, the second pair written and array position 1.
        /// </summary>
        private global::MsgPack.Serialization.MessagePackSerializer<global::Comm.Core.Api.GenericObjects.Master.MEventCardSpecialtraining.MEventCardSpecialtrainingObject[]> _serializer2;
        
        /// <summary>
        /// Handles m_event_card_star, array position 2.
        /// </summary>
        private global::MsgPack.Serialization.MessagePackSerializer<global::Comm.Core.Api.GenericObjects.Master.MEventCardStar.MEventCardStarObject[]> _serializer3;
        
        /// <summary>
        /// Handles m_event_cheer_place, array position 3.
        /// </summary>
        private global::MsgPack.Serialization.MessagePackSerializer<global::Comm.Core.Api.GenericObjects.Master.MEventCheerPlace.MEventCheerPlaceObject[]> _serializer4;
        
        /// <summary>
        /// Handles m_event_kamepon, array position 4.
        /// </summary>
        private global::MsgPack.Serialization.MessagePackSerializer<global::Comm.Core.Api.GenericObjects.Master.MEventKamepon.MEventKameponObject[]> _serializer5;
        
        /// <summary>
        /// Handles m_event_kamepon_sheet, array position 5.
        /// </summary>
        private global::MsgPack.Serialization.MessagePackSerializer<global::Comm.Core.Api.GenericObjects.Master.MEventKameponSheet.MEventKameponSheetObject[]> _serializer6;
        
        /// <summary>
        /// Handles m_event_outing_spot, array position 6.
        /// </summary>
        private global::MsgPack.Serialization.MessagePackSerializer<global::Comm.Core.Api.GenericObjects.Master.MEventOutingSpot.MEventOutingSpotObject[]> _serializer7;
        
        /// <summary>
        /// Handles m_event_point_loop_reward, array position 7.
        /// </summary>
        private global::MsgPack.Serialization.MessagePackSerializer<global::Comm.Core.Api.GenericObjects.Master.MEventPointLoopReward.MEventPointLoopRewardObject[]> _serializer8;
        
        /// <summary>
        /// Handles m_event_point_reward, array position 8.
        /// </summary>
        private global::MsgPack.Serialization.MessagePackSerializer<global::Comm.Core.Api.GenericObjects.Master.MEventPointReward.MEventPointRewardObject[]> _serializer9;
        
        /// <summary>
        /// Handles m_event_ranking_reward, array position 9.
        /// </summary>
        private global::MsgPack.Serialization.MessagePackSerializer<global::Comm.Core.Api.GenericObjects.Master.MEventRankingReward.MEventRankingRewardObject[]> _serializer10;
        
        /// <summary>
        /// Handles m_event_sd_talk, the last pair written and array position 10.
        /// </summary>
        private global::MsgPack.Serialization.MessagePackSerializer<global::Comm.Core.Api.GenericObjects.Master.MEventSdTalk.MEventSdTalkObject[]> _serializer11;
        
        /// <summary>
        /// Looks up all twelve serializers once, when the instance is built. Every later PackToCore
        /// and UnpackFromCore call reuses these instances instead of asking the context again.
        /// Those methods rely on each field already being assigned, so nothing else has to be
        /// called first.
        /// </summary>
        public Comm_Core_Api_Info_Event_Response_Master_MasterObjectSerializer(global::MsgPack.Serialization.SerializationContext context) : 
                base(context) {
            // Each schema variable is set to null before use, so GetSerializer gets no
            // polymorphism schema and returns the context's serializer for the declared type
            // alone.
            global::MsgPack.Serialization.PolymorphismSchema schema0 = default(global::MsgPack.Serialization.PolymorphismSchema);
            schema0 = null;
            // This string serializer is shared by all eleven key writes in PackToCore.
            this._serializer0 = context.GetSerializer<string>(schema0);
            global::MsgPack.Serialization.PolymorphismSchema schema1 = default(global::MsgPack.Serialization.PolymorphismSchema);
            schema1 = null;
            // The type argument of each lookup must match the MasterObject member the field is
            // later paired with. A mismatch would not compile at the PackTo and UnpackFrom calls,
            // because the fields are strongly typed.
            this._serializer1 = context.GetSerializer<global::Comm.Core.Api.GenericObjects.Master.MEventCardLevel.MEventCardLevelObject[]>(schema1);
            global::MsgPack.Serialization.PolymorphismSchema schema2 = default(global::MsgPack.Serialization.PolymorphismSchema);
            schema2 = null;
            // The lookups are independent of one another, so their order here has no effect on
            // behaviour.
            this._serializer2 = context.GetSerializer<global::Comm.Core.Api.GenericObjects.Master.MEventCardSpecialtraining.MEventCardSpecialtrainingObject[]>(schema2);
            global::MsgPack.Serialization.PolymorphismSchema schema3 = default(global::MsgPack.Serialization.PolymorphismSchema);
            schema3 = null;
            this._serializer3 = context.GetSerializer<global::Comm.Core.Api.GenericObjects.Master.MEventCardStar.MEventCardStarObject[]>(schema3);
            global::MsgPack.Serialization.PolymorphismSchema schema4 = default(global::MsgPack.Serialization.PolymorphismSchema);
            schema4 = null;
            // Each schema variable is used for exactly one lookup and is then left alone.
            this._serializer4 = context.GetSerializer<global::Comm.Core.Api.GenericObjects.Master.MEventCheerPlace.MEventCheerPlaceObject[]>(schema4);
            global::MsgPack.Serialization.PolymorphismSchema schema5 = default(global::MsgPack.Serialization.PolymorphismSchema);
            schema5 = null;
            this._serializer5 = context.GetSerializer<global::Comm.Core.Api.GenericObjects.Master.MEventKamepon.MEventKameponObject[]>(schema5);
            global::MsgPack.Serialization.PolymorphismSchema schema6 = default(global::MsgPack.Serialization.PolymorphismSchema);
            schema6 = null;
            this._serializer6 = context.GetSerializer<global::Comm.Core.Api.GenericObjects.Master.MEventKameponSheet.MEventKameponSheetObject[]>(schema6);
            global::MsgPack.Serialization.PolymorphismSchema schema7 = default(global::MsgPack.Serialization.PolymorphismSchema);
            schema7 = null;
            this._serializer7 = context.GetSerializer<global::Comm.Core.Api.GenericObjects.Master.MEventOutingSpot.MEventOutingSpotObject[]>(schema7);
            global::MsgPack.Serialization.PolymorphismSchema schema8 = default(global::MsgPack.Serialization.PolymorphismSchema);
            schema8 = null;
            this._serializer8 = context.GetSerializer<global::Comm.Core.Api.GenericObjects.Master.MEventPointLoopReward.MEventPointLoopRewardObject[]>(schema8);
            global::MsgPack.Serialization.PolymorphismSchema schema9 = default(global::MsgPack.Serialization.PolymorphismSchema);
            schema9 = null;
            this._serializer9 = context.GetSerializer<global::Comm.Core.Api.GenericObjects.Master.MEventPointReward.MEventPointRewardObject[]>(schema9);
            global::MsgPack.Serialization.PolymorphismSchema schema10 = default(global::MsgPack.Serialization.PolymorphismSchema);
            schema10 = null;
            this._serializer10 = context.GetSerializer<global::Comm.Core.Api.GenericObjects.Master.MEventRankingReward.MEventRankingRewardObject[]>(schema10);
            global::MsgPack.Serialization.PolymorphismSchema schema11 = default(global::MsgPack.Serialization.PolymorphismSchema);
            schema11 = null;
            // This completes the set. A further member would need another field and lookup here,
            // another pair in PackToCore with a larger header count, another positional block, and
            // another name branch in UnpackFromCore.
            this._serializer11 = context.GetSerializer<global::Comm.Core.Api.GenericObjects.Master.MEventSdTalk.MEventSdTalkObject[]>(schema11);
        }
        
        /// <summary>
        /// Writes objectTree as a MessagePack map. The keys are the member names as strings, and
        /// the values are the packed arrays. Keys go out in the fixed order m_event_card_level
        /// through m_event_sd_talk, which is the position order the array branch of UnpackFromCore
        /// expects, although the map branch reads them in any order.
        /// </summary>
        protected override void PackToCore(global::MsgPack.Packer packer, global::Comm.Core.Api.Info.Event.Response.Master.MasterObject objectTree) {
            // The header announces exactly 11 pairs, so a reader consumes 22 items after it, and
            // the count must equal the number of key/value writes below. If 12 pairs were written
            // under a header of 11, the twelfth key would be taken as whatever comes next in the
            // stream.
            packer.PackMapHeader(11);
            // Each key is written immediately before its value. Swapping the two calls would put
            // the array where a reader expects a key string.
            this._serializer0.PackTo(packer, "m_event_card_level");
            // A null array is passed straight to PackTo, which writes nil for it. The map
            // therefore always holds 11 pairs, whatever the fields contain.
            this._serializer1.PackTo(packer, objectTree.m_event_card_level);
            this._serializer0.PackTo(packer, "m_event_card_specialtraining");
            // Key and value pairs go out strictly one after the other, with nothing written
            // between them.
            this._serializer2.PackTo(packer, objectTree.m_event_card_specialtraining);
            this._serializer0.PackTo(packer, "m_event_card_star");
            this._serializer3.PackTo(packer, objectTree.m_event_card_star);
            this._serializer0.PackTo(packer, "m_event_cheer_place");
            this._serializer4.PackTo(packer, objectTree.m_event_cheer_place);
            this._serializer0.PackTo(packer, "m_event_kamepon");
            // The value serializer for each pair is the one whose type matches that member, so
            // _serializer5 goes with m_event_kamepon.
            this._serializer5.PackTo(packer, objectTree.m_event_kamepon);
            this._serializer0.PackTo(packer, "m_event_kamepon_sheet");
            this._serializer6.PackTo(packer, objectTree.m_event_kamepon_sheet);
            this._serializer0.PackTo(packer, "m_event_outing_spot");
            this._serializer7.PackTo(packer, objectTree.m_event_outing_spot);
            this._serializer0.PackTo(packer, "m_event_point_loop_reward");
            // Keys are written through _serializer0 as ordinary strings, exactly as spelled here.
            // UnpackFromCore compares incoming names against these same spellings.
            this._serializer8.PackTo(packer, objectTree.m_event_point_loop_reward);
            this._serializer0.PackTo(packer, "m_event_point_reward");
            this._serializer9.PackTo(packer, objectTree.m_event_point_reward);
            this._serializer0.PackTo(packer, "m_event_ranking_reward");
            this._serializer10.PackTo(packer, objectTree.m_event_ranking_reward);
            this._serializer0.PackTo(packer, "m_event_sd_talk");
            // The eleventh pair completes the map, and nothing further is written for this object.
            this._serializer11.PackTo(packer, objectTree.m_event_sd_talk);
        }
        
        /// <summary>
        /// Builds a new MasterObject from the current position, which is already on the header of
        /// an array or a map. It branches on that header. Array input is read by position and map
        /// input by key name. Either way, each field keeps its initial value unless the stream
        /// supplies a non-null value for it.
        /// </summary>
        protected override global::Comm.Core.Api.Info.Event.Response.Master.MasterObject UnpackFromCore(global::MsgPack.Unpacker unpacker) {
            global::Comm.Core.Api.Info.Event.Response.Master.MasterObject result = default(global::Comm.Core.Api.Info.Event.Response.Master.MasterObject);
            // The object is created before any reading, so members the stream omits come back with
            // the values a new MasterObject starts with.
            result = new global::Comm.Core.Api.Info.Event.Response.Master.MasterObject();
            // In array form, item 0 is m_event_card_level, item 1 is m_event_card_specialtraining,
            // and so on to item 10, m_event_sd_talk. This matches the key order of PackToCore.
            if (unpacker.IsArrayHeader) {
                // unpacked counts the positions already handled. It rises by one after every
                // block, whether or not the stream had an item there, so each block tests its own
                // position against itemsCount.
                int unpacked = 0;
                int itemsCount = 0;
                // itemsCount is the element count from the array header. With a 3-element array,
                // the blocks for positions 0, 1 and 2 read values. The eight later blocks find
                // unpacked >= itemsCount and leave their fields untouched.
                itemsCount = global::MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
                // Starts as null, so when this position lies beyond itemsCount the null check
                // further down leaves the field as it is.
                global::Comm.Core.Api.GenericObjects.Master.MEventCardLevel.MEventCardLevelObject[] nullable0 = default(global::Comm.Core.Api.GenericObjects.Master.MEventCardLevel.MEventCardLevelObject[]);
                // Position 0 is read only when the header says at least one element exists. An
                // empty array skips every block.
                if ((unpacked < itemsCount)) {
                    // Read moves to the next element. A false result means the stream ended before
                    // an element the header counted, which is reported as missing item 0.
                    if ((unpacker.Read() == false)) {
                        throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(0);
                    }
                    // A value that is not a collection header, such as nil, is read directly from
                    // the main unpacker.
                    if (((unpacker.IsArrayHeader == false) 
                                && (unpacker.IsMapHeader == false))) {
                        nullable0 = this._serializer1.UnpackFrom(unpacker);
                    }
                    else {
                        // For an array or map value, ReadSubtree gives a reader bounded to that
                        // one collection. The element serializer consumes the whole nested value
                        // through it, and the main unpacker then continues after it for the next
                        // position.
                        global::MsgPack.Unpacker subtreeUnpacker = default(global::MsgPack.Unpacker);
                        subtreeUnpacker = unpacker.ReadSubtree();
                        try {
                            nullable0 = this._serializer1.UnpackFrom(subtreeUnpacker);
                        }
                        finally {
                            // Disposing in finally releases the subtree reader even when
                            // UnpackFrom throws.
                            if ((subtreeUnpacker != null)) {
                                subtreeUnpacker.Dispose();
                            }
                        }
                    }
                }
                // A null result does not overwrite the field. That covers a nil element and a
                // position beyond itemsCount alike.
                if ((nullable0 != null)) {
                    result.m_event_card_level = nullable0;
                }
                // Moves to position 1. For a 1-element array, unpacked is now 1 and equals
                // itemsCount, so every later block is passed over.
                unpacked = (unpacked + 1);
                global::Comm.Core.Api.GenericObjects.Master.MEventCardSpecialtraining.MEventCardSpecialtrainingObject[] nullable1 = default(global::Comm.Core.Api.GenericObjects.Master.MEventCardSpecialtraining.MEventCardSpecialtrainingObject[]);
                // Position 1 is read only when itemsCount is at least 2.
                if ((unpacked < itemsCount)) {
                    if ((unpacker.Read() == false)) {
                        // Missing-item errors in the array form carry the fixed field position,
                        // here 1.
                        throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(1);
                    }
                    if (((unpacker.IsArrayHeader == false) 
                                && (unpacker.IsMapHeader == false))) {
                        // Same path as position 0: a scalar such as nil goes straight to the
                        // element serializer, and a collection goes through a subtree.
                        nullable1 = this._serializer2.UnpackFrom(unpacker);
                    }
                    else {
                        global::MsgPack.Unpacker subtreeUnpacker = default(global::MsgPack.Unpacker);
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
                // The field is assigned only for a non-null value, as with every position.
                if ((nullable1 != null)) {
                    result.m_event_card_specialtraining = nullable1;
                }
                // unpacked becomes 2, and block 2 runs only if the header counted at least 3
                // elements.
                unpacked = (unpacked + 1);
                global::Comm.Core.Api.GenericObjects.Master.MEventCardStar.MEventCardStarObject[] nullable2 = default(global::Comm.Core.Api.GenericObjects.Master.MEventCardStar.MEventCardStarObject[]);
                if ((unpacked < itemsCount)) {
                    if ((unpacker.Read() == false)) {
                        // Reports position 2 when the stream ends before the third counted
                        // element.
                        throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(2);
                    }
                    if (((unpacker.IsArrayHeader == false) 
                                && (unpacker.IsMapHeader == false))) {
                        nullable2 = this._serializer3.UnpackFrom(unpacker);
                    }
                    else {
                        global::MsgPack.Unpacker subtreeUnpacker = default(global::MsgPack.Unpacker);
                        // The subtree reader keeps the nested array's elements from being taken as
                        // later positions.
                        subtreeUnpacker = unpacker.ReadSubtree();
                        try {
                            nullable2 = this._serializer3.UnpackFrom(subtreeUnpacker);
                        }
                        finally {
                            if ((subtreeUnpacker != null)) {
                                subtreeUnpacker.Dispose();
                            }
                        }
                    }
                }
                if ((nullable2 != null)) {
                    result.m_event_card_star = nullable2;
                }
                // unpacked becomes 3, and the next block needs itemsCount of at least 4.
                unpacked = (unpacked + 1);
                global::Comm.Core.Api.GenericObjects.Master.MEventCheerPlace.MEventCheerPlaceObject[] nullable3 = default(global::Comm.Core.Api.GenericObjects.Master.MEventCheerPlace.MEventCheerPlaceObject[]);
                if ((unpacked < itemsCount)) {
                    if ((unpacker.Read() == false)) {
                        // Reports position 3 when the fourth counted element is absent.
                        throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(3);
                    }
                    if (((unpacker.IsArrayHeader == false) 
                                && (unpacker.IsMapHeader == false))) {
                        nullable3 = this._serializer4.UnpackFrom(unpacker);
                    }
                    else {
                        global::MsgPack.Unpacker subtreeUnpacker = default(global::MsgPack.Unpacker);
                        subtreeUnpacker = unpacker.ReadSubtree();
                        try {
                            nullable3 = this._serializer4.UnpackFrom(subtreeUnpacker);
                        }
                        finally {
                            if ((subtreeUnpacker != null)) {
                                subtreeUnpacker.Dispose();
                            }
                        }
                    }
                }
                if ((nullable3 != null)) {
                    result.m_event_cheer_place = nullable3;
                }
                // unpacked becomes 4, and m_event_kamepon is read only for arrays of 5 or more
                // elements.
                unpacked = (unpacked + 1);
                global::Comm.Core.Api.GenericObjects.Master.MEventKamepon.MEventKameponObject[] nullable4 = default(global::Comm.Core.Api.GenericObjects.Master.MEventKamepon.MEventKameponObject[]);
                if ((unpacked < itemsCount)) {
                    if ((unpacker.Read() == false)) {
                        // Reports position 4 when the fifth counted element is absent.
                        throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(4);
                    }
                    if (((unpacker.IsArrayHeader == false) 
                                && (unpacker.IsMapHeader == false))) {
                        nullable4 = this._serializer5.UnpackFrom(unpacker);
                    }
                    else {
                        global::MsgPack.Unpacker subtreeUnpacker = default(global::MsgPack.Unpacker);
                        subtreeUnpacker = unpacker.ReadSubtree();
                        try {
                            nullable4 = this._serializer5.UnpackFrom(subtreeUnpacker);
                        }
                        finally {
                            if ((subtreeUnpacker != null)) {
                                subtreeUnpacker.Dispose();
                            }
                        }
                    }
                }
                if ((nullable4 != null)) {
                    result.m_event_kamepon = nullable4;
                }
                // unpacked becomes 5, and m_event_kamepon_sheet needs at least 6 elements.
                unpacked = (unpacked + 1);
                global::Comm.Core.Api.GenericObjects.Master.MEventKameponSheet.MEventKameponSheetObject[] nullable5 = default(global::Comm.Core.Api.GenericObjects.Master.MEventKameponSheet.MEventKameponSheetObject[]);
                if ((unpacked < itemsCount)) {
                    if ((unpacker.Read() == false)) {
                        // Reports position 5 when the sixth counted element is absent.
                        throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(5);
                    }
                    if (((unpacker.IsArrayHeader == false) 
                                && (unpacker.IsMapHeader == false))) {
                        nullable5 = this._serializer6.UnpackFrom(unpacker);
                    }
                    else {
                        global::MsgPack.Unpacker subtreeUnpacker = default(global::MsgPack.Unpacker);
                        subtreeUnpacker = unpacker.ReadSubtree();
                        try {
                            nullable5 = this._serializer6.UnpackFrom(subtreeUnpacker);
                        }
                        finally {
                            if ((subtreeUnpacker != null)) {
                                subtreeUnpacker.Dispose();
                            }
                        }
                    }
                }
                if ((nullable5 != null)) {
                    result.m_event_kamepon_sheet = nullable5;
                }
                // unpacked becomes 6, and m_event_outing_spot needs at least 7 elements.
                unpacked = (unpacked + 1);
                global::Comm.Core.Api.GenericObjects.Master.MEventOutingSpot.MEventOutingSpotObject[] nullable6 = default(global::Comm.Core.Api.GenericObjects.Master.MEventOutingSpot.MEventOutingSpotObject[]);
                if ((unpacked < itemsCount)) {
                    if ((unpacker.Read() == false)) {
                        // Reports position 6 when the seventh counted element is absent.
                        throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(6);
                    }
                    if (((unpacker.IsArrayHeader == false) 
                                && (unpacker.IsMapHeader == false))) {
                        nullable6 = this._serializer7.UnpackFrom(unpacker);
                    }
                    else {
                        global::MsgPack.Unpacker subtreeUnpacker = default(global::MsgPack.Unpacker);
                        subtreeUnpacker = unpacker.ReadSubtree();
                        try {
                            nullable6 = this._serializer7.UnpackFrom(subtreeUnpacker);
                        }
                        finally {
                            if ((subtreeUnpacker != null)) {
                                subtreeUnpacker.Dispose();
                            }
                        }
                    }
                }
                if ((nullable6 != null)) {
                    result.m_event_outing_spot = nullable6;
                }
                // unpacked becomes 7, and m_event_point_loop_reward needs at least 8 elements.
                unpacked = (unpacked + 1);
                global::Comm.Core.Api.GenericObjects.Master.MEventPointLoopReward.MEventPointLoopRewardObject[] nullable7 = default(global::Comm.Core.Api.GenericObjects.Master.MEventPointLoopReward.MEventPointLoopRewardObject[]);
                if ((unpacked < itemsCount)) {
                    if ((unpacker.Read() == false)) {
                        // Reports position 7 when the eighth counted element is absent.
                        throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(7);
                    }
                    if (((unpacker.IsArrayHeader == false) 
                                && (unpacker.IsMapHeader == false))) {
                        nullable7 = this._serializer8.UnpackFrom(unpacker);
                    }
                    else {
                        global::MsgPack.Unpacker subtreeUnpacker = default(global::MsgPack.Unpacker);
                        subtreeUnpacker = unpacker.ReadSubtree();
                        try {
                            nullable7 = this._serializer8.UnpackFrom(subtreeUnpacker);
                        }
                        finally {
                            if ((subtreeUnpacker != null)) {
                                subtreeUnpacker.Dispose();
                            }
                        }
                    }
                }
                if ((nullable7 != null)) {
                    result.m_event_point_loop_reward = nullable7;
                }
                // unpacked becomes 8, and m_event_point_reward needs at least 9 elements.
                unpacked = (unpacked + 1);
                global::Comm.Core.Api.GenericObjects.Master.MEventPointReward.MEventPointRewardObject[] nullable8 = default(global::Comm.Core.Api.GenericObjects.Master.MEventPointReward.MEventPointRewardObject[]);
                if ((unpacked < itemsCount)) {
                    if ((unpacker.Read() == false)) {
                        // Reports position 8 when the ninth counted element is absent.
                        throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(8);
                    }
                    if (((unpacker.IsArrayHeader == false) 
                                && (unpacker.IsMapHeader == false))) {
                        nullable8 = this._serializer9.UnpackFrom(unpacker);
                    }
                    else {
                        global::MsgPack.Unpacker subtreeUnpacker = default(global::MsgPack.Unpacker);
                        subtreeUnpacker = unpacker.ReadSubtree();
                        try {
                            nullable8 = this._serializer9.UnpackFrom(subtreeUnpacker);
                        }
                        finally {
                            if ((subtreeUnpacker != null)) {
                                subtreeUnpacker.Dispose();
                            }
                        }
                    }
                }
                if ((nullable8 != null)) {
                    result.m_event_point_reward = nullable8;
                }
                // unpacked becomes 9, and m_event_ranking_reward needs at least 10 elements.
                unpacked = (unpacked + 1);
                global::Comm.Core.Api.GenericObjects.Master.MEventRankingReward.MEventRankingRewardObject[] nullable9 = default(global::Comm.Core.Api.GenericObjects.Master.MEventRankingReward.MEventRankingRewardObject[]);
                if ((unpacked < itemsCount)) {
                    if ((unpacker.Read() == false)) {
                        // Reports position 9 when the tenth counted element is absent.
                        throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(9);
                    }
                    if (((unpacker.IsArrayHeader == false) 
                                && (unpacker.IsMapHeader == false))) {
                        nullable9 = this._serializer10.UnpackFrom(unpacker);
                    }
                    else {
                        global::MsgPack.Unpacker subtreeUnpacker = default(global::MsgPack.Unpacker);
                        subtreeUnpacker = unpacker.ReadSubtree();
                        try {
                            nullable9 = this._serializer10.UnpackFrom(subtreeUnpacker);
                        }
                        finally {
                            if ((subtreeUnpacker != null)) {
                                subtreeUnpacker.Dispose();
                            }
                        }
                    }
                }
                if ((nullable9 != null)) {
                    result.m_event_ranking_reward = nullable9;
                }
                // unpacked becomes 10, and m_event_sd_talk needs at least 11 elements.
                unpacked = (unpacked + 1);
                global::Comm.Core.Api.GenericObjects.Master.MEventSdTalk.MEventSdTalkObject[] nullable10 = default(global::Comm.Core.Api.GenericObjects.Master.MEventSdTalk.MEventSdTalkObject[]);
                if ((unpacked < itemsCount)) {
                    if ((unpacker.Read() == false)) {
                        // Reports position 10 when the eleventh counted element is absent.
                        throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(10);
                    }
                    if (((unpacker.IsArrayHeader == false) 
                                && (unpacker.IsMapHeader == false))) {
                        nullable10 = this._serializer11.UnpackFrom(unpacker);
                    }
                    else {
                        global::MsgPack.Unpacker subtreeUnpacker = default(global::MsgPack.Unpacker);
                        subtreeUnpacker = unpacker.ReadSubtree();
                        try {
                            nullable10 = this._serializer11.UnpackFrom(subtreeUnpacker);
                        }
                        finally {
                            if ((subtreeUnpacker != null)) {
                                subtreeUnpacker.Dispose();
                            }
                        }
                    }
                }
                if ((nullable10 != null)) {
                    result.m_event_sd_talk = nullable10;
                }
                // After the last block, unpacked is 11, one past the last position this branch
                // reads.
                unpacked = (unpacked + 1);
            }
            else {
                // In map form, itemsCount is the number of key/value pairs, so each pass of the
                // loop reads one key and then its value.
                int itemsCount = 0;
                itemsCount = global::MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
                // Keys may arrive in any order and each one is matched on its own. A map whose
                // keys run in reverse order therefore fills the same fields as one in PackToCore's
                // order.
                for (int i = 0; (i < itemsCount); i = (i + 1)) {
                    // name holds the current key only for this pass and is replaced on the next.
                    string name = default(string);
                    // Reads the key as a string. The MasterObject type and the text MemberName are
                    // passed along so that a failure can say what was being read.
                    string nullable11 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(global::Comm.Core.Api.Info.Event.Response.Master.MasterObject), "MemberName");
                    // Only a non-null key is kept for matching.
                    if ((nullable11 != null)) {
                        name = nullable11;
                    }
                    else {
                        // A nil key cannot be matched to any member, so it stops unpacking with an
                        // exception instead of being passed over.
                        throw global::MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited("MemberName");
                    }
                    // Names are tested from m_event_sd_talk back to m_event_card_level with exact,
                    // case-sensitive string equality. Each name fits one branch only, so the order
                    // of the tests does not change which field a key reaches.
                    if ((name == "m_event_sd_talk")) {
                        global::Comm.Core.Api.GenericObjects.Master.MEventSdTalk.MEventSdTalkObject[] nullable12 = default(global::Comm.Core.Api.GenericObjects.Master.MEventSdTalk.MEventSdTalkObject[]);
                        // Read moves from the key to its value. A false result means a key had no
                        // value, which is reported with the loop index i rather than the field's
                        // array position.
                        if ((unpacker.Read() == false)) {
                            throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
                        }
                        // The value is read directly when it is a scalar such as nil, or through a
                        // subtree reader when it is a collection, just as in the array form.
                        if (((unpacker.IsArrayHeader == false) 
                                    && (unpacker.IsMapHeader == false))) {
                            nullable12 = this._serializer11.UnpackFrom(unpacker);
                        }
                        else {
                            // Bounding the nested array to a subtree means the next loop pass
                            // starts at the following key.
                            global::MsgPack.Unpacker subtreeUnpacker = default(global::MsgPack.Unpacker);
                            subtreeUnpacker = unpacker.ReadSubtree();
                            try {
                                nullable12 = this._serializer11.UnpackFrom(subtreeUnpacker);
                            }
                            finally {
                                if ((subtreeUnpacker != null)) {
                                    subtreeUnpacker.Dispose();
                                }
                            }
                        }
                        // If the same key appears twice, the later non-null value wins, because
                        // each match assigns the field again.
                        if ((nullable12 != null)) {
                            result.m_event_sd_talk = nullable12;
                        }
                    }
                    else {
                        // Reached only when the key is not m_event_sd_talk. Each nested else
                        // narrows the remaining names by one.
                        if ((name == "m_event_ranking_reward")) {
                            global::Comm.Core.Api.GenericObjects.Master.MEventRankingReward.MEventRankingRewardObject[] nullable13 = default(global::Comm.Core.Api.GenericObjects.Master.MEventRankingReward.MEventRankingRewardObject[]);
                            if ((unpacker.Read() == false)) {
                                // The index reported is the pair number i. For the third pair that
                                // is 2, whichever member it names.
                                throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
                            }
                            if (((unpacker.IsArrayHeader == false) 
                                        && (unpacker.IsMapHeader == false))) {
                                nullable13 = this._serializer10.UnpackFrom(unpacker);
                            }
                            else {
                                global::MsgPack.Unpacker subtreeUnpacker = default(global::MsgPack.Unpacker);
                                subtreeUnpacker = unpacker.ReadSubtree();
                                try {
                                    nullable13 = this._serializer10.UnpackFrom(subtreeUnpacker);
                                }
                                finally {
                                    if ((subtreeUnpacker != null)) {
                                        subtreeUnpacker.Dispose();
                                    }
                                }
                            }
                            // A nil value for this key leaves m_event_ranking_reward as it was,
                            // including any value set by an earlier duplicate key.
                            if ((nullable13 != null)) {
                                result.m_event_ranking_reward = nullable13;
                            }
                        }
                        else {
                            // Matches m_event_point_reward, whose array serializer is
                            // _serializer9.
                            if ((name == "m_event_point_reward")) {
                                global::Comm.Core.Api.GenericObjects.Master.MEventPointReward.MEventPointRewardObject[] nullable14 = default(global::Comm.Core.Api.GenericObjects.Master.MEventPointReward.MEventPointRewardObject[]);
                                if ((unpacker.Read() == false)) {
                                    throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
                                }
                                if (((unpacker.IsArrayHeader == false) 
                                            && (unpacker.IsMapHeader == false))) {
                                    nullable14 = this._serializer9.UnpackFrom(unpacker);
                                }
                                else {
                                    global::MsgPack.Unpacker subtreeUnpacker = default(global::MsgPack.Unpacker);
                                    subtreeUnpacker = unpacker.ReadSubtree();
                                    try {
                                        nullable14 = this._serializer9.UnpackFrom(subtreeUnpacker);
                                    }
                                    finally {
                                        if ((subtreeUnpacker != null)) {
                                            subtreeUnpacker.Dispose();
                                        }
                                    }
                                }
                                // As before, only a non-null decoded array reaches the field.
                                if ((nullable14 != null)) {
                                    result.m_event_point_reward = nullable14;
                                }
                            }
                            else {
                                // Matches m_event_point_loop_reward, handled by _serializer8.
                                if ((name == "m_event_point_loop_reward")) {
                                    global::Comm.Core.Api.GenericObjects.Master.MEventPointLoopReward.MEventPointLoopRewardObject[] nullable15 = default(global::Comm.Core.Api.GenericObjects.Master.MEventPointLoopReward.MEventPointLoopRewardObject[]);
                                    if ((unpacker.Read() == false)) {
                                        throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
                                    }
                                    if (((unpacker.IsArrayHeader == false) 
                                                && (unpacker.IsMapHeader == false))) {
                                        nullable15 = this._serializer8.UnpackFrom(unpacker);
                                    }
                                    else {
                                        global::MsgPack.Unpacker subtreeUnpacker = default(global::MsgPack.Unpacker);
                                        // The subtree is opened on the value just read, not on the
                                        // key, because Read has already moved past the key.
                                        subtreeUnpacker = unpacker.ReadSubtree();
                                        try {
                                            nullable15 = this._serializer8.UnpackFrom(subtreeUnpacker);
                                        }
                                        finally {
                                            if ((subtreeUnpacker != null)) {
                                                subtreeUnpacker.Dispose();
                                            }
                                        }
                                    }
                                    // A null value keeps the earlier state of
                                    // m_event_point_loop_reward.
                                    if ((nullable15 != null)) {
                                        result.m_event_point_loop_reward = nullable15;
                                    }
                                }
                                else {
                                    // Matches m_event_outing_spot, handled by _serializer7.
                                    if ((name == "m_event_outing_spot")) {
                                        global::Comm.Core.Api.GenericObjects.Master.MEventOutingSpot.MEventOutingSpotObject[] nullable16 = default(global::Comm.Core.Api.GenericObjects.Master.MEventOutingSpot.MEventOutingSpotObject[]);
                                        if ((unpacker.Read() == false)) {
                                            throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
                                        }
                                        if (((unpacker.IsArrayHeader == false) 
                                                    && (unpacker.IsMapHeader == false))) {
                                            nullable16 = this._serializer7.UnpackFrom(unpacker);
                                        }
                                        else {
                                            global::MsgPack.Unpacker subtreeUnpacker = default(global::MsgPack.Unpacker);
                                            subtreeUnpacker = unpacker.ReadSubtree();
                                            try {
                                                nullable16 = this._serializer7.UnpackFrom(subtreeUnpacker);
                                            }
                                            finally {
                                                if ((subtreeUnpacker != null)) {
                                                    subtreeUnpacker.Dispose();
                                                }
                                            }
                                        }
                                        // Only a non-null result replaces m_event_outing_spot.
                                        if ((nullable16 != null)) {
                                            result.m_event_outing_spot = nullable16;
                                        }
                                    }
                                    else {
                                        // Matches m_event_kamepon_sheet, handled by _serializer6.
                                        // It is tested before m_event_kamepon, but equality is
                                        // exact, so neither name can catch the other.
                                        if ((name == "m_event_kamepon_sheet")) {
                                            global::Comm.Core.Api.GenericObjects.Master.MEventKameponSheet.MEventKameponSheetObject[] nullable17 = default(global::Comm.Core.Api.GenericObjects.Master.MEventKameponSheet.MEventKameponSheetObject[]);
                                            if ((unpacker.Read() == false)) {
                                                throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
                                            }
                                            if (((unpacker.IsArrayHeader == false) 
                                                        && (unpacker.IsMapHeader == false))) {
                                                nullable17 = this._serializer6.UnpackFrom(unpacker);
                                            }
                                            else {
                                                global::MsgPack.Unpacker subtreeUnpacker = default(global::MsgPack.Unpacker);
                                                subtreeUnpacker = unpacker.ReadSubtree();
                                                try {
                                                    nullable17 = this._serializer6.UnpackFrom(subtreeUnpacker);
                                                }
                                                finally {
                                                    if ((subtreeUnpacker != null)) {
                                                        subtreeUnpacker.Dispose();
                                                    }
                                                }
                                            }
                                            // A nil value keeps the earlier state of
                                            // m_event_kamepon_sheet.
                                            if ((nullable17 != null)) {
                                                result.m_event_kamepon_sheet = nullable17;
                                            }
                                        }
                                        else {
                                            // Matches m_event_kamepon, handled by _serializer5.
                                            if ((name == "m_event_kamepon")) {
                                                global::Comm.Core.Api.GenericObjects.Master.MEventKamepon.MEventKameponObject[] nullable18 = default(global::Comm.Core.Api.GenericObjects.Master.MEventKamepon.MEventKameponObject[]);
                                                if ((unpacker.Read() == false)) {
                                                    throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
                                                }
                                                if (((unpacker.IsArrayHeader == false) 
                                                            && (unpacker.IsMapHeader == false))) {
                                                    nullable18 = this._serializer5.UnpackFrom(unpacker);
                                                }
                                                else {
                                                    global::MsgPack.Unpacker subtreeUnpacker = default(global::MsgPack.Unpacker);
                                                    subtreeUnpacker = unpacker.ReadSubtree();
                                                    try {
                                                        nullable18 = this._serializer5.UnpackFrom(subtreeUnpacker);
                                                    }
                                                    finally {
                                                        if ((subtreeUnpacker != null)) {
                                                            subtreeUnpacker.Dispose();
                                                        }
                                                    }
                                                }
                                                // Only a non-null result replaces m_event_kamepon.
                                                if ((nullable18 != null)) {
                                                    result.m_event_kamepon = nullable18;
                                                }
                                            }
                                            else {
                                                // Matches m_event_cheer_place, handled by
                                                // _serializer4.
                                                if ((name == "m_event_cheer_place")) {
                                                    global::Comm.Core.Api.GenericObjects.Master.MEventCheerPlace.MEventCheerPlaceObject[] nullable19 = default(global::Comm.Core.Api.GenericObjects.Master.MEventCheerPlace.MEventCheerPlaceObject[]);
                                                    if ((unpacker.Read() == false)) {
                                                        throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
                                                    }
                                                    if (((unpacker.IsArrayHeader == false) 
                                                                && (unpacker.IsMapHeader == false))) {
                                                        nullable19 = this._serializer4.UnpackFrom(unpacker);
                                                    }
                                                    else {
                                                        global::MsgPack.Unpacker subtreeUnpacker = default(global::MsgPack.Unpacker);
                                                        subtreeUnpacker = unpacker.ReadSubtree();
                                                        try {
                                                            nullable19 = this._serializer4.UnpackFrom(subtreeUnpacker);
                                                        }
                                                        finally {
                                                            if ((subtreeUnpacker != null)) {
                                                                subtreeUnpacker.Dispose();
                                                            }
                                                        }
                                                    }
                                                    // A nil value keeps the earlier state of
                                                    // m_event_cheer_place.
                                                    if ((nullable19 != null)) {
                                                        result.m_event_cheer_place = nullable19;
                                                    }
                                                }
                                                else {
                                                    // Matches m_event_card_star, handled by
                                                    // _serializer3.
                                                    if ((name == "m_event_card_star")) {
                                                        global::Comm.Core.Api.GenericObjects.Master.MEventCardStar.MEventCardStarObject[] nullable20 = default(global::Comm.Core.Api.GenericObjects.Master.MEventCardStar.MEventCardStarObject[]);
                                                        if ((unpacker.Read() == false)) {
                                                            throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
                                                        }
                                                        if (((unpacker.IsArrayHeader == false) 
                                                                    && (unpacker.IsMapHeader == false))) {
                                                            nullable20 = this._serializer3.UnpackFrom(unpacker);
                                                        }
                                                        else {
                                                            global::MsgPack.Unpacker subtreeUnpacker = default(global::MsgPack.Unpacker);
                                                            subtreeUnpacker = unpacker.ReadSubtree();
                                                            try {
                                                                nullable20 = this._serializer3.UnpackFrom(subtreeUnpacker);
                                                            }
                                                            finally {
                                                                if ((subtreeUnpacker != null)) {
                                                                    subtreeUnpacker.Dispose();
                                                                }
                                                            }
                                                        }
                                                        // Only a non-null result replaces m_event_card_star.
                                                        if ((nullable20 != null)) {
                                                            result.m_event_card_star = nullable20;
                                                        }
                                                    }
                                                    else {
                                                        // Matches m_event_card_specialtraining, handled by
                                                        // _serializer2.
                                                        if ((name == "m_event_card_specialtraining")) {
                                                            global::Comm.Core.Api.GenericObjects.Master.MEventCardSpecialtraining.MEventCardSpecialtrainingObject[] nullable21 = default(global::Comm.Core.Api.GenericObjects.Master.MEventCardSpecialtraining.MEventCardSpecialtrainingObject[]);
                                                            if ((unpacker.Read() == false)) {
                                                                throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
                                                            }
                                                            if (((unpacker.IsArrayHeader == false) 
                                                                        && (unpacker.IsMapHeader == false))) {
                                                                nullable21 = this._serializer2.UnpackFrom(unpacker);
                                                            }
                                                            else {
                                                                global::MsgPack.Unpacker subtreeUnpacker = default(global::MsgPack.Unpacker);
                                                                subtreeUnpacker = unpacker.ReadSubtree();
                                                                try {
                                                                    nullable21 = this._serializer2.UnpackFrom(subtreeUnpacker);
                                                                }
                                                                finally {
                                                                    if ((subtreeUnpacker != null)) {
                                                                        subtreeUnpacker.Dispose();
                                                                    }
                                                                }
                                                            }
                                                            // A nil value keeps the earlier state of
                                                            // m_event_card_specialtraining.
                                                            if ((nullable21 != null)) {
                                                                result.m_event_card_specialtraining = nullable21;
                                                            }
                                                        }
                                                        else {
                                                            // The last name tested is m_event_card_level,
                                                            // handled by _serializer1.
                                                            if ((name == "m_event_card_level")) {
                                                                global::Comm.Core.Api.GenericObjects.Master.MEventCardLevel.MEventCardLevelObject[] nullable22 = default(global::Comm.Core.Api.GenericObjects.Master.MEventCardLevel.MEventCardLevelObject[]);
                                                                if ((unpacker.Read() == false)) {
                                                                    throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
                                                                }
                                                                if (((unpacker.IsArrayHeader == false) 
                                                                            && (unpacker.IsMapHeader == false))) {
                                                                    nullable22 = this._serializer1.UnpackFrom(unpacker);
                                                                }
                                                                else {
                                                                    global::MsgPack.Unpacker subtreeUnpacker = default(global::MsgPack.Unpacker);
                                                                    subtreeUnpacker = unpacker.ReadSubtree();
                                                                    try {
                                                                        nullable22 = this._serializer1.UnpackFrom(subtreeUnpacker);
                                                                    }
                                                                    finally {
                                                                        if ((subtreeUnpacker != null)) {
                                                                            subtreeUnpacker.Dispose();
                                                                        }
                                                                    }
                                                                }
                                                                // Only a non-null result replaces
                                                                // m_event_card_level.
                                                                if ((nullable22 != null)) {
                                                                    result.m_event_card_level = nullable22;
                                                                }
                                                            }
                                                            else {
                                                                // A key that matches none of the eleven names is
                                                                // passed over with Skip instead of raising an error.
                                                                // For a map of 2 pairs whose first key is unknown
                                                                // and whose second is m_event_sd_talk, pass 0 skips
                                                                // and pass 1 still fills m_event_sd_talk.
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
            // Returns the object whatever the input held. An empty array or empty map yields a new
            // MasterObject with only its initial values.
            return result;
        }
        
        /// <summary>
        /// Returns whenTrue when condition is true and whenFalse otherwise. Both arguments are
        /// evaluated by the caller before the call, unlike the ?: operator, so neither argument's
        /// side effects can be avoided through this helper.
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
