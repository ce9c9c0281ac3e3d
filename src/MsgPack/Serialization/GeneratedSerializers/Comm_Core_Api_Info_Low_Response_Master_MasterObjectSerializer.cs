/*
 * Converts MasterObject values to and from MessagePack. Packing writes seventeen named members as
 * a string-keyed map, and unpacking accepts either that map or a positional array. The constructor
 * fetches one serializer per member type, plus a string serializer for keys, from the
 * SerializationContext, and both directions share those fields. PackToCore writes a 17-entry map
 * header and then name/value pairs in a fixed order. UnpackFromCore fills a new MasterObject
 * member by member, choosing its path by the header the unpacker is positioned on. Nested arrays
 * and maps are read through a disposable subtree unpacker, and a null member result never replaces
 * the existing value.
 */
namespace MsgPack.Serialization.GeneratedSerializers
{
    /// <summary>
    /// Derives from MessagePackSerializer&lt;MasterObject&gt;. The two overrides below are
    /// protected, so outside callers reach them through the base class's public PackTo and
    /// UnpackFrom entry points.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Comm_Core_Api_Info_Low_Response_Master_MasterObjectSerializer : MessagePackSerializer<Comm.Core.Api.Info.Low.Response.Master.MasterObject>
    {
        /// <summary>
        /// Writes the member-name keys in PackToCore, one call per pair, so it runs seventeen times
        /// for every packed object. Keys read back in UnpackFromCore go through
        /// UnpackHelpers.UnpackStringValue instead of this field.
        /// </summary>
        private MessagePackSerializer<string> _serializer0;

        /// <summary>
        /// Serializer for the m_chara array, which is position 0 in array form. Field numbers run
        /// one ahead of positions because _serializer0 holds the key serializer, so _serializerN
        /// handles position N-1 for every N from 1 to 17.
        /// </summary>
        private MessagePackSerializer<Comm.Core.Api.GenericObjects.Master.MChara.MCharaObject[]> _serializer1;

        /// <summary>
        /// Handles m_chara_profile, which is position 1 in array form and the second pair written
        /// by PackToCore.
        /// </summary>
        private MessagePackSerializer<Comm.Core.Api.GenericObjects.Master.MCharaProfile.MCharaProfileObject[]> _serializer2;

        /// <summary>
        /// Handles m_emergency_flag at position 2. Unlike every other member, it is typed as a
        /// single MEmergencyFlagObject rather than an array of objects.
        /// </summary>
        private MessagePackSerializer<Comm.Core.Api.GenericObjects.Master.MEmergencyFlag.MEmergencyFlagObject> _serializer3;

        /// <summary>
        /// Handles m_etude_emotion, position 3 in array form and the fourth pair when packed.
        /// </summary>
        private MessagePackSerializer<Comm.Core.Api.GenericObjects.Master.MEtudeEmotion.MEtudeEmotionObject[]> _serializer4;

        /// <summary>
        /// Handles m_illust_album, position 4 in array form and the fifth packed pair.
        /// </summary>
        private MessagePackSerializer<Comm.Core.Api.GenericObjects.Master.MIllustAlbum.MIllustAlbumObject[]> _serializer5;

        /// <summary>
        /// Handles m_item, position 5 in array form and the sixth packed pair.
        /// </summary>
        private MessagePackSerializer<Comm.Core.Api.GenericObjects.Master.MItem.MItemObject[]> _serializer6;

        /// <summary>
        /// Handles m_music, position 6 in array form and the seventh packed pair.
        /// </summary>
        private MessagePackSerializer<Comm.Core.Api.GenericObjects.Master.MMusic.MMusicObject[]> _serializer7;

        /// <summary>
        /// Handles m_player_rank, position 7 in array form and the eighth packed pair.
        /// </summary>
        private MessagePackSerializer<Comm.Core.Api.GenericObjects.Master.MPlayerRank.MPlayerRankObject[]> _serializer8;

        /// <summary>
        /// Handles m_product, position 8 in array form and the ninth packed pair.
        /// </summary>
        private MessagePackSerializer<Comm.Core.Api.GenericObjects.Master.MProduct.MProductObject[]> _serializer9;

        /// <summary>
        /// Handles m_skill_link, position 9 in array form and the tenth packed pair.
        /// </summary>
        private MessagePackSerializer<Comm.Core.Api.GenericObjects.Master.MSkillLink.MSkillLinkObject[]> _serializer10;

        /// <summary>
        /// Handles m_story_act, position 10 in array form and the eleventh packed pair.
        /// </summary>
        private MessagePackSerializer<Comm.Core.Api.GenericObjects.Master.MStoryAct.MStoryActObject[]> _serializer11;

        /// <summary>
        /// Handles m_story_episode, position 11 in array form and the twelfth packed pair.
        /// </summary>
        private MessagePackSerializer<Comm.Core.Api.GenericObjects.Master.MStoryEpisode.MStoryEpisodeObject[]> _serializer12;

        /// <summary>
        /// Handles m_task_rookie, position 12 in array form and the thirteenth packed pair.
        /// </summary>
        private MessagePackSerializer<Comm.Core.Api.GenericObjects.Master.MTaskRookie.MTaskRookieObject[]> _serializer13;

        /// <summary>
        /// Handles m_title, position 13 in array form and the fourteenth packed pair.
        /// </summary>
        private MessagePackSerializer<Comm.Core.Api.GenericObjects.Master.MTitle.MTitleObject[]> _serializer14;

        /// <summary>
        /// Handles m_voice, position 14 in array form and the fifteenth packed pair.
        /// </summary>
        private MessagePackSerializer<Comm.Core.Api.GenericObjects.Master.MVoice.MVoiceObject[]> _serializer15;

        /// <summary>
        /// Handles m_voice_package, position 15 in array form and the sixteenth packed pair.
        /// </summary>
        private MessagePackSerializer<Comm.Core.Api.GenericObjects.Master.MVoicePackage.MVoicePackageObject[]> _serializer16;

        /// <summary>
        /// Handles m_workspot, the last pair written and the last array slot read. An incoming
        /// array needs 17 elements for this member to be reached positionally.
        /// </summary>
        private MessagePackSerializer<Comm.Core.Api.GenericObjects.Master.MWorkspot.MWorkspotObject[]> _serializer17;

        /// <summary>
        /// Resolves all eighteen serializers once, at construction, and passes the context on to
        /// the base class; afterwards packing and unpacking only dereference these fields. The
        /// fields are assigned nowhere else. A member added to the pack and unpack paths therefore
        /// needs its serializer fetched here too, or the first call through the unset field throws
        /// a NullReferenceException.
        /// </summary>
        public Comm_Core_Api_Info_Low_Response_Master_MasterObjectSerializer(SerializationContext context) :
                base(context)
        {
            // Each schema local is declared and then set to null before use. Passing a null
            // PolymorphismSchema requests no polymorphic type handling, so the context supplies
            // its ordinary serializer for the requested type.
            global::MsgPack.Serialization.PolymorphismSchema schema0 = default(global::MsgPack.Serialization.PolymorphismSchema);
            schema0 = null;
            // The string serializer obtained here is the one PackToCore uses for all seventeen
            // keys.
            this._serializer0 = context.GetSerializer<string>(schema0);
            global::MsgPack.Serialization.PolymorphismSchema schema1 = default(global::MsgPack.Serialization.PolymorphismSchema);
            schema1 = null;
            // Each array member is requested as the whole array type, so how the individual
            // elements are encoded is left to the serializer the context returns for
            // MCharaObject[].
            this._serializer1 = context.GetSerializer<Comm.Core.Api.GenericObjects.Master.MChara.MCharaObject[]>(schema1);
            global::MsgPack.Serialization.PolymorphismSchema schema2 = default(global::MsgPack.Serialization.PolymorphismSchema);
            schema2 = null;
            this._serializer2 = context.GetSerializer<Comm.Core.Api.GenericObjects.Master.MCharaProfile.MCharaProfileObject[]>(schema2);
            global::MsgPack.Serialization.PolymorphismSchema schema3 = default(global::MsgPack.Serialization.PolymorphismSchema);
            schema3 = null;
            // The emergency flag is requested as a single object type rather than an array. Its
            // serializer reads and writes exactly one MEmergencyFlagObject per call.
            this._serializer3 = context.GetSerializer<Comm.Core.Api.GenericObjects.Master.MEmergencyFlag.MEmergencyFlagObject>(schema3);
            global::MsgPack.Serialization.PolymorphismSchema schema4 = default(global::MsgPack.Serialization.PolymorphismSchema);
            schema4 = null;
            this._serializer4 = context.GetSerializer<Comm.Core.Api.GenericObjects.Master.MEtudeEmotion.MEtudeEmotionObject[]>(schema4);
            global::MsgPack.Serialization.PolymorphismSchema schema5 = default(global::MsgPack.Serialization.PolymorphismSchema);
            schema5 = null;
            this._serializer5 = context.GetSerializer<Comm.Core.Api.GenericObjects.Master.MIllustAlbum.MIllustAlbumObject[]>(schema5);
            global::MsgPack.Serialization.PolymorphismSchema schema6 = default(global::MsgPack.Serialization.PolymorphismSchema);
            schema6 = null;
            this._serializer6 = context.GetSerializer<Comm.Core.Api.GenericObjects.Master.MItem.MItemObject[]>(schema6);
            global::MsgPack.Serialization.PolymorphismSchema schema7 = default(global::MsgPack.Serialization.PolymorphismSchema);
            schema7 = null;
            this._serializer7 = context.GetSerializer<Comm.Core.Api.GenericObjects.Master.MMusic.MMusicObject[]>(schema7);
            global::MsgPack.Serialization.PolymorphismSchema schema8 = default(global::MsgPack.Serialization.PolymorphismSchema);
            schema8 = null;
            this._serializer8 = context.GetSerializer<Comm.Core.Api.GenericObjects.Master.MPlayerRank.MPlayerRankObject[]>(schema8);
            global::MsgPack.Serialization.PolymorphismSchema schema9 = default(global::MsgPack.Serialization.PolymorphismSchema);
            schema9 = null;
            this._serializer9 = context.GetSerializer<Comm.Core.Api.GenericObjects.Master.MProduct.MProductObject[]>(schema9);
            global::MsgPack.Serialization.PolymorphismSchema schema10 = default(global::MsgPack.Serialization.PolymorphismSchema);
            schema10 = null;
            this._serializer10 = context.GetSerializer<Comm.Core.Api.GenericObjects.Master.MSkillLink.MSkillLinkObject[]>(schema10);
            global::MsgPack.Serialization.PolymorphismSchema schema11 = default(global::MsgPack.Serialization.PolymorphismSchema);
            schema11 = null;
            this._serializer11 = context.GetSerializer<Comm.Core.Api.GenericObjects.Master.MStoryAct.MStoryActObject[]>(schema11);
            global::MsgPack.Serialization.PolymorphismSchema schema12 = default(global::MsgPack.Serialization.PolymorphismSchema);
            schema12 = null;
            this._serializer12 = context.GetSerializer<Comm.Core.Api.GenericObjects.Master.MStoryEpisode.MStoryEpisodeObject[]>(schema12);
            global::MsgPack.Serialization.PolymorphismSchema schema13 = default(global::MsgPack.Serialization.PolymorphismSchema);
            schema13 = null;
            this._serializer13 = context.GetSerializer<Comm.Core.Api.GenericObjects.Master.MTaskRookie.MTaskRookieObject[]>(schema13);
            global::MsgPack.Serialization.PolymorphismSchema schema14 = default(global::MsgPack.Serialization.PolymorphismSchema);
            schema14 = null;
            this._serializer14 = context.GetSerializer<Comm.Core.Api.GenericObjects.Master.MTitle.MTitleObject[]>(schema14);
            global::MsgPack.Serialization.PolymorphismSchema schema15 = default(global::MsgPack.Serialization.PolymorphismSchema);
            schema15 = null;
            this._serializer15 = context.GetSerializer<Comm.Core.Api.GenericObjects.Master.MVoice.MVoiceObject[]>(schema15);
            global::MsgPack.Serialization.PolymorphismSchema schema16 = default(global::MsgPack.Serialization.PolymorphismSchema);
            schema16 = null;
            this._serializer16 = context.GetSerializer<Comm.Core.Api.GenericObjects.Master.MVoicePackage.MVoicePackageObject[]>(schema16);
            global::MsgPack.Serialization.PolymorphismSchema schema17 = default(global::MsgPack.Serialization.PolymorphismSchema);
            schema17 = null;
            // With this last lookup all eighteen fields are set, and the instance can serve both
            // PackToCore and UnpackFromCore.
            this._serializer17 = context.GetSerializer<Comm.Core.Api.GenericObjects.Master.MWorkspot.MWorkspotObject[]>(schema17);
        }

        /// <summary>
        /// Writes objectTree as a map, never as an array, even though UnpackFromCore accepts both
        /// forms. The header announces 17 entries and exactly 17 key/value pairs follow. A reader
        /// relies on that count, so adding or removing a member means changing the header and the
        /// pairs together. The pair order matches the position order that the array branch of
        /// UnpackFromCore reads, which keeps the two member lists easy to check against each other.
        /// </summary>
        protected override void PackToCore(global::MsgPack.Packer packer, Comm.Core.Api.Info.Low.Response.Master.MasterObject objectTree)
        {
            // The 17 here must equal the number of key/value pairs written below. With only 16
            // pairs, for example, a reader would consume whatever follows this object as the
            // missing seventeenth pair.
            packer.PackMapHeader(17);
            // Every pair is a key written by _serializer0, immediately followed by its value. The
            // map branch of UnpackFromCore reads them back in exactly that alternation of name,
            // then value.
            this._serializer0.PackTo(packer, "m_chara");
            // The value goes to the member's own serializer, which writes the whole array as one
            // item, so the next key comes directly after it.
            this._serializer1.PackTo(packer, objectTree.m_chara);
            // Second pair; its value is read from position 1 when the same member arrives in array
            // form.
            this._serializer0.PackTo(packer, "m_chara_profile");
            this._serializer2.PackTo(packer, objectTree.m_chara_profile);
            this._serializer0.PackTo(packer, "m_emergency_flag");
            // m_emergency_flag is written as one object value, not as an array, using the
            // single-object serializer fetched in the constructor.
            this._serializer3.PackTo(packer, objectTree.m_emergency_flag);
            // Keys are the literal member names, and the map branch compares them with == against
            // the same strings. Renaming a key here but not there would leave that member unset on
            // read, because its value would be skipped as unknown.
            this._serializer0.PackTo(packer, "m_etude_emotion");
            this._serializer4.PackTo(packer, objectTree.m_etude_emotion);
            this._serializer0.PackTo(packer, "m_illust_album");
            this._serializer5.PackTo(packer, objectTree.m_illust_album);
            this._serializer0.PackTo(packer, "m_item");
            this._serializer6.PackTo(packer, objectTree.m_item);
            this._serializer0.PackTo(packer, "m_music");
            this._serializer7.PackTo(packer, objectTree.m_music);
            // Eighth pair; in array form this member sits at position 7.
            this._serializer0.PackTo(packer, "m_player_rank");
            this._serializer8.PackTo(packer, objectTree.m_player_rank);
            this._serializer0.PackTo(packer, "m_product");
            this._serializer9.PackTo(packer, objectTree.m_product);
            this._serializer0.PackTo(packer, "m_skill_link");
            this._serializer10.PackTo(packer, objectTree.m_skill_link);
            this._serializer0.PackTo(packer, "m_story_act");
            this._serializer11.PackTo(packer, objectTree.m_story_act);
            // Twelfth pair; pair number minus one gives the array position, here 11.
            this._serializer0.PackTo(packer, "m_story_episode");
            this._serializer12.PackTo(packer, objectTree.m_story_episode);
            this._serializer0.PackTo(packer, "m_task_rookie");
            this._serializer13.PackTo(packer, objectTree.m_task_rookie);
            this._serializer0.PackTo(packer, "m_title");
            this._serializer14.PackTo(packer, objectTree.m_title);
            this._serializer0.PackTo(packer, "m_voice");
            this._serializer15.PackTo(packer, objectTree.m_voice);
            // Sixteenth pair, and the last but one.
            this._serializer0.PackTo(packer, "m_voice_package");
            this._serializer16.PackTo(packer, objectTree.m_voice_package);
            // The seventeenth pair completes the count announced by the header, and nothing else
            // is written after it.
            this._serializer0.PackTo(packer, "m_workspot");
            this._serializer17.PackTo(packer, objectTree.m_workspot);
        }

        /// <summary>
        /// Reads one MasterObject starting at the current header. If that header is an array,
        /// elements are matched to members by position; otherwise the input is read as a map whose
        /// keys name the members. Members the input does not supply, and members whose serializer
        /// returns null, keep whatever MasterObject's parameterless constructor gave them.
        /// </summary>
        protected override Comm.Core.Api.Info.Low.Response.Master.MasterObject UnpackFromCore(global::MsgPack.Unpacker unpacker)
        {
            // The default assignment is replaced at once by a new instance, so the method never
            // returns null when it completes normally.
            Comm.Core.Api.Info.Low.Response.Master.MasterObject result = default(Comm.Core.Api.Info.Low.Response.Master.MasterObject);
            result = new Comm.Core.Api.Info.Low.Response.Master.MasterObject();
            // The unpacker is expected to be positioned on the object's header already.
            // IsArrayHeader picks the positional format, and any other header falls through to the
            // map branch.
            if (unpacker.IsArrayHeader)
            {
                // Tracks the slot of the member currently being considered. It increases after
                // every member, whether or not a value was read, so it always equals that member's
                // slot number from 0 to 16.
                int nextEmbedsId = 0;
                int itemsCount = 0;
                // The element count comes from the array header. With a count of 17 every member
                // is read. With 3, only m_chara, m_chara_profile and m_emergency_flag are read,
                // and the other fourteen keep their constructed values. With 0, nothing is read.
                itemsCount = global::MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
                // Starts as null so that, when this slot lies beyond the element count, the null
                // check below leaves the member untouched.
                Comm.Core.Api.GenericObjects.Master.MChara.MCharaObject[] m_charaValue = default(Comm.Core.Api.GenericObjects.Master.MChara.MCharaObject[]);
                // Slot 0 is read only when the array has at least one element.
                if ((nextEmbedsId < itemsCount))
                {
                    // Read advances onto the element itself. False means the data ended before the
                    // declared number of elements, and the error reports slot 0.
                    if ((unpacker.Read() == false))
                    {
                        throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(0);
                    }
                    // A scalar element, including nil, is read straight from the unpacker. An
                    // element that is itself an array or map gets its own bounded reader instead.
                    if (((unpacker.IsArrayHeader || unpacker.IsMapHeader) 
                                == false))
                    {
                        // The current item is a single value here, so the member serializer
                        // consumes just that value from the outer unpacker.
                        m_charaValue = this._serializer1.UnpackFrom(unpacker);
                    }
                    else
                    {
                        global::MsgPack.Unpacker disposable0 = default(global::MsgPack.Unpacker);
                        // ReadSubtree returns an unpacker limited to the collection that starts at
                        // the current header, so the member serializer cannot read into the
                        // elements that follow it.
                        disposable0 = unpacker.ReadSubtree();
                        // The try/finally disposes the subtree unpacker even when the member
                        // serializer throws, so it is released before the exception propagates.
                        try
                        {
                            m_charaValue = this._serializer1.UnpackFrom(disposable0);
                        }
                        finally
                        {
                            if ((disposable0 != null))
                            {
                                disposable0.Dispose();
                            }
                        }
                    }
                }
                // A null result, for example from a nil element, does not overwrite the member;
                // the value set by the constructor stays.
                if ((m_charaValue != null))
                {
                    result.m_chara = m_charaValue;
                }
                // Moves on to slot 1, whether or not slot 0 existed or produced a value.
                nextEmbedsId = (nextEmbedsId + 1);
                // Slot 1 holds m_chara_profile. If the array has exactly one element, nextEmbedsId
                // is 1 here, 1 < 1 is false, and this member keeps its constructed value.
                Comm.Core.Api.GenericObjects.Master.MCharaProfile.MCharaProfileObject[] m_chara_profileValue = default(Comm.Core.Api.GenericObjects.Master.MCharaProfile.MCharaProfileObject[]);
                if ((nextEmbedsId < itemsCount))
                {
                    if ((unpacker.Read() == false))
                    {
                        // A missing element here is reported as item 1, which matches the member's
                        // slot rather than a count of successful reads.
                        throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(1);
                    }
                    if (((unpacker.IsArrayHeader || unpacker.IsMapHeader) 
                                == false))
                    {
                        // The non-collection case goes straight through _serializer2 on the outer
                        // unpacker.
                        m_chara_profileValue = this._serializer2.UnpackFrom(unpacker);
                    }
                    else
                    {
                        global::MsgPack.Unpacker disposable1 = default(global::MsgPack.Unpacker);
                        // This is the same bounded read as slot 0, now feeding the profile array
                        // serializer.
                        disposable1 = unpacker.ReadSubtree();
                        try
                        {
                            m_chara_profileValue = this._serializer2.UnpackFrom(disposable1);
                        }
                        finally
                        {
                            if ((disposable1 != null))
                            {
                                disposable1.Dispose();
                            }
                        }
                    }
                }
                if ((m_chara_profileValue != null))
                {
                    // Only a non-null array replaces the constructed m_chara_profile.
                    result.m_chara_profile = m_chara_profileValue;
                }
                // Slot counter becomes 2.
                nextEmbedsId = (nextEmbedsId + 1);
                // Slot 2 is the only slot whose value is one object rather than an array. The same
                // choice between a scalar read and a subtree read still applies to it.
                Comm.Core.Api.GenericObjects.Master.MEmergencyFlag.MEmergencyFlagObject m_emergency_flagValue = default(Comm.Core.Api.GenericObjects.Master.MEmergencyFlag.MEmergencyFlagObject);
                // This slot needs an array of at least three elements; with a count of 2 the
                // loop-free sequence skips it and every later slot as well.
                if ((nextEmbedsId < itemsCount))
                {
                    if ((unpacker.Read() == false))
                    {
                        // The error reports item 2 when input ends before the third element.
                        throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(2);
                    }
                    if (((unpacker.IsArrayHeader || unpacker.IsMapHeader) 
                                == false))
                    {
                        // A scalar element, such as nil, is passed to the single-object serializer
                        // as is.
                        m_emergency_flagValue = this._serializer3.UnpackFrom(unpacker);
                    }
                    else
                    {
                        global::MsgPack.Unpacker disposable2 = default(global::MsgPack.Unpacker);
                        // When the flag object is encoded as a map or array, the subtree keeps
                        // _serializer3 from reading past that object's own entries.
                        disposable2 = unpacker.ReadSubtree();
                        try
                        {
                            m_emergency_flagValue = this._serializer3.UnpackFrom(disposable2);
                        }
                        finally
                        {
                            if ((disposable2 != null))
                            {
                                disposable2.Dispose();
                            }
                        }
                    }
                }
                if ((m_emergency_flagValue != null))
                {
                    // The flag is assigned only when the serializer yields a non-null reference.
                    result.m_emergency_flag = m_emergency_flagValue;
                }
                // Slot counter becomes 3.
                nextEmbedsId = (nextEmbedsId + 1);
                // Slot 3 holds m_etude_emotion and is reached only when the array declares at
                // least four elements.
                Comm.Core.Api.GenericObjects.Master.MEtudeEmotion.MEtudeEmotionObject[] m_etude_emotionValue = default(Comm.Core.Api.GenericObjects.Master.MEtudeEmotion.MEtudeEmotionObject[]);
                if ((nextEmbedsId < itemsCount))
                {
                    if ((unpacker.Read() == false))
                    {
                        // A premature end of data at the fourth element is reported as item 3.
                        throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(3);
                    }
                    if (((unpacker.IsArrayHeader || unpacker.IsMapHeader) 
                                == false))
                    {
                        // A scalar here goes directly to the m_etude_emotion array serializer.
                        m_etude_emotionValue = this._serializer4.UnpackFrom(unpacker);
                    }
                    else
                    {
                        global::MsgPack.Unpacker disposable3 = default(global::MsgPack.Unpacker);
                        // A nested collection is read through its own subtree, so the outer
                        // unpacker stays aligned for slot 4.
                        disposable3 = unpacker.ReadSubtree();
                        try
                        {
                            m_etude_emotionValue = this._serializer4.UnpackFrom(disposable3);
                        }
                        finally
                        {
                            if ((disposable3 != null))
                            {
                                disposable3.Dispose();
                            }
                        }
                    }
                }
                // A null array from the serializer leaves m_etude_emotion as constructed.
                if ((m_etude_emotionValue != null))
                {
                    result.m_etude_emotion = m_etude_emotionValue;
                }
                // Slot counter becomes 4.
                nextEmbedsId = (nextEmbedsId + 1);
                // Slot 4 holds m_illust_album and needs an element count of five or more.
                Comm.Core.Api.GenericObjects.Master.MIllustAlbum.MIllustAlbumObject[] m_illust_albumValue = default(Comm.Core.Api.GenericObjects.Master.MIllustAlbum.MIllustAlbumObject[]);
                if ((nextEmbedsId < itemsCount))
                {
                    if ((unpacker.Read() == false))
                    {
                        // Reports item 4 when the data stops short of the fifth element.
                        throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(4);
                    }
                    if (((unpacker.IsArrayHeader || unpacker.IsMapHeader) 
                                == false))
                    {
                        // The scalar path reads this element with _serializer5 on the outer
                        // unpacker.
                        m_illust_albumValue = this._serializer5.UnpackFrom(unpacker);
                    }
                    else
                    {
                        global::MsgPack.Unpacker disposable4 = default(global::MsgPack.Unpacker);
                        // The collection path confines _serializer5 to this one element's subtree.
                        disposable4 = unpacker.ReadSubtree();
                        try
                        {
                            // Whatever the nested serializer returns is kept in the local until
                            // the null check decides whether it is used.
                            m_illust_albumValue = this._serializer5.UnpackFrom(disposable4);
                        }
                        finally
                        {
                            if ((disposable4 != null))
                            {
                                disposable4.Dispose();
                            }
                        }
                    }
                }
                if ((m_illust_albumValue != null))
                {
                    // The album array replaces the constructed value only when it is not null.
                    result.m_illust_album = m_illust_albumValue;
                }
                // Slot counter becomes 5.
                nextEmbedsId = (nextEmbedsId + 1);
                // Slot 5 holds m_item. For example, with an element count of 5 this guard is 5 <
                // 5, which is false, so m_item and all later members stay as constructed.
                Comm.Core.Api.GenericObjects.Master.MItem.MItemObject[] m_itemValue = default(Comm.Core.Api.GenericObjects.Master.MItem.MItemObject[]);
                if ((nextEmbedsId < itemsCount))
                {
                    if ((unpacker.Read() == false))
                    {
                        // Reports item 5 when input runs out at the sixth element.
                        throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(5);
                    }
                    if (((unpacker.IsArrayHeader || unpacker.IsMapHeader) 
                                == false))
                    {
                        // A scalar element is read directly by the item array serializer.
                        m_itemValue = this._serializer6.UnpackFrom(unpacker);
                    }
                    else
                    {
                        global::MsgPack.Unpacker disposable5 = default(global::MsgPack.Unpacker);
                        // A subtree reader isolates the nested array so the serializer sees only
                        // its entries.
                        disposable5 = unpacker.ReadSubtree();
                        try
                        {
                            m_itemValue = this._serializer6.UnpackFrom(disposable5);
                        }
                        finally
                        {
                            if ((disposable5 != null))
                            {
                                disposable5.Dispose();
                            }
                        }
                    }
                }
                if ((m_itemValue != null))
                {
                    // Non-null only: an absent or nil value does not clear m_item.
                    result.m_item = m_itemValue;
                }
                // Slot counter becomes 6.
                nextEmbedsId = (nextEmbedsId + 1);
                // Slot 6 holds m_music and needs at least seven elements.
                Comm.Core.Api.GenericObjects.Master.MMusic.MMusicObject[] m_musicValue = default(Comm.Core.Api.GenericObjects.Master.MMusic.MMusicObject[]);
                if ((nextEmbedsId < itemsCount))
                {
                    if ((unpacker.Read() == false))
                    {
                        // Reports item 6 when the seventh element cannot be read.
                        throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(6);
                    }
                    if (((unpacker.IsArrayHeader || unpacker.IsMapHeader) 
                                == false))
                    {
                        // The scalar branch passes the outer unpacker to _serializer7.
                        m_musicValue = this._serializer7.UnpackFrom(unpacker);
                    }
                    else
                    {
                        global::MsgPack.Unpacker disposable6 = default(global::MsgPack.Unpacker);
                        // The collection branch hands _serializer7 a subtree reader instead, so
                        // the outer position is not disturbed beyond this element.
                        disposable6 = unpacker.ReadSubtree();
                        try
                        {
                            m_musicValue = this._serializer7.UnpackFrom(disposable6);
                        }
                        finally
                        {
                            if ((disposable6 != null))
                            {
                                disposable6.Dispose();
                            }
                        }
                    }
                }
                if ((m_musicValue != null))
                {
                    // m_music is assigned only from a non-null result.
                    result.m_music = m_musicValue;
                }
                // Slot counter becomes 7.
                nextEmbedsId = (nextEmbedsId + 1);
                // Slot 7 holds m_player_rank and needs at least eight elements.
                Comm.Core.Api.GenericObjects.Master.MPlayerRank.MPlayerRankObject[] m_player_rankValue = default(Comm.Core.Api.GenericObjects.Master.MPlayerRank.MPlayerRankObject[]);
                if ((nextEmbedsId < itemsCount))
                {
                    if ((unpacker.Read() == false))
                    {
                        // Reports item 7 when data ends before the eighth element.
                        throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(7);
                    }
                    if (((unpacker.IsArrayHeader || unpacker.IsMapHeader) 
                                == false))
                    {
                        // A scalar value goes straight to the player rank array serializer.
                        m_player_rankValue = this._serializer8.UnpackFrom(unpacker);
                    }
                    else
                    {
                        global::MsgPack.Unpacker disposable7 = default(global::MsgPack.Unpacker);
                        // The nested collection is read through a subtree created at the current
                        // header.
                        disposable7 = unpacker.ReadSubtree();
                        try
                        {
                            m_player_rankValue = this._serializer8.UnpackFrom(disposable7);
                        }
                        finally
                        {
                            if ((disposable7 != null))
                            {
                                disposable7.Dispose();
                            }
                        }
                    }
                }
                if ((m_player_rankValue != null))
                {
                    // A null result keeps the constructed m_player_rank.
                    result.m_player_rank = m_player_rankValue;
                }
                // Slot counter becomes 8.
                nextEmbedsId = (nextEmbedsId + 1);
                // Slot 8 holds m_product and needs at least nine elements.
                Comm.Core.Api.GenericObjects.Master.MProduct.MProductObject[] m_productValue = default(Comm.Core.Api.GenericObjects.Master.MProduct.MProductObject[]);
                if ((nextEmbedsId < itemsCount))
                {
                    if ((unpacker.Read() == false))
                    {
                        // Reports item 8 when the ninth element is missing from the data.
                        throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(8);
                    }
                    if (((unpacker.IsArrayHeader || unpacker.IsMapHeader) 
                                == false))
                    {
                        // The scalar path reads through _serializer9 on the outer unpacker.
                        m_productValue = this._serializer9.UnpackFrom(unpacker);
                    }
                    else
                    {
                        global::MsgPack.Unpacker disposable8 = default(global::MsgPack.Unpacker);
                        // The collection path gives _serializer9 a bounded subtree reader.
                        disposable8 = unpacker.ReadSubtree();
                        try
                        {
                            m_productValue = this._serializer9.UnpackFrom(disposable8);
                        }
                        finally
                        {
                            if ((disposable8 != null))
                            {
                                disposable8.Dispose();
                            }
                        }
                    }
                }
                if ((m_productValue != null))
                {
                    // m_product changes only when a non-null array was read.
                    result.m_product = m_productValue;
                }
                // Slot counter becomes 9.
                nextEmbedsId = (nextEmbedsId + 1);
                // Slot 9 holds m_skill_link and needs at least ten elements.
                Comm.Core.Api.GenericObjects.Master.MSkillLink.MSkillLinkObject[] m_skill_linkValue = default(Comm.Core.Api.GenericObjects.Master.MSkillLink.MSkillLinkObject[]);
                if ((nextEmbedsId < itemsCount))
                {
                    if ((unpacker.Read() == false))
                    {
                        // Reports item 9 if the tenth element cannot be read.
                        throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(9);
                    }
                    if (((unpacker.IsArrayHeader || unpacker.IsMapHeader) 
                                == false))
                    {
                        // A scalar value is read directly with the skill link serializer.
                        m_skill_linkValue = this._serializer10.UnpackFrom(unpacker);
                    }
                    else
                    {
                        global::MsgPack.Unpacker disposable9 = default(global::MsgPack.Unpacker);
                        // A nested array or map is confined to its subtree for _serializer10.
                        disposable9 = unpacker.ReadSubtree();
                        try
                        {
                            m_skill_linkValue = this._serializer10.UnpackFrom(disposable9);
                        }
                        finally
                        {
                            if ((disposable9 != null))
                            {
                                disposable9.Dispose();
                            }
                        }
                    }
                }
                if ((m_skill_linkValue != null))
                {
                    // A null result does not replace m_skill_link.
                    result.m_skill_link = m_skill_linkValue;
                }
                // Slot counter becomes 10.
                nextEmbedsId = (nextEmbedsId + 1);
                // Slot 10 holds m_story_act and needs at least eleven elements.
                Comm.Core.Api.GenericObjects.Master.MStoryAct.MStoryActObject[] m_story_actValue = default(Comm.Core.Api.GenericObjects.Master.MStoryAct.MStoryActObject[]);
                if ((nextEmbedsId < itemsCount))
                {
                    if ((unpacker.Read() == false))
                    {
                        // Reports item 10 when data runs out at the eleventh element.
                        throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(10);
                    }
                    if (((unpacker.IsArrayHeader || unpacker.IsMapHeader) 
                                == false))
                    {
                        // A scalar value is read directly by _serializer11.
                        m_story_actValue = this._serializer11.UnpackFrom(unpacker);
                    }
                    else
                    {
                        global::MsgPack.Unpacker disposable10 = default(global::MsgPack.Unpacker);
                        // The subtree reader keeps _serializer11 within this element's collection.
                        disposable10 = unpacker.ReadSubtree();
                        try
                        {
                            m_story_actValue = this._serializer11.UnpackFrom(disposable10);
                        }
                        finally
                        {
                            if ((disposable10 != null))
                            {
                                disposable10.Dispose();
                            }
                        }
                    }
                }
                if ((m_story_actValue != null))
                {
                    // m_story_act is set only from a non-null value.
                    result.m_story_act = m_story_actValue;
                }
                // Slot counter becomes 11.
                nextEmbedsId = (nextEmbedsId + 1);
                // Slot 11 holds m_story_episode and needs at least twelve elements.
                Comm.Core.Api.GenericObjects.Master.MStoryEpisode.MStoryEpisodeObject[] m_story_episodeValue = default(Comm.Core.Api.GenericObjects.Master.MStoryEpisode.MStoryEpisodeObject[]);
                if ((nextEmbedsId < itemsCount))
                {
                    if ((unpacker.Read() == false))
                    {
                        // Reports item 11 when the twelfth element is absent.
                        throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(11);
                    }
                    if (((unpacker.IsArrayHeader || unpacker.IsMapHeader) 
                                == false))
                    {
                        // A scalar value is read directly by the story episode serializer.
                        m_story_episodeValue = this._serializer12.UnpackFrom(unpacker);
                    }
                    else
                    {
                        global::MsgPack.Unpacker disposable11 = default(global::MsgPack.Unpacker);
                        // A nested collection is read through its own subtree so that slot 12
                        // starts at the right place.
                        disposable11 = unpacker.ReadSubtree();
                        try
                        {
                            m_story_episodeValue = this._serializer12.UnpackFrom(disposable11);
                        }
                        finally
                        {
                            if ((disposable11 != null))
                            {
                                disposable11.Dispose();
                            }
                        }
                    }
                }
                if ((m_story_episodeValue != null))
                {
                    // A null episode array leaves the member as constructed.
                    result.m_story_episode = m_story_episodeValue;
                }
                // Slot counter becomes 12.
                nextEmbedsId = (nextEmbedsId + 1);
                // Slot 12 holds m_task_rookie and needs at least thirteen elements.
                Comm.Core.Api.GenericObjects.Master.MTaskRookie.MTaskRookieObject[] m_task_rookieValue = default(Comm.Core.Api.GenericObjects.Master.MTaskRookie.MTaskRookieObject[]);
                if ((nextEmbedsId < itemsCount))
                {
                    if ((unpacker.Read() == false))
                    {
                        // Reports item 12 if the thirteenth element cannot be read.
                        throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(12);
                    }
                    if (((unpacker.IsArrayHeader || unpacker.IsMapHeader) 
                                == false))
                    {
                        // A scalar value goes directly to _serializer13.
                        m_task_rookieValue = this._serializer13.UnpackFrom(unpacker);
                    }
                    else
                    {
                        global::MsgPack.Unpacker disposable12 = default(global::MsgPack.Unpacker);
                        // The collection case reads through a subtree limited to this element.
                        disposable12 = unpacker.ReadSubtree();
                        try
                        {
                            m_task_rookieValue = this._serializer13.UnpackFrom(disposable12);
                        }
                        finally
                        {
                            if ((disposable12 != null))
                            {
                                disposable12.Dispose();
                            }
                        }
                    }
                }
                if ((m_task_rookieValue != null))
                {
                    // m_task_rookie is replaced only by a non-null array.
                    result.m_task_rookie = m_task_rookieValue;
                }
                // Slot counter becomes 13.
                nextEmbedsId = (nextEmbedsId + 1);
                // Slot 13 holds m_title and needs at least fourteen elements.
                Comm.Core.Api.GenericObjects.Master.MTitle.MTitleObject[] m_titleValue = default(Comm.Core.Api.GenericObjects.Master.MTitle.MTitleObject[]);
                if ((nextEmbedsId < itemsCount))
                {
                    if ((unpacker.Read() == false))
                    {
                        // Reports item 13 when data ends before the fourteenth element.
                        throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(13);
                    }
                    if (((unpacker.IsArrayHeader || unpacker.IsMapHeader) 
                                == false))
                    {
                        // A scalar element is read by the title array serializer on the outer
                        // unpacker.
                        m_titleValue = this._serializer14.UnpackFrom(unpacker);
                    }
                    else
                    {
                        global::MsgPack.Unpacker disposable13 = default(global::MsgPack.Unpacker);
                        // The nested collection is isolated in a subtree for _serializer14.
                        disposable13 = unpacker.ReadSubtree();
                        try
                        {
                            m_titleValue = this._serializer14.UnpackFrom(disposable13);
                        }
                        finally
                        {
                            if ((disposable13 != null))
                            {
                                disposable13.Dispose();
                            }
                        }
                    }
                }
                if ((m_titleValue != null))
                {
                    // A null result keeps the constructed m_title.
                    result.m_title = m_titleValue;
                }
                // Slot counter becomes 14.
                nextEmbedsId = (nextEmbedsId + 1);
                // Slot 14 holds m_voice and needs at least fifteen elements.
                Comm.Core.Api.GenericObjects.Master.MVoice.MVoiceObject[] m_voiceValue = default(Comm.Core.Api.GenericObjects.Master.MVoice.MVoiceObject[]);
                if ((nextEmbedsId < itemsCount))
                {
                    if ((unpacker.Read() == false))
                    {
                        // Reports item 14 when the fifteenth element is missing.
                        throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(14);
                    }
                    if (((unpacker.IsArrayHeader || unpacker.IsMapHeader) 
                                == false))
                    {
                        // A scalar value is read directly with _serializer15.
                        m_voiceValue = this._serializer15.UnpackFrom(unpacker);
                    }
                    else
                    {
                        global::MsgPack.Unpacker disposable14 = default(global::MsgPack.Unpacker);
                        // A subtree reader bounds _serializer15 to this element's collection.
                        disposable14 = unpacker.ReadSubtree();
                        try
                        {
                            m_voiceValue = this._serializer15.UnpackFrom(disposable14);
                        }
                        finally
                        {
                            if ((disposable14 != null))
                            {
                                disposable14.Dispose();
                            }
                        }
                    }
                }
                if ((m_voiceValue != null))
                {
                    // m_voice changes only when a non-null array was read.
                    result.m_voice = m_voiceValue;
                }
                // Slot counter becomes 15.
                nextEmbedsId = (nextEmbedsId + 1);
                // Slot 15 holds m_voice_package and needs at least sixteen elements.
                Comm.Core.Api.GenericObjects.Master.MVoicePackage.MVoicePackageObject[] m_voice_packageValue = default(Comm.Core.Api.GenericObjects.Master.MVoicePackage.MVoicePackageObject[]);
                if ((nextEmbedsId < itemsCount))
                {
                    if ((unpacker.Read() == false))
                    {
                        // Reports item 15 if the sixteenth element cannot be read.
                        throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(15);
                    }
                    if (((unpacker.IsArrayHeader || unpacker.IsMapHeader) 
                                == false))
                    {
                        // A scalar value goes straight to the voice package serializer.
                        m_voice_packageValue = this._serializer16.UnpackFrom(unpacker);
                    }
                    else
                    {
                        global::MsgPack.Unpacker disposable15 = default(global::MsgPack.Unpacker);
                        // The collection path reads through a dedicated subtree for _serializer16.
                        disposable15 = unpacker.ReadSubtree();
                        try
                        {
                            m_voice_packageValue = this._serializer16.UnpackFrom(disposable15);
                        }
                        finally
                        {
                            if ((disposable15 != null))
                            {
                                disposable15.Dispose();
                            }
                        }
                    }
                }
                if ((m_voice_packageValue != null))
                {
                    // A null result does not replace m_voice_package.
                    result.m_voice_package = m_voice_packageValue;
                }
                // Slot counter becomes 16.
                nextEmbedsId = (nextEmbedsId + 1);
                // Slot 16 holds m_workspot, the final member, and is read only when the array
                // declares all 17 elements.
                Comm.Core.Api.GenericObjects.Master.MWorkspot.MWorkspotObject[] m_workspotValue = default(Comm.Core.Api.GenericObjects.Master.MWorkspot.MWorkspotObject[]);
                if ((nextEmbedsId < itemsCount))
                {
                    if ((unpacker.Read() == false))
                    {
                        // Reports item 16 when data ends before the seventeenth element.
                        throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(16);
                    }
                    if (((unpacker.IsArrayHeader || unpacker.IsMapHeader) 
                                == false))
                    {
                        // A scalar value is read directly with _serializer17.
                        m_workspotValue = this._serializer17.UnpackFrom(unpacker);
                    }
                    else
                    {
                        global::MsgPack.Unpacker disposable16 = default(global::MsgPack.Unpacker);
                        // A nested collection is bounded by its own subtree reader, as in every
                        // earlier slot.
                        disposable16 = unpacker.ReadSubtree();
                        try
                        {
                            m_workspotValue = this._serializer17.UnpackFrom(disposable16);
                        }
                        finally
                        {
                            if ((disposable16 != null))
                            {
                                disposable16.Dispose();
                            }
                        }
                    }
                }
                if ((m_workspotValue != null))
                {
                    // m_workspot is set only from a non-null result.
                    result.m_workspot = m_workspotValue;
                }
                // The counter ends at 17 after the last slot; nothing reads it afterwards.
                nextEmbedsId = (nextEmbedsId + 1);
            }
            else
            {
                // The map header gives the number of name/value pairs. Each loop pass consumes
                // exactly one pair, so a count of 0 returns the result as constructed.
                int memberEmbedsCount = 0;
                memberEmbedsCount = global::MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
                // Pairs may arrive in any order, and a name may repeat; for a repeated name the
                // last non-null value wins, because each occurrence assigns again. For example,
                // pairs m_item then m_title with a count of 2 give two passes: the first sets
                // m_item and the second sets m_title.
                for (int memberEmbedsIndex = 0
                ; (memberEmbedsIndex < memberEmbedsCount); 
                memberEmbedsIndex = (memberEmbedsIndex + 1))
                {
                    // Holds the current pair's key once it has been checked for null.
                    string memberEmbedsId = default(string);
                    string unpackString = default(string);
                    // Reads the next item as the key of the current pair; its value is read
                    // afterwards inside the matching branch.
                    unpackString = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Info.Low.Response.Master.MasterObject), "MemberName");
                    // A nil key cannot be matched to any member, so it is rejected with
                    // NewNullIsProhibited instead of being skipped, and the whole unpack fails.
                    if ((unpackString != null))
                    {
                        memberEmbedsId = unpackString;
                    }
                    else
                    {
                        throw global::MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited("MemberName");
                    }
                    // Names are compared with C# string equality, which is ordinal and
                    // case-sensitive: "m_workspot" matches, while "M_Workspot" does not and its
                    // value is skipped at the end of the chain. The chain tests names in the
                    // reverse of PackToCore's order; since all seventeen names differ, the test
                    // order does not change which branch runs.
                    if ((memberEmbedsId == "m_workspot"))
                    {
                        // Starts null so that a nil value leaves m_workspot unchanged.
                        Comm.Core.Api.GenericObjects.Master.MWorkspot.MWorkspotObject[] m_workspotValue = default(Comm.Core.Api.GenericObjects.Master.MWorkspot.MWorkspotObject[]);
                        // After the key, Read moves onto the pair's value; false means the input
                        // ended between a key and its value.
                        if ((unpacker.Read() == false))
                        {
                            // NewMissingItem receives the pair index, not the member's slot. For
                            // example, m_workspot sent as the first pair reports 0 here, while in
                            // array form it would report 16.
                            throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(memberEmbedsIndex);
                        }
                        // The same scalar-or-subtree choice as in the array branch applies to each
                        // map value.
                        if (((unpacker.IsArrayHeader || unpacker.IsMapHeader) 
                                    == false))
                        {
                            m_workspotValue = this._serializer17.UnpackFrom(unpacker);
                        }
                        else
                        {
                            global::MsgPack.Unpacker disposable17 = default(global::MsgPack.Unpacker);
                            // The subtree keeps _serializer17 within this value, so the next loop
                            // pass reads the following key and not leftover entries.
                            disposable17 = unpacker.ReadSubtree();
                            try
                            {
                                m_workspotValue = this._serializer17.UnpackFrom(disposable17);
                            }
                            finally
                            {
                                if ((disposable17 != null))
                                {
                                    disposable17.Dispose();
                                }
                            }
                        }
                        // Assigning only a non-null value means a pair such as m_workspot with a
                        // nil value keeps the earlier or constructed array.
                        if ((m_workspotValue != null))
                        {
                            result.m_workspot = m_workspotValue;
                        }
                    }
                    else
                    {
                        // Second test in the chain; it is reached only when the key was not
                        // m_workspot.
                        if ((memberEmbedsId == "m_voice_package"))
                        {
                            Comm.Core.Api.GenericObjects.Master.MVoicePackage.MVoicePackageObject[] m_voice_packageValue = default(Comm.Core.Api.GenericObjects.Master.MVoicePackage.MVoicePackageObject[]);
                            if ((unpacker.Read() == false))
                            {
                                // An end of data right after the key m_voice_package reports the
                                // pair index.
                                throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(memberEmbedsIndex);
                            }
                            if (((unpacker.IsArrayHeader || unpacker.IsMapHeader) 
                                        == false))
                            {
                                // The scalar value is read by _serializer16 from the outer
                                // unpacker.
                                m_voice_packageValue = this._serializer16.UnpackFrom(unpacker);
                            }
                            else
                            {
                                global::MsgPack.Unpacker disposable18 = default(global::MsgPack.Unpacker);
                                // The bounded reader stops _serializer16 at the end of this
                                // value's collection.
                                disposable18 = unpacker.ReadSubtree();
                                try
                                {
                                    m_voice_packageValue = this._serializer16.UnpackFrom(disposable18);
                                }
                                finally
                                {
                                    if ((disposable18 != null))
                                    {
                                        disposable18.Dispose();
                                    }
                                }
                            }
                            // A nil value for m_voice_package does not clear the member.
                            if ((m_voice_packageValue != null))
                            {
                                result.m_voice_package = m_voice_packageValue;
                            }
                        }
                        else
                        {
                            // Third test; matches only the exact key m_voice, so m_voice_package
                            // never lands here because equality compares whole strings.
                            if ((memberEmbedsId == "m_voice"))
                            {
                                Comm.Core.Api.GenericObjects.Master.MVoice.MVoiceObject[] m_voiceValue = default(Comm.Core.Api.GenericObjects.Master.MVoice.MVoiceObject[]);
                                if ((unpacker.Read() == false))
                                {
                                    // Reports the pair index when the value after m_voice is
                                    // missing.
                                    throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(memberEmbedsIndex);
                                }
                                if (((unpacker.IsArrayHeader || unpacker.IsMapHeader) 
                                            == false))
                                {
                                    m_voiceValue = this._serializer15.UnpackFrom(unpacker);
                                }
                                else
                                {
                                    global::MsgPack.Unpacker disposable19 = default(global::MsgPack.Unpacker);
                                    // A nested value is read through a subtree that is disposed
                                    // before the next key.
                                    disposable19 = unpacker.ReadSubtree();
                                    try
                                    {
                                        m_voiceValue = this._serializer15.UnpackFrom(disposable19);
                                    }
                                    finally
                                    {
                                        if ((disposable19 != null))
                                        {
                                            disposable19.Dispose();
                                        }
                                    }
                                }
                                // Only a non-null voice array replaces the member.
                                if ((m_voiceValue != null))
                                {
                                    result.m_voice = m_voiceValue;
                                }
                            }
                            else
                            {
                                // Tests for m_title after the three voice and workspot names have
                                // failed.
                                if ((memberEmbedsId == "m_title"))
                                {
                                    Comm.Core.Api.GenericObjects.Master.MTitle.MTitleObject[] m_titleValue = default(Comm.Core.Api.GenericObjects.Master.MTitle.MTitleObject[]);
                                    if ((unpacker.Read() == false))
                                    {
                                        // A missing value after the m_title key reports the pair
                                        // index.
                                        throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(memberEmbedsIndex);
                                    }
                                    if (((unpacker.IsArrayHeader || unpacker.IsMapHeader) 
                                                == false))
                                    {
                                        m_titleValue = this._serializer14.UnpackFrom(unpacker);
                                    }
                                    else
                                    {
                                        global::MsgPack.Unpacker disposable20 = default(global::MsgPack.Unpacker);
                                        // The title array is read through a bounded subtree when
                                        // the value is a collection.
                                        disposable20 = unpacker.ReadSubtree();
                                        try
                                        {
                                            m_titleValue = this._serializer14.UnpackFrom(disposable20);
                                        }
                                        finally
                                        {
                                            if ((disposable20 != null))
                                            {
                                                disposable20.Dispose();
                                            }
                                        }
                                    }
                                    // m_title keeps its prior value when the serializer yields
                                    // null.
                                    if ((m_titleValue != null))
                                    {
                                        result.m_title = m_titleValue;
                                    }
                                }
                                else
                                {
                                    // Tests for m_task_rookie.
                                    if ((memberEmbedsId == "m_task_rookie"))
                                    {
                                        Comm.Core.Api.GenericObjects.Master.MTaskRookie.MTaskRookieObject[] m_task_rookieValue = default(Comm.Core.Api.GenericObjects.Master.MTaskRookie.MTaskRookieObject[]);
                                        if ((unpacker.Read() == false))
                                        {
                                            // A missing value after the m_task_rookie key reports
                                            // the pair index.
                                            throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(memberEmbedsIndex);
                                        }
                                        if (((unpacker.IsArrayHeader || unpacker.IsMapHeader) 
                                                    == false))
                                        {
                                            m_task_rookieValue = this._serializer13.UnpackFrom(unpacker);
                                        }
                                        else
                                        {
                                            global::MsgPack.Unpacker disposable21 = default(global::MsgPack.Unpacker);
                                            // The nested value goes through a subtree so
                                            // _serializer13 reads only its own entries.
                                            disposable21 = unpacker.ReadSubtree();
                                            try
                                            {
                                                m_task_rookieValue = this._serializer13.UnpackFrom(disposable21);
                                            }
                                            finally
                                            {
                                                if ((disposable21 != null))
                                                {
                                                    disposable21.Dispose();
                                                }
                                            }
                                        }
                                        // A null task array leaves m_task_rookie as it was.
                                        if ((m_task_rookieValue != null))
                                        {
                                            result.m_task_rookie = m_task_rookieValue;
                                        }
                                    }
                                    else
                                    {
                                        // Tests for m_story_episode; m_story_act is tested
                                        // separately next, and the two never collide because
                                        // matching is on the full string.
                                        if ((memberEmbedsId == "m_story_episode"))
                                        {
                                            Comm.Core.Api.GenericObjects.Master.MStoryEpisode.MStoryEpisodeObject[] m_story_episodeValue = default(Comm.Core.Api.GenericObjects.Master.MStoryEpisode.MStoryEpisodeObject[]);
                                            if ((unpacker.Read() == false))
                                            {
                                                // A missing value after the m_story_episode key
                                                // reports the pair index.
                                                throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(memberEmbedsIndex);
                                            }
                                            if (((unpacker.IsArrayHeader || unpacker.IsMapHeader) 
                                                        == false))
                                            {
                                                m_story_episodeValue = this._serializer12.UnpackFrom(unpacker);
                                            }
                                            else
                                            {
                                                global::MsgPack.Unpacker disposable22 = default(global::MsgPack.Unpacker);
                                                // A collection value is confined to its subtree for
                                                // _serializer12.
                                                disposable22 = unpacker.ReadSubtree();
                                                try
                                                {
                                                    m_story_episodeValue = this._serializer12.UnpackFrom(disposable22);
                                                }
                                                finally
                                                {
                                                    if ((disposable22 != null))
                                                    {
                                                        disposable22.Dispose();
                                                    }
                                                }
                                            }
                                            // Only a non-null episode array is stored.
                                            if ((m_story_episodeValue != null))
                                            {
                                                result.m_story_episode = m_story_episodeValue;
                                            }
                                        }
                                        else
                                        {
                                            // Tests for m_story_act.
                                            if ((memberEmbedsId == "m_story_act"))
                                            {
                                                Comm.Core.Api.GenericObjects.Master.MStoryAct.MStoryActObject[] m_story_actValue = default(Comm.Core.Api.GenericObjects.Master.MStoryAct.MStoryActObject[]);
                                                if ((unpacker.Read() == false))
                                                {
                                                    // A missing value after the m_story_act key reports
                                                    // the pair index.
                                                    throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(memberEmbedsIndex);
                                                }
                                                if (((unpacker.IsArrayHeader || unpacker.IsMapHeader) 
                                                            == false))
                                                {
                                                    m_story_actValue = this._serializer11.UnpackFrom(unpacker);
                                                }
                                                else
                                                {
                                                    global::MsgPack.Unpacker disposable23 = default(global::MsgPack.Unpacker);
                                                    // The subtree reader bounds _serializer11 to this
                                                    // value.
                                                    disposable23 = unpacker.ReadSubtree();
                                                    try
                                                    {
                                                        m_story_actValue = this._serializer11.UnpackFrom(disposable23);
                                                    }
                                                    finally
                                                    {
                                                        if ((disposable23 != null))
                                                        {
                                                            disposable23.Dispose();
                                                        }
                                                    }
                                                }
                                                // A nil value keeps the existing m_story_act.
                                                if ((m_story_actValue != null))
                                                {
                                                    result.m_story_act = m_story_actValue;
                                                }
                                            }
                                            else
                                            {
                                                // Tests for m_skill_link.
                                                if ((memberEmbedsId == "m_skill_link"))
                                                {
                                                    Comm.Core.Api.GenericObjects.Master.MSkillLink.MSkillLinkObject[] m_skill_linkValue = default(Comm.Core.Api.GenericObjects.Master.MSkillLink.MSkillLinkObject[]);
                                                    if ((unpacker.Read() == false))
                                                    {
                                                        // A missing value after the m_skill_link key reports
                                                        // the pair index.
                                                        throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(memberEmbedsIndex);
                                                    }
                                                    if (((unpacker.IsArrayHeader || unpacker.IsMapHeader) 
                                                                == false))
                                                    {
                                                        m_skill_linkValue = this._serializer10.UnpackFrom(unpacker);
                                                    }
                                                    else
                                                    {
                                                        global::MsgPack.Unpacker disposable24 = default(global::MsgPack.Unpacker);
                                                        // A nested value is read through a subtree so the
                                                        // outer unpacker lands on the next key afterwards.
                                                        disposable24 = unpacker.ReadSubtree();
                                                        try
                                                        {
                                                            m_skill_linkValue = this._serializer10.UnpackFrom(disposable24);
                                                        }
                                                        finally
                                                        {
                                                            if ((disposable24 != null))
                                                            {
                                                                disposable24.Dispose();
                                                            }
                                                        }
                                                    }
                                                    // m_skill_link is replaced only by a non-null
                                                    // result.
                                                    if ((m_skill_linkValue != null))
                                                    {
                                                        result.m_skill_link = m_skill_linkValue;
                                                    }
                                                }
                                                else
                                                {
                                                    // Tests for m_product.
                                                    if ((memberEmbedsId == "m_product"))
                                                    {
                                                        Comm.Core.Api.GenericObjects.Master.MProduct.MProductObject[] m_productValue = default(Comm.Core.Api.GenericObjects.Master.MProduct.MProductObject[]);
                                                        if ((unpacker.Read() == false))
                                                        {
                                                            // A missing value after the m_product key reports
                                                            // the pair index.
                                                            throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(memberEmbedsIndex);
                                                        }
                                                        if (((unpacker.IsArrayHeader || unpacker.IsMapHeader) 
                                                                    == false))
                                                        {
                                                            m_productValue = this._serializer9.UnpackFrom(unpacker);
                                                        }
                                                        else
                                                        {
                                                            global::MsgPack.Unpacker disposable25 = default(global::MsgPack.Unpacker);
                                                            // A collection value gets its own subtree reader for
                                                            // _serializer9.
                                                            disposable25 = unpacker.ReadSubtree();
                                                            try
                                                            {
                                                                m_productValue = this._serializer9.UnpackFrom(disposable25);
                                                            }
                                                            finally
                                                            {
                                                                if ((disposable25 != null))
                                                                {
                                                                    disposable25.Dispose();
                                                                }
                                                            }
                                                        }
                                                        // A null product array does not clear the member.
                                                        if ((m_productValue != null))
                                                        {
                                                            result.m_product = m_productValue;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // Tests for m_player_rank.
                                                        if ((memberEmbedsId == "m_player_rank"))
                                                        {
                                                            Comm.Core.Api.GenericObjects.Master.MPlayerRank.MPlayerRankObject[] m_player_rankValue = default(Comm.Core.Api.GenericObjects.Master.MPlayerRank.MPlayerRankObject[]);
                                                            if ((unpacker.Read() == false))
                                                            {
                                                                // A missing value after the m_player_rank key
                                                                // reports the pair index.
                                                                throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(memberEmbedsIndex);
                                                            }
                                                            if (((unpacker.IsArrayHeader || unpacker.IsMapHeader) 
                                                                        == false))
                                                            {
                                                                m_player_rankValue = this._serializer8.UnpackFrom(unpacker);
                                                            }
                                                            else
                                                            {
                                                                global::MsgPack.Unpacker disposable26 = default(global::MsgPack.Unpacker);
                                                                // The nested value is bounded by a subtree disposed
                                                                // in the finally block.
                                                                disposable26 = unpacker.ReadSubtree();
                                                                try
                                                                {
                                                                    m_player_rankValue = this._serializer8.UnpackFrom(disposable26);
                                                                }
                                                                finally
                                                                {
                                                                    if ((disposable26 != null))
                                                                    {
                                                                        disposable26.Dispose();
                                                                    }
                                                                }
                                                            }
                                                            // Only a non-null rank array is stored.
                                                            if ((m_player_rankValue != null))
                                                            {
                                                                result.m_player_rank = m_player_rankValue;
                                                            }
                                                        }
                                                        else
                                                        {
                                                            // Tests for m_music.
                                                            if ((memberEmbedsId == "m_music"))
                                                            {
                                                                Comm.Core.Api.GenericObjects.Master.MMusic.MMusicObject[] m_musicValue = default(Comm.Core.Api.GenericObjects.Master.MMusic.MMusicObject[]);
                                                                if ((unpacker.Read() == false))
                                                                {
                                                                    // A missing value after the m_music key reports the
                                                                    // pair index.
                                                                    throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(memberEmbedsIndex);
                                                                }
                                                                if (((unpacker.IsArrayHeader || unpacker.IsMapHeader) 
                                                                            == false))
                                                                {
                                                                    m_musicValue = this._serializer7.UnpackFrom(unpacker);
                                                                }
                                                                else
                                                                {
                                                                    global::MsgPack.Unpacker disposable27 = default(global::MsgPack.Unpacker);
                                                                    // A collection value is read by _serializer7 through
                                                                    // its subtree.
                                                                    disposable27 = unpacker.ReadSubtree();
                                                                    try
                                                                    {
                                                                        m_musicValue = this._serializer7.UnpackFrom(disposable27);
                                                                    }
                                                                    finally
                                                                    {
                                                                        if ((disposable27 != null))
                                                                        {
                                                                            disposable27.Dispose();
                                                                        }
                                                                    }
                                                                }
                                                                // A nil value keeps the existing m_music.
                                                                if ((m_musicValue != null))
                                                                {
                                                                    result.m_music = m_musicValue;
                                                                }
                                                            }
                                                            else
                                                            {
                                                                // Tests for m_item.
                                                                if ((memberEmbedsId == "m_item"))
                                                                {
                                                                    Comm.Core.Api.GenericObjects.Master.MItem.MItemObject[] m_itemValue = default(Comm.Core.Api.GenericObjects.Master.MItem.MItemObject[]);
                                                                    if ((unpacker.Read() == false))
                                                                    {
                                                                        // A missing value after the m_item key reports the
                                                                        // pair index.
                                                                        throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(memberEmbedsIndex);
                                                                    }
                                                                    if (((unpacker.IsArrayHeader || unpacker.IsMapHeader) 
                                                                                == false))
                                                                    {
                                                                        m_itemValue = this._serializer6.UnpackFrom(unpacker);
                                                                    }
                                                                    else
                                                                    {
                                                                        global::MsgPack.Unpacker disposable28 = default(global::MsgPack.Unpacker);
                                                                        // The nested value is confined to a subtree for
                                                                        // _serializer6.
                                                                        disposable28 = unpacker.ReadSubtree();
                                                                        try
                                                                        {
                                                                            m_itemValue = this._serializer6.UnpackFrom(disposable28);
                                                                        }
                                                                        finally
                                                                        {
                                                                            if ((disposable28 != null))
                                                                            {
                                                                                disposable28.Dispose();
                                                                            }
                                                                        }
                                                                    }
                                                                    // m_item changes only for a non-null result.
                                                                    if ((m_itemValue != null))
                                                                    {
                                                                        result.m_item = m_itemValue;
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    // Tests for m_illust_album.
                                                                    if ((memberEmbedsId == "m_illust_album"))
                                                                    {
                                                                        Comm.Core.Api.GenericObjects.Master.MIllustAlbum.MIllustAlbumObject[] m_illust_albumValue = default(Comm.Core.Api.GenericObjects.Master.MIllustAlbum.MIllustAlbumObject[]);
                                                                        if ((unpacker.Read() == false))
                                                                        {
                                                                            // A missing value after the m_illust_album key
                                                                            // reports the pair index.
                                                                            throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(memberEmbedsIndex);
                                                                        }
                                                                        if (((unpacker.IsArrayHeader || unpacker.IsMapHeader) 
                                                                                    == false))
                                                                        {
                                                                            m_illust_albumValue = this._serializer5.UnpackFrom(unpacker);
                                                                        }
                                                                        else
                                                                        {
                                                                            global::MsgPack.Unpacker disposable29 = default(global::MsgPack.Unpacker);
                                                                            // A collection value is read through a subtree for
                                                                            // _serializer5.
                                                                            disposable29 = unpacker.ReadSubtree();
                                                                            try
                                                                            {
                                                                                m_illust_albumValue = this._serializer5.UnpackFrom(disposable29);
                                                                            }
                                                                            finally
                                                                            {
                                                                                if ((disposable29 != null))
                                                                                {
                                                                                    disposable29.Dispose();
                                                                                }
                                                                            }
                                                                        }
                                                                        // A null album array leaves the member as it was.
                                                                        if ((m_illust_albumValue != null))
                                                                        {
                                                                            result.m_illust_album = m_illust_albumValue;
                                                                        }
                                                                    }
                                                                    else
                                                                    {
                                                                        // Tests for m_etude_emotion.
                                                                        if ((memberEmbedsId == "m_etude_emotion"))
                                                                        {
                                                                            Comm.Core.Api.GenericObjects.Master.MEtudeEmotion.MEtudeEmotionObject[] m_etude_emotionValue = default(Comm.Core.Api.GenericObjects.Master.MEtudeEmotion.MEtudeEmotionObject[]);
                                                                            if ((unpacker.Read() == false))
                                                                            {
                                                                                // A missing value after the m_etude_emotion key
                                                                                // reports the pair index.
                                                                                throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(memberEmbedsIndex);
                                                                            }
                                                                            if (((unpacker.IsArrayHeader || unpacker.IsMapHeader) 
                                                                                        == false))
                                                                            {
                                                                                m_etude_emotionValue = this._serializer4.UnpackFrom(unpacker);
                                                                            }
                                                                            else
                                                                            {
                                                                                global::MsgPack.Unpacker disposable30 = default(global::MsgPack.Unpacker);
                                                                                // The subtree keeps _serializer4 within this value's
                                                                                // entries.
                                                                                disposable30 = unpacker.ReadSubtree();
                                                                                try
                                                                                {
                                                                                    m_etude_emotionValue = this._serializer4.UnpackFrom(disposable30);
                                                                                }
                                                                                finally
                                                                                {
                                                                                    if ((disposable30 != null))
                                                                                    {
                                                                                        disposable30.Dispose();
                                                                                    }
                                                                                }
                                                                            }
                                                                            // Only a non-null emotion array is stored.
                                                                            if ((m_etude_emotionValue != null))
                                                                            {
                                                                                result.m_etude_emotion = m_etude_emotionValue;
                                                                            }
                                                                        }
                                                                        else
                                                                        {
                                                                            // Tests for m_emergency_flag, the single-object
                                                                            // member.
                                                                            if ((memberEmbedsId == "m_emergency_flag"))
                                                                            {
                                                                                Comm.Core.Api.GenericObjects.Master.MEmergencyFlag.MEmergencyFlagObject m_emergency_flagValue = default(Comm.Core.Api.GenericObjects.Master.MEmergencyFlag.MEmergencyFlagObject);
                                                                                if ((unpacker.Read() == false))
                                                                                {
                                                                                    // A missing value after the m_emergency_flag key
                                                                                    // reports the pair index.
                                                                                    throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(memberEmbedsIndex);
                                                                                }
                                                                                if (((unpacker.IsArrayHeader || unpacker.IsMapHeader) 
                                                                                            == false))
                                                                                {
                                                                                    // A scalar value, such as nil, is passed to the
                                                                                    // single-object serializer directly.
                                                                                    m_emergency_flagValue = this._serializer3.UnpackFrom(unpacker);
                                                                                }
                                                                                else
                                                                                {
                                                                                    global::MsgPack.Unpacker disposable31 = default(global::MsgPack.Unpacker);
                                                                                    // An object encoded as a map or array is read
                                                                                    // through a subtree, so its inner keys are not
                                                                                    // mistaken for keys of this outer map.
                                                                                    disposable31 = unpacker.ReadSubtree();
                                                                                    try
                                                                                    {
                                                                                        m_emergency_flagValue = this._serializer3.UnpackFrom(disposable31);
                                                                                    }
                                                                                    finally
                                                                                    {
                                                                                        if ((disposable31 != null))
                                                                                        {
                                                                                            disposable31.Dispose();
                                                                                        }
                                                                                    }
                                                                                }
                                                                                // The flag is replaced only by a non-null object.
                                                                                if ((m_emergency_flagValue != null))
                                                                                {
                                                                                    result.m_emergency_flag = m_emergency_flagValue;
                                                                                }
                                                                            }
                                                                            else
                                                                            {
                                                                                // Tests for m_chara_profile, checked before m_chara;
                                                                                // equality on whole strings keeps the two apart.
                                                                                if ((memberEmbedsId == "m_chara_profile"))
                                                                                {
                                                                                    Comm.Core.Api.GenericObjects.Master.MCharaProfile.MCharaProfileObject[] m_chara_profileValue = default(Comm.Core.Api.GenericObjects.Master.MCharaProfile.MCharaProfileObject[]);
                                                                                    if ((unpacker.Read() == false))
                                                                                    {
                                                                                        // A missing value after the m_chara_profile key
                                                                                        // reports the pair index.
                                                                                        throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(memberEmbedsIndex);
                                                                                    }
                                                                                    if (((unpacker.IsArrayHeader || unpacker.IsMapHeader) 
                                                                                                == false))
                                                                                    {
                                                                                        m_chara_profileValue = this._serializer2.UnpackFrom(unpacker);
                                                                                    }
                                                                                    else
                                                                                    {
                                                                                        global::MsgPack.Unpacker disposable32 = default(global::MsgPack.Unpacker);
                                                                                        // A collection value is bounded by a subtree for
                                                                                        // _serializer2.
                                                                                        disposable32 = unpacker.ReadSubtree();
                                                                                        try
                                                                                        {
                                                                                            m_chara_profileValue = this._serializer2.UnpackFrom(disposable32);
                                                                                        }
                                                                                        finally
                                                                                        {
                                                                                            if ((disposable32 != null))
                                                                                            {
                                                                                                disposable32.Dispose();
                                                                                            }
                                                                                        }
                                                                                    }
                                                                                    // A nil value keeps the existing m_chara_profile.
                                                                                    if ((m_chara_profileValue != null))
                                                                                    {
                                                                                        result.m_chara_profile = m_chara_profileValue;
                                                                                    }
                                                                                }
                                                                                else
                                                                                {
                                                                                    // Last named test in the chain; a key that fails it
                                                                                    // matches none of the seventeen members.
                                                                                    if ((memberEmbedsId == "m_chara"))
                                                                                    {
                                                                                        Comm.Core.Api.GenericObjects.Master.MChara.MCharaObject[] m_charaValue = default(Comm.Core.Api.GenericObjects.Master.MChara.MCharaObject[]);
                                                                                        if ((unpacker.Read() == false))
                                                                                        {
                                                                                            // A missing value after the m_chara key reports the
                                                                                            // pair index.
                                                                                            throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(memberEmbedsIndex);
                                                                                        }
                                                                                        if (((unpacker.IsArrayHeader || unpacker.IsMapHeader) 
                                                                                                    == false))
                                                                                        {
                                                                                            m_charaValue = this._serializer1.UnpackFrom(unpacker);
                                                                                        }
                                                                                        else
                                                                                        {
                                                                                            global::MsgPack.Unpacker disposable33 = default(global::MsgPack.Unpacker);
                                                                                            // The nested value is read through a subtree for
                                                                                            // _serializer1, as in every other branch.
                                                                                            disposable33 = unpacker.ReadSubtree();
                                                                                            try
                                                                                            {
                                                                                                m_charaValue = this._serializer1.UnpackFrom(disposable33);
                                                                                            }
                                                                                            finally
                                                                                            {
                                                                                                if ((disposable33 != null))
                                                                                                {
                                                                                                    disposable33.Dispose();
                                                                                                }
                                                                                            }
                                                                                        }
                                                                                        // Only a non-null character array replaces m_chara.
                                                                                        if ((m_charaValue != null))
                                                                                        {
                                                                                            result.m_chara = m_charaValue;
                                                                                        }
                                                                                    }
                                                                                    else
                                                                                    {
                                                                                        // An unrecognized name is tolerated: its value is
                                                                                        // skipped so the next pass starts at the following
                                                                                        // key. For example, a pair named "extra" whose value
                                                                                        // is an array of three numbers is passed over whole,
                                                                                        // and no member changes.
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
            // Both branches return the instance created at the start, with only the members that
            // were read as non-null values replaced.
            return result;
        }

        /// <summary>
        /// Returns whenTrue when condition holds and whenFalse otherwise. Unlike the ?: operator,
        /// both arguments are evaluated before the call, so side effects in either expression
        /// always happen.
        /// </summary>
        private static T __Conditional<T>(bool condition, T whenTrue, T whenFalse)
        {
            if (condition) { return whenTrue; } 
            return whenFalse;
        }
    }
}
