/*
 * Converts MCardObject instances to and from MessagePack. Packing always writes a 23-entry map
 * keyed by member name, in a fixed alphabetical order, using four element serializers that the
 * constructor fetches once and stores in fields. Unpacking accepts two shapes: an array read by
 * position in that same order, or a map read one entry at a time, where members are matched by
 * exact key name and unknown keys are skipped. In both shapes, a member whose incoming value is
 * nil or absent keeps the value the parameterless MCardObject constructor gave it. The three
 * nested ItemEventInfoRootObject members are passed to their own serializer.
 */
using Comm.Core.Api.GenericObjects.Master.MCard;
using Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot;
using MsgPack;
using MsgPack.Serialization;
using System;

namespace MsgPack.Serialization.GeneratedSerializers
{
    /// <summary>
    /// The base class MessagePackSerializer&lt;MCardObject&gt; routes its pack and unpack calls to
    /// PackToCore and UnpackFromCore below. An instance holds only the four element serializers;
    /// the constructor sets them, and nothing in this class writes them afterwards, so one instance
    /// can handle many objects.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute(@"MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", @"0.6.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Comm_Core_Api_GenericObjects_Master_MCard_MCardObjectSerializer : MessagePackSerializer<global::Comm.Core.Api.GenericObjects.Master.MCard.MCardObject>
    {
        
        /// <summary>
        /// String serializer, used only by PackToCore to write the member-name keys. UnpackFromCore
        /// reads keys through UnpackHelpers, so this field plays no part in unpacking.
        /// </summary>
        private MessagePackSerializer<string> _serializer0;
        
        /// <summary>
        /// Serializer for the 16 plain int members. Only PackToCore uses it; unpacking reads every
        /// int through UnpackHelpers.UnpackNullableInt32Value instead.
        /// </summary>
        private MessagePackSerializer<int> _serializer1;
        
        /// <summary>
        /// Serializer for the 4 int? members (scout_serif_id, sd_variation_no, skill_adlib_id,
        /// skill_star_id). A null member is passed to it as is rather than being unwrapped to an
        /// int first.
        /// </summary>
        private MessagePackSerializer<System.Nullable<int>> _serializer2;
        
        /// <summary>
        /// Serializer for the three specialtraining members. Unlike the scalar serializers it is
        /// used in both directions, because nested objects are packed and unpacked through it
        /// rather than through UnpackHelpers.
        /// </summary>
        private MessagePackSerializer<global::Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject> _serializer3;
        
        /// <summary>
        /// Looks up every element serializer from the given context before any packing or
        /// unpacking, so neither method does lookups per call. The same context is also passed to
        /// the base constructor.
        /// </summary>
        public Comm_Core_Api_GenericObjects_Master_MCard_MCardObjectSerializer(SerializationContext context) : 
                base(context)
        {
            // Each schema local is declared and then set to null, so every lookup below is made
            // without polymorphism information and gets the context's serializer for the declared
            // type.
            PolymorphismSchema schema0 = default(PolymorphismSchema);
            schema0 = null;
            this._serializer0 = context.GetSerializer<string>(schema0);
            PolymorphismSchema schema1 = default(PolymorphismSchema);
            schema1 = null;
            this._serializer1 = context.GetSerializer<int>(schema1);
            PolymorphismSchema schema2 = default(PolymorphismSchema);
            schema2 = null;
            // The nullable serializer is requested separately from the int one, because int and
            // int? are distinct types to the context.
            this._serializer2 = context.GetSerializer<System.Nullable<int>>(schema2);
            PolymorphismSchema schema3 = default(PolymorphismSchema);
            schema3 = null;
            // The nested serializer comes from the same context, so it shares that context's
            // settings with this serializer.
            this._serializer3 = context.GetSerializer<global::Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject>(schema3);
        }
        
        /// <summary>
        /// Writes objectTree as a map from member name to value. The header count of 23 must equal
        /// the number of key/value pairs written below. If a member is added or removed without
        /// changing the count, the map declares the wrong number of entries and a reader loses its
        /// place in the stream.
        /// </summary>
        protected override void PackToCore(Packer packer, global::Comm.Core.Api.GenericObjects.Master.MCard.MCardObject objectTree)
        {
            packer.PackMapHeader(23);
            // Keys go out in alphabetical order, which is also the position order the array branch
            // of UnpackFromCore expects. The map branch of UnpackFromCore does not depend on this
            // order.
            this._serializer0.PackTo(packer, "action");
            // Int members are always written as numbers, including 0, so every packed map carries
            // all 23 keys.
            this._serializer1.PackTo(packer, objectTree.action);
            this._serializer0.PackTo(packer, "album_flag");
            this._serializer1.PackTo(packer, objectTree.album_flag);
            this._serializer0.PackTo(packer, "attr_type");
            this._serializer1.PackTo(packer, objectTree.attr_type);
            this._serializer0.PackTo(packer, "backstage_name_id");
            this._serializer1.PackTo(packer, objectTree.backstage_name_id);
            this._serializer0.PackTo(packer, "bloom");
            this._serializer1.PackTo(packer, objectTree.bloom);
            this._serializer0.PackTo(packer, "bloom_group_id");
            this._serializer1.PackTo(packer, objectTree.bloom_group_id);
            // card_id is the seventh pair written; in the array form the same member sits at
            // zero-based position 6.
            this._serializer0.PackTo(packer, "card_id");
            this._serializer1.PackTo(packer, objectTree.card_id);
            this._serializer0.PackTo(packer, "card_name_id");
            this._serializer1.PackTo(packer, objectTree.card_name_id);
            this._serializer0.PackTo(packer, "chara_id");
            this._serializer1.PackTo(packer, objectTree.chara_id);
            this._serializer0.PackTo(packer, "comedy");
            this._serializer1.PackTo(packer, objectTree.comedy);
            this._serializer0.PackTo(packer, "flavor_id");
            this._serializer1.PackTo(packer, objectTree.flavor_id);
            this._serializer0.PackTo(packer, "profile_id");
            this._serializer1.PackTo(packer, objectTree.profile_id);
            // rarity is the last plain int before the first group of nullable members.
            this._serializer0.PackTo(packer, "rarity");
            this._serializer1.PackTo(packer, objectTree.rarity);
            // scout_serif_id is the first member packed with _serializer2. Its value goes to that
            // serializer still as a nullable, so a null member produces whatever that serializer
            // writes for a missing value.
            this._serializer0.PackTo(packer, "scout_serif_id");
            this._serializer2.PackTo(packer, objectTree.scout_serif_id);
            // sd_variation_no follows with the same nullable handling; because keys are
            // alphabetical, the int? members are not grouped together.
            this._serializer0.PackTo(packer, "sd_variation_no");
            this._serializer2.PackTo(packer, objectTree.sd_variation_no);
            // section_id and serious switch back to _serializer1, since they are plain ints.
            this._serializer0.PackTo(packer, "section_id");
            this._serializer1.PackTo(packer, objectTree.section_id);
            this._serializer0.PackTo(packer, "serious");
            this._serializer1.PackTo(packer, objectTree.serious);
            // skill_adlib_id and skill_star_id are the other two int? members, again packed
            // through _serializer2.
            this._serializer0.PackTo(packer, "skill_adlib_id");
            this._serializer2.PackTo(packer, objectTree.skill_adlib_id);
            this._serializer0.PackTo(packer, "skill_star_id");
            this._serializer2.PackTo(packer, objectTree.skill_star_id);
            // Nested objects are passed to _serializer3 as they are, including null references.
            // How null is written depends on that serializer.
            this._serializer0.PackTo(packer, "specialtraining1");
            this._serializer3.PackTo(packer, objectTree.specialtraining1);
            this._serializer0.PackTo(packer, "specialtraining2");
            this._serializer3.PackTo(packer, objectTree.specialtraining2);
            // specialtraining3 is the 22nd pair; after it only variation_no remains, which brings
            // the count to the 23 declared in the header.
            this._serializer0.PackTo(packer, "specialtraining3");
            this._serializer3.PackTo(packer, objectTree.specialtraining3);
            // variation_no sorts last alphabetically and is also the last array position, 22, that
            // UnpackFromCore reads.
            this._serializer0.PackTo(packer, "variation_no");
            this._serializer1.PackTo(packer, objectTree.variation_no);
        }
        
        /// <summary>
        /// Builds a new MCardObject and fills it from the array or map at the unpacker's current
        /// position. Members missing from the input, or arriving as nil, are never assigned, so
        /// they keep the values the parameterless constructor gave them.
        /// </summary>
        protected override global::Comm.Core.Api.GenericObjects.Master.MCard.MCardObject UnpackFromCore(Unpacker unpacker)
        {
            global::Comm.Core.Api.GenericObjects.Master.MCard.MCardObject result = default(global::Comm.Core.Api.GenericObjects.Master.MCard.MCardObject);
            // The object is created before anything is read, so the result is never null. An empty
            // array or map returns an object with constructor values for all 23 members.
            result = new global::Comm.Core.Api.GenericObjects.Master.MCard.MCardObject();
            // An array header selects positional reading. Any other current item is handled by the
            // else branch, which reads it as a map of name/value pairs.
            if (unpacker.IsArrayHeader)
            {
                // unpacked is the zero-based position of the member being considered. It advances
                // after every member, whether or not anything was read, so each member compares
                // its own fixed position with itemsCount. Example: with itemsCount 5, positions 0
                // to 4 (action through bloom) are read, and positions 5 to 22 are skipped without
                // touching the stream, leaving those members unchanged.
                int unpacked = 0;
                int itemsCount = 0;
                // itemsCount is the array length given by the header. This branch considers at
                // most 23 positions of it.
                itemsCount = UnpackHelpers.GetItemsCount(unpacker);
                System.Nullable<int> action;
                action = default(System.Nullable<int>);
                // This check lets shorter arrays unpack. If the array ends before position 0, no
                // read happens and action stays null.
                if ((unpacked < itemsCount))
                {
                    // UnpackNullableInt32Value reads the next item as an int that may be nil. The
                    // target type and the label string are passed to the helper as context for
                    // what it is reading.
                    action = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MCard.MCardObject), "Int32 action");
                }
                // Only a present value is written to the member, so a nil at position 0 leaves
                // action at its constructor value instead of setting it to zero.
                if (action.HasValue)
                {
                    result.action = action.Value;
                }
                // The increment happens unconditionally, so the next member is tested against
                // position 1 whether or not action was present.
                unpacked = (unpacked + 1);
                System.Nullable<int> album_flag;
                album_flag = default(System.Nullable<int>);
                // album_flag, at position 1, needs an itemsCount of at least 2; a one-item array
                // supplies only action.
                if ((unpacked < itemsCount))
                {
                    album_flag = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MCard.MCardObject), "Int32 album_flag");
                }
                if (album_flag.HasValue)
                {
                    result.album_flag = album_flag.Value;
                }
                unpacked = (unpacked + 1);
                System.Nullable<int> attr_type;
                attr_type = default(System.Nullable<int>);
                if ((unpacked < itemsCount))
                {
                    // attr_type, at position 2, follows the same read-then-assign-if-present
                    // pattern as every plain int member in this branch.
                    attr_type = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MCard.MCardObject), "Int32 attr_type");
                }
                if (attr_type.HasValue)
                {
                    result.attr_type = attr_type.Value;
                }
                unpacked = (unpacked + 1);
                System.Nullable<int> backstage_name_id;
                backstage_name_id = default(System.Nullable<int>);
                if ((unpacked < itemsCount))
                {
                    // backstage_name_id is position 3. Positions are fixed by this code order, not
                    // by any name in the array, so an array whose items are in a different order
                    // puts values into the wrong members.
                    backstage_name_id = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MCard.MCardObject), "Int32 backstage_name_id");
                }
                if (backstage_name_id.HasValue)
                {
                    result.backstage_name_id = backstage_name_id.Value;
                }
                unpacked = (unpacked + 1);
                System.Nullable<int> bloom;
                bloom = default(System.Nullable<int>);
                if ((unpacked < itemsCount))
                {
                    // bloom is position 4, the last member read in the five-item example above.
                    bloom = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MCard.MCardObject), "Int32 bloom");
                }
                if (bloom.HasValue)
                {
                    result.bloom = bloom.Value;
                }
                unpacked = (unpacked + 1);
                System.Nullable<int> bloom_group_id;
                bloom_group_id = default(System.Nullable<int>);
                if ((unpacked < itemsCount))
                {
                    // bloom_group_id is position 5. Any array of six or more items provides it.
                    bloom_group_id = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MCard.MCardObject), "Int32 bloom_group_id");
                }
                if (bloom_group_id.HasValue)
                {
                    result.bloom_group_id = bloom_group_id.Value;
                }
                unpacked = (unpacked + 1);
                System.Nullable<int> card_id;
                card_id = default(System.Nullable<int>);
                // card_id is position 6. An array of exactly 6 items stops just before it:
                // unpacked is 6 and itemsCount is 6, so 6 < 6 is false and card_id keeps its
                // constructor value.
                if ((unpacked < itemsCount))
                {
                    card_id = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MCard.MCardObject), "Int32 card_id");
                }
                if (card_id.HasValue)
                {
                    result.card_id = card_id.Value;
                }
                unpacked = (unpacked + 1);
                System.Nullable<int> card_name_id;
                card_name_id = default(System.Nullable<int>);
                if ((unpacked < itemsCount))
                {
                    // card_name_id is position 7. The label "Int32 card_name_id" names the
                    // member's declared type and name for the helper.
                    card_name_id = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MCard.MCardObject), "Int32 card_name_id");
                }
                if (card_name_id.HasValue)
                {
                    result.card_name_id = card_name_id.Value;
                }
                unpacked = (unpacked + 1);
                System.Nullable<int> chara_id;
                chara_id = default(System.Nullable<int>);
                if ((unpacked < itemsCount))
                {
                    // chara_id is position 8. If the item here is nil, the helper returns null and
                    // result.chara_id is left as constructed.
                    chara_id = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MCard.MCardObject), "Int32 chara_id");
                }
                if (chara_id.HasValue)
                {
                    result.chara_id = chara_id.Value;
                }
                unpacked = (unpacked + 1);
                System.Nullable<int> comedy;
                comedy = default(System.Nullable<int>);
                if ((unpacked < itemsCount))
                {
                    // comedy is position 9; like all plain int members, its value is unwrapped
                    // with .Value only after HasValue is checked.
                    comedy = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MCard.MCardObject), "Int32 comedy");
                }
                if (comedy.HasValue)
                {
                    result.comedy = comedy.Value;
                }
                unpacked = (unpacked + 1);
                System.Nullable<int> flavor_id;
                flavor_id = default(System.Nullable<int>);
                if ((unpacked < itemsCount))
                {
                    // flavor_id is position 10.
                    flavor_id = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MCard.MCardObject), "Int32 flavor_id");
                }
                if (flavor_id.HasValue)
                {
                    result.flavor_id = flavor_id.Value;
                }
                unpacked = (unpacked + 1);
                System.Nullable<int> profile_id;
                profile_id = default(System.Nullable<int>);
                if ((unpacked < itemsCount))
                {
                    // profile_id is position 11.
                    profile_id = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MCard.MCardObject), "Int32 profile_id");
                }
                if (profile_id.HasValue)
                {
                    result.profile_id = profile_id.Value;
                }
                unpacked = (unpacked + 1);
                System.Nullable<int> rarity;
                rarity = default(System.Nullable<int>);
                if ((unpacked < itemsCount))
                {
                    // rarity is position 12, the last plain int before the first int? member.
                    rarity = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MCard.MCardObject), "Int32 rarity");
                }
                if (rarity.HasValue)
                {
                    result.rarity = rarity.Value;
                }
                unpacked = (unpacked + 1);
                System.Nullable<int> scout_serif_id;
                scout_serif_id = default(System.Nullable<int>);
                // scout_serif_id, at position 13, is the first int? member. It is read with the
                // same helper as the int members, but here the nullable itself is assigned rather
                // than its Value.
                if ((unpacked < itemsCount))
                {
                    scout_serif_id = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MCard.MCardObject), "System.Nullable`1[System.Int32] scout_serif_id");
                }
                if (scout_serif_id.HasValue)
                {
                    // The nullable is assigned only when it has a value, so a nil in the input
                    // cannot clear a value the constructor set. This member can only move from
                    // null to a number here, never back.
                    result.scout_serif_id = scout_serif_id;
                }
                unpacked = (unpacked + 1);
                System.Nullable<int> sd_variation_no;
                sd_variation_no = default(System.Nullable<int>);
                if ((unpacked < itemsCount))
                {
                    // sd_variation_no is position 14 and follows the same nullable pattern as
                    // scout_serif_id.
                    sd_variation_no = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MCard.MCardObject), "System.Nullable`1[System.Int32] sd_variation_no");
                }
                if (sd_variation_no.HasValue)
                {
                    result.sd_variation_no = sd_variation_no;
                }
                unpacked = (unpacked + 1);
                System.Nullable<int> section_id;
                section_id = default(System.Nullable<int>);
                if ((unpacked < itemsCount))
                {
                    // section_id, at position 15, goes back to the plain int pattern, unwrapping
                    // .Value before assignment.
                    section_id = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MCard.MCardObject), "Int32 section_id");
                }
                if (section_id.HasValue)
                {
                    result.section_id = section_id.Value;
                }
                unpacked = (unpacked + 1);
                System.Nullable<int> serious;
                serious = default(System.Nullable<int>);
                if ((unpacked < itemsCount))
                {
                    // serious is position 16.
                    serious = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MCard.MCardObject), "Int32 serious");
                }
                if (serious.HasValue)
                {
                    result.serious = serious.Value;
                }
                unpacked = (unpacked + 1);
                System.Nullable<int> skill_adlib_id;
                skill_adlib_id = default(System.Nullable<int>);
                if ((unpacked < itemsCount))
                {
                    // skill_adlib_id is position 17, another int? member whose nil value leaves
                    // the member unchanged.
                    skill_adlib_id = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MCard.MCardObject), "System.Nullable`1[System.Int32] skill_adlib_id");
                }
                if (skill_adlib_id.HasValue)
                {
                    result.skill_adlib_id = skill_adlib_id;
                }
                unpacked = (unpacked + 1);
                System.Nullable<int> skill_star_id;
                skill_star_id = default(System.Nullable<int>);
                if ((unpacked < itemsCount))
                {
                    // skill_star_id is position 18, the last int? member and the last position
                    // read through UnpackHelpers before the nested objects.
                    skill_star_id = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MCard.MCardObject), "System.Nullable`1[System.Int32] skill_star_id");
                }
                if (skill_star_id.HasValue)
                {
                    result.skill_star_id = skill_star_id;
                }
                unpacked = (unpacked + 1);
                // Position 19 holds the first nested object. The local starts as null, so a
                // missing position or a nil item leaves result.specialtraining1 untouched.
                global::Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject specialtraining1 = default(global::Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject);
                if ((unpacked < itemsCount))
                {
                    // Unlike the int members, the nested path moves the unpacker onto the item
                    // itself before handing it on. A false Read means the stream ended even though
                    // the header promised this position, and that is reported as a missing item at
                    // index 19, the member's array position.
                    if ((unpacker.Read() == false))
                    {
                        throw SerializationExceptions.NewMissingItem(19);
                    }
                    // A non-collection item, such as nil, is passed straight to the nested
                    // serializer on the same unpacker.
                    if (((unpacker.IsArrayHeader || unpacker.IsMapHeader) 
                                == false))
                    {
                        specialtraining1 = this._serializer3.UnpackFrom(unpacker);
                    }
                    else
                    {
                        Unpacker disposable6 = default(Unpacker);
                        // For an array or map, ReadSubtree gives the nested serializer an unpacker
                        // limited to that collection, so the serializer cannot read into the items
                        // of this array that follow it.
                        disposable6 = unpacker.ReadSubtree();
                        // The finally block disposes the subtree unpacker even when the nested
                        // serializer throws, so it is never left open.
                        try
                        {
                            specialtraining1 = this._serializer3.UnpackFrom(disposable6);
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
                // A null result, from nil or from a position beyond itemsCount, is not assigned,
                // so the member keeps its constructor value.
                if ((specialtraining1 != null))
                {
                    result.specialtraining1 = specialtraining1;
                }
                unpacked = (unpacked + 1);
                global::Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject specialtraining2 = default(global::Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject);
                // specialtraining2 is position 20 and is read through the same direct-or-subtree
                // split as specialtraining1.
                if ((unpacked < itemsCount))
                {
                    if ((unpacker.Read() == false))
                    {
                        // Index 20 matches this member's array position, as 19 did for the
                        // previous member and 21 does for the next.
                        throw SerializationExceptions.NewMissingItem(20);
                    }
                    if (((unpacker.IsArrayHeader || unpacker.IsMapHeader) 
                                == false))
                    {
                        specialtraining2 = this._serializer3.UnpackFrom(unpacker);
                    }
                    else
                    {
                        Unpacker disposable7 = default(Unpacker);
                        // Each nested member gets its own subtree unpacker, created and disposed
                        // within this block, so the subtrees never overlap.
                        disposable7 = unpacker.ReadSubtree();
                        try
                        {
                            specialtraining2 = this._serializer3.UnpackFrom(disposable7);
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
                if ((specialtraining2 != null))
                {
                    result.specialtraining2 = specialtraining2;
                }
                unpacked = (unpacked + 1);
                global::Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject specialtraining3 = default(global::Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject);
                // specialtraining3 is position 21; arrays of 22 or more items reach it.
                if ((unpacked < itemsCount))
                {
                    if ((unpacker.Read() == false))
                    {
                        throw SerializationExceptions.NewMissingItem(21);
                    }
                    if (((unpacker.IsArrayHeader || unpacker.IsMapHeader) 
                                == false))
                    {
                        specialtraining3 = this._serializer3.UnpackFrom(unpacker);
                    }
                    else
                    {
                        Unpacker disposable8 = default(Unpacker);
                        disposable8 = unpacker.ReadSubtree();
                        try
                        {
                            specialtraining3 = this._serializer3.UnpackFrom(disposable8);
                        }
                        finally
                        {
                            if ((disposable8 != null))
                            {
                                // Disposing the subtree unpacker here happens before variation_no
                                // is read from the outer unpacker.
                                disposable8.Dispose();
                            }
                        }
                    }
                }
                if ((specialtraining3 != null))
                {
                    result.specialtraining3 = specialtraining3;
                }
                unpacked = (unpacked + 1);
                System.Nullable<int> variation_no;
                variation_no = default(System.Nullable<int>);
                // variation_no is position 22, so only an array of 23 or more items supplies it.
                if ((unpacked < itemsCount))
                {
                    variation_no = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MCard.MCardObject), "Int32 variation_no");
                }
                if (variation_no.HasValue)
                {
                    result.variation_no = variation_no.Value;
                }
                // unpacked ends at 23 here, and nothing reads it after this branch.
                unpacked = (unpacked + 1);
            }
            else
            {
                // In the map branch, itemsCount1 is the number of key/value pairs. Each iteration
                // takes exactly one key and one value, which keeps the unpacker lined up on the
                // next key.
                int itemsCount1 = 0;
                itemsCount1 = UnpackHelpers.GetItemsCount(unpacker);
                // Entries may arrive in any order, and any subset may be present. A key that
                // appears twice is processed twice, so the later non-nil value wins. Example:
                // {"rarity": 3, "foo": 1} runs two iterations; the first sets rarity to 3, the
                // second skips the value of foo.
                for (int i = 0; (i < itemsCount1); i = (i + 1))
                {
                    string memberName = default(string);
                    string nullCheck8 = default(string);
                    // Each key is read as a string; the type and "MemberName" are passed to the
                    // helper as context.
                    nullCheck8 = UnpackHelpers.UnpackStringValue(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MCard.MCardObject), "MemberName");
                    // A nil key cannot be matched to any member, so unpacking stops with an
                    // exception instead of skipping the pair.
                    if ((nullCheck8 != null))
                    {
                        memberName = nullCheck8;
                    }
                    else
                    {
                        throw SerializationExceptions.NewNullIsProhibited("MemberName");
                    }
                    // Names are compared with case-sensitive ordinal string equality, so
                    // "Variation_No" does not match and falls through to Skip. The chain tests
                    // names in reverse alphabetical order; because every name is distinct, the
                    // order of the tests does not change the outcome.
                    if ((memberName == "variation_no"))
                    {
                        System.Nullable<int> variation_no;
                        variation_no = default(System.Nullable<int>);
                        // The pair's value is read directly after its key. A nil value leaves the
                        // member unchanged, as in the array branch.
                        variation_no = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MCard.MCardObject), "Int32 variation_no");
                        if (variation_no.HasValue)
                        {
                            result.variation_no = variation_no.Value;
                        }
                    }
                    else
                    {
                        if ((memberName == "specialtraining3"))
                        {
                            global::Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject specialtraining3 = default(global::Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject);
                            // Read moves onto the value. If it fails, the stream ended between a
                            // key and its value, and the error reports i, the entry's index in the
                            // map, not the member's array position.
                            if ((unpacker.Read() == false))
                            {
                                throw SerializationExceptions.NewMissingItem(i);
                            }
                            // Same split as in the array branch: a nested collection is read
                            // through a subtree unpacker, and anything else is read directly.
                            if (((unpacker.IsArrayHeader || unpacker.IsMapHeader) 
                                        == false))
                            {
                                specialtraining3 = this._serializer3.UnpackFrom(unpacker);
                            }
                            else
                            {
                                Unpacker disposable9 = default(Unpacker);
                                // The subtree keeps the nested serializer inside this value, so
                                // the next loop iteration starts at the next key.
                                disposable9 = unpacker.ReadSubtree();
                                try
                                {
                                    specialtraining3 = this._serializer3.UnpackFrom(disposable9);
                                }
                                finally
                                {
                                    if ((disposable9 != null))
                                    {
                                        disposable9.Dispose();
                                    }
                                }
                            }
                            // A nil value for the nested object produces null and is not assigned.
                            if ((specialtraining3 != null))
                            {
                                result.specialtraining3 = specialtraining3;
                            }
                        }
                        else
                        {
                            if ((memberName == "specialtraining2"))
                            {
                                global::Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject specialtraining2 = default(global::Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject);
                                // Here too a failed Read reports the map entry index i.
                                if ((unpacker.Read() == false))
                                {
                                    throw SerializationExceptions.NewMissingItem(i);
                                }
                                if (((unpacker.IsArrayHeader || unpacker.IsMapHeader) 
                                            == false))
                                {
                                    specialtraining2 = this._serializer3.UnpackFrom(unpacker);
                                }
                                else
                                {
                                    Unpacker disposable10 = default(Unpacker);
                                    // This subtree is disposed in its own finally block before the
                                    // loop moves to the next key.
                                    disposable10 = unpacker.ReadSubtree();
                                    try
                                    {
                                        specialtraining2 = this._serializer3.UnpackFrom(disposable10);
                                    }
                                    finally
                                    {
                                        if ((disposable10 != null))
                                        {
                                            disposable10.Dispose();
                                        }
                                    }
                                }
                                if ((specialtraining2 != null))
                                {
                                    result.specialtraining2 = specialtraining2;
                                }
                            }
                            else
                            {
                                if ((memberName == "specialtraining1"))
                                {
                                    global::Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject specialtraining1 = default(global::Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject);
                                    // specialtraining1 is the last of the three nested-object
                                    // names tested; the rest of the chain handles scalar members.
                                    if ((unpacker.Read() == false))
                                    {
                                        throw SerializationExceptions.NewMissingItem(i);
                                    }
                                    if (((unpacker.IsArrayHeader || unpacker.IsMapHeader) 
                                                == false))
                                    {
                                        specialtraining1 = this._serializer3.UnpackFrom(unpacker);
                                    }
                                    else
                                    {
                                        Unpacker disposable11 = default(Unpacker);
                                        disposable11 = unpacker.ReadSubtree();
                                        try
                                        {
                                            specialtraining1 = this._serializer3.UnpackFrom(disposable11);
                                        }
                                        finally
                                        {
                                            if ((disposable11 != null))
                                            {
                                                disposable11.Dispose();
                                            }
                                        }
                                    }
                                    if ((specialtraining1 != null))
                                    {
                                        result.specialtraining1 = specialtraining1;
                                    }
                                }
                                else
                                {
                                    if ((memberName == "skill_star_id"))
                                    {
                                        // skill_star_id is one of the four int? members; as in the
                                        // array branch, a nil value does not reset it to null.
                                        System.Nullable<int> skill_star_id;
                                        skill_star_id = default(System.Nullable<int>);
                                        skill_star_id = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MCard.MCardObject), "System.Nullable`1[System.Int32] skill_star_id");
                                        if (skill_star_id.HasValue)
                                        {
                                            result.skill_star_id = skill_star_id;
                                        }
                                    }
                                    else
                                    {
                                        if ((memberName == "skill_adlib_id"))
                                        {
                                            System.Nullable<int> skill_adlib_id;
                                            skill_adlib_id = default(System.Nullable<int>);
                                            // skill_adlib_id follows the same nullable pattern:
                                            // the nullable is assigned only when it holds a
                                            // number.
                                            skill_adlib_id = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MCard.MCardObject), "System.Nullable`1[System.Int32] skill_adlib_id");
                                            if (skill_adlib_id.HasValue)
                                            {
                                                result.skill_adlib_id = skill_adlib_id;
                                            }
                                        }
                                        else
                                        {
                                            if ((memberName == "serious"))
                                            {
                                                System.Nullable<int> serious;
                                                serious = default(System.Nullable<int>);
                                                serious = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MCard.MCardObject), "Int32 serious");
                                                if (serious.HasValue)
                                                {
                                                    result.serious = serious.Value;
                                                }
                                            }
                                            else
                                            {
                                                if ((memberName == "section_id"))
                                                {
                                                    System.Nullable<int> section_id;
                                                    section_id = default(System.Nullable<int>);
                                                    // section_id is a plain int, so its Value is
                                                    // unwrapped only after HasValue is checked.
                                                    section_id = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MCard.MCardObject), "Int32 section_id");
                                                    if (section_id.HasValue)
                                                    {
                                                        result.section_id = section_id.Value;
                                                    }
                                                }
                                                else
                                                {
                                                    if ((memberName == "sd_variation_no"))
                                                    {
                                                        System.Nullable<int> sd_variation_no;
                                                        sd_variation_no = default(System.Nullable<int>);
                                                        // sd_variation_no keeps any earlier non-null value
                                                        // when this entry carries nil.
                                                        sd_variation_no = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MCard.MCardObject), "System.Nullable`1[System.Int32] sd_variation_no");
                                                        if (sd_variation_no.HasValue)
                                                        {
                                                            result.sd_variation_no = sd_variation_no;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        if ((memberName == "scout_serif_id"))
                                                        {
                                                            System.Nullable<int> scout_serif_id;
                                                            scout_serif_id = default(System.Nullable<int>);
                                                            // scout_serif_id is the last int? name tested; every
                                                            // name after it in the chain is a plain int.
                                                            scout_serif_id = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MCard.MCardObject), "System.Nullable`1[System.Int32] scout_serif_id");
                                                            if (scout_serif_id.HasValue)
                                                            {
                                                                result.scout_serif_id = scout_serif_id;
                                                            }
                                                        }
                                                        else
                                                        {
                                                            if ((memberName == "rarity"))
                                                            {
                                                                System.Nullable<int> rarity;
                                                                rarity = default(System.Nullable<int>);
                                                                // If rarity appears twice, the second non-nil value
                                                                // overwrites the first, because each match assigns
                                                                // again.
                                                                rarity = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MCard.MCardObject), "Int32 rarity");
                                                                if (rarity.HasValue)
                                                                {
                                                                    result.rarity = rarity.Value;
                                                                }
                                                            }
                                                            else
                                                            {
                                                                if ((memberName == "profile_id"))
                                                                {
                                                                    System.Nullable<int> profile_id;
                                                                    profile_id = default(System.Nullable<int>);
                                                                    profile_id = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MCard.MCardObject), "Int32 profile_id");
                                                                    if (profile_id.HasValue)
                                                                    {
                                                                        result.profile_id = profile_id.Value;
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    if ((memberName == "flavor_id"))
                                                                    {
                                                                        System.Nullable<int> flavor_id;
                                                                        flavor_id = default(System.Nullable<int>);
                                                                        // Each plain int branch repeats one pattern: read a
                                                                        // nullable int, then assign its Value only when it
                                                                        // is present.
                                                                        flavor_id = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MCard.MCardObject), "Int32 flavor_id");
                                                                        if (flavor_id.HasValue)
                                                                        {
                                                                            result.flavor_id = flavor_id.Value;
                                                                        }
                                                                    }
                                                                    else
                                                                    {
                                                                        if ((memberName == "comedy"))
                                                                        {
                                                                            System.Nullable<int> comedy;
                                                                            comedy = default(System.Nullable<int>);
                                                                            comedy = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MCard.MCardObject), "Int32 comedy");
                                                                            if (comedy.HasValue)
                                                                            {
                                                                                result.comedy = comedy.Value;
                                                                            }
                                                                        }
                                                                        else
                                                                        {
                                                                            if ((memberName == "chara_id"))
                                                                            {
                                                                                System.Nullable<int> chara_id;
                                                                                chara_id = default(System.Nullable<int>);
                                                                                chara_id = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MCard.MCardObject), "Int32 chara_id");
                                                                                if (chara_id.HasValue)
                                                                                {
                                                                                    result.chara_id = chara_id.Value;
                                                                                }
                                                                            }
                                                                            else
                                                                            {
                                                                                if ((memberName == "card_name_id"))
                                                                                {
                                                                                    System.Nullable<int> card_name_id;
                                                                                    card_name_id = default(System.Nullable<int>);
                                                                                    card_name_id = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MCard.MCardObject), "Int32 card_name_id");
                                                                                    if (card_name_id.HasValue)
                                                                                    {
                                                                                        result.card_name_id = card_name_id.Value;
                                                                                    }
                                                                                }
                                                                                else
                                                                                {
                                                                                    if ((memberName == "card_id"))
                                                                                    {
                                                                                        System.Nullable<int> card_id;
                                                                                        card_id = default(System.Nullable<int>);
                                                                                        // card_id is matched here no matter where it sits in
                                                                                        // the map, unlike the array branch, where it must be
                                                                                        // at position 6.
                                                                                        card_id = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MCard.MCardObject), "Int32 card_id");
                                                                                        if (card_id.HasValue)
                                                                                        {
                                                                                            result.card_id = card_id.Value;
                                                                                        }
                                                                                    }
                                                                                    else
                                                                                    {
                                                                                        if ((memberName == "bloom_group_id"))
                                                                                        {
                                                                                            System.Nullable<int> bloom_group_id;
                                                                                            bloom_group_id = default(System.Nullable<int>);
                                                                                            bloom_group_id = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MCard.MCardObject), "Int32 bloom_group_id");
                                                                                            if (bloom_group_id.HasValue)
                                                                                            {
                                                                                                result.bloom_group_id = bloom_group_id.Value;
                                                                                            }
                                                                                        }
                                                                                        else
                                                                                        {
                                                                                            if ((memberName == "bloom"))
                                                                                            {
                                                                                                System.Nullable<int> bloom;
                                                                                                bloom = default(System.Nullable<int>);
                                                                                                // bloom and bloom_group_id are distinct keys, and
                                                                                                // equality is exact, so neither one matches the
                                                                                                // other.
                                                                                                bloom = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MCard.MCardObject), "Int32 bloom");
                                                                                                if (bloom.HasValue)
                                                                                                {
                                                                                                    result.bloom = bloom.Value;
                                                                                                }
                                                                                            }
                                                                                            else
                                                                                            {
                                                                                                if ((memberName == "backstage_name_id"))
                                                                                                {
                                                                                                    System.Nullable<int> backstage_name_id;
                                                                                                    backstage_name_id = default(System.Nullable<int>);
                                                                                                    backstage_name_id = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MCard.MCardObject), "Int32 backstage_name_id");
                                                                                                    if (backstage_name_id.HasValue)
                                                                                                    {
                                                                                                        result.backstage_name_id = backstage_name_id.Value;
                                                                                                    }
                                                                                                }
                                                                                                else
                                                                                                {
                                                                                                    if ((memberName == "attr_type"))
                                                                                                    {
                                                                                                        System.Nullable<int> attr_type;
                                                                                                        attr_type = default(System.Nullable<int>);
                                                                                                        attr_type = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MCard.MCardObject), "Int32 attr_type");
                                                                                                        if (attr_type.HasValue)
                                                                                                        {
                                                                                                            result.attr_type = attr_type.Value;
                                                                                                        }
                                                                                                    }
                                                                                                    else
                                                                                                    {
                                                                                                        if ((memberName == "album_flag"))
                                                                                                        {
                                                                                                            System.Nullable<int> album_flag;
                                                                                                            album_flag = default(System.Nullable<int>);
                                                                                                            // album_flag is read only when its exact key
                                                                                                            // appears; its absence leaves the constructor value.
                                                                                                            album_flag = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MCard.MCardObject), "Int32 album_flag");
                                                                                                            if (album_flag.HasValue)
                                                                                                            {
                                                                                                                result.album_flag = album_flag.Value;
                                                                                                            }
                                                                                                        }
                                                                                                        else
                                                                                                        {
                                                                                                            if ((memberName == "action"))
                                                                                                            {
                                                                                                                System.Nullable<int> action;
                                                                                                                action = default(System.Nullable<int>);
                                                                                                                // action is the last name tested. A key that reaches
                                                                                                                // this point and does not match is unknown.
                                                                                                                action = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MCard.MCardObject), "Int32 action");
                                                                                                                if (action.HasValue)
                                                                                                                {
                                                                                                                    result.action = action.Value;
                                                                                                                }
                                                                                                            }
                                                                                                            else
                                                                                                            {
                                                                                                                // The value of any key outside the 23 names is
                                                                                                                // skipped whole, nested collections included, so
                                                                                                                // maps with extra members still unpack and the loop
                                                                                                                // stays lined up on the next key.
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
            // Both branches return the same instance created at the start, holding whichever
            // members the input supplied and constructor values for the rest.
            return result;
        }
        
        /// <summary>
        /// Returns whenTrue when condition is true and whenFalse otherwise. Because both values are
        /// method arguments, both are evaluated before the call, unlike the ?: operator, which
        /// evaluates only the chosen operand.
        /// </summary>
        private static T __Conditional<T>(bool condition, T whenTrue, T whenFalse)
        {
            // The condition alone decides which argument is returned; neither argument is
            // inspected or changed.
            if (condition)
            {
                return whenTrue;
            }
            else
            {
                // Returned for a false condition. For reference types it is the same reference
                // that was passed in, not a copy.
                return whenFalse;
            }
        }
    }
}
