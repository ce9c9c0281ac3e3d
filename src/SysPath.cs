/*
 * Builds relative resource paths for images and prefabs as plain strings, with no loading or
 * caching. The image helpers zero-pad numeric IDs into fixed folder and file-name patterns. The
 * card and SD character helpers first resolve a card ID through SysMaster master data into a
 * character ID and variation number. GetIcon routes a reward item type to the matching item, card,
 * jacket or training-card helper. The nested Prefab classes hold prefab path constants; leaf
 * classes such as Map01 or Obj gather their own constants into a read-only Paths list, while
 * grouping levels expose empty lists. No mutable state is kept, so calls need no particular order.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Comm.Core.Api.GenericObjects.Master;
using Comm.Core.Api.GenericObjects.Master.MCard;
using Comm.Core.Api.GenericObjects.Master.MChara;
using Comm.Core.Api.GenericObjects.User;
using Comm.Core.Api.GenericObjects.User.UEventTrainingCard;

/// <summary>
/// 各リソースファイルへのPath.
/// </summary>
public static partial class SysPath
{
    /// <summary>
    /// Reads SysUser.Instance on every access instead of storing it, so this class never holds its
    /// own copy of the user object.
    /// </summary>
    private static UserObject User
    {
        get { return SysUser.Instance; }
    }

    /// <summary>
    /// Like User, this re-reads SysMaster.Instance on each access. The static lookups below call
    /// SysMaster directly rather than going through this property.
    /// </summary>
    private static MasterObject Master
    {
        get { return SysMaster.Instance; }
    }

    /// <summary>
    /// Maps a reward or item type plus its optional extra ID to an icon path. For Card, Music,
    /// TrainingCard, ConsumeItem, TrainingItem and OthersItem, option_id is read with .Value, so
    /// callers must pass a non-null value for those types or the nullable access throws
    /// InvalidOperationException. Currency types and the fixed-icon types ignore option_id
    /// entirely. Any item type not covered by a case returns an empty string rather than a default
    /// icon.
    /// </summary>
    public static string GetIcon(int itemType, int? option_id )
    {
        // Starts empty so that an item type with no matching case falls through the switch and
        // returns "" to the caller.
        string path = string.Empty;

        // The int is cast to the enum without a range check; a value that matches no enum member
        // simply hits no case and leaves path empty.
        switch (( Sys.ItemType )itemType)
        {
            // FreeDiamond, コイン, フレンドポイント
            case Sys.ItemType.FreeDiamond:
            case Sys.ItemType.Coin:
            case Sys.ItemType.FriendPoint:
                // The item type's own numeric value is passed as the item ID, so each of these
                // three icons is the Item01 file whose three-digit number equals that enum value.
                // It also passes through GetItem's 34–37 remapping.
                path = GetItem(itemType);
                break;

            // カード
            case Sys.ItemType.Card:
                // option_id is treated as a card ID here and goes through the master-data lookup
                // in getCard, so it must name an existing card. A value of zero or less yields the
                // Card01_000_000 placeholder instead.
                path = GetCardIcon(option_id.Value);
                break;

            // 楽曲
            case Sys.ItemType.Music:
                // option_id is used directly as the jacket number, with no master lookup; for
                // example 12 becomes Img/Jacket01/Jacket01_012.png.
                path = GetJacket(option_id.Value);
                break;

            // イベント記念ストーリー
            case Sys.ItemType.EventStory:
                // Uses a fixed item ID rather than option_id, so every event story reward shares
                // one icon: 99 formats to Img/Item01/Item01_099.png.
                path = GetItem(99);
                break;

			// Title rewards also use a fixed Item01 file (98 formats to Item01_098.png) rather
			// than GetTitle, which serves the Title01 folder.
			case Sys.ItemType.Title:
                path = GetItem(98);
                break;

            // 投票ポイント
            case Sys.ItemType.VotePoint:
                // Fixed item ID 97, giving Img/Item01/Item01_097.png for every vote point reward.
                path = GetItem(97);
                break;

            // ボイスセット
            case Sys.ItemType.VoiceSet:
                // Fixed item ID 96, giving Img/Item01/Item01_096.png for every voice set reward.
                path = GetItem(96);
                break;

            // トレーニング衣装
            case Sys.ItemType.TrainingCard:
                // Here option_id is passed on as an event ID, not a card ID. GetTrainingCardIcon
                // looks up the user's training card for that event and may return "".
                path = GetTrainingCardIcon(option_id.Value);
                break;

            // 消費アイテム.
            case Sys.ItemType.ConsumeItem:
            // トレーニングアイテム.
            case Sys.ItemType.TrainingItem:
            // そのほか.
            case Sys.ItemType.OthersItem:
                // option_id is the item ID for all three fall-through cases, so it still passes
                // through GetItem's remapping of 34–37 onto 4–7.
                path = GetItem(option_id.Value);
                break;
        }

        // Returns a path string only; no check is made here that the file exists.
        return path;
    }

    /// <summary>
    /// Resolves the icon of the training card the user holds for an event. It finds the user's
    /// event training card record, then takes its card_id through GetCardIcon, which in turn
    /// queries master data for character and variation.
    /// </summary>
    public static string GetTrainingCardIcon(int eventId_)
    {
        UEventTrainingCardObject trainigCard = SysUser.GetEventTrainingCardObject(eventId_);
        // No training card for this event gives an empty string, the same value GetIcon returns
        // for unknown item types.
        if (trainigCard == null)
        {
            return string.Empty;
        }

        // card_id continues through GetCardIcon, so a card_id of zero or less would yield the
        // Card01_000_000 placeholder rather than "".
        return GetCardIcon(trainigCard.card_id);
    }

    /// <summary>
    /// The 000 format pads to at least three digits without truncating: 7 gives
    /// Img/EventItem01/EventItem01_007.png, 1234 gives EventItem01_1234.png, and -5 gives
    /// EventItem01_-005.png.
    /// </summary>
    public static string GetEventItem(int itemIconID)
    {
        return string.Format("Img/EventItem01/EventItem01_{0:000}.png", itemIconID);
    }

    /// <summary>
    /// アイテム画像ファイルのパスを取得する.
    /// </summary>
    /// <param name="itemID">The item ID.</param>
    /// <returns></returns>
    public static string GetItem(int itemID)
    {
        // By default the file number equals the item ID; only the four IDs handled below are
        // redirected.
        int resourceId = itemID;
        // IDs 34–37 reuse the image files of 4–7. For example, GetItem(35) sets resourceId to 5
        // and returns Img/Item01/Item01_005.png, the same path as GetItem(5). Any other ID,
        // including negative ones, is formatted unchanged.
        switch (itemID)
        {
            // 追加分のItemID.
            case 34:
                resourceId = 4;
                break;

            case 35:
                resourceId = 5;
                break;

            case 36:
                resourceId = 6;
                break;

            case 37:
                resourceId = 7;
                break;
        }

        // The 000 format zero-pads to three digits, so 4 becomes Item01_004.png and 150 stays
        // Item01_150.png.
        return string.Format("Img/Item01/Item01_{0:000}.png", resourceId);
    }

    /// <summary>
    /// This string overload is chosen at compile time when the argument is a string. The name is
    /// inserted as given, with no padding, and gets .png appended, so GetItem("abc") yields
    /// Img/Item01/abc.png. Callers must not include the extension themselves.
    /// </summary>
    public static string GetItem(string iconFileName)
    {
        return string.Format("Img/Item01/{0}.png", iconFileName);
    }

    /// <summary>
    /// Item 0 is not remapped, so this always returns Img/Item01/Item01_000.png.
    /// </summary>
    public static string GetItem01_Default()
    {
        return GetItem(0);
    }

    /// <summary>
    /// Zero-pads the jacket number to three digits; unlike the card helpers there is no master
    /// lookup and no placeholder for zero or negative IDs.
    /// </summary>
    public static string GetJacket(int jacketID)
    {
        return string.Format("Img/Jacket01/Jacket01_{0:000}.png", jacketID);
    }

    /// <summary>
    /// existUnSelected is true here, so a card ID of zero or less yields the blank
    /// Card01_000_000.png placeholder rather than the 011_001 fallback.
    /// </summary>
    public static string GetCardIcon(int cardID)
    {
        return getCard(cardID, "Card01", true);
    }

    /// <summary>
    /// Single-argument Card02 to Card05 all pass true, so a non-positive card ID gives the genre's
    /// _000_000 file.
    /// </summary>
    public static string GetCard02(int cardID)
    {
        return getCard(cardID, "Card02", true);
    }

    public static string GetCard03(int cardID)
    {
        return getCard(cardID, "Card03", true);
    }

    public static string GetCard04(int cardID)
    {
        return getCard(cardID, "Card04", true);
    }

    public static string GetCard05(int cardID)
    {
        return getCard(cardID, "Card05", true);
    }

    /// <summary>
    /// The Chr10, Chr11, Chr20 and Chr21 helpers pass false, so a non-positive card ID yields
    /// Img/Chr10/Chr10_011_001.png and the like instead of a _000_000 file.
    /// </summary>
    public static string GetCard10(int cardID)
    {
        return getCard(cardID, "Chr10", false);
    }

    public static string GetCard11(int cardID)
    {
        return getCard(cardID, "Chr11", false);
    }

    public static string GetCard20(int cardID)
    {
        return getCard(cardID, "Chr20", false);
    }

    public static string GetCard21(int cardID)
    {
        return getCard(cardID, "Chr21", false);
    }

    /// <summary>
    /// The two-argument Card02, Card03 and Card04 overloads pass false, unlike their
    /// single-argument forms. A non-positive charaID therefore gives Card02_011_001.png here but
    /// Card02_000_000.png from GetCard02(int).
    /// </summary>
    public static string GetCard02(int charaID, int variationID)
    {
        return getCard(charaID, variationID, "Card02", false);
    }

    public static string GetCard03(int charaID, int variationID)
    {
        return getCard(charaID, variationID, "Card03", false);
    }

    public static string GetCard04(int charaID, int variationID)
    {
        return getCard(charaID, variationID, "Card04", false);
    }

    /// <summary>
    /// Unlike the other two-argument Card overloads, Card05 passes true, matching the
    /// single-argument GetCard05 placeholder of Card05_000_000.png.
    /// </summary>
    public static string GetCard05(int charaID, int variationID)
    {
        return getCard(charaID, variationID, "Card05", true);
    }

    /// <summary>
    /// The two-argument Chr helpers use the caller's character and variation IDs directly, skipping
    /// master data. They share the _011_001 fallback with their card-ID forms.
    /// </summary>
    public static string GetCard10(int charaID, int variationID)
    {
        return getCard(charaID, variationID, "Chr10", false);
    }

    public static string GetCard11(int charaID, int variationID)
    {
        return getCard(charaID, variationID, "Chr11", false);
    }

    public static string GetCard20(int charaID, int variationID)
    {
        return getCard(charaID, variationID, "Chr20", false);
    }

    public static string GetCard21(int charaID, int variationID)
    {
        return getCard(charaID, variationID, "Chr21", false);
    }

    /// <summary>
    /// Resolves through master data like the other card helpers; a non-positive card ID falls back
    /// to Img/LobiIcon/LobiIcon_011_001.png.
    /// </summary>
    public static string GetCardLobiIcon(int cardID)
    {
        return getCard(cardID, "LobiIcon", false);
    }

    /// <summary>
    /// Builds the SD character image path for a card. The folder name depends on the character type
    /// found in master data, and the SD variation number comes from the card rather than its
    /// regular variation_no.
    /// </summary>
    public static string GetSdChr(int cardID)
    {
        string result = string.Empty;

        // A card ID of zero or less skips both master lookups and returns the same fixed
        // SdChr_011_001.png that unknown character types get in the default case.
        if (0 >= cardID)
        {
            result = string.Format("Img/SdChr/SdChr_011_001.png");
        }
        else
        {
            // The card object's fields are read directly, so cardID must resolve to a card in
            // master data. It supplies both the character ID and the SD-specific variation.
            MCardObject card = SysMaster.GetCardObject(cardID);
            int charaId = card.chara_id;
            // sd_variation_no is nullable; only the Mob branch below checks it before formatting.
            int? svId	= card.sd_variation_no;

            // The character record is fetched by the card's chara_id, and its chara_type decides
            // which naming scheme applies.
            MCharaObject chara = SysMaster.GetCharaObject(charaId);
            switch ((Sys.CharaType)chara.chara_type)
            {
                // These four types format character and SD variation as three-digit numbers; chara
                // 12 with SD variation 3 gives Img/SdChr/SdChr_012_003.png.
                case Sys.CharaType.Main:
                case Sys.CharaType.Sub:
                case Sys.CharaType.ExpOthers:
                case Sys.CharaType.SkillOthers:
                    result = string.Format("Img/SdChr/SdChr_{0:000}_{1:000}.png", charaId, svId);
                    break;

                case Sys.CharaType.Mob:
                    // A Mob card with an SD variation uses the same per-character naming as the
                    // main types. Only a missing variation switches to the shared class image.
                    if(svId != null)
                    {
                        result = string.Format("Img/SdChr/SdChr_{0:000}_{1:000}.png", charaId, svId);
                    }
                    else
                    {
                        // The team type is cast to int and reduced modulo 5, so non-negative
                        // values land in 0–4. For example, team_type 7 gives 2 and
                        // Img/SdChr/SdChr_Kuroko_Class02.png, formatted with two digits.
                        int teamCount = (int)chara.team_type % 5;
                        result = string.Format("Img/SdChr/SdChr_Kuroko_Class{0:00}.png", teamCount);
                    }
                    break;

                // SellOthers produces the same path pattern as the main types but is kept as its
                // own case.
                case Sys.CharaType.SellOthers:
                    result = string.Format("Img/SdChr/SdChr_{0:000}_{1:000}.png", charaId, svId);
                    break;

                // Any other character type falls back to the fixed SdChr_011_001.png, the same
                // file used for non-positive card IDs.
                default:
                    result = string.Format("Img/SdChr/SdChr_011_001.png");
                    break;
            }
        }

        return result;
    }

    /// <summary>
    /// Zero-pads the title ID to three digits under Title01; for example 5 gives
    /// Img/Title01/Title01_005.png.
    /// </summary>
    public static string GetTitle(int titleId)
    {
        return string.Format("Img/Title01/Title01_{0:000}.png", titleId);
    }

    #region portedCode

    /// <summary>
    /// Shared builder for the card-ID helpers. genre is used both as the folder and as the file
    /// prefix, and existUnSelected picks which placeholder a non-positive ID gets. For a positive
    /// ID, the card's chara_id and variation_no are read from master data. A card with chara 5 and
    /// variation 2 in genre Card02 gives Img/Card02/Card02_005_002.png.
    /// </summary>
    private static string getCard(int cardID, string genre, bool existUnSelected)
    {
        string path = string.Empty;
        // Zero and negative IDs never reach master data, so they are safe to pass for an empty
        // slot.
        if (0 >= cardID)
        {
            // true selects the blank _000_000 file; false selects _011_001, so the genre folder
            // must contain whichever file the caller's flag implies.
            if (existUnSelected)
            {
                // {0} appears twice, so the genre fills both folder and file prefix: "Card01"
                // gives Img/Card01/Card01_000_000.png.
                path = string.Format("Img/{0}/{0}_000_000.png", genre);
            }
            else
            {
                path = string.Format("Img/{0}/{0}_011_001.png", genre);
            }
        }
        else
        {
            // Unlike GetSdChr, this reads variation_no rather than sd_variation_no, so card art
            // and SD art can use different variation numbers for the same card.
            MCardObject card = SysMaster.GetCardObject(cardID);
            int charaID = card.chara_id;
            int variationID = card.variation_no;
            path = string.Format("Img/{0}/{0}_{1:000}_{2:000}.png", genre, charaID, variationID);
        }
        return path;
    }

    /// <summary>
    /// Same path rules as the card-ID builder, but the caller supplies character and variation
    /// directly, so no master data is consulted.
    /// </summary>
    private static string getCard(int charaID, int variationId, string genre, bool existUnSelected)
    {
        string path = string.Empty;
        // Only charaID decides the placeholder; a positive charaID with any variationId, even zero
        // or negative, is formatted as given.
        if (0 >= charaID)
        {
            if (existUnSelected)
            {
                path = string.Format("Img/{0}/{0}_000_000.png", genre);
            }
            else
            {
                path = string.Format("Img/{0}/{0}_011_001.png", genre);
            }
        }
        else
        {
            // Both numbers are padded to three digits; charaID 5 and variationId 2 with genre
            // "Chr20" give Img/Chr20/Chr20_005_002.png.
            path = string.Format("Img/{0}/{0}_{1:000}_{2:000}.png", genre, charaID, variationId);
        }
        return path;
    }

    /// <summary>
    /// Produces the same result as getCard(charaID, variationID, "Card01", true), spelled out with
    /// literal strings. A non-positive charaID returns the blank Card01_000_000 placeholder.
    /// </summary>
    public static string GetCardIcon(int charaID, int variationID)
    {
        if (0 >= charaID)
        {
            return "Img/Card01/Card01_000_000.png";
        }
        else
        {
            return string.Format("Img/Card01/Card01_{0:000}_{1:000}.png", charaID, variationID);
        }
    }

    #endregion portedCode

    /// <summary>
    /// The resource suffix is inserted verbatim with no padding or check: "abc" gives
    /// Img/Chr20/Chr20_abc.png, and an empty string gives Chr20_.png.
    /// </summary>
    public static string GetEtudeRival20(string rivalResource)
    {
        return string.Format("Img/Chr20/Chr20_{0}.png", rivalResource);
    }

    /// <summary>
    /// Same verbatim suffix rule as GetEtudeRival20, but under the SdChr folder that GetSdChr also
    /// uses.
    /// </summary>
    public static string GetEtudeRivalSD(string rivalResource)
    {
        return string.Format("Img/SdChr/SdChr_{0}.png", rivalResource);
    }

    /// <summary>
    /// Returns the texture path for the TitleScreen object.
    /// </summary>
    /// <returns>
    /// The texture path for the TitleScreen object.
    /// </returns>
    public static string GetTitleScreen(int titleScreenID)
    {
        // Zero-pads the ID to three digits, so 1 gives Img/TitleScreen/TitleScreen_001.png.
        return string.Format("Img/TitleScreen/TitleScreen_{0:000}.png", titleScreenID);
    }

    public static string GetSdIcon(int chara_id)
    {
        // Keyed by character ID alone with no variation part, so every card of a character shares
        // one SD icon; 12 gives Img/SdIcon/SdIcon_012.png.
        return string.Format("Img/SdIcon/SdIcon_{0:000}.png", chara_id);
    }

    /// <summary>
    /// Has a prefab path related members.
    /// </summary>
    public static partial class Prefab
    {
        /// <summary>
        /// Grouping levels such as this one expose an empty Paths list, while leaf classes list
        /// their own constants. ReadOnlyCollection wraps a list no other code holds, so the
        /// contents cannot be changed through this field.
        /// </summary>
        public static readonly ReadOnlyCollection<string> Paths = new ReadOnlyCollection<string>(new List<string>());

        /// <summary>
        /// Has a prefab path related members.
        /// </summary>
        public static partial class _3D
        {
            /// <summary>
            /// Empty like Prefab.Paths; the 3D prefab paths live in the nested classes' own lists
            /// and are not repeated here.
            /// </summary>
            public static readonly ReadOnlyCollection<string> Paths = new ReadOnlyCollection<string>(new List<string>());

            /// <summary>
            /// Has a prefab path related members.
            /// </summary>
            public static class ArbeitMain
            {
                /// <summary>
                /// Empty as well; the paths under ArbeitMain are listed by Map, Map01 to Map04, Obj
                /// and Sequence separately.
                /// </summary>
                public static readonly ReadOnlyCollection<string> Paths = new ReadOnlyCollection<string>(new List<string>());

                /// <summary>
                /// Has a prefab path related members.
                /// </summary>
                public static class Map
                {
                    /// <summary>
                    /// "Prefab/3D/ArbeitMain/Map/Map.prefab".
                    /// </summary>
                    public const string Path_Map = "Prefab/3D/ArbeitMain/Map/Map.prefab";

                    /// <summary>
                    /// Holds only Map's own prefab, not those of Map01 to Map04. Path_Map is a
                    /// const, so its text is compiled into calling code, and changing it means
                    /// rebuilding every caller that uses the constant directly.
                    /// </summary>
                    public static readonly ReadOnlyCollection<string> Paths = new ReadOnlyCollection<string>(
                            new List<string>() { Path_Map }
                        );

                    /// <summary>
                    /// Has a prefab path related members.
                    /// </summary>
                    public static class Map01
                    {
                        /// <summary>
                        /// "Prefab/3D/ArbeitMain/Map/Map01/Map01_Area01.prefab".
                        /// </summary>
                        public const string Path_Map01_Area01 = "Prefab/3D/ArbeitMain/Map/Map01/Map01_Area01.prefab";

                        /// <summary>
                        /// "Prefab/3D/ArbeitMain/Map/Map01/Map01_Area02.prefab".
                        /// </summary>
                        public const string Path_Map01_Area02 = "Prefab/3D/ArbeitMain/Map/Map01/Map01_Area02.prefab";

                        /// <summary>
                        /// "Prefab/3D/ArbeitMain/Map/Map01/Map01_Area03.prefab".
                        /// </summary>
                        public const string Path_Map01_Area03 = "Prefab/3D/ArbeitMain/Map/Map01/Map01_Area03.prefab";

                        /// <summary>
                        /// "Prefab/3D/ArbeitMain/Map/Map01/Map01_AreaEnv.prefab".
                        /// </summary>
                        public const string Path_Map01_AreaEnv = "Prefab/3D/ArbeitMain/Map/Map01/Map01_AreaEnv.prefab";

                        /// <summary>
                        /// "Prefab/3D/ArbeitMain/Map/Map01/Map01_Audience.prefab".
                        /// </summary>
                        public const string Path_Map01_Audience = "Prefab/3D/ArbeitMain/Map/Map01/Map01_Audience.prefab";

                        /// <summary>
                        /// "Prefab/3D/ArbeitMain/Map/Map01/Mob01.prefab".
                        /// </summary>
                        public const string Path_Mob01 = "Prefab/3D/ArbeitMain/Map/Map01/Mob01.prefab";

                        /// <summary>
                        /// "Prefab/3D/ArbeitMain/Map/Map01/Mob02.prefab".
                        /// </summary>
                        public const string Path_Mob02 = "Prefab/3D/ArbeitMain/Map/Map01/Mob02.prefab";

                        /// <summary>
                        /// "Prefab/3D/ArbeitMain/Map/Map01/Mob03.prefab".
                        /// </summary>
                        public const string Path_Mob03 = "Prefab/3D/ArbeitMain/Map/Map01/Mob03.prefab";

                        /// <summary>
                        /// "Prefab/3D/ArbeitMain/Map/Map01/Mob04.prefab".
                        /// </summary>
                        public const string Path_Mob04 = "Prefab/3D/ArbeitMain/Map/Map01/Mob04.prefab";

                        /// <summary>
                        /// "Prefab/3D/ArbeitMain/Map/Map01/Mob05.prefab".
                        /// </summary>
                        public const string Path_Mob05 = "Prefab/3D/ArbeitMain/Map/Map01/Mob05.prefab";

                        /// <summary>
                        /// "Prefab/3D/ArbeitMain/Map/Map01/Mob06.prefab".
                        /// </summary>
                        public const string Path_Mob06 = "Prefab/3D/ArbeitMain/Map/Map01/Mob06.prefab";

                        /// <summary>
                        /// "Prefab/3D/ArbeitMain/Map/Map01/Mob07.prefab".
                        /// </summary>
                        public const string Path_Mob07 = "Prefab/3D/ArbeitMain/Map/Map01/Mob07.prefab";

                        /// <summary>
                        /// "Prefab/3D/ArbeitMain/Map/Map01/Mob08.prefab".
                        /// </summary>
                        public const string Path_Mob08 = "Prefab/3D/ArbeitMain/Map/Map01/Mob08.prefab";

                        /// <summary>
                        /// "Prefab/3D/ArbeitMain/Map/Map01/Mob09.prefab".
                        /// </summary>
                        public const string Path_Mob09 = "Prefab/3D/ArbeitMain/Map/Map01/Mob09.prefab";

                        /// <summary>
                        /// "Prefab/3D/ArbeitMain/Map/Map01/Mob10.prefab".
                        /// </summary>
                        public const string Path_Mob10 = "Prefab/3D/ArbeitMain/Map/Map01/Mob10.prefab";

                        /// <summary>
                        /// "Prefab/3D/ArbeitMain/Map/Map01/Mob11.prefab".
                        /// </summary>
                        public const string Path_Mob11 = "Prefab/3D/ArbeitMain/Map/Map01/Mob11.prefab";

                        /// <summary>
                        /// "Prefab/3D/ArbeitMain/Map/Map01/Mob12.prefab".
                        /// </summary>
                        public const string Path_Mob12 = "Prefab/3D/ArbeitMain/Map/Map01/Mob12.prefab";

                        /// <summary>
                        /// Lists Map01's 17 constants in declaration order: three areas, the
                        /// environment and audience prefabs, then Mob01 to Mob12. A constant added
                        /// above is not loaded through this list unless it is also appended here.
                        /// </summary>
                        public static readonly ReadOnlyCollection<string> Paths = new ReadOnlyCollection<string>(
                                new List<string>()
                                {
                                    Path_Map01_Area01,
                                    Path_Map01_Area02,
                                    Path_Map01_Area03,
                                    Path_Map01_AreaEnv,
                                    Path_Map01_Audience,
                                    Path_Mob01,
                                    Path_Mob02,
                                    Path_Mob03,
                                    Path_Mob04,
                                    Path_Mob05,
                                    Path_Mob06,
                                    Path_Mob07,
                                    Path_Mob08,
                                    Path_Mob09,
                                    Path_Mob10,
                                    Path_Mob11,
                                    Path_Mob12
                                }
                            );
                    }

                    /// <summary>
                    /// Has a prefab path related members.
                    /// </summary>
                    public static class Map02
                    {
                        /// <summary>
                        /// "Prefab/3D/ArbeitMain/Map/Map02/Map02_Area01.prefab".
                        /// </summary>
                        public const string Path_Map02_Area01 = "Prefab/3D/ArbeitMain/Map/Map02/Map02_Area01.prefab";

                        /// <summary>
                        /// "Prefab/3D/ArbeitMain/Map/Map02/Map02_Area02.prefab".
                        /// </summary>
                        public const string Path_Map02_Area02 = "Prefab/3D/ArbeitMain/Map/Map02/Map02_Area02.prefab";

                        /// <summary>
                        /// "Prefab/3D/ArbeitMain/Map/Map02/Map02_Area03.prefab".
                        /// </summary>
                        public const string Path_Map02_Area03 = "Prefab/3D/ArbeitMain/Map/Map02/Map02_Area03.prefab";

                        /// <summary>
                        /// "Prefab/3D/ArbeitMain/Map/Map02/Map02_AreaEnv.prefab".
                        /// </summary>
                        public const string Path_Map02_AreaEnv = "Prefab/3D/ArbeitMain/Map/Map02/Map02_AreaEnv.prefab";

                        /// <summary>
                        /// "Prefab/3D/ArbeitMain/Map/Map02/Map02_Audience.prefab".
                        /// </summary>
                        public const string Path_Map02_Audience = "Prefab/3D/ArbeitMain/Map/Map02/Map02_Audience.prefab";

                        /// <summary>
                        /// Map02 lists five entries, the three areas plus environment and audience,
                        /// and has no mob prefabs, unlike Map01.
                        /// </summary>
                        public static readonly ReadOnlyCollection<string> Paths = new ReadOnlyCollection<string>(
                                new List<string>()
                                {
                                    Path_Map02_Area01,
                                    Path_Map02_Area02,
                                    Path_Map02_Area03,
                                    Path_Map02_AreaEnv,
                                    Path_Map02_Audience
                                }
                            );
                    }

                    /// <summary>
                    /// Has a prefab path related members.
                    /// </summary>
                    public static class Map03
                    {
                        /// <summary>
                        /// "Prefab/3D/ArbeitMain/Map/Map03/Map03_Area01.prefab".
                        /// </summary>
                        public const string Path_Map03_Area01 = "Prefab/3D/ArbeitMain/Map/Map03/Map03_Area01.prefab";

                        /// <summary>
                        /// "Prefab/3D/ArbeitMain/Map/Map03/Map03_Area02.prefab".
                        /// </summary>
                        public const string Path_Map03_Area02 = "Prefab/3D/ArbeitMain/Map/Map03/Map03_Area02.prefab";

                        /// <summary>
                        /// "Prefab/3D/ArbeitMain/Map/Map03/Map03_Area03.prefab".
                        /// </summary>
                        public const string Path_Map03_Area03 = "Prefab/3D/ArbeitMain/Map/Map03/Map03_Area03.prefab";

                        /// <summary>
                        /// "Prefab/3D/ArbeitMain/Map/Map03/Map03_AreaEnv.prefab".
                        /// </summary>
                        public const string Path_Map03_AreaEnv = "Prefab/3D/ArbeitMain/Map/Map03/Map03_AreaEnv.prefab";

                        /// <summary>
                        /// "Prefab/3D/ArbeitMain/Map/Map03/Map03_Audience.prefab".
                        /// </summary>
                        public const string Path_Map03_Audience = "Prefab/3D/ArbeitMain/Map/Map03/Map03_Audience.prefab";

                        /// <summary>
                        /// Same five-entry layout as Map02, with the Map03 folder and file prefix.
                        /// </summary>
                        public static readonly ReadOnlyCollection<string> Paths = new ReadOnlyCollection<string>(
                                new List<string>()
                                {
                                    Path_Map03_Area01,
                                    Path_Map03_Area02,
                                    Path_Map03_Area03,
                                    Path_Map03_AreaEnv,
                                    Path_Map03_Audience
                                }
                            );
                    }

                    /// <summary>
                    /// Has a prefab path related members.
                    /// </summary>
                    public static class Map04
                    {
                        /// <summary>
                        /// "Prefab/3D/ArbeitMain/Map/Map04/Map04_Area01.prefab".
                        /// </summary>
                        public const string Path_Map04_Area01 = "Prefab/3D/ArbeitMain/Map/Map04/Map04_Area01.prefab";

                        /// <summary>
                        /// "Prefab/3D/ArbeitMain/Map/Map04/Map04_Area02.prefab".
                        /// </summary>
                        public const string Path_Map04_Area02 = "Prefab/3D/ArbeitMain/Map/Map04/Map04_Area02.prefab";

                        /// <summary>
                        /// "Prefab/3D/ArbeitMain/Map/Map04/Map04_Area03.prefab".
                        /// </summary>
                        public const string Path_Map04_Area03 = "Prefab/3D/ArbeitMain/Map/Map04/Map04_Area03.prefab";

                        /// <summary>
                        /// "Prefab/3D/ArbeitMain/Map/Map04/Map04_AreaEnv.prefab".
                        /// </summary>
                        public const string Path_Map04_AreaEnv = "Prefab/3D/ArbeitMain/Map/Map04/Map04_AreaEnv.prefab";

                        /// <summary>
                        /// "Prefab/3D/ArbeitMain/Map/Map04/Map04_Audience.prefab".
                        /// </summary>
                        public const string Path_Map04_Audience = "Prefab/3D/ArbeitMain/Map/Map04/Map04_Audience.prefab";

                        /// <summary>
                        /// Same five-entry layout as Map02 and Map03, with the Map04 folder and
                        /// file prefix.
                        /// </summary>
                        public static readonly ReadOnlyCollection<string> Paths = new ReadOnlyCollection<string>(
                                new List<string>()
                                {
                                    Path_Map04_Area01,
                                    Path_Map04_Area02,
                                    Path_Map04_Area03,
                                    Path_Map04_AreaEnv,
                                    Path_Map04_Audience
                                }
                            );
                    }
                }

                /// <summary>
                /// Has a prefab path related members.
                /// </summary>
                public static class Obj
                {
                    /// <summary>
                    /// "Prefab/3D/ArbeitMain/Obj/Arbeit_Obj01.prefab".
                    /// </summary>
                    public const string Path_Arbeit_Obj01 = "Prefab/3D/ArbeitMain/Obj/Arbeit_Obj01.prefab";

                    /// <summary>
                    /// "Prefab/3D/ArbeitMain/Obj/Arbeit_Obj_Phone.prefab".
                    /// </summary>
                    public const string Path_Arbeit_Obj_Phone = "Prefab/3D/ArbeitMain/Obj/Arbeit_Obj_Phone.prefab";

                    /// <summary>
                    /// "Prefab/3D/ArbeitMain/Obj/Arbeit_SdChr01.prefab".
                    /// </summary>
                    public const string Path_Arbeit_SdChr01 = "Prefab/3D/ArbeitMain/Obj/Arbeit_SdChr01.prefab";

                    /// <summary>
                    /// Lists the three ArbeitMain object prefabs in declaration order.
                    /// </summary>
                    public static readonly ReadOnlyCollection<string> Paths = new ReadOnlyCollection<string>(
                            new List<string>()
                            {
                                Path_Arbeit_Obj01,
                                Path_Arbeit_Obj_Phone,
                                Path_Arbeit_SdChr01
                            }
                        );
                }

                /// <summary>
                /// Has a prefab path related members.
                /// </summary>
                public static class Sequence
                {
                    /// <summary>
                    /// "Prefab/3D/ArbeitMain/Sequence/Arbeit_Act001_01.prefab".
                    /// </summary>
                    public const string Path_Arbeit_Act001_01 = "Prefab/3D/ArbeitMain/Sequence/Arbeit_Act001_01.prefab";

                    /// <summary>
                    /// "Prefab/3D/ArbeitMain/Sequence/Arbeit_Act001_02.prefab".
                    /// </summary>
                    public const string Path_Arbeit_Act001_02 = "Prefab/3D/ArbeitMain/Sequence/Arbeit_Act001_02.prefab";

                    /// <summary>
                    /// "Prefab/3D/ArbeitMain/Sequence/Arbeit_Act001_03.prefab".
                    /// </summary>
                    public const string Path_Arbeit_Act001_03 = "Prefab/3D/ArbeitMain/Sequence/Arbeit_Act001_03.prefab";

                    /// <summary>
                    /// This Sequence is nested in ArbeitMain and is a separate class from
                    /// DigestMain.Sequence and EtudeMain.Sequence, so references must be qualified
                    /// through the parent class. Three entries.
                    /// </summary>
                    public static readonly ReadOnlyCollection<string> Paths = new ReadOnlyCollection<string>(
                            new List<string>()
                            {
                                Path_Arbeit_Act001_01,
                                Path_Arbeit_Act001_02,
                                Path_Arbeit_Act001_03
                            }
                        );
                }
            }

            /// <summary>
            /// Has a prefab path related members.
            /// </summary>
            public static class Dialog
            {
                /// <summary>
                /// "Prefab/3D/Dialog/Dialog_Profile_SdChr01.prefab".
                /// </summary>
                public const string Path_Dialog_Profile_SdChr01 = "Prefab/3D/Dialog/Dialog_Profile_SdChr01.prefab";

                /// <summary>
                /// Dialog has a single prefab, so its list holds one entry.
                /// </summary>
                public static readonly ReadOnlyCollection<string> Paths = new ReadOnlyCollection<string>(
                        new List<string>() { Path_Dialog_Profile_SdChr01 }
                    );
            }

            /// <summary>
            /// Has a prefab path related members.
            /// </summary>
            public static class DigestMain
            {
                /// <summary>
                /// "Prefab/3D/DigestMain/3D_Digest_Bg.prefab".
                /// </summary>
                public const string Path_3D_Digest_Bg = "Prefab/3D/DigestMain/3D_Digest_Bg.prefab";

                /// <summary>
                /// "Prefab/3D/DigestMain/3D_Digest_Flyer.prefab".
                /// </summary>
                public const string Path_3D_Digest_Flyer = "Prefab/3D/DigestMain/3D_Digest_Flyer.prefab";

                /// <summary>
                /// "Prefab/3D/DigestMain/3D_Digest_Stage.prefab".
                /// </summary>
                public const string Path_3D_Digest_Stage = "Prefab/3D/DigestMain/3D_Digest_Stage.prefab";

                /// <summary>
                /// "Prefab/3D/DigestMain/3D_SdChr_Link.prefab".
                /// </summary>
                public const string Path_3D_SdChr_Link = "Prefab/3D/DigestMain/3D_SdChr_Link.prefab";

                /// <summary>
                /// "Prefab/3D/DigestMain/RenderTex_Screen.prefab".
                /// </summary>
                public const string Path_RenderTex_Screen = "Prefab/3D/DigestMain/RenderTex_Screen.prefab";

                /// <summary>
                /// "Prefab/3D/DigestMain/Render_SpotLight.prefab".
                /// </summary>
                public const string Path_Render_SpotLight = "Prefab/3D/DigestMain/Render_SpotLight.prefab";

                /// <summary>
                /// Lists only DigestMain's six direct prefabs; the nested Sequence class keeps its
                /// own separate list.
                /// </summary>
                public static readonly ReadOnlyCollection<string> Paths = new ReadOnlyCollection<string>(
                        new List<string>()
                        {
                            Path_3D_Digest_Bg,
                            Path_3D_Digest_Flyer,
                            Path_3D_Digest_Stage,
                            Path_3D_SdChr_Link,
                            Path_RenderTex_Screen,
                            Path_Render_SpotLight
                        }
                    );

                /// <summary>
                /// Has a prefab path related members.
                /// </summary>
                public static class Sequence
                {
                    /// <summary>
                    /// "Prefab/3D/DigestMain/Sequence/Digest_00_00.prefab".
                    /// </summary>
                    public const string Path_Digest_00_00 = "Prefab/3D/DigestMain/Sequence/Digest_00_00.prefab";

                    /// <summary>
                    /// "Prefab/3D/DigestMain/Sequence/Digest_00_01.prefab".
                    /// </summary>
                    public const string Path_Digest_00_01 = "Prefab/3D/DigestMain/Sequence/Digest_00_01.prefab";

                    /// <summary>
                    /// "Prefab/3D/DigestMain/Sequence/Digest_00_01_Old.prefab".
                    /// </summary>
                    public const string Path_Digest_00_01_Old = "Prefab/3D/DigestMain/Sequence/Digest_00_01_Old.prefab";

                    /// <summary>
                    /// "Prefab/3D/DigestMain/Sequence/Digest_01_01.prefab".
                    /// </summary>
                    public const string Path_Digest_01_01 = "Prefab/3D/DigestMain/Sequence/Digest_01_01.prefab";

                    /// <summary>
                    /// "Prefab/3D/DigestMain/Sequence/Digest_01_01_Old.prefab".
                    /// </summary>
                    public const string Path_Digest_01_01_Old = "Prefab/3D/DigestMain/Sequence/Digest_01_01_Old.prefab";

                    /// <summary>
                    /// "Prefab/3D/DigestMain/Sequence/Digest_02_01.prefab".
                    /// </summary>
                    public const string Path_Digest_02_01 = "Prefab/3D/DigestMain/Sequence/Digest_02_01.prefab";

                    /// <summary>
                    /// "Prefab/3D/DigestMain/Sequence/Digest_02_01_Old.prefab".
                    /// </summary>
                    public const string Path_Digest_02_01_Old = "Prefab/3D/DigestMain/Sequence/Digest_02_01_Old.prefab";

                    /// <summary>
                    /// "Prefab/3D/DigestMain/Sequence/Digest_02_01_Sd01_01Com.prefab".
                    /// </summary>
                    public const string Path_Digest_02_01_Sd01_01Com = "Prefab/3D/DigestMain/Sequence/Digest_02_01_Sd01_01Com.prefab";

                    /// <summary>
                    /// "Prefab/3D/DigestMain/Sequence/Digest_02_01_Sd01_02Act.prefab".
                    /// </summary>
                    public const string Path_Digest_02_01_Sd01_02Act = "Prefab/3D/DigestMain/Sequence/Digest_02_01_Sd01_02Act.prefab";

                    /// <summary>
                    /// "Prefab/3D/DigestMain/Sequence/Digest_02_01_Sd01_03Ser.prefab".
                    /// </summary>
                    public const string Path_Digest_02_01_Sd01_03Ser = "Prefab/3D/DigestMain/Sequence/Digest_02_01_Sd01_03Ser.prefab";

                    /// <summary>
                    /// "Prefab/3D/DigestMain/Sequence/Digest_03_01.prefab".
                    /// </summary>
                    public const string Path_Digest_03_01 = "Prefab/3D/DigestMain/Sequence/Digest_03_01.prefab";

                    /// <summary>
                    /// "Prefab/3D/DigestMain/Sequence/Digest_03_01_Old.prefab".
                    /// </summary>
                    public const string Path_Digest_03_01_Old = "Prefab/3D/DigestMain/Sequence/Digest_03_01_Old.prefab";

                    /// <summary>
                    /// "Prefab/3D/DigestMain/Sequence/Digest_03_01_Sd02_01Com.prefab".
                    /// </summary>
                    public const string Path_Digest_03_01_Sd02_01Com = "Prefab/3D/DigestMain/Sequence/Digest_03_01_Sd02_01Com.prefab";

                    /// <summary>
                    /// "Prefab/3D/DigestMain/Sequence/Digest_03_01_Sd02_02Act.prefab".
                    /// </summary>
                    public const string Path_Digest_03_01_Sd02_02Act = "Prefab/3D/DigestMain/Sequence/Digest_03_01_Sd02_02Act.prefab";

                    /// <summary>
                    /// "Prefab/3D/DigestMain/Sequence/Digest_03_01_Sd02_03Ser.prefab".
                    /// </summary>
                    public const string Path_Digest_03_01_Sd02_03Ser = "Prefab/3D/DigestMain/Sequence/Digest_03_01_Sd02_03Ser.prefab";

                    /// <summary>
                    /// "Prefab/3D/DigestMain/Sequence/Digest_03_01_Sd03_01Com.prefab".
                    /// </summary>
                    public const string Path_Digest_03_01_Sd03_01Com = "Prefab/3D/DigestMain/Sequence/Digest_03_01_Sd03_01Com.prefab";

                    /// <summary>
                    /// "Prefab/3D/DigestMain/Sequence/Digest_03_01_Sd03_02Act.prefab".
                    /// </summary>
                    public const string Path_Digest_03_01_Sd03_02Act = "Prefab/3D/DigestMain/Sequence/Digest_03_01_Sd03_02Act.prefab";

                    /// <summary>
                    /// "Prefab/3D/DigestMain/Sequence/Digest_03_01_Sd03_03Ser.prefab".
                    /// </summary>
                    public const string Path_Digest_03_01_Sd03_03Ser = "Prefab/3D/DigestMain/Sequence/Digest_03_01_Sd03_03Ser.prefab";

                    /// <summary>
                    /// "Prefab/3D/DigestMain/Sequence/Digest_04_01.prefab".
                    /// </summary>
                    public const string Path_Digest_04_01 = "Prefab/3D/DigestMain/Sequence/Digest_04_01.prefab";

                    /// <summary>
                    /// "Prefab/3D/DigestMain/Sequence/Digest_04_01_Old.prefab".
                    /// </summary>
                    public const string Path_Digest_04_01_Old = "Prefab/3D/DigestMain/Sequence/Digest_04_01_Old.prefab";

                    /// <summary>
                    /// "Prefab/3D/DigestMain/Sequence/Digest_04_01_Sd04_01Com.prefab".
                    /// </summary>
                    public const string Path_Digest_04_01_Sd04_01Com = "Prefab/3D/DigestMain/Sequence/Digest_04_01_Sd04_01Com.prefab";

                    /// <summary>
                    /// "Prefab/3D/DigestMain/Sequence/Digest_04_01_Sd04_02Act.prefab".
                    /// </summary>
                    public const string Path_Digest_04_01_Sd04_02Act = "Prefab/3D/DigestMain/Sequence/Digest_04_01_Sd04_02Act.prefab";

                    /// <summary>
                    /// "Prefab/3D/DigestMain/Sequence/Digest_04_01_Sd04_03Ser.prefab".
                    /// </summary>
                    public const string Path_Digest_04_01_Sd04_03Ser = "Prefab/3D/DigestMain/Sequence/Digest_04_01_Sd04_03Ser.prefab";

                    /// <summary>
                    /// "Prefab/3D/DigestMain/Sequence/Digest_04_01_Sd05_01Com.prefab".
                    /// </summary>
                    public const string Path_Digest_04_01_Sd05_01Com = "Prefab/3D/DigestMain/Sequence/Digest_04_01_Sd05_01Com.prefab";

                    /// <summary>
                    /// "Prefab/3D/DigestMain/Sequence/Digest_04_01_Sd05_02Act.prefab".
                    /// </summary>
                    public const string Path_Digest_04_01_Sd05_02Act = "Prefab/3D/DigestMain/Sequence/Digest_04_01_Sd05_02Act.prefab";

                    /// <summary>
                    /// "Prefab/3D/DigestMain/Sequence/Digest_04_01_Sd05_03Ser.prefab".
                    /// </summary>
                    public const string Path_Digest_04_01_Sd05_03Ser = "Prefab/3D/DigestMain/Sequence/Digest_04_01_Sd05_03Ser.prefab";

                    /// <summary>
                    /// "Prefab/3D/DigestMain/Sequence/Digest_05_01.prefab".
                    /// </summary>
                    public const string Path_Digest_05_01 = "Prefab/3D/DigestMain/Sequence/Digest_05_01.prefab";

                    /// <summary>
                    /// "Prefab/3D/DigestMain/Sequence/Digest_05_01_Old.prefab".
                    /// </summary>
                    public const string Path_Digest_05_01_Old = "Prefab/3D/DigestMain/Sequence/Digest_05_01_Old.prefab";

                    /// <summary>
                    /// "Prefab/3D/DigestMain/Sequence/Digest_06_01.prefab".
                    /// </summary>
                    public const string Path_Digest_06_01 = "Prefab/3D/DigestMain/Sequence/Digest_06_01.prefab";

                    /// <summary>
                    /// Holds all 29 DigestMain sequence prefabs in declaration order, with each
                    /// _Old variant and the Sd Com, Act and Ser prefabs listed beside their base
                    /// sequence. Code iterating this list gets the _Old files as well.
                    /// </summary>
                    public static readonly ReadOnlyCollection<string> Paths = new ReadOnlyCollection<string>(
                            new List<string>()
                            {
                                Path_Digest_00_00,
                                Path_Digest_00_01,
                                Path_Digest_00_01_Old,
                                Path_Digest_01_01,
                                Path_Digest_01_01_Old,
                                Path_Digest_02_01,
                                Path_Digest_02_01_Old,
                                Path_Digest_02_01_Sd01_01Com,
                                Path_Digest_02_01_Sd01_02Act,
                                Path_Digest_02_01_Sd01_03Ser,
                                Path_Digest_03_01,
                                Path_Digest_03_01_Old,
                                Path_Digest_03_01_Sd02_01Com,
                                Path_Digest_03_01_Sd02_02Act,
                                Path_Digest_03_01_Sd02_03Ser,
                                Path_Digest_03_01_Sd03_01Com,
                                Path_Digest_03_01_Sd03_02Act,
                                Path_Digest_03_01_Sd03_03Ser,
                                Path_Digest_04_01,
                                Path_Digest_04_01_Old,
                                Path_Digest_04_01_Sd04_01Com,
                                Path_Digest_04_01_Sd04_02Act,
                                Path_Digest_04_01_Sd04_03Ser,
                                Path_Digest_04_01_Sd05_01Com,
                                Path_Digest_04_01_Sd05_02Act,
                                Path_Digest_04_01_Sd05_03Ser,
                                Path_Digest_05_01,
                                Path_Digest_05_01_Old,
                                Path_Digest_06_01
                            }
                        );
                }
            }

            /// <summary>
            /// Has a prefab path related members.
            /// </summary>
            public static partial class EtudeMain
            {
                /// <summary>
                /// EtudeMain itself lists nothing; its prefabs are in All, Eff, RenderTex and the
                /// nested Sequence classes.
                /// </summary>
                public static readonly ReadOnlyCollection<string> Paths = new ReadOnlyCollection<string>(new List<string>());

                /// <summary>
                /// Has a prefab path related members.
                /// </summary>
                public static class All
                {
                    /// <summary>
                    /// "Prefab/3D/EtudeMain/All/All.prefab".
                    /// </summary>
                    public const string Path_All = "Prefab/3D/EtudeMain/All/All.prefab";

                    /// <summary>
                    /// All has one prefab, so the list has one entry.
                    /// </summary>
                    public static readonly ReadOnlyCollection<string> Paths = new ReadOnlyCollection<string>(
                            new List<string>() { Path_All }
                        );
                }

                /// <summary>
                /// Has a prefab path related members.
                /// </summary>
                public static class Eff
                {
                    /// <summary>
                    /// "Prefab/3D/EtudeMain/Eff/Eff_ChrActive.prefab".
                    /// </summary>
                    public const string Path_Eff_ChrActive = "Prefab/3D/EtudeMain/Eff/Eff_ChrActive.prefab";

                    /// <summary>
                    /// "Prefab/3D/EtudeMain/Eff/Eff_ChrPassive.prefab".
                    /// </summary>
                    public const string Path_Eff_ChrPassive = "Prefab/3D/EtudeMain/Eff/Eff_ChrPassive.prefab";

                    /// <summary>
                    /// "Prefab/3D/EtudeMain/Eff/Eff_Heart.prefab".
                    /// </summary>
                    public const string Path_Eff_Heart = "Prefab/3D/EtudeMain/Eff/Eff_Heart.prefab";

                    /// <summary>
                    /// Lists the three effect prefabs in declaration order.
                    /// </summary>
                    public static readonly ReadOnlyCollection<string> Paths = new ReadOnlyCollection<string>(
                            new List<string>()
                            {
                                Path_Eff_ChrActive,
                                Path_Eff_ChrPassive,
                                Path_Eff_Heart
                            }
                        );
                }

                /// <summary>
                /// Has a prefab path related members.
                /// </summary>
                public static class RenderTex
                {
                    /// <summary>
                    /// "Prefab/3D/EtudeMain/RenderTex/Etude_SpotLight.prefab".
                    /// </summary>
                    public const string Path_Etude_SpotLight = "Prefab/3D/EtudeMain/RenderTex/Etude_SpotLight.prefab";

                    /// <summary>
                    /// "Prefab/3D/EtudeMain/RenderTex/UIRoot_RenderTex.prefab".
                    /// </summary>
                    public const string Path_UIRoot_RenderTex = "Prefab/3D/EtudeMain/RenderTex/UIRoot_RenderTex.prefab";

                    /// <summary>
                    /// Lists the spotlight and UI render-texture prefabs, two entries.
                    /// </summary>
                    public static readonly ReadOnlyCollection<string> Paths = new ReadOnlyCollection<string>(
                            new List<string>()
                            {
                                Path_Etude_SpotLight,
                                Path_UIRoot_RenderTex
                            }
                        );
                }

                /// <summary>
                /// Has a prefab path related members.
                /// </summary>
                public static partial class Sequence
                {
                    /// <summary>
                    /// Empty like the other grouping levels; the Ac constants below are not listed
                    /// in this collection.
                    /// </summary>
                    public static readonly ReadOnlyCollection<string> Paths = new ReadOnlyCollection<string>(new List<string>());

                    /// <summary>
                    /// Has a prefab path related members.
                    /// </summary>
                    public static partial class Ac
                    {
                        /// <summary>
                        /// "Prefab/3D/EtudeMain/Sequence/Ac/Battle_EnmChr02_Etude_Ac01_1.prefab".
                        /// </summary>
                        public const string Path_Battle_EnmChr02_Etude_Ac01_1 = "Prefab/3D/EtudeMain/Sequence/Ac/Battle_EnmChr02_Etude_Ac01_1.prefab";

                        /// <summary>
                        /// "Prefab/3D/EtudeMain/Sequence/Ac/Battle_EnmChr02_Etude_Ac01_1_V.prefab".
                        /// </summary>
                        public const string Path_Battle_EnmChr02_Etude_Ac01_1_V = "Prefab/3D/EtudeMain/Sequence/Ac/Battle_EnmChr02_Etude_Ac01_1_V.prefab";

                        /// <summary>
                        /// "Prefab/3D/EtudeMain/Sequence/Ac/Battle_EnmChr02_Etude_Ac01_2.prefab".
                        /// </summary>
                        public const string Path_Battle_EnmChr02_Etude_Ac01_2 = "Prefab/3D/EtudeMain/Sequence/Ac/Battle_EnmChr02_Etude_Ac01_2.prefab";

                        /// <summary>
                        /// "Prefab/3D/EtudeMain/Sequence/Ac/Battle_EnmChr02_Etude_Ac01_2_V.prefab".
                        /// </summary>
                        public const string Path_Battle_EnmChr02_Etude_Ac01_2_V = "Prefab/3D/EtudeMain/Sequence/Ac/Battle_EnmChr02_Etude_Ac01_2_V.prefab";

                        /// <summary>
                        /// "Prefab/3D/EtudeMain/Sequence/Ac/Battle_EnmChr02_Etude_Ac01_3.prefab".
                        /// </summary>
                        public const string Path_Battle_EnmChr02_Etude_Ac01_3 = "Prefab/3D/EtudeMain/Sequence/Ac/Battle_EnmChr02_Etude_Ac01_3.prefab";

                        /// <summary>
                        /// "Prefab/3D/EtudeMain/Sequence/Ac/Battle_EnmChr02_Etude_Ac01_3_V.prefab".
                        /// </summary>
                        public const string Path_Battle_EnmChr02_Etude_Ac01_3_V = "Prefab/3D/EtudeMain/Sequence/Ac/Battle_EnmChr02_Etude_Ac01_3_V.prefab";

                        /// <summary>
                        /// "Prefab/3D/EtudeMain/Sequence/Ac/Battle_MyChr01_Etude_Ac01_1.prefab".
                        /// </summary>
                        public const string Path_Battle_MyChr01_Etude_Ac01_1 = "Prefab/3D/EtudeMain/Sequence/Ac/Battle_MyChr01_Etude_Ac01_1.prefab";

                        /// <summary>
                        /// "Prefab/3D/EtudeMain/Sequence/Ac/Battle_MyChr01_Etude_Ac01_2.prefab".
                        /// </summary>
                        public const string Path_Battle_MyChr01_Etude_Ac01_2 = "Prefab/3D/EtudeMain/Sequence/Ac/Battle_MyChr01_Etude_Ac01_2.prefab";

                        /// <summary>
                        /// "Prefab/3D/EtudeMain/Sequence/Ac/Battle_MyChr01_Etude_Ac01_3.prefab".
                        /// </summary>
                        public const string Path_Battle_MyChr01_Etude_Ac01_3 = "Prefab/3D/EtudeMain/Sequence/Ac/Battle_MyChr01_Etude_Ac01_3.prefab";
                    }
                }
            }
        }
    }
}
