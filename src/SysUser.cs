/*
 * Static read-only helpers over the player's cached server data. Every lookup reads arrays on the
 * UserObject held in ApiCommManager's data store, often joined with master rows from SysMaster,
 * and returns single rows, filtered lists, counts, gauge ratios or dialog strings for screens.
 * Lookups either scan linearly for the first match or pass an index accessor and a key selector to
 * Sys.GetBinarySearch. Several of those first sort the shared array in place by that key, which
 * changes its order for every other reader. Deck arrays from GetUnitArray feed the link-skill and
 * boost calculations, which turn card numbers into card ids and then into characters or bloom
 * groups. Kamepon costs chain the box type, the completion check, the sheet counts and the
 * remaining event point, while SetIntimacy and SetBloom push values into the sprites they are
 * handed.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Comm;
using Comm.Core.Api.GenericObjects.Master;
using Comm.Core.Api.GenericObjects.Master.MCard;
using Comm.Core.Api.GenericObjects.Master.MChara;
using Comm.Core.Api.GenericObjects.Master.MEvent;
using Comm.Core.Api.GenericObjects.Master.MEventBoostCard;
using Comm.Core.Api.GenericObjects.Master.MEventCardLevel;
using Comm.Core.Api.GenericObjects.Master.MEventCardSpecialtraining;
using Comm.Core.Api.GenericObjects.Master.MEventCardStar;
using Comm.Core.Api.GenericObjects.Master.MEventCheerPlace;
using Comm.Core.Api.GenericObjects.Master.MEventKamepon;
using Comm.Core.Api.GenericObjects.Master.MItem;
using Comm.Core.Api.GenericObjects.Master.MPlayerRank;
using Comm.Core.Api.GenericObjects.Master.MProductBonus;
using Comm.Core.Api.GenericObjects.Master.MProgram;
using Comm.Core.Api.GenericObjects.Master.MProgramOuting;
using Comm.Core.Api.GenericObjects.Master.MProgramPerformance;
using Comm.Core.Api.GenericObjects.Master.MSkillLink;
using Comm.Core.Api.GenericObjects.Master.MSkillLinkSpecial;
using Comm.Core.Api.GenericObjects.Master.MStoryEpisode;
using Comm.Core.Api.GenericObjects.User;
using Comm.Core.Api.GenericObjects.User.UCard;
using Comm.Core.Api.GenericObjects.User.UCardAlbum;
using Comm.Core.Api.GenericObjects.User.UCardIntimacy;
using Comm.Core.Api.GenericObjects.User.UCheerPoint;
using Comm.Core.Api.GenericObjects.User.UDeckFavorite;
using Comm.Core.Api.GenericObjects.User.UDeckLesson;
using Comm.Core.Api.GenericObjects.User.UDeckPerformance;
using Comm.Core.Api.GenericObjects.User.UDeckWorkspot;
using Comm.Core.Api.GenericObjects.User.UEvent;
using Comm.Core.Api.GenericObjects.User.UEventCheerPlace;
using Comm.Core.Api.GenericObjects.User.UEventKamepon;
using Comm.Core.Api.GenericObjects.User.UEventKameponSheet;
using Comm.Core.Api.GenericObjects.User.UEventOutingSpot;
using Comm.Core.Api.GenericObjects.User.UEventTrainingCard;
using Comm.Core.Api.GenericObjects.User.UExchange;
using Comm.Core.Api.GenericObjects.User.UItem;
using Comm.Core.Api.GenericObjects.User.UProduct;
using Comm.Core.Api.GenericObjects.User.UProductBonus;
using Comm.Core.Api.GenericObjects.User.UProgram;
using Comm.Core.Api.GenericObjects.User.UProgramEtude;
using Comm.Core.Api.GenericObjects.User.UProgramLesson;
using Comm.Core.Api.GenericObjects.User.UProgramOuting;
using Comm.Core.Api.GenericObjects.User.UProgramPerformance;
using Comm.Core.Api.GenericObjects.User.UStoryEpisode;
using Comm.Core.Api.GenericObjects.User.UStoryEventEpisode;
using Comm.Core.Api.GenericObjects.User.UTaskDaily;
using Comm.Core.Api.GenericObjects.User.UTaskLimited;
using Comm.Core.Api.GenericObjects.User.UTaskRookie;
using Comm.Core.Api.GenericObjects.User.UTaskWeekly;
using Comm.Core.Api.GenericObjects.User.UTitle;
using Comm.Core.Api.GenericObjects.User.UVoice;

public static class SysUser
{
    /// <summary>
    /// Reads through to the data store on every access, so it reflects whatever userData is
    /// currently assigned there; nothing is cached in this class.
    /// </summary>
    public static UserObject  Instance { get { return ApiCommManager.Instance.DataStoreReader.userData; } }
    /// <summary>
    /// Private alias of Instance; the methods below use User and Instance interchangeably.
    /// </summary>
    private static UserObject  User     { get { return Instance; } }
    /// <summary>
    /// Used here only by IsAllGetProductBonusObject; the other methods call SysMaster directly.
    /// </summary>
    private static MasterObject Master  { get { return SysMaster.Instance; } }
	/// <summary>
	/// Parses the store's LatestExecuteDate string through SysRequest.StringToDate on each read.
	/// </summary>
	public static DateTime LatestExecuteDate { get { return SysRequest.StringToDate(ApiCommManager.Instance.DataStoreReader.LatestExecuteDate); } }
	public const long CARD_NO_NONE = -1;	// empty deck slot, as the other deck screens mark it

	// チュートリアルが終わっているか?
	public static bool TutorialClear
	{
		get
		{
			// ゲーム本編のチュートリアルが終了しているかどうか
            return Instance.main_tutorial_clear_flag == 1;
		}
	}

    // ゲーム本編のチュートリアルのID
    //
    // 特別問題があるわけではないが、コードエラーやデータ不整合などを
    // 気にしないプレイヤーに、超序盤しか遊ばないこともあり得る。
    // なのでチュートリアルはマスターテーブルに記録するのではなく
    // ソースコードにベタ書きしておく。
    //
    // GetMainTutorialIDからこのIDを参照して、
    // 次にすべきチュートリアルを表示する。
    // また特定のチュートリアル画面はこのIDを見て立ち上がるかどうか決定する。
    public static int GetMainTutorialID
    {
        get
        {
            return Instance.main_tutorial_id;
        }
    }

    // リリース直後はこの処理は不要となるッピ
	public static UProductObject GetProductObject(int product_id)
	{
		// Null and empty arrays both give null, the same result as a product id that is absent.
		if(User.u_product == null || User.u_product.Length == 0) return null;

		// Sorts the shared u_product array in place by ascending product_id. The scan that follows
		// is linear, so the order only decides which of two rows with the same id is met first.
		// The stored array stays reordered for every other reader.
		Array.Sort(User.u_product, (UProductObject a, UProductObject b) => { return a.product_id - b.product_id; });
		int length = User.u_product.Length;
		for (int i = 0; i < length; i++)
		{
			UProductObject item = User.u_product[i];
			if(item.product_id == product_id) return item;
		}

		return null;
	}
    // リリース直後はこの処理は不要となるッピ
	public static UProductBonusObject GetProductBonusObject(int product_id)
	{
		if(User.u_product_bonus == null || User.u_product_bonus.Length == 0) return null;

		// Same in-place sort and first-match scan as GetProductObject, over u_product_bonus.
		Array.Sort(User.u_product_bonus, (UProductBonusObject a, UProductBonusObject b) => { return a.product_id - b.product_id; });
		int length = User.u_product_bonus.Length;
		for (int i = 0; i < length; i++)
		{
			UProductBonusObject item = User.u_product_bonus[i];
			if(item.product_id == product_id) return item;
		}

		return null;
	}

    // リリース直後はこの処理は不要となるッピ
    public static bool IsAllGetProductBonusObject()
    {
        // Returns true only when the summed get_bonus_count over every user bonus row equals the
        // summed max_bonus_count over every master bonus row. A missing or empty array on either
        // side gives false.
        int max_count = 0;
        int now_count = 0;

        if (User.u_product_bonus == null || User.u_product_bonus.Length == 0) return false;
        if (Master.m_product_bonus == null || Master.m_product_bonus.Length == 0) return false;

        
        int length_max = Master.m_product_bonus.Length;
        for (int i = 0; i < length_max; i++)
        {
            MProductBonusObject item_max = Master.m_product_bonus[i];
            max_count = max_count + item_max.max_bonus_count;

            // The running total is tested after each master row, so the method returns false as
            // soon as the rows seen so far sum to zero. Example: max_bonus_count values 0 then 5
            // return false at the first row, while 3 then 0 keep going and reach a total of 3.
            if (max_count.Equals(0))
            {
                // ボーナスがない。
                return false;
            }
        }
        

        int length_user = User.u_product_bonus.Length;
        for (int i = 0; i < length_user; i++)
        {
            UProductBonusObject item = User.u_product_bonus[i];
            now_count = now_count + item.get_bonus_count;
        }


        // Example: master totals 3 + 2 = 5 and user rows 2 + 3 = 5 give true, while user rows 2 +
        // 2 = 4 give false. Because the test is equality, a user total above the master total also
        // gives false.
        bool result = (max_count.Equals(now_count)) ? true : false;

        return result;
    }

    //====
    public static UCardObject GetCardObject(long cardNumber)
    {
        // No sort precedes this lookup, unlike GetItemObject, so it searches u_card in the order
        // the store holds it, keyed by card_no.
        if (User.u_card == null || User.u_card.Length == 0) return null;

        // Sys.GetBinarySearch receives the key, the element count, an accessor that reads element
        // i and a selector that extracts the key from an element, so the array itself is never
        // passed.
        return Sys.GetBinarySearch(cardNumber, User.u_card.Length, (int index) => 
        {
            return User.u_card[index];
        }, (obj) => 
        {
            return obj.card_no;
        });
    }

    //================================
    // ストーリーエピソード取得
    //================================
    public static UStoryEpisodeObject GetStoryEpisodeObject(int act_id, int episode_id)
    {
        // Linear scan for the first row matching both act_id and episode_id; null or empty arrays
        // give null.
        if(User.u_story_episode == null || User.u_story_episode.Length == 0) return null;
        int length = Instance.u_story_episode.Length;
        for (int i = 0; i < length; i++)
        {
            UStoryEpisodeObject item = Instance.u_story_episode[i];
            if(item.act_id == act_id && item.episode_id == episode_id) return item;
        }
        return null;
    }

    //================================
    // ストーリーエピソード取得
    //================================
    public static UStoryEventEpisodeObject GetStoryEventEpisodeObject(int act_id, int episode_id)
    {
        // The act_id parameter is compared with event_story_id and episode_id with
        // event_story_episode_id.
        if (User.u_story_event_episode == null || User.u_story_event_episode.Length == 0) return null;
        int length = Instance.u_story_event_episode.Length;
        for (int i = 0; i < length; i++)
        {
            UStoryEventEpisodeObject item = Instance.u_story_event_episode[i];
            if (item.event_story_id == act_id && 
                item.event_story_episode_id == episode_id)
            {
                return item;
            }
        }
        return null;
    }

    //================================
    // カードアルバム取得
    //================================
    public static UCardAlbumObject GetCardAlbumObject(int card_id)
    {
        // Searched by card_id with no preceding sort.
        if (User.u_card_album == null || User.u_card_album.Length == 0) return null;

        return Sys.GetBinarySearch(card_id, User.u_card_album.Length, index =>
        {
            return User.u_card_album[index];
        }, obj =>
        {
            return obj.card_id;
        });
    }

    //================================
    // カード絆ランク取得by.bloom_group_id
    //================================
    public static UCardIntimacyObject GetUCardIntimacyObject(int bloom_group_id)
    {
        // Keyed by bloom_group_id; GetIntimacy relies on this lookup to turn a card into its
        // intimacy value.
        if (User.u_card_intimacy == null || User.u_card_intimacy.Length == 0) return null;

        return Sys.GetBinarySearch(bloom_group_id, User.u_card_intimacy.Length, index =>
        {
            return User.u_card_intimacy[index];
        }, obj =>
        {
            return obj.bloom_group_id;
        });
    }

    //================================
    // プログラム情報取得
    //================================
    public static UProgramObject GetProgramObject(int program_id)
    {
        // Keyed by program_id with no preceding sort.
        if (User.u_program == null || User.u_program.Length == 0) return null;

        return Sys.GetBinarySearch<UProgramObject>(program_id, User.u_program.Length, index =>
        {
            return User.u_program[index];
        }, obj =>
        {
            return obj.program_id;
        });
    }

    //================================
    // ライブ情報取得
    //================================
    public static UProgramPerformanceObject GetProgramPerformanceObject(int program_id, int performance_id)
    {
        // Only null is tested: an empty array falls through the loop and also gives null.
        UProgramPerformanceObject[] objs = User.u_program_performance;
        if (objs == null) return null;

        int length = objs.Length;

        for (int i = 0; i < length; i++)
        {
            UProgramPerformanceObject item = objs[i];
            if(item.program_id == program_id && item.performance_id == performance_id) return item;
        }

        return null;
    }

    //================================
    // 遠征情報取得
    //================================
    public static UProgramOutingObject GetProgramOutingObject(int program_id, int outing_id)
    {
        // Same first-match scan as the performance lookup, keyed by program_id and outing_id.
        UProgramOutingObject[] objs = User.u_program_outing;
        if (objs == null) return null;

        int length = objs.Length;
        for (int i = 0; i < length; i++)
        {
            UProgramOutingObject item = objs[i];
            if (item.program_id == program_id && item.outing_id == outing_id) return item;
        }

        return null;
    }

    //================================
    // イベント遠征スポット情報取得
    //================================
    public static UEventOutingSpotObject GetEventOutingSpotObject(int event_id, int spot_id)
    {
        // First row matching both event_id and spot_id; GetEventOutingSpotList returns every row
        // of the event instead.
        UEventOutingSpotObject[] objs = User.u_event_outing_spot;
        if (objs == null) return null;

        int length = objs.Length;
        for (int i = 0; i < length; i++)
        {
            UEventOutingSpotObject item = objs[i];
            if (item.event_id == event_id && item.spot_id == spot_id) return item;
        }

        return null;
    }

    //================================
    // 通常ライブ情報取得
    //================================
    public static UProgramPerformanceObject GetProgramPerformanceObjectNormal(int program_id)
    {
        // Returns the first user row of the program whose master performance row has
        // performance_type 1; user rows of other types are skipped and scanning continues.
        UProgramPerformanceObject[] objs = User.u_program_performance;
        if (objs == null) return null;

        int length = objs.Length;
        for (int i = 0; i < length; i++)
        {
            UProgramPerformanceObject item = objs[i];
            if (item.program_id == program_id)
            {
                // Each candidate joins to master data through
                // SysMaster.GetProgramPerformanceObject with the row's own program and performance
                // ids.
                MProgramPerformanceObject m_item = SysMaster.GetProgramPerformanceObject(item.program_id, item.performance_id);
                if (m_item.performance_type == 1) return item;
            }
        }

        return null;
    }

    /// <summary>
    /// Resolves the currently shown performance or etude id of a program according to its master
    /// program_type; types outside the listed groups leave the result at 0.
    /// </summary>
    public static int Get_currentOpen_id(int program_id)
    {
        int current_id = 0;
        MProgramObject m_program = SysMaster.GetProgramObject(program_id);
        if (m_program.program_type == 1 || m_program.program_type == 2)
        {
            // For types 1 and 2, every master performance of type 1 is checked in list order and
            // each one overwrites current_id. The last such row therefore decides: its user
            // performance_id when that user row exists with showing_flag 1, otherwise 0. Example:
            // master rows A then B, with A shown and B not, gives 0.
            var m_perfomance_objects = SysMaster.GetProgramPerformanceObjectList(program_id);
            var list_count = m_perfomance_objects.Count;
            for (int i = 0; i < list_count; i++)
            {
                var m_performance = m_perfomance_objects[i];
                if (m_performance.performance_type == 1 && program_id == m_performance.program_id)
                {
                    var user = GetProgramPerformanceObject(m_performance.program_id, m_performance.performance_id);
                    if (user != null && user.showing_flag == 1)
                    {
                        current_id = user.performance_id;
                    }
                    else
                    {
                        current_id = 0;
                    }
                }
            }
        }
        else if (m_program.program_type == 3 || m_program.program_type == 4 || m_program.program_type == 6 || m_program.program_type == 7)
        {
            // Types 3, 4, 6 and 7 take the id from the first shown, unexpired user performance row
            // found by GetEventProgramObject.
            var text = GetEventProgramObject(program_id);
            if (text != null)
            {
                current_id = text.performance_id;
            }
            else
            {
                current_id = 0;
            }
        }
        else if (m_program.program_type == 5)
        {
            // Type 5 reads etude_id from GetEventEtudeProgramObject instead.
            var text = GetEventEtudeProgramObject(program_id);
            if (text != null)
            {
                current_id = text.etude_id;
            }
            else
            {
                current_id = 0;
            }
        }
        return current_id;
    }

    //================================
    // イベント用通常ライブ情報取得 表示してないやつは除外
    //================================
    public static UProgramPerformanceObject GetEventProgramObject(int programId_)
    {
        // Returns the first user performance row of the program that has showing_flag 1, a
        // non-null performance_limited_date and an expiry not earlier than AppUser.Date.
        if (User.u_program_performance == null || User.u_program_performance.Length == 0) return null;

        int length = User.u_program_performance.Length;
        for (int i = 0; i < length; i++)
        {
            UProgramPerformanceObject item = User.u_program_performance[i];
            if (item.program_id == programId_)
            {
                bool flag = item.showing_flag == 1 ? true : false;
                if (flag == true)
                {
                    string expirationDate = item.performance_limited_date;
                    // A shown row without an expiry is skipped rather than treated as open-ended,
                    // and the scan moves on to later rows.
                    if (expirationDate == null) continue;

                    DateTime expDate = SysRequest.StringToDate(expirationDate);
                    // The comparison is inclusive: a row whose expiry equals AppUser.Date is still
                    // returned.
                    if (AppUser.Date <= expDate)
                    {
                        return item;
                    }
                }
            }
        }

        return null;
    }

    // 追加シナリオ
    public static UProgramEtudeObject GetEventEtudeProgramObject(int programId_)
    {
        // Applies the shown-and-unexpired rule of GetEventProgramObject to u_program_etude, using
        // etude_limited_date.
        if (User.u_program_etude == null || User.u_program_etude.Length == 0) return null;

        int length = User.u_program_etude.Length;
        for (int i = 0; i < length; i++)
        {
            UProgramEtudeObject item = User.u_program_etude[i];
            if (item.program_id == programId_)
            {
                bool flag = item.showing_flag == 1 ? true : false;
                if (flag == true)
                {
                    string expirationDate = item.etude_limited_date;
                    if (expirationDate == null) continue;

                    DateTime expDate = SysRequest.StringToDate(expirationDate);
                    if (AppUser.Date <= expDate)
                    {
                        return item;
                    }
                }
            }
        }

        return null;
    }

    // 近隣高校対抗戦用
    public static UProgramOutingObject GetEventOutingProgramObject(int programId_)
    {
        // Applies the same rule to u_program_outing with outing_limited_date;
        // GetProgramOutingObject(int, bool) uses it while the event is still running.
        if (User.u_program_outing == null || User.u_program_outing.Length == 0) return null;

        int length = User.u_program_outing.Length;
        for (int i = 0; i < length; i++)
        {
            UProgramOutingObject item = User.u_program_outing[i];
            if (item.program_id == programId_)
            {
                bool flag = item.showing_flag == 1 ? true : false;
                if (flag == true)
                {
                    string expirationDate = item.outing_limited_date;
                    if (expirationDate == null) continue;

                    DateTime expDate = SysRequest.StringToDate(expirationDate);
                    if (AppUser.Date <= expDate)
                    {
                        return item;
                    }
                }
            }
        }

        return null;
    }

    //================================
    // 追加シナリオ取得
    //================================
    public static UProgramEtudeObject GetProgramEtudeObject(int program_id, int etude_id)
    {
        // First-match scan by program_id and etude_id; Get_currentOpen_id uses the shown-row
        // variant instead.
        UProgramEtudeObject[] objs = User.u_program_etude;
        if (objs == null) return null;

        int length = objs.Length;
        for (int i = 0; i < length; i++)
        {
            UProgramEtudeObject item = objs[i];
            if (item.program_id == program_id && item.etude_id == etude_id) return item;
        }
        return null;
    }

    //====
    // カミーポ博覧会情報
    public static List<UEventKameponObject> GetEventKameponObjectList( int eventId_, Sys.KameponBox kameponBox_ )
    {
        // Null or empty u_event_kamepon gives null rather than an empty list, so callers must
        // handle both null and an empty result when no row matches.
        if (Instance.u_event_kamepon == null || Instance.u_event_kamepon.Length == 0) return null;

        // The box colour is first turned into a box type, which depends on whether boxes A, B and
        // C are all complete for this event.
        Sys.KameponType kameponType = GetEventKameponType( eventId_, kameponBox_ );
        List<UEventKameponObject> res = new List<UEventKameponObject>();
        for ( int i = 0, max = Instance.u_event_kamepon.Length; i < max; i++ )
        {
            UEventKameponObject item = Instance.u_event_kamepon[i];
            if ( eventId_ == item.event_id && (int)kameponType == item.kamepon_type )
            {
                res.Add( item );
            }
        }
        return res;
    }

    // カミーポ博覧会情報
    public static List<UEventKameponSheetObject> GetEventKameponSheetObjectList( int eventId_, Sys.KameponBox kameponBox_ )
    {
        // Same filtering over the sheet rows; GetMaxGachaCount sums the count of the rows returned
        // here.
        if (Instance.u_event_kamepon_sheet == null || Instance.u_event_kamepon_sheet.Length == 0) return null;

        Sys.KameponType kameponType = GetEventKameponType( eventId_, kameponBox_ );
        List<UEventKameponSheetObject> res = new List<UEventKameponSheetObject>();
        for (int i = 0, max = Instance.u_event_kamepon_sheet.Length; i < max; i++ )
        {
            UEventKameponSheetObject item = Instance.u_event_kamepon_sheet[i]; 
            if ( eventId_ == item.event_id && (int)kameponType == item.kamepon_type )
            {
                res.Add( item );
            }
        }
        return res;
    }

    // ガチャの種類取得
    public static Sys.KameponType GetEventKameponType( int eventId_, Sys.KameponBox kameponBox_ )
    {
        // Box colours other than Red, Blue and Yellow leave None in both branches.
        Sys.KameponType kameponType = Sys.KameponType.None;
        // Boxes D, E and F replace A, B and C for the same colours only once all three first boxes
        // pass BoxCompleteCheck. Example: with A and B complete but C not yet, Blue still maps to
        // BoxB.
        if (BoxCompleteCheck(eventId_, Sys.KameponType.BoxA) &&
            BoxCompleteCheck(eventId_, Sys.KameponType.BoxB) &&
            BoxCompleteCheck(eventId_, Sys.KameponType.BoxC))
        {
            switch ( kameponBox_ )
            {
                case Sys.KameponBox.Red:    kameponType = Sys.KameponType.BoxD; break;
                case Sys.KameponBox.Blue:   kameponType = Sys.KameponType.BoxE; break;
                case Sys.KameponBox.Yellow: kameponType = Sys.KameponType.BoxF; break;
            }
        }
        else
        {
            switch ( kameponBox_ )
            {
                case Sys.KameponBox.Red:    kameponType = Sys.KameponType.BoxA; break;
                case Sys.KameponBox.Blue:   kameponType = Sys.KameponType.BoxB; break;
                case Sys.KameponBox.Yellow: kameponType = Sys.KameponType.BoxC; break;
            }
        }

        return kameponType;
    }

    // カミーポガチャに必要なポイント
    public static long GetEventKameponConsumePoint( MEventKameponObject masterObj_, List<UEventKameponObject> userObj_, int eventId_, Sys.KameponBox kameponBox_, bool single_ )
    {
        // Returns either the per-play cost (single_ true) or the bulk cost from GetConsumePt, both
        // derived from consume_once.
        int single = masterObj_.consume_once;

        int consumePt;
        consumePt = GetConsumePt(eventId_, single, kameponBox_);

        // In looping boxes the per-play cost rises by add_point for each loop past the first, and
        // the loop count is read from the first user row only. Example: consume_once 100,
        // add_point 50 and loop_count 3 give 100 + 50 × 2 = 200, and the bulk cost is recomputed
        // from 200.
        if (masterObj_.loop_flag == 1)
        {
            if (userObj_ != null &&
                userObj_.Count > 0 &&
                userObj_[0].loop_count > 1)
            {
                int loopCnt = userObj_[0].loop_count - 1;
                single += masterObj_.add_point * loopCnt;

                consumePt = GetConsumePt(eventId_, single, kameponBox_);
            }
        }

        // Caps keep the values within 9999999 for one play and 99999999 for the bulk cost; the
        // bulk value is capped after it was computed from the uncapped single price.
        if (single >= 9999999)
        {
            single = 9999999;
        }

        if (consumePt >= 99999999)
        {
            consumePt = 99999999;
        }

        if (single_ == true)
        {
            return single;
        }
        else
        {
            return consumePt;
        }


    }

    // Get consumePt
    private static int GetConsumePt(int eventId_, int oncePt_, Sys.KameponBox kameponBox_)
    {
        // Bulk cost is the number of plays times the per-play cost. The number of plays is what
        // the remaining event point affords, limited by the plays already made on this box, then
        // by 10, and finally raised to at least 2.
        int consumePt;
        var remainingEventPoint = GetRemainingEventPoint(eventId_);

        // Integer division drops any remainder. Example: 750 remaining points at 100 per play
        // gives 7.
        long getRate = remainingEventPoint / oncePt_;

        var playGachaCount = GetPlayGachaCount(eventId_, kameponBox_);
        // Example continued: with 4 plays recorded by GetPlayGachaCount, 7 drops to 4 and the bulk
        // cost becomes 400. With only 50 points the rate starts at 0, the floor lifts it to 2, and
        // the cost is 200.
        if (getRate > playGachaCount)
        {
            getRate = playGachaCount;
        }

        if (getRate > 10)
        {
            getRate = 10;
        }

        // 1回もガチャをしていない状態の場合ダブル箱相当の金額にしないといけないため
        if (getRate < 2)
        {
            getRate = 2;
        }

        // 計算
        consumePt = (int)((int)getRate * oncePt_);

        return consumePt;
    }

    

    // シートが揃っているか
    public static bool BoxCompleteCheck( int eventId_, Sys.KameponType kameponType_)
    {
        // Returns true only when at least one row of this event and box type exists and none of
        // those rows has complete_flag 0; no matching row gives false.
        var details = Instance.u_event_kamepon;

        bool result = false;
        for (int i = 0, max = details.Length; i < max; i++)
        {
            var detai = details[i];
            if (eventId_ == detai.event_id && (int)kameponType_ == detai.kamepon_type)
            {
                // The first incomplete row ends the scan with false, even if earlier rows were
                // complete.
                if (detai.complete_flag == 0)
                {
                    result = false;
                    break;
                }
                result = true;
            }
        }

        return result;
    }



    //====
    // アイテム情報取得
    //
    public static UItemObject GetItemObject(int item_id)
    {
        if (User.u_item == null || User.u_item.Length == 0) return null;

        // Sorts the shared u_item array in place by item_id before the search, so the lookup sees
        // ascending ids and the stored array stays in that order afterwards.
        Array.Sort(User.u_item, (UItemObject a, UItemObject b) => { return a.item_id - b.item_id; });
        return Sys.GetBinarySearch(item_id, User.u_item.Length, index =>
        {
            return User.u_item[index];
        }, obj =>
        {
            return obj.item_id;
        });
    }

    /// <summary>
    /// LP回復アイテムをユーザデータから取得
    /// </summary>
    public static List<UItemObject> GetLpItemList()
    {
        return getItemList(Sys.ItemEffectType.LP);
    }

    /// <summary>
    /// スキルポイント回復アイテムをユーザデータから取得
    /// </summary>
    public static List<UItemObject> GetSpItemList()
    {
        return getItemList(Sys.ItemEffectType.SP);
    }

    /// <summary>
    /// EXP counterpart of the LP and SP lists, with the same filtering rules.
    /// </summary>
    public static List<UItemObject> GetEXPItemList()
    {
        return getItemList(Sys.ItemEffectType.EXP);
    }

    /// <summary>
    /// Lists consumable items whose master effect_type equals effectType and that have not expired;
    /// each row costs one SysMaster.GetItemObject lookup.
    /// </summary>
    public static List<UItemObject> getItemList(Sys.ItemEffectType effectType)
    {
        UItemObject[] itemObjectList = User.u_item;

        // Unlike the card list builders below, having no items gives null instead of an empty
        // list.
        if (null == itemObjectList || 0 == itemObjectList.Length)
        {
            // アイテム情報なし
            return null;
        }

        List<UItemObject> spItemList = new List<UItemObject>();
        int itemObjectMax = itemObjectList.Length;
        for (int itemObjectNum = 0; itemObjectNum < itemObjectMax; itemObjectNum++)
        {
            UItemObject itemObject = itemObjectList[itemObjectNum];
            int itemID = itemObject.item_id;
            MItemObject mItemObject = SysMaster.GetItemObject(itemID);

            Sys.ItemCategory itemCategory = (Sys.ItemCategory)mItemObject.item_category;
            Sys.ItemEffectType itemEffectType = (Sys.ItemEffectType)mItemObject.effect_type;
            if (itemCategory == Sys.ItemCategory.Consume && itemEffectType == effectType)
            {
                // A null consume_date means no expiry. Otherwise the item is kept only while
                // AppUser.Date is strictly earlier, so an item whose consume_date equals the
                // current date is dropped. The program expiry checks above use an inclusive
                // comparison instead.
                if (itemObject.consume_date != null)
                {
                    DateTime consumeDate = SysRequest.StringToDate(itemObject.consume_date);
                    if (AppUser.Date < consumeDate)
                    {
                        spItemList.Add(itemObject);
                    }
                }
                else
                {
                    spItemList.Add(itemObject);
                }
            }
        }

        return spItemList;
    }


    /// <summary>
    /// サポートカード一覧の作成
    /// </summary>
    public static List<UCardObject> GetOthersList()
    {
        // Walks every owned card, joins the card master and then the character master, and keeps
        // cards whose chara_type is one of the three support types. No cards gives an empty list,
        // not null.
        List<UCardObject> userCardList = new List<UCardObject>();

        UCardObject[] userCardData = User.u_card;
        if (null == User.u_card || 0 == User.u_card.Length)
        {
            // カード情報なし
            return userCardList;
        }

        int cardLength = userCardData.Length;
        for (int cardLoop = 0; cardLoop < cardLength; cardLoop++)
        {
            UCardObject userCardObject = userCardData[cardLoop];
            MCardObject masterCardObject = SysMaster.GetCardObject(userCardObject.card_id);
            MCharaObject masterCharaObject = SysMaster.GetCharaObject(masterCardObject.chara_id);
            switch ((Sys.CharaType)masterCharaObject.chara_type)
            {
                case Sys.CharaType.ExpOthers:
                case Sys.CharaType.SkillOthers:
                case Sys.CharaType.SellOthers:
                    {
                        // サポートカード
                        userCardList.Add(userCardObject);
                        break;
                    }
            }
        }

        return userCardList;
    }

    /// <summary>
    /// メインカードのIDリストを取得
    /// </summary>
    /// <returns>メインカードのIDリスト</returns>
    public static List<UCardObject> GetMainList()
    {
        // Same card, card master and character master chain as GetOthersList, keeping only
        // chara_type Main.
        List<UCardObject> userCardList = new List<UCardObject>();

        UCardObject[] userCardData = User.u_card;
        if (null == User.u_card || 0 == User.u_card.Length)
        {
            // カード情報なし
            return userCardList;
        }

        int cardLength = userCardData.Length;
        for (int cardLoop = 0; cardLoop < cardLength; cardLoop++)
        {
            UCardObject userCardObject = userCardData[cardLoop];
            MCardObject masterCardObject = SysMaster.GetCardObject(userCardObject.card_id);
            MCharaObject masterCharaObject = SysMaster.GetCharaObject(masterCardObject.chara_id);

            // カード種別がメインカードのみにする
            if ((Sys.CharaType)masterCharaObject.chara_type == Sys.CharaType.Main)
            {
                userCardList.Add(userCardObject);
            }

        }

        return userCardList;
    }

    // 表示形態に依存しない 指定チームのカードを取得する
    public static List<UCardObject> GetTeamList(Sys.TeamType team_type)
    {
        // Filters owned cards by the team_type of their character; an empty list comes back when
        // nothing matches or no cards are owned.
        List<UCardObject> userCardList = new List<UCardObject>();

        UCardObject[] userCardData = User.u_card;
        if (null == User.u_card || 0 == User.u_card.Length)
        {
            // カード情報なし
            return userCardList;
        }

        int cardLength = userCardData.Length;
        for (int cardLoop = 0; cardLoop < cardLength; cardLoop++)
        {
            UCardObject userCardObject = userCardData[cardLoop];
            MCardObject masterCardObject = SysMaster.GetCardObject(userCardObject.card_id);
            MCharaObject masterCharaObject = SysMaster.GetCharaObject(masterCardObject.chara_id);

            // チーム指定がある場合
            if ((Sys.TeamType)masterCharaObject.team_type == team_type)
            {
                userCardList.Add(userCardObject);
            }

        }

        return userCardList;

    }

    /// <summary>
    /// 属性リストを作成
    /// ユーザーカードを持っているかは式に含めない
    /// </summary>
    public static List<UCardObject> GetAttrList(Sys.AttrType attr_type)
    {
        // Reads only the card master, not the character row, and compares its attr_type with
        // attr_type cast to int.
        List<UCardObject> userCardList = new List<UCardObject>();

        UCardObject[] userCardData = User.u_card;
        if (null == User.u_card || 0 == User.u_card.Length)
        {
            // カード情報なし
            return userCardList;
        }

        int cardLength = userCardData.Length;
        for (int cardLoop = 0; cardLoop < cardLength; cardLoop++)
        {
            UCardObject userCardObject = userCardData[cardLoop];
            MCardObject masterCardObject = SysMaster.GetCardObject(userCardObject.card_id);

            if (masterCardObject.attr_type != (int)attr_type)
            {
                userCardList.Add(userCardObject);
            }

        }

        return userCardList;
    }

    //====
    // レッスン情報取得
    //
    public static List<UProgramLessonObject> GetProgramLessonObjectList(int program_id)
    {
        // Collects the user lesson rows of one program in stored order.
        List<UProgramLessonObject> text = new List<UProgramLessonObject>();

        UProgramLessonObject[] programLessonObjects = User.u_program_lesson;
        int nCount = programLessonObjects.Length;
        if (0 == nCount)
        {
            // プログラムレッスン情報なし
            return text;
        }

        for (int nLoop = 0; nLoop < nCount; nLoop++)
        {
            UProgramLessonObject programLessonObject = programLessonObjects[nLoop];
            if (programLessonObject.program_id == program_id)
            {
                // 予約トレーニングだったら何もしない
                if(programLessonObject.program_id == 1
                    && programLessonObject.lesson_id == 100)
                {
                    continue;
                }
                text.Add(programLessonObject);
            }
        }
        return text;
    }

    /// <summary>
    /// First row matching both program_id and lesson_id; unlike the list version, the pair program
    /// 1 and lesson 100 is not excluded here.
    /// </summary>
    public static UProgramLessonObject GetProgramLessonObject(int program_id, int lesson_id)
    {
        UProgramLessonObject[] programLessonObjects = User.u_program_lesson;
        int nCount = programLessonObjects.Length;
        for (int nLoop = 0; nLoop < nCount; nLoop++)
        {
            UProgramLessonObject programLessonObject = programLessonObjects[nLoop];
            if (programLessonObject.program_id == program_id && programLessonObject.lesson_id == lesson_id)
            {
                return programLessonObject;
            }
        }
        return null;

    }



    //====
    // やることリスト
    //
    // 初心者用ミッション
    public static UTaskRookieObject GetTaskRookieObject(int task_rookie_id)
    {
        // Searched by task_rookie_id in stored order, while the daily, weekly and limited lookups
        // below sort their arrays first.
        if (User.u_task_rookie == null || User.u_task_rookie.Length == 0) return null;

        return Sys.GetBinarySearch(task_rookie_id, User.u_task_rookie.Length, index =>
        {
            return User.u_task_rookie[index];
        }, obj =>
        {
            return obj.task_rookie_id;
        });
    }

    // デイリーミッション
    public static UTaskDailyObject GetTaskDailyObject(int task_daily_id)
    {
        if (User.u_task_daily == null || User.u_task_daily.Length == 0) return null;

        // Sorts the shared daily array in place by id before each search; the weekly and limited
        // lookups repeat this pattern.
        Array.Sort(User.u_task_daily, (UTaskDailyObject a, UTaskDailyObject b) => { return a.task_daily_id - b.task_daily_id; });
        return Sys.GetBinarySearch(task_daily_id, User.u_task_daily.Length, index =>
        {
            return User.u_task_daily[index];
        }, obj =>
        {
            return obj.task_daily_id;
        });
    }

    // ウィークリーミッション
    public static UTaskWeeklyObject GetTaskWeeklyObject(int task_weekly_id)
    {
        if (User.u_task_weekly == null || User.u_task_weekly.Length == 0) return null;

        Array.Sort(User.u_task_weekly, (UTaskWeeklyObject a, UTaskWeeklyObject b) => { return a.task_weekly_id - b.task_weekly_id; });
        return Sys.GetBinarySearch(task_weekly_id, User.u_task_weekly.Length, index =>
        {
            return User.u_task_weekly[index];
        }, obj =>
        {
            return obj.task_weekly_id;
        });
    }

    // リミテッドミッション
    public static UTaskLimitedObject GetTaskLimitedObject(int task_limited_id)
    {
        if (User.u_task_limited == null || User.u_task_limited.Length == 0) return null;

        Array.Sort(User.u_task_limited, (UTaskLimitedObject a, UTaskLimitedObject b) => { return a.task_limited_id - b.task_limited_id; });
        return Sys.GetBinarySearch(task_limited_id, User.u_task_limited.Length, index =>
        {
            return User.u_task_limited[index];
        }, obj =>
        {
            return obj.task_limited_id;
        });
    }

    //====
    // タイトル情報取得
    //
    public static UTitleObject GetTitleObject(int title_id)
    {
        if (User.u_title == null || User.u_title.Length == 0) return null;

        return Sys.GetBinarySearch(title_id, User.u_title.Length, index =>
        {
            return User.u_title[index];
        }, obj =>
        {
            return obj.title_id;
        });
    }

    //====
    // 交換情報取得
    //
    public static UExchangeObject GetExchangeObject(int exchange_id)
    {
        if (User.u_exchange == null || User.u_exchange.Length == 0) return null;

        // Same in-place sort pattern as the task lookups, keyed by exchange_id.
        Array.Sort(User.u_exchange, (UExchangeObject a, UExchangeObject b) => { return a.exchange_id - b.exchange_id; });
        return Sys.GetBinarySearch(exchange_id, User.u_exchange.Length, index =>
        {
            return User.u_exchange[index];
        }, obj =>
        {
            return obj.exchange_id;
        });
    }

    //====
    // 音声マスター
    //
    public static UVoiceObject GetVoiceObject(int voice_id)
    {
        // Keyed by voice_id with no preceding sort.
        if (User.u_voice == null || User.u_voice.Length == 0) return null;

        return Sys.GetBinarySearch(voice_id, User.u_voice.Length, index =>
        {
            return User.u_voice[index];
        }, obj =>
        {
            return obj.voice_id;
        });
    }

    //====
    // ユニット情報取得
    //
    public static long?[] GetUnitArray(Sys.UnitType unitType, int deckNo)
    {
        // Dispatches to the deck builder for the unit type. Work ignores deckNo because only the
        // first workspot row is read, and an unlisted type returns null. Array lengths follow the
        // deck type: five for lesson and performance, six for favourite and two for work.
        long?[] array = null;
        switch (unitType)
        {
            case Sys.UnitType.Lesson: array = getLessonDeck(deckNo); break;
            case Sys.UnitType.Performance: array = getPerformanceDeck(deckNo); break;
            case Sys.UnitType.Favorite: array = getFavoriteDeck(deckNo); break;
            case Sys.UnitType.Work: array = getWorkDeck(); break;
        }
        return array;
    }



    //##################################################
    //#（ステータス情報）
    //##################################################

    // ダイヤ
    public static int DiamondCount
    {
        get
        {
            // Purchased and free diamonds are summed, and the total is capped at 99999. Example:
            // 90000 + 20000 returns 99999.
            int numDiamond = Instance.u_status.diamond_purchase + Instance.u_status.diamond_free;
            return ((numDiamond < 99999) ? numDiamond : 99999);
        }
    }


    // コイン
    public static int CoinCount
    {
        get
        {
            int numCoin = 0;
            // Missing user data or status reads as 0 coins instead of throwing; FriendPt follows
            // the same rule.
            if ((User != null) && (User.u_status != null))
            {
                numCoin = User.u_status.coin;
            }
            return numCoin;
        }
    }

    // 友だちポイント
    public static int FriendPt
    {
        get
        {
            int numFriendPt = 0;
            if ((User != null) && (User.u_status != null))
            {
                numFriendPt = User.u_status.friend_point;
            }
            return numFriendPt;
        }
    }

    // チケット
    // ユーザデータはu_itemの配列が更新されることはなく、item_idは固定値（マスタを見なくても利用可能）
    public static int TicketCount { get { return getTicket(13); } }

    // チケット(春)
    public static int TicketSpringCount { get { return getTicket(30); } }

    // チケット(夏)
    public static int TicketSummerCount { get { return getTicket(31); } }

    // チケット(秋)
    public static int TicketAutumnCount { get { return getTicket(32); } }

    // チケット(冬)
    public static int TicketWinterCount { get { return getTicket(33); } }

    /// <summary>
    /// Only the five ticket ids used by the properties above are looked up; any other id leaves
    /// item null and returns 0. Each lookup goes through GetItemObject and so re-sorts u_item.
    /// </summary>
    static int getTicket(int ticket_id)
    {
        UItemObject item = null;

        switch (ticket_id)
        {
            case 13: item = GetItemObject(13); break;
            case 30: item = GetItemObject(30); break;
            case 31: item = GetItemObject(31); break;
            case 32: item = GetItemObject(32); break;
            case 33: item = GetItemObject(33); break;
        }
        if (item != null) { return item.num; } else { return 0; }
    }

    // スカウトの手紙
    public static int ScoutLetterCount
    {
        get
        {
            // Owned count of the scout letter item, or 0 when the user has no row for it.
            UItemObject item = GetItemObject(41);
            if (item != null) { return item.num; } else { return 0; }
        }
    }

    // スカウトの手紙(S)
    public static int ScoutLetterS_Count
    {
        get
        {
            UItemObject item = GetItemObject(42);
            if (item != null) { return item.num; } else { return 0; }
        }
    }


    //
    // アイテム取得
    public static int GetRewardItemCount(int itemType, int? option_id)
    {
        // 所持数
        int numOwned = 0;

        // Card and Music always report 0 owned, as does any unlisted type. FreeDiamond reports
        // DiamondCount, which includes purchased diamonds and the 99999 cap.
        switch ((Sys.ItemType)itemType)
        {
            // フリーダイヤ
            case Sys.ItemType.FreeDiamond: numOwned = DiamondCount; break;

            // コイン
            case Sys.ItemType.Coin: numOwned = CoinCount; break;

            // 友だちポイント
            case Sys.ItemType.FriendPoint: numOwned = FriendPt; break;

            // カード
            case Sys.ItemType.Card: numOwned = 0; break;

            // 楽曲
            case Sys.ItemType.Music: numOwned = 0; break;

            // 他のゲーム内で使われるアイテムの数
            case Sys.ItemType.ConsumeItem:
            // For the three item-backed types, option_id carries the item id. Reading .Value on a
            // null option_id throws InvalidOperationException, so callers must pass it for these
            // types.
            case Sys.ItemType.TrainingItem:
            case Sys.ItemType.OthersItem:
                {
                    UItemObject item = GetItemObject(option_id.Value);
                    if (item != null)
                    {
                        numOwned = item.num;
                    }
                    else
                    {
                        numOwned = 0;
                    }
                }
                break;

            default:    numOwned = 0; break;
        }

        // 戻り値を返す
        return numOwned;
    }

    // カード所持数
    public static int CardCount
    {
        get
        {
            // Counts owned card rows; a null u_card reads as 0.
            return ((User.u_card != null) ? User.u_card.Length : 0);
        }
    }

    // 所持出来るカード最大数
    public static int CardCountMax { get { return Instance.u_status.card_max; } }

    // 未成年チェック
    public static bool IsMinor
    {
        get
        {
            // ユーザの誕生日取得
            string[] birthday = User.birthday.Split('-');
            // Turns the Y-M-D birthday string into a yyyymmdd integer; all three parts must parse
            // as integers or Int32.Parse throws.
            int birthdayValue = Int32.Parse(birthday[0]) * 10000 + Int32.Parse(birthday[1]) * 100 + Int32.Parse(birthday[2]);

            // サーバーの現在日時
            DateTime dateTime = AppUser.Date;
            // Example: birthday 2000-05-10 gives 20000510. On 2020-05-09 the difference 199999
            // divides to 19, a minor; on 2020-05-10 the difference 200000 gives 20, not a minor.
            // Month and day only matter through whether they push the difference across the next
            // multiple of 10000.
            int dateTimeValue = dateTime.Year * 10000 + dateTime.Month * 100 + dateTime.Day;

            // 年齢は、現在日付から誕生日を引いて、下4桁が0以上ということ
            int age = (dateTimeValue - birthdayValue) / 10000;

            // チュートリアルでは誕生日設定がないため、初期値になっている
            // ため、20才以上のチェックになってしまいます。
            return (age < 20);
        }
    }

    // 友だち上限数取得
    public static int FrinedCountMax { get { return SysMaster.GetPlayerRankObject(AppUser.Rank).friend_max; } }

    // 次のランクアップに必要な経験値
    public static long NeedEXP
    {
        get
        {
            // Below the top rank, the result is the next rank's exp threshold minus player_exp. At
            // the top rank there is no next row, so the last step's width, exp[max] − exp[max−1],
            // is reused as a virtual next step. Example: thresholds 9000 and 10000 with player_exp
            // 10400 give 1000 − 400 = 600.
            if (AppUser.Rank == AppUser.RankMax)
            {
                // プレイヤーランクが最大値だった場合
                MPlayerRankObject mData = SysMaster.GetPlayerRankObject(AppUser.RankMax);
                MPlayerRankObject mDataBefore = SysMaster.GetPlayerRankObject(AppUser.RankMax - 1);

                long rankMaxNeedExp = mData.exp - mDataBefore.exp;
                long getExp = Instance.u_status.player_exp - mData.exp;
                return rankMaxNeedExp - getExp;
            }
            else
            {
                MPlayerRankObject mData3 = SysMaster.GetPlayerRankObject(AppUser.Rank + 1);
                return mData3.exp - Instance.u_status.player_exp;
            }
        }
    }

    // EXPゲージのfillAmount値
    public static float ExpFillAmount
    {
        get
        {
            // Fraction of the current rank step already earned. Example below the top: threshold
            // 1000, next 1500 and player_exp 1200 give 200 / 500 = 0.4. At the top rank the same
            // virtual step as NeedEXP is used, so 10400 against 9000 and 10000 also gives 0.4.
            if (AppUser.Rank == AppUser.RankMax)
            {
                // プレイヤーランクが最大値だった場合
                MPlayerRankObject mData = SysMaster.GetPlayerRankObject(AppUser.RankMax);
                MPlayerRankObject mDataBefore = SysMaster.GetPlayerRankObject(AppUser.RankMax - 1);

                long rankMaxNeedExp = mData.exp - mDataBefore.exp;
                long getExp = Instance.u_status.player_exp - mData.exp;
                return (float)((double)getExp / (double)rankMaxNeedExp);
            }
            else
            {
                MPlayerRankObject mData1 = SysMaster.GetPlayerRankObject(AppUser.Rank);
                MPlayerRankObject mData2 = SysMaster.GetPlayerRankObject(AppUser.Rank + 1);
                if (Instance != null)
                {
                    long needExp = mData2.exp - mData1.exp;
                    long getExp = Instance.u_status.player_exp - mData1.exp;
                    return (float)((double)getExp / (double)needExp);
                }
            }

            return 0.0f;
        }
    }

    // 任意の獲得経験値で何回ランクアップするか
    public static int GetRankUpNum(int getEXP)
    {
        // Counts how many rank thresholds the player would pass with getEXP more experience, never
        // more than the ranks left before the maximum.
        int retRankUp = 0;

        int nowRank = AppUser.Rank;
        int maxRank = AppUser.RankMax;
        int difference = maxRank - nowRank;

        if (!(difference == 0))
        {
            for( int i = 0; i < difference; ++i)
            {
                if (i == 0)
                {
                    // The first step uses NeedEXP; each later step compares player_exp + getEXP
                    // with the absolute threshold of rank nowRank + 1 + i. Example: rank 10 at
                    // 1200 exp, thresholds 1500, 2000 and 2600 for ranks 11 to 13, getEXP 900.
                    // Then 300 ≤ 900 counts one, 2100 ≥ 2000 counts two, and 2100 < 2600 stops,
                    // giving 2.
                    if (NeedEXP > getEXP)
                    {
                        // ランクアップしない
                        break;
                    }
                    else
                    {
                        ++retRankUp;
                        continue;
                    }
                }

                long needExp = Instance.u_status.player_exp + (long)getEXP;

                // ランクアップ後の経験値
                long targetRankEXP = SysMaster.GetPlayerRankObject(nowRank + 1 + i).exp;

                if (needExp < targetRankEXP)
                {
                    break;
                }
                else
                {
                    ++retRankUp;
                }
            }
        }

        return retRankUp;
    }

    //================================
    // レッスンデッキ
    //================================
    private static long?[] getLessonDeck(int deck_no)
    {
        // The five slots hold card_no_1 to card_no_5 of the lesson deck; only the first five rows
        // of u_deck_lesson are compared with deck_no.
        int array_size = 5;
        long?[] unitIDTbl = new long?[array_size];

        UDeckLessonObject[] objs = User.u_deck_lesson;
        if (objs == null || objs.Length == 0) return null;

        UDeckLessonObject deck_obj = null;
        for (int i = 0; i < 5; ++i)
        {
            UDeckLessonObject item = objs[i];
            if (deck_no == item.deck_no)
            {
                deck_obj = item;
                break;
            }
        }

		unitIDTbl[0] = deck_obj.card_no_1;
		unitIDTbl[1] = deck_obj.card_no_2;
		unitIDTbl[2] = deck_obj.card_no_3;
		unitIDTbl[3] = deck_obj.card_no_4;
		unitIDTbl[4] = deck_obj.card_no_5;

        return unitIDTbl;
    }

    //================================
    // ライブデッキ
    //================================
    private static long?[] getPerformanceDeck(int deck_no)
    {
        // Unlike the lesson deck, every performance row is compared with deck_no.
        int array_size = 5;
        long?[] unitIDTbl = new long?[array_size];

        UDeckPerformanceObject[] objs = User.u_deck_performance;
        if (objs == null || objs.Length == 0) return null;

        UDeckPerformanceObject deck_obj = null;
        for (int i = 0; i < objs.Length; ++i)
        {
            UDeckPerformanceObject item = objs[i];
            if (deck_no == item.deck_no)
            {
                deck_obj = item;
                break;
            }
        }

        // 中には入る前に終了するものもあるので、見つからなかった時の処理
        if( deck_obj != null )
        {
            unitIDTbl[0] = deck_obj.card_no_1;
            unitIDTbl[1] = deck_obj.card_no_2;
            unitIDTbl[2] = deck_obj.card_no_3;
            unitIDTbl[3] = deck_obj.card_no_4;
            unitIDTbl[4] = deck_obj.card_no_5;
        }

        return unitIDTbl;
    }

    //================================
    // お気に入りデッキ
    //================================
    private static long?[] getFavoriteDeck(int deck_no)
    {
        // Six slots for the favourite deck; only the first row of u_deck_favorite is compared with
        // deck_no.
        int array_size = 6;
        long?[] unitIDTbl = new long?[array_size];

        UDeckFavoriteObject[] objs = User.u_deck_favorite;
        if (objs == null || objs.Length == 0) return null;

        UDeckFavoriteObject deck_obj = null;
        for (int i = 0; i < 1; ++i)
        {
            UDeckFavoriteObject item = objs[i];
            if (deck_no == item.deck_no)
            {
                deck_obj = item;
                break;
            }
        }

        unitIDTbl[0] = deck_obj.card_no_1;
        unitIDTbl[1] = deck_obj.card_no_2;
        unitIDTbl[2] = deck_obj.card_no_3;
        unitIDTbl[3] = deck_obj.card_no_4;
        unitIDTbl[4] = deck_obj.card_no_5;
        unitIDTbl[5] = deck_obj.card_no_6;

        return unitIDTbl;
    }

    //================================
    // バイトデッキ
    //================================
    private static long?[] getWorkDeck()
    {
        int array_size = 2;
        long?[] unitIDTbl = new long?[array_size];

        UDeckWorkspotObject[] objs = User.u_deck_workspot;
        if (objs == null || objs.Length == 0) return null;

        // Reads the first workspot row only; GetUnitArray calls this without a deck number.
        unitIDTbl[0] = objs[0].card_no_1;
        unitIDTbl[1] = objs[0].card_no_2;
        return unitIDTbl;
    }

    //================================
    // 編成中にすでに使われているかチェック
    // (チェックするデッキ番号を絞る)
    //================================
    public static int SumUnitCardCheck(long card_no, Sys.UnitType unitType, int deck_no)
    {
        // Returns the slot index at which card_no sits in the chosen deck, or -1 when the deck or
        // card is not found. For lesson and performance decks, indices 0 to 4 map to card_no_4,
        // card_no_2, card_no_1, card_no_3 and card_no_5. Favourite and work decks use field order.
        // If the same card number sits in two slots, the later check overwrites the earlier index.
        int selDeckNo = -1;
        switch (unitType)
        {
            case Sys.UnitType.Lesson:
                // Only the first five lesson rows are examined.
                for (int i = 0; i < 5; ++i)
                {
                    UDeckLessonObject deckObj = User.u_deck_lesson[i];
                    if (deckObj.deck_no == deck_no)
                    {
                        long? cardNo4 = deckObj.card_no_4;
                        if (cardNo4 == card_no && cardNo4 != null) selDeckNo = 0;

                        long? cardNo2 = deckObj.card_no_2;
                        if (cardNo2 == card_no && cardNo2 != null) selDeckNo = 1;

                        long? cardNo1 = deckObj.card_no_1;
                        if (cardNo1 == card_no && cardNo1 != null) selDeckNo = 2;

                        long? cardNo3 = deckObj.card_no_3;
                        if (cardNo3 == card_no && cardNo3 != null) selDeckNo = 3;

                        long? cardNo5 = deckObj.card_no_5;
                        if (cardNo5 == card_no && cardNo5 != null) selDeckNo = 4;

                        break;
                    }
                }
                break;

            case Sys.UnitType.Performance:
                // Only the first six performance rows are examined.
                for (int i = 0; i < 6; ++i)
                {
                    UDeckPerformanceObject deckObj = User.u_deck_performance[i];
                    if (deckObj.deck_no == deck_no)
                    {
                        long? cardNo4 = deckObj.card_no_4;
                        if (cardNo4 == card_no && cardNo4 != null) selDeckNo = 0;

                        long? cardNo2 = deckObj.card_no_2;
                        if (cardNo2 == card_no && cardNo2 != null) selDeckNo = 1;

                        long? cardNo1 = deckObj.card_no_1;
                        if (cardNo1 == card_no && cardNo1 != null) selDeckNo = 2;

                        long? cardNo3 = deckObj.card_no_3;
                        if (cardNo3 == card_no && cardNo3 != null) selDeckNo = 3;

                        long? cardNo5 = deckObj.card_no_5;
                        if (cardNo5 == card_no && cardNo5 != null) selDeckNo = 4;

                        break;
                    }
                }
                break;

            case Sys.UnitType.Favorite:
                for (int i = 0; i < 1; ++i)
                {
                    UDeckFavoriteObject deckObj = User.u_deck_favorite[i];
                    if (deckObj.deck_no == deck_no)
                    {
                        // In C#, comparing a null long? with card_no is false, so the extra null
                        // checks on the other slots do not change the result.
                        if (deckObj.card_no_1 == card_no) selDeckNo = 0;

                        long? cardNo2 = deckObj.card_no_2;
                        if (cardNo2 == card_no && cardNo2 != null) selDeckNo = 1;

                        long? cardNo3 = deckObj.card_no_3;
                        if (cardNo3 == card_no && cardNo3 != null) selDeckNo = 2;

                        long? cardNo4 = deckObj.card_no_4;
                        if (cardNo4 == card_no && cardNo4 != null) selDeckNo = 3;

                        long? cardNo5 = deckObj.card_no_5;
                        if (cardNo5 == card_no && cardNo5 != null) selDeckNo = 4;

                        long? cardNo6 = deckObj.card_no_6;
                        if (cardNo6 == card_no && cardNo6 != null) selDeckNo = 5;

                        break;
                    }
                }
                break;

            case Sys.UnitType.Work:
                for (int i = 0; i < 1; ++i)
                {
                    UDeckWorkspotObject deckObj = User.u_deck_workspot[i];
                    if (deckObj.deck_no == deck_no)
                    {
                        if (deckObj.card_no_1 == card_no) selDeckNo = 0;
                        if (deckObj.card_no_2 == card_no) selDeckNo = 1;
                        break;
                    }
                }
                break;
        }

        return selDeckNo;
    }

    //================================
    // カードの育成進行ゲージ値取得
    //================================
    public static float CardNextLevelGauge(UCardObject u_card, int addLevel = 0, uint addTotalExp = 0)
    {
        // Returns how far the card has moved through its current level as a fraction, or 0 once
        // card_level reaches the master maximum. addLevel and addTotalExp let callers preview a
        // level and an exp total that are not stored yet.
        float ret = 0;
        
        // カードマスターから最大値を取得
        MCardObject mCardObj = SysMaster.GetCardObject(u_card.card_id);
        int levelMax = SysMaster.GetCardMaxLevel(u_card.card_id);

        // Lvが最大だったら0を返す
        if (u_card.card_level >= levelMax)
        {
            return 0;
        }

        int nBeforeLvExp, nNextLvExp;
        // The maximum test above uses the stored card_level, while the gauge uses card_level +
        // addLevel.
        int nLv = u_card.card_level + addLevel;
        int nRarity = mCardObj.rarity;
        uint total_exp;

        // Lvアップ必要経験値取得
        System.Func<int, int, int> GetNeedLvUpExp = (rarity, level) =>
        {
            int exp = 0;

            // Both coefficients are indexed by the master rarity, so rarity must be a valid index
            // into these arrays.
            int basic_val = Comm.ApiCommManager.Instance.DataStoreReader.lowData.card.param.levelup_exp.basic_val[rarity];
            int level_coefficient = Comm.ApiCommManager.Instance.DataStoreReader.lowData.card.param.levelup_exp.level_coefficient[rarity];
            // Cumulative exp to reach level L is the sum over levels 2 to L of basic_val +
            // level_coefficient × level. Example: basic_val 10 and coefficient 2 give 14 + 16 = 30
            // for level 3, and 30 + 18 = 48 for level 4.
            for (int iLv = 2; iLv <= level; ++iLv)
            {
                exp += basic_val + (level_coefficient * iLv);
            }

            return exp;
        };

        // 前のレベルまでの経験値
        nBeforeLvExp = GetNeedLvUpExp(nRarity, nLv);
        // 次のレベルまでの経験値
        nNextLvExp = GetNeedLvUpExp(nRarity, nLv + 1);

        // Both branches give the same value when addTotalExp is 0; card_exp is used as the total
        // accumulated exp, not exp within the level.
        if (addTotalExp.Equals(0))
            total_exp = u_card.card_exp;
        else
            total_exp = u_card.card_exp + addTotalExp;

        // Example continued: card_exp 40 at level 3 gives (40 − 30) / (48 − 30) ≈ 0.56.
        ret = (float)(total_exp - nBeforeLvExp) / (float)(nNextLvExp - nBeforeLvExp);

        return ret;
    }

    //================================
    // リンクスキルで発生するパラメーターの情報取得
    //================================
    public class SkillParamator
    {
        /// <summary>
        /// 0 for normal link skills; for event skills, the event_type of the program's
        /// MEventObject, or 0 when no event row exists.
        /// </summary>
        public int eventType;
        public LinkSkillType linkSkillType;
        public int skillLinkId;
        /// <summary>
        /// Set only for normal link skills; getLinkSkillParamator uses it to keep one entry per
        /// group.
        /// </summary>
        public int? skillLinkGroupId;
        public int skillLinkName_id;
        public int skillLinkExplanation_id;
        /// <summary>
        /// Section from the skill data for normal skills; event skills leave it at 0.
        /// </summary>
        public int skillLinkSection;
        /// <summary>
        /// Bonus values are copied unchanged from the skill data, and normal-skill deduplication
        /// compares them field by field.
        /// </summary>
        public double comedy;
        public double action;
        public double serious;
        /// <summary>
        /// Set only for event skills, from the special master's ed_date.
        /// </summary>
        public string ed_date;
    }
    /// <summary>
    /// Distinguishes the two lists that GetLinkSkillParamator merges.
    /// </summary>
    public enum LinkSkillType
    {
        Normal,
        Event
    };

    /// <summary>
    /// One required pairing of a character and a section; section 0 accepts any section of that
    /// character.
    /// </summary>
    private class linkSkillChr
    {
        public int chrId;
        public int sectionId;

        public linkSkillChr(int chrid_, int sectionid_)
        {
            this.chrId = chrid_;
            this.sectionId = sectionid_;
        }
    }

    //================================
    // リンクスキルで発生するパラメーターの情報取得
    //================================
    public static List<SkillParamator> GetLinkSkillParamator(int unitNo_, List<SkillLinkData> skillLinkDataList_, List<SkillEventData> skillEventDataList_ = null)
    {
        // Converts the performance deck's card numbers into card ids, skipping empty slots, then
        // delegates to the list overload with no program filter.
        List<int> cardIdList = new List<int>();
        long?[] pUnit = SysUser.GetUnitArray(Sys.UnitType.Performance, unitNo_);

        for (int i = 0; i < pUnit.Length; i++)
        {
            long? unitCardId = pUnit[i];
            if (unitCardId != null)
            {
                // Each card number must resolve through GetCardObject; the skill checks use the
                // master card id.
                cardIdList.Add(GetCardObject((long)unitCardId).card_id);
            }
        }

        return GetLinkSkillParamator(cardIdList, skillLinkDataList_, skillEventDataList_);
    }

    // 全部突っ込んでね
    public static List<SkillParamator> GetLinkSkillParamator(List<int> cardIdList_, List<SkillLinkData> skillLinkDataList_, List<SkillEventData> skillEventDataList_, int? programId = null)
    {
        // Both lists are built from the same card ids; only the event list honours programId.
        List<SkillParamator> normalLinkSkillList = getLinkSkillParamator(cardIdList_, skillLinkDataList_);
        List<SkillParamator> eventLinkSkillList = getEventLinkSkillParamator(cardIdList_, skillEventDataList_, programId);

        List<SkillParamator> linkSkillList = new List<SkillParamator>();
        // イベントスキル優先だからNormalを後にしてる
        if (eventLinkSkillList != null && eventLinkSkillList.Count > 0) linkSkillList.AddRange(eventLinkSkillList);
        if (normalLinkSkillList != null && normalLinkSkillList.Count > 0) linkSkillList.AddRange(normalLinkSkillList);

        return linkSkillList;
    }

    // 通常リンクスキル適用チェック
    private static List<SkillParamator> getLinkSkillParamator(List<int> cardIdList_, List<SkillLinkData> skillLinkDataList_)
    {
        // Parallel lists: index j of tempUnitChr and tempUnitCardChar describes the same unit
        // card, and cards missing from the master are left out of both.
        List<int> tempUnitChr = new List<int>();
        List<int> tempUnitCardChar = new List<int>();
        List<SkillParamator> retList = new List<SkillParamator>();
        if (skillLinkDataList_ == null) return retList;

        // ユニットに入っているカードの情報取得
        for (int ij = 0; ij < cardIdList_.Count; ij++)
        {

            MCardObject card = SysMaster.GetCardObject(cardIdList_[ij]);

            if (card != null)
            {
                tempUnitChr.Add(card.chara_id);         // キャラID
                tempUnitCardChar.Add(card.card_id);     // カードID
            }
        }

        // リンクスキルのリストをチェックして適用するか?
        int normaLinkskLength = skillLinkDataList_.Count;
        for (int i = 0; i < normaLinkskLength; i++)
        {
            // リンクスキル取得
            SkillLinkData skillLinkdata = skillLinkDataList_[i];

            // リンクスキルの適用開始か期間前だったらスキップする。
            if (skillLinkdata.mOpDateTime.Length > 0
                && SysRequest.StringToDate(skillLinkdata.mOpDateTime) > SysRequest.LastRequestDate())
            {
                // A non-empty mOpDateTime later than SysRequest.LastRequestDate() means the link
                // is not active yet; an empty string means there is no start limit.
                continue;
            }
            // キャラID, セクションIDの必要な組合せのリストを作成
            List<linkSkillChr> skillLinkChrList = new List<linkSkillChr>();

            // ターゲットチェックと同時にリスト作成
            if (skillLinkdata.mTartget1 > 0)
            {
                // Targets with id 0 or less are ignored. A link whose six targets are all unused
                // therefore starts with an empty list and applies to any unit.
                skillLinkChrList.Add(new linkSkillChr(skillLinkdata.mTartget1, skillLinkdata.mTartget1Section));
            }

            if (skillLinkdata.mTartget2 > 0)
            {
                skillLinkChrList.Add(new linkSkillChr(skillLinkdata.mTartget2, skillLinkdata.mTartget2Section));
            }

            if (skillLinkdata.mTartget3 > 0)
            {
                skillLinkChrList.Add(new linkSkillChr(skillLinkdata.mTartget3, skillLinkdata.mTartget3Section));
            }

            if (skillLinkdata.mTartget4 > 0)
            {
                skillLinkChrList.Add(new linkSkillChr(skillLinkdata.mTartget4, skillLinkdata.mTartget4Section));
            }

            if (skillLinkdata.mTartget5 > 0)
            {
                skillLinkChrList.Add(new linkSkillChr(skillLinkdata.mTartget5, skillLinkdata.mTartget5Section));
            }

            if (skillLinkdata.mTartget6 > 0)
            {
                skillLinkChrList.Add(new linkSkillChr(skillLinkdata.mTartget6, skillLinkdata.mTartget6Section));
            }

            // ユニット情報に対して、リストをチェック
            for (int j = 0; j < tempUnitChr.Count; j++)
            {
                // Each unit card consumes at most one requirement: the first pending entry with
                // the same character and a matching section. Example: targets (chara 5, any
                // section) and (chara 5, section 2) with one chara-5 card in section 2 remove only
                // the first entry. The link then needs a second chara-5 card to apply.
                int card_id = tempUnitCardChar[j];
                int chr_id = tempUnitChr[j];

                for (int k = 0; k < skillLinkChrList.Count; k++)
                {
                    linkSkillChr chk_chr = skillLinkChrList[k];

                    if (chr_id == chk_chr.chrId)
                    {
                        MCardObject m_card = SysMaster.GetCardObject(card_id);
                        if (chk_chr.sectionId == 0 || chk_chr.sectionId == m_card.section_id)
                        {
                            // The break right after Remove ends the inner loop, so the shifted
                            // list is not indexed again.
                            skillLinkChrList.Remove(chk_chr);
                            break;
                        }
                    }
                }
            }

            // 予定キャラが見つからなかったら適用
            if (skillLinkChrList.Count == 0)
            {
                // App.Assert reports a missing master row; the fields below then read from
                // m_SkillLink.
                MSkillLinkObject m_SkillLink = SysMaster.GetSkillLinkObject(skillLinkDataList_[i].mSkillLinkID);
                App.Assert(m_SkillLink != null, "マスターのリンクスキルが設定されていません" );

                SkillParamator sparam = new SkillParamator();
                sparam.eventType = 0;       // イベントリンクじゃないよ
                sparam.linkSkillType = SysUser.LinkSkillType.Normal;
                sparam.skillLinkId = m_SkillLink.skill_link_id;
                sparam.skillLinkGroupId = skillLinkdata.mSkillLinkGroupID;
                sparam.skillLinkName_id = m_SkillLink.skill_link_name_id;
                sparam.skillLinkExplanation_id = m_SkillLink.skill_link_explanation_id;
                sparam.skillLinkSection = skillLinkDataList_[i].mSection;
                sparam.comedy = skillLinkDataList_[i].mComedy;
                sparam.action = skillLinkDataList_[i].mAction;
                sparam.serious = skillLinkDataList_[i].mSerious;

                // グループIDが既存の物と同じだった場合だけ、新しいほうを優先とする
                bool addFlag = true;
                // Only the first earlier entry with an equal skillLinkGroupId is compared, and two
                // null group ids count as equal. The new entry replaces it when any one of comedy,
                // action or serious is larger, not the total. Example: kept (1, 2, 3) and new (0,
                // 5, 0) replace because 2 < 5, while a new (1, 2, 3) keeps the old entry.
                int uHas = retList.Count;
                for( int iHas = 0; iHas < uHas; ++iHas )
                {
                    SkillParamator elm = retList[iHas];
                    if(elm.skillLinkGroupId != sparam.skillLinkGroupId )
                    {
                        continue;
                    }

                    // リンクスキル数値の比較
                    if( elm.comedy  < sparam.comedy  ||
                        elm.action  < sparam.action  ||
                        elm.serious < sparam.serious)
                    {
                        // リストに含まれるのが「小さい」条件

                        // 小さい側を削除
                        retList.Remove(elm);

                        // リストに格納
                        addFlag = true;
                    }
                    else
                    {
                        // リストに含まれるのが「大きい」条件
                        addFlag = false;
                    }
                    break;
                }

                if(addFlag)
                {
                    retList.Add(sparam);
                }
            }
        }

        return retList;
    }

    // スペシャルリンクスキル適用チェック
    private static List<SkillParamator> getEventLinkSkillParamator(List<int> cardIdList_, List<SkillEventData> skillEventDataList_, int? programId = null)
    {
        // Event links match on bloom_group_id rather than on character and section.
        List<int> tempUnitBloomIds = new List<int>();
        List<SkillParamator> retList = new List<SkillParamator>();
        if (skillEventDataList_ == null) return retList;

        // ユニットに入っているカードの情報取得
        for (int ij = 0; ij < cardIdList_.Count; ij++)
        {
            MCardObject card = SysMaster.GetCardObject(cardIdList_[ij]);

            if (card != null)
            {
                tempUnitBloomIds.Add(card.bloom_group_id); // 絆ランクID
            }
        }

        int currentTargetCnt = 0;

        // スペシャルリンクスキルのリストをチェックして適用するか?
        int specialLinkskLength = skillEventDataList_.Count;
        for (int i = 0; i < specialLinkskLength; i++)
        {
            // スペシャルリンクスキル取得
            SkillEventData skillEventData = skillEventDataList_[i];

            // Event data without a special master row is skipped.
            MSkillLinkSpecialObject m_SkillLinkSpecial = SysMaster.GetSkillLinkSpecialObject(skillEventData.mSkillEventID);
            if (m_SkillLinkSpecial == null) continue;

            // プログラムIDが指定されていて合致しない場合
            if (programId != null)
            {
                // When programId is given, specials from other programs are skipped; without a
                // programId, every program's specials are checked.
                if ((int)programId != m_SkillLinkSpecial.program_id || programId == null)
                {
                    continue;
                }
            }

            // イベントタイプ取得
            int eventType = 0;
            // The special's program_id also serves as the event id for this lookup.
            MEventObject mEventObject = SysMaster.GetEventObject(m_SkillLinkSpecial.program_id);
            if (mEventObject != null) eventType = mEventObject.event_type;

            // キャラID, セクションIDの必要な組合せのリストを作成
            List<int> skillLinkSpecialChrList = new List<int>();

            // ターゲットチェック
            if (skillEventData.mTartget1 > 0)
            {
                skillLinkSpecialChrList.Add(skillEventData.mTartget1);
            }

            if (skillEventData.mTartget2 > 0)
            {
                skillLinkSpecialChrList.Add(skillEventData.mTartget2);
            }

            if (skillEventData.mTartget3 > 0)
            {
                skillLinkSpecialChrList.Add(skillEventData.mTartget3);
            }

            if (skillEventData.mTartget4 > 0)
            {
                skillLinkSpecialChrList.Add(skillEventData.mTartget4);
            }

            if (skillEventData.mTartget5 > 0)
            {
                skillLinkSpecialChrList.Add(skillEventData.mTartget5);
            }


            if (skillEventData.mTartget6 > 0)
            {
                skillLinkSpecialChrList.Add(skillEventData.mTartget6);
            }


            // ユニット情報に対して、リストをチェック
            for (int j = 0; j < tempUnitBloomIds.Count; j++)
            {
                // Each unit card removes the first target equal to its bloom group, so two cards
                // of the same bloom group can satisfy a target that is listed twice.
                currentTargetCnt = skillLinkSpecialChrList.Count;

                for (int k = 0; k < currentTargetCnt; k++)
                {
                    if (tempUnitBloomIds[j] == skillLinkSpecialChrList[k])
                    {
                        skillLinkSpecialChrList.Remove(tempUnitBloomIds[j]);
                        break;
                    }
                }
            }

            // 対象数カウント
            currentTargetCnt = skillLinkSpecialChrList.Count;

            // Unlike normal links, there is no per-group deduplication; every satisfied special is
            // added.
            if (currentTargetCnt == 0)
            {
                SkillParamator sparam = new SkillParamator();
                sparam.eventType = eventType;               // イベントならイベントの種類
                sparam.linkSkillType = SysUser.LinkSkillType.Event;
                sparam.skillLinkId = m_SkillLinkSpecial.skill_link_special_id;
                sparam.skillLinkName_id = m_SkillLinkSpecial.skill_link_special_name_id;
                sparam.skillLinkExplanation_id = m_SkillLinkSpecial.skill_link_special_explanation_id;
                sparam.comedy = skillEventData.mComedy;
                sparam.action = skillEventData.mAction;
                sparam.serious = skillEventData.mSerious;
                sparam.ed_date = m_SkillLinkSpecial.ed_date;

                retList.Add(sparam);
            }
        }

        return retList;
    }
    
    //================================
    // ブースト効果パラメーター
    //================================
    public class BoostCardParamator
    {
        public MEventBoostCardObject boostObject;
        /// <summary>
        /// Starts false; GetBoostCardObjectList sets it when the set-boost condition holds.
        /// </summary>
        public bool effSeason;

        public BoostCardParamator(MEventBoostCardObject boostObject_)
        {
            this.boostObject = boostObject_;
            this.effSeason = false;
        }
    }

    public static List<BoostCardParamator> GetBoostCardObjectList(int unitNo_)
    {
        // Copies the whole master boost table into a list and checks the performance deck against
        // all of it.
        List<MEventBoostCardObject> bootList = new List<MEventBoostCardObject>(SysMaster.Instance.m_event_boost_card);
        return GetBoostCardObjectList(unitNo_, bootList);
    }

    //================================
    // ブースト効果パラメーター
    //================================
    public static List<BoostCardParamator> GetBoostCardObjectList(int unitNo_, List<MEventBoostCardObject> boostList)
    {
        List<BoostCardParamator> boostParamators = new List<BoostCardParamator>();

        // ブースト対象リストが無いならからのリスト返してください
        if (boostList == null || boostList.Count == 0) return boostParamators;

        // A set, so several cards of one bloom group count once toward the three-group threshold.
        HashSet<int> tempUnitBloomIds = new HashSet<int>();

        // ユニットに入っているカードの情報取得
        long?[] pUnit = SysUser.GetUnitArray(Sys.UnitType.Performance, unitNo_);

        for (int i = 0; i < pUnit.Length; i++)
        {
            long? unitCardId = pUnit[i];
            
            // 編成に登録されていれば
            if (unitCardId != null)
            {

                int card_id = GetCardObject((long)unitCardId).card_id;
                // Looks up the boost entry for this card id within the given list only.
                MEventBoostCardObject boostObject = SysMaster.GetBoostCardObject(boostList, card_id);
                
                // 編成に登録されているカードがブースト対象になってた
                if (boostObject != null)
                {
                    // Only the BestSeason and PutiSeason boost types are collected; other types
                    // produce no parameter.
                    switch ((UICardIcon.SeasonBadge)boostObject.boost_type)
                    {
                        case UICardIcon.SeasonBadge.BestSeason:
                        case UICardIcon.SeasonBadge.PutiSeason:
                            {
                                // ブースト対象カードのスプライトマーク表示関連追加
                                boostParamators.Add(new BoostCardParamator(boostObject));

                                // セットブーストを対象カードに登録
                                if(boostObject.set_flag == 1)
                                {
                                    // ブースト対象カードのボーナスリストを作成しておく
                                    MCardObject chk_mCard = SysMaster.GetCardObject(card_id);
                                    tempUnitBloomIds.Add(chk_mCard.bloom_group_id);
                                }
                             
                                break;

                            }
                    }

                }
            }
        }

        // 最低3枚からブースト効果の条件が整うので、その場合にだけ、オーナーと同じ絆グループで、
        // 効果かかるやつの針を整える
        int unitCount = tempUnitBloomIds.Count;
        // Requires at least three distinct bloom groups among cards with set_flag 1. Every
        // collected boost whose card shares one of those groups is then flagged, including boosts
        // without set_flag. Example: set cards from groups 1, 2 and 3 flag all three, plus a
        // non-set boost card of group 2. With only groups 1 and 2, nothing is flagged.
        if (unitCount >= 3)
        {
            for (int i = 0; i < boostParamators.Count; ++i)
            {
                BoostCardParamator elm = boostParamators[i];

                MCardObject targetMCard = SysMaster.GetCardObject(elm.boostObject.card_id);
                if( tempUnitBloomIds.Contains(targetMCard.bloom_group_id))
                {
                    // セットブースト効果を有効にする
                    elm.effSeason = true;
                }
            }
        }

        return boostParamators;
    }

    /// <summary>
    /// Goes from card number to owned card, master card, bloom group and intimacy row; a bloom
    /// group without a row gives 0. The intimacy lookup runs twice with the same key.
    /// </summary>
    public static int GetIntimacy(long card_no)
    {
        //================================
        // カードに対するカード絆ランク取得
        //================================
        UCardObject card = GetCardObject(card_no);
        MCardObject card_master = SysMaster.GetCardObject(card.card_id); // bloom_group_id取得用
        if (GetUCardIntimacyObject(card_master.bloom_group_id) == null)
        {
            return 0;
        }
        return GetUCardIntimacyObject(card_master.bloom_group_id).intimacy;

    }
    /// <summary>
    /// Same chain starting from a master card id, so it also works for cards the user does not own.
    /// </summary>
    public static int GetIntimacy(int card_id)
    {
        //================================
        // カードに対するカード絆ランク取得
        //================================
        MCardObject card_master = SysMaster.GetCardObject(card_id); // bloom_group_id取得用
        if (GetUCardIntimacyObject(card_master.bloom_group_id) == null)
        {
            return 0;
        }
        return GetUCardIntimacyObject(card_master.bloom_group_id).intimacy;

    }

    /// <summary>
    /// Splits an intimacy value into three 100-point gauges. When init is set, an intimacy_max of
    /// 0, 100, 200 or 300 first shows that many gauges and their bases, and any other maximum
    /// leaves visibility untouched.
    /// </summary>
    public static void SetIntimacy(int intimacy, int intimacy_max, UISprite gauge01, UISprite gauge02, UISprite gauge03, UISprite gaugeBase01, UISprite gaugeBase02, UISprite gaugeBase03, bool init = true)
    {
        if (init)
        {
            Action<bool, bool, bool> _disableObj = (_01, _02, _03) =>
            {
                gauge01.enabled = _01;
                gaugeBase01.enabled = _01;

                gauge02.enabled = _02;
                gaugeBase02.enabled = _02;

                gauge03.enabled = _03;
                gaugeBase03.enabled = _03;
            };

            if (300 == intimacy_max)
            {
                _disableObj(true, true, true);
            }
            else if (200 == intimacy_max)
            {
                _disableObj(true, true, false);
            }
            else if (100 == intimacy_max)
            {
                _disableObj(true, false, false);
            }
            else if (0 == intimacy_max)
            {
                _disableObj(false, false, false);
            }
        }

        // A full gauge switches its WidgetColorContainer to colour index 1 and any lower fill to
        // 0, when the container exists.
        Action<UISprite, float, bool> _setOneGauge = (sprite, amount, enable) =>
        {
            PrideRia.WidgetColorContainer widgetColorContainer = sprite.gameObject.GetComponent<PrideRia.WidgetColorContainer>();

            if (amount == 1f)
            {
                // ＭＡＸにいったんぜんぶ金色
                if (widgetColorContainer != null)
                {
                    widgetColorContainer.ApplyColorIndex = 1;
                }
            }
            else
            {
                if (widgetColorContainer != null)
                {
                    widgetColorContainer.ApplyColorIndex = 0;
                }

            }

            sprite.fillAmount = amount;

        };

        // 絆ゲージ値から各ゲージの量を決定する
        float cardBondlevelFloat = (float)intimacy / 100f;

        // ３本目にいってて、１００いくまでだったら
        if (2 < cardBondlevelFloat &&
            3 >= cardBondlevelFloat)
        {
            // Example: intimacy 250 gives 2.5, so gauges 1 and 2 fill and gauge 3 shows 0.5. Exact
            // boundaries fall to the lower branch: 200 gives 1, 1 and 0.
            _setOneGauge(gauge01, 1, true);
            _setOneGauge(gauge02, 1, true);
            _setOneGauge(gauge03, cardBondlevelFloat - 2, true);
        }
        // ２本目ならば
        else if (1 < cardBondlevelFloat &&
            2 >= cardBondlevelFloat)
        {
            _setOneGauge(gauge01, 1, true);
            _setOneGauge(gauge02, cardBondlevelFloat - 1, true);
            // stageLimit02は存在しないはず
            _setOneGauge(gauge03, 0, false);
        }
        // １本目
        else if (0 <= cardBondlevelFloat &&
            1 >= cardBondlevelFloat)
        {
            // Values below 0 or above 300 match no branch and leave every fill as it was.
            _setOneGauge(gauge01, cardBondlevelFloat, true);
            _setOneGauge(gauge02, 0, false);
            _setOneGauge(gauge03, 0, false);
        }

    }

    #region 絆ランク情報
    /// <summary>
    /// Shows up to two marks based on the evolution step evoNum and the bloom count from
    /// CardBloomManager. The count is read only for the user's own cards while the manager instance
    /// exists; otherwise it is 0.
    /// </summary>
    public static void SetBloom(int evoNum, int bloom_group_id, UISprite mark01, UISprite mark02, bool isMyCard = true)
    {
        PrideRia.WidgetColorContainer Widget01 = mark01.gameObject.GetComponent<PrideRia.WidgetColorContainer>();
        PrideRia.WidgetColorContainer Widget02 = mark02.gameObject.GetComponent<PrideRia.WidgetColorContainer>();

        int bloom = 0;
        if (MonoSingleton<CardBloomManager>.Instance != null && isMyCard)
        {
            bloom = MonoSingleton<CardBloomManager>.Instance.GetBloomNum(bloom_group_id);
        }

        /// 絆ランクの表示制御
        switch (evoNum)
        {
            // ☆3以上★3マーク金
            case 2:
                // Step 2 shows both marks in colour 1 and ignores the bloom count.
                if (Widget01 != null)
                {
                    Widget01.ApplyColorIndex = 1;
                }
                mark01.enabled = true;

                if (Widget02 != null)
                {
                    Widget02.ApplyColorIndex = 1;
                }
                mark02.enabled = true;
                break;

            // ☆2以上owner2枚以下がシルバー表示
            case 1:
                // Step 1 shows mark 1 in colour 1 and adds mark 2 in colour 0 only at bloom count
                // 2.
                if (Widget01 != null)
                {
                    Widget01.ApplyColorIndex = 1;
                }
                mark01.enabled = true;

                if (bloom == 2)
                {
                    if (Widget02 != null)
                    {
                        Widget02.ApplyColorIndex = 0;
                    }

                    mark02.enabled = true;
                }
                else
                {
                    mark02.enabled = false;
                }
                break;

            // 進化無しはｓｒのみ表示★無
            // 進化無しかつ駆けつけカードは表示無★無
            // 進化無しはмｒのみ表示
            case 0:
                // Step 0 shows as many colour-0 marks as the bloom count, from 0 to 2; other
                // counts hide both. Any evoNum other than 0, 1 or 2 leaves the marks unchanged.
                if (bloom == 2)
                {
                    if (Widget01 != null)
                    {
                        Widget01.ApplyColorIndex = 0;
                    }

                    mark01.enabled = true;

                    if (Widget02 != null)
                    {
                        Widget02.ApplyColorIndex = 0;
                    }

                    mark02.enabled = true;
                }
                else if (bloom == 1)
                {
                    if (Widget01 != null)
                    {
                        Widget01.ApplyColorIndex = 0;
                    }

                    mark01.enabled = true;
                    mark02.enabled = false;
                }
                else
                {
                    mark01.enabled = false;
                    mark02.enabled = false;
                }
                break;
        }

    }
    #endregion

    #region 合宿情報
    public static int GetTotalLoginCount()
    {
        // Counts calendar days from the registration date, with the time dropped, to the mypage
        // execute date, inclusive. Example: registered on the 10th at 23:00 and executed on the
        // 12th at 01:00 gives 2 days and 1 hour, so 2 + 1 = 3.
        DateTime gameStartDate = SysRequest.StringToDate(Instance.in_date);
        DateTime gameStartOnlyDate = new DateTime(gameStartDate.Year, gameStartDate.Month, gameStartDate.Day, 0, 0, 0);
        DateTime excuteDate = SysRequest.StringToDate(ApiCommManager.Instance.DataStoreReader.MypageMypage.execute_date);
        TimeSpan totalExcuteTime = excuteDate - gameStartOnlyDate;
        return totalExcuteTime.Days + 1;
    }
    #endregion
    #region イベント情報
    public static long GetEventPoint(int event_id)
    {
        long eventPoint = 0;
        if (Instance.u_event != null)
        {
            // Sorts the shared u_event array in place by event_id before the search; an event
            // without a row gives 0.
            Array.Sort(User.u_event, (UEventObject a, UEventObject b) => { return a.event_id - b.event_id; });
            UEventObject currentData =  Sys.GetBinarySearch(
                                            (long)event_id, 
                                            User.u_event.Length, 
                                            index => { return User.u_event[index]; }, 
                                            obj => { return obj.event_id; }
                                        );
            if (currentData != null) { eventPoint = currentData.event_point; }
        }

        return eventPoint;
    }

    public static long GetRemainingEventPoint(int event_id)
    {
        long eventPoint = 0;
        if (Instance.u_event != null)
        {
            Array.Sort(User.u_event, (UEventObject a, UEventObject b) => { return a.event_id - b.event_id; });
            UEventObject currentData = Sys.GetBinarySearch(
                                            (long)event_id,
                                            User.u_event.Length,
                                            index => { return User.u_event[index]; },
                                            obj => { return obj.event_id; }
                                        );
            // A null remaining_event_point also reads as 0; GetConsumePt divides this value by the
            // per-play cost.
            if (currentData != null) { eventPoint = currentData.remaining_event_point != null ? (long)currentData.remaining_event_point : 0; }
        }

        return eventPoint;
    }
    #endregion
    #region スキル情報
    /// <summary>
    /// セーブデータ上に保存されているスキル向上レベルからアドリブスキル実質レベルを取得する
    /// </summary>
    public static int GetAdlibSkillLevel(int specialtraining_)
    {
        // Example: a stored value of 0 means level 1.
        return specialtraining_ + 1;
    }
    #endregion
    #region カミーポ情報
    // カミーポヶパレードガチャ種類取得
    public static int GetMaxGachaCount(int eventId_, Sys.KameponBox kameponBox_)
    {
        // Sums count over the user sheet rows of the box type currently selected for this colour;
        // GetPlayGachaCount treats this sum as what is still left.
        List<UEventKameponSheetObject> pList = SysUser.GetEventKameponSheetObjectList(eventId_, kameponBox_);
        if (pList == null) return 0;

        int res = 0;
        for (int i = 0, max = pList.Count; i < max; i++)
        {
            res += pList[i].count;
        }
        return res;
    }

    public static int GetPlayGachaCount(int eventId_, Sys.KameponBox kameponBox_)
    {
        // Plays made equal the master total for the box minus the user sheet total. Example: a
        // master total of 30 with 22 left gives 8.
        int maxGacha    = SysMaster.GetMaxGachaCount(eventId_, kameponBox_);
        int remainGacha = SysUser.GetMaxGachaCount(eventId_, kameponBox_);
        return maxGacha - remainGacha;
    }
    #endregion
    #region ブックマークチケット情報
    public static int GetBookmarkItemCount()
    {
        int count = 0;

        // Owned count of the bookmark item, or 0 when it is absent.
        var item = SysUser.GetItemObject(15);
        if (item != null)
        {
            count = item.num;
        }

        return count;
    }
    #endregion

    #region ビーチフラッグ人気投票情報
    // ビーチフラッグで投票したキャラ情報取得
    public static List<UEventCheerPlaceObject> GetEventVoteCharaList(int eventId_)
    {
        // Filters u_event_cheer_place by event, keeping stored order; null gives an empty list.
        List<UEventCheerPlaceObject> retArray = new List<UEventCheerPlaceObject>();

        UEventCheerPlaceObject[] charaDataArray = User.u_event_cheer_place;
        if (charaDataArray == null)
        {
            return retArray;
        }

        int charaDataMax = charaDataArray.Length;
        for (int charaLoop = 0; charaLoop < charaDataMax; charaLoop++)
        {
            UEventCheerPlaceObject analysisPlaceCharaData = charaDataArray[charaLoop];
            if (analysisPlaceCharaData.event_id != eventId_)
            {
                continue;
            }

            retArray.Add(analysisPlaceCharaData);
        }

        return retArray;
    }

    // ビーチフラッグで投票したキャラ情報取得(キャラID指定)
    public static UEventCheerPlaceObject GetEventVoteChara(int eventId_, int charaId_)
    {
        // First voted row for the character, or null.
        List<UEventCheerPlaceObject> charaList = SysUser.GetEventVoteCharaList(eventId_);
        int charaListCount = charaList.Count;
        for (int charaLoop = 0; charaLoop < charaListCount; charaLoop++)
        {
            UEventCheerPlaceObject charaObject = charaList[charaLoop];
            if (charaObject.chara_id != charaId_)
            {
                continue;
            }

            return charaObject;
        }

        return null;
    }

    // 最も応援ポイントが多い人
    public static MEventCheerPlaceObject GetEventVoteFavorite(int eventId_)
    {
        List<UEventCheerPlaceObject> eventCheerCharas = SysUser.GetEventVoteCharaList(eventId_);
        // This empty check keeps getEventCheerFavorite from reading index 0 of an empty list.
        if (eventCheerCharas.Count < 1)
        {
            return null;
        }

        // 一番人気のキャラ
        UEventCheerPlaceObject favoriteChara = SysUser.getEventCheerFavorite(eventCheerCharas);

        // Maps the winning character back to its master cheer place row for the event.
        return SysMaster.GetEventVoteChara(eventId_, favoriteChara.chara_id);
    }

    // 一番人気のあるキャラ情報を取得
    static UEventCheerPlaceObject getEventCheerFavorite(List<UEventCheerPlaceObject> charas)
    {
        int charaCount = charas.Count;
        // １キャラしかない場合はそのままのルールで
        if (charaCount < 2)
        {
            return charas[0];
        }

        // 応援された順に入っているから最低値はなし
        int forward = 0;

        int favoriteLoop = forward;
        // Keeps the highest cheer_point. On a tie the current pick stays only when its up_date is
        // strictly earlier, so equal timestamps pass the lead to the later row. Example: points 5,
        // 8 and 8, with the two 8s dated day 2 then day 1, pick the last row.
        for (int loop = forward + 1; loop < charaCount; loop++)
        {
            UEventCheerPlaceObject chkChara = charas[favoriteLoop];
            UEventCheerPlaceObject elmChara = charas[loop];

            if (chkChara.cheer_point > elmChara.cheer_point)
            {
                continue;
            }

            if (chkChara.cheer_point == elmChara.cheer_point)
            {
                // up_date is parsed with DateTime.Parse, unlike the other dates here, which go
                // through SysRequest.StringToDate.
                if (System.DateTime.Parse(chkChara.up_date) < System.DateTime.Parse(elmChara.up_date))
                {
                    continue;
                }
            }

            // そのポイントの方が大きかった
            favoriteLoop = loop;
        }

        return charas[favoriteLoop];
    }
    #endregion



    // ボイス変更イベント
    public static long GetVoteEventPoint(int event_id)
    {
        long eventPoint = 0;
        if (Instance.u_cheer_point != null)
        {
            // Same sort-then-search pattern as GetEventPoint, over u_cheer_point; a null
            // cheer_point reads as 0.
            Array.Sort(User.u_cheer_point, (UCheerPointObject a, UCheerPointObject b) => { return a.event_id - b.event_id; });
            UCheerPointObject currentData = Sys.GetBinarySearch(
                                                (long)event_id,
                                                User.u_cheer_point.Length,
                                                index => { return User.u_cheer_point[index]; },
                                                obj => { return obj.event_id; }
                                            );
            if (currentData != null) { eventPoint = currentData.cheer_point != null ? (long)currentData.cheer_point : 0; }
        }

        return eventPoint;
    }

    //================================
    // 2ndストーリー情報
    //================================
    public static long GetNeedExp_2ndStory()
    {
        // ランク55以上から開錠
        if (AppUser.Rank < 55) return 0;

        // プレイヤーの獲得済み経験値
        long exp = Instance.u_status.story_exp;

        // 現在読んでいるストーリー情報取得
        UStoryEpisodeObject episodeObj = Instance.u_story_episode[Instance.u_story_episode.Length - 1];
        // The last element of u_story_episode is taken as the current episode, so the result
        // depends on that array's stored order.
        MStoryEpisodeObject currentData = SysMaster.GetStoryEpisodeObject(episodeObj.act_id, episodeObj.episode_id);

        // 次のストーリー更新値
        MStoryEpisodeObject nextData = SysMaster.GetNextStoryEpisodeObject(episodeObj.act_id, episodeObj.episode_id);
        if (nextData == null)
        {
            return 0;
        }

        // Example: story_open_value 500 and story_exp 320 give 180. No next episode gives 0, the
        // same as a rank below 55.
        long needExp = nextData.story_open_value - exp;

        return needExp;
    }
    #region マスターステータス情報
    // イベント情報所持判定
    public static UEventObject GetEventObject(int event_id)
    {
        // Linear scan, so unlike GetEventPoint it leaves u_event in its stored order.
        if (User.u_event == null || User.u_event.Length == 0) return null;

        int arrayLength = User.u_event.Length;
        for (int i = 0; i < arrayLength; ++i)
        {
            UEventObject eventInfo = User.u_event[i];
            if (eventInfo.event_id == event_id) return eventInfo;
        }

        return null;
    }

    // ぷちデレ祭イベントのポイント取得まとめちゃったよ
    public static long GetPetitEventPoint()
    {
        // プチイベントの基本情報取得
        var eventObj = SysMaster.GetPetitEventObject();

        // Returns 0 when no petit event exists in the master or the user has no row for it.
        if (eventObj == null) return 0;

        int petitEventId = eventObj.event_id;

        // プチイベントの所持ポイント取得
        var userEventObj = SysUser.GetEventObject(petitEventId);

        if (userEventObj == null) return 0;

        return userEventObj.event_point;
    }

    #endregion
    #region イベント遠征情報
    // 近高遠征スポット情報取得
    public static List<UEventOutingSpotObject> GetEventOutingSpotList(int event_id)
    {
        List<UEventOutingSpotObject> retArray = new List<UEventOutingSpotObject>();

        // Null gives an empty list; matching rows keep stored order.
        if (Instance.u_event_outing_spot == null) { return retArray; }

        int recordCount = Instance.u_event_outing_spot.Length;
        for (int recordIndex = 0; recordIndex < recordCount; recordIndex++)
        {
            UEventOutingSpotObject outingSpotIns = Instance.u_event_outing_spot[recordIndex];
            if (outingSpotIns.event_id == event_id)
            {
                retArray.Add(outingSpotIns);
            }
        }

        return retArray;
    }
    #endregion
    #region 近隣高校遠征スポット
    /// <summary>
    /// The bool argument selects this overload. After the event it returns the program's final
    /// outing row; during the event, the first shown and unexpired outing row.
    /// </summary>
    public static UProgramOutingObject GetProgramOutingObject(int programId_, bool isEventEnd)
    {
        if (isEventEnd)
        {
            return getProgramOutingObjectOnEventEnd(programId_);
        }
        else
        {
            return SysUser.GetEventOutingProgramObject(programId_);
        }
    }

    // スポットが全部クリアしたときのストーリー
    static UProgramOutingObject getProgramOutingObjectOnEventEnd(int programId_)
    {
        List<MProgramOutingObject> mProgramOutingList = SysMaster.GetProgramOutingObjectList(programId_);
        int mProgramOutingCount = mProgramOutingList.Count;
        for (int i = 0; i < mProgramOutingCount; ++i)
        {
            MProgramOutingObject mProgramOuting = mProgramOutingList[i];
            // The first master outing with outing_type 99 chooses which user row to return;
            // without such a master row the result is null.
            if (mProgramOuting.outing_type == 99)
            {
                return GetProgramOutingObject(programId_, mProgramOuting.outing_id);
            }
        }

        return null;
    }
    #endregion
    #region 近隣高校練習試合
    //================================
    // トレーニングカード情報
    //================================
    public static UEventTrainingCardObject GetEventTrainingCardObject(int event_id)
    {
        if (User.u_event_training_card == null || User.u_event_training_card.Length == 0) return null;

        // Keyed by event_id with no preceding sort.
        return Sys.GetBinarySearch(event_id, User.u_event_training_card.Length, index =>
        {
            return User.u_event_training_card[index];
        }, obj =>
        {
            return obj.event_id;
        });
    }

    //================================
    // 必要ポイント取得
    //================================
    // ゲージのfillAmount
    public static float Get_TRA_Level_fillAmount(int m_now_level, int m_max_level, int event_id, UEventTrainingCardObject u_traininig_card)
    {
        // A missing training card and the maximum level both give an empty gauge.
        if (u_traininig_card == null) return 0f;

        // MAXレベルの場合
        if (m_now_level == m_max_level) return 0f;

        // カードレベルマスター取得
        MEventCardLevelObject m_now_level_data = SysMaster.GetEventCardLevelObject(event_id, m_now_level);
        MEventCardLevelObject m_next_level_data = SysMaster.GetEventCardLevelObject(event_id, m_now_level + 1);

        // 必要ポイント計算
        long unit_need_point = m_next_level_data.point - m_now_level_data.point;

        // 差
        long unit_get_point = u_traininig_card.unit_get_point - m_now_level_data.point;

        // Example: level points 1000 and 1600 with unit_get_point 1300 give 300 / 600 = 0.5.
        float retNum = (float)unit_get_point / (float)unit_need_point;

        return retNum;
    }

    // ゲージのテキスト
    public static string Get_TRA_Level_string(int m_now_level, int m_max_level, int event_id, UEventTrainingCardObject u_traininig_card) {
        // default : 最大レベルに到達させるためにAP15.000必要！
        FixedStringAppStringDialog.ID levelMaxStringID = FixedStringAppStringDialog.ID.Di_GainText05;
        // default : 次のレベルに到達させるためにAP37.000必要！
        FixedStringAppStringDialog.ID levelNextStringID = FixedStringAppStringDialog.ID.Di_GainText02;
        // The two public variants differ only in the pair of dialog ids passed down.
        return get_TRA_Level_string(m_now_level, m_max_level, event_id, u_traininig_card, levelMaxStringID, levelNextStringID);
    }

    // ゲージのテキスト ダイジェスト結果
    public static string Get_TRA_Level_string_Digest(int m_now_level, int m_max_level, int event_id, UEventTrainingCardObject u_traininig_card) {
        // default : 最大レベルに到達！AP不足なし！
        FixedStringAppStringDialog.ID levelMaxStringID = FixedStringAppStringDialog.ID.Di_Dialog_Result_Text09;
        // default : 次のレベルまであと少～必要なAPは「15.000」
        FixedStringAppStringDialog.ID levelNextStringID = FixedStringAppStringDialog.ID.Di_Dialog_Result_Text11;
        return get_TRA_Level_string(m_now_level, m_max_level, event_id, u_traininig_card, levelMaxStringID, levelNextStringID);
    }

    static string get_TRA_Level_string(int m_now_level, int m_max_level, int event_id, UEventTrainingCardObject u_traininig_card, FixedStringAppStringDialog.ID levelMaxStringID, FixedStringAppStringDialog.ID levelNextStringID) {
        // MAXレベルの場合
        if (m_now_level == m_max_level) {
            return SysString.GetDialog(levelMaxStringID);
        }

        // カードレベルマスター取得
        MEventCardLevelObject m_now_level_data = SysMaster.GetEventCardLevelObject(event_id, m_now_level);
        MEventCardLevelObject m_next_level_data = SysMaster.GetEventCardLevelObject(event_id, m_now_level + 1);

        // 必要ポイント計算
        long unit_need_point = m_next_level_data.point - m_now_level_data.point;

        // もっち分減算
        if (u_traininig_card != null) {
            long nowLevelUnitPoint = u_traininig_card.unit_get_point - m_now_level_data.point;
            // The need reduces to next threshold minus unit_get_point; without a training card,
            // the whole step is shown. Example continued: 600 − 300 = 300 is formatted into the
            // dialog text.
            unit_need_point = unit_need_point - nowLevelUnitPoint;
        }

        // The dialog string is used as a composite format string, with the point count as argument
        // 0.
        string retStr = string.Format(SysString.GetDialog(levelNextStringID), unit_need_point);
        return retStr;
    }

    //================================
    // スペシャルトレーニング
    //================================
    // ゲージのfillAmount
    public static float Get_TRA_SpecialTra_fillAmount(UEventTrainingCardObject u_traininig_card)
    {
        // MAX特訓の場合
        if (u_traininig_card.specialtraining == 3)
        {
            // A maxed special training shows a full gauge, unlike the level gauge, which shows
            // empty at maximum.
            return 1f;
        }

        // 特訓マスター取得
        MEventCardSpecialtrainingObject m_special_training_data = SysMaster.GetEventCardSpecialtrainingObject(u_traininig_card.event_id, u_traininig_card.specialtraining);
        MEventCardSpecialtrainingObject m_next_special_training_data = SysMaster.GetEventCardSpecialtrainingObject(u_traininig_card.event_id, u_traininig_card.specialtraining + 1);

        // 初回は3倍数値が加算されているので、分岐
        if (u_traininig_card.specialtraining == 0)
        {
            // From step 0, the fraction is cutin_count over the next step's count, with no base
            // subtracted. Example: 6 of 10 gives 0.6.
            return (float)u_traininig_card.cutin_count / (float)m_next_special_training_data.count;
        }
        else
        {
            // Later steps measure progress within the step. Example: counts 10 and 25 with
            // cutin_count 16 give 6 / 15 = 0.4.
            long unit_need_point = m_next_special_training_data.count - m_special_training_data.count;
            long unit_get_point = u_traininig_card.cutin_count - m_special_training_data.count;
            return (float)unit_get_point / (float)unit_need_point;
        }
    }

    // ゲージのテキスト
    public static string Get_TRA_SpecialTra_string(UEventTrainingCardObject u_traininig_card) {
        // default : 最大特訓到達！回数合計不足なし！
        FixedStringAppStringDialog.ID levelMaxStringID = FixedStringAppStringDialog.ID.Di_GainText06;
        // default : 次の特訓まであと少～必要な回数はあと5回
        FixedStringAppStringDialog.ID levelNextStringID = FixedStringAppStringDialog.ID.Di_GainText03;
        return get_TRA_SpecialTra_string(u_traininig_card, levelMaxStringID, levelNextStringID);
    }

    // ゲージのテキスト ダイジェストリザルト用
    public static string Get_TRA_SpecialTra_string_Lesson(UEventTrainingCardObject u_traininig_card) {
        // default : 特訓最大レベル到達！回数合計不足なし！
        FixedStringAppStringDialog.ID levelMaxStringID = FixedStringAppStringDialog.ID.Di_Dialog_Result_Text03;
        // default : 次の特訓まであと少～必要な回数はあと5回
        FixedStringAppStringDialog.ID levelNextStringID = FixedStringAppStringDialog.ID.Di_Dialog_Result_Text02;
        return get_TRA_SpecialTra_string(u_traininig_card, levelMaxStringID, levelNextStringID);
    }

    static string get_TRA_SpecialTra_string(UEventTrainingCardObject u_traininig_card, FixedStringAppStringDialog.ID levelMaxStringID, FixedStringAppStringDialog.ID levelNextStringID)
    {
        if (u_traininig_card == null) return string.Empty;
        // MAX特訓の場合
        if (u_traininig_card.specialtraining == 3)
        {
            return SysString.GetDialog(levelMaxStringID);
        }

        // 特訓マスター取得
        MEventCardSpecialtrainingObject m_special_training_data = SysMaster.GetEventCardSpecialtrainingObject(u_traininig_card.event_id, u_traininig_card.specialtraining);
        MEventCardSpecialtrainingObject m_next_special_training_data = SysMaster.GetEventCardSpecialtrainingObject(u_traininig_card.event_id, u_traininig_card.specialtraining + 1);

        // 必要ポイント計算
        long unit_need_point = m_next_special_training_data.count - m_special_training_data.count;

        // 差
        long unit_get_point = u_traininig_card.cutin_count - m_special_training_data.count;

        // Reduces to next count minus cutin_count. Example: 25 − 16 = 9.
        unit_need_point = unit_need_point - unit_get_point;

        string retStr = string.Format(SysString.GetDialog(levelNextStringID), unit_need_point);
        return retStr;
    }

    //================================
    // スキルトレーニング
    //================================
    // ゲージのテキスト
    public static string Get_TRA_Star_string(UEventTrainingCardObject u_traininig_card) {
        // default : スキル強化レベル最大到達！回数合計不足なし！
        FixedStringAppStringDialog.ID levelMaxStringID = FixedStringAppStringDialog.ID.Di_GainText07;
        // default : 次のレベルまであと少～必要な回数はあと3回
        FixedStringAppStringDialog.ID levelNextStringID = FixedStringAppStringDialog.ID.Di_GainText04;
        return get_TRA_Star_string(u_traininig_card, levelMaxStringID, levelNextStringID);
    }

    // ゲージのテキスト ダイジェストリザルト用
    public static string Get_TRA_Star_string_Digest(UEventTrainingCardObject u_traininig_card) {
        // default : タップスキル強化最大レベル到達！ライブ回数合計不足なし！
        FixedStringAppStringDialog.ID levelMaxStringID = FixedStringAppStringDialog.ID.Di_Dialog_Result_Text10;
        // default : 次のレベルまで少～必要なライブ回数はあと3回
        FixedStringAppStringDialog.ID levelNextStringID = FixedStringAppStringDialog.ID.Di_Dialog_Result_Text12;
        return get_TRA_Star_string(u_traininig_card, levelMaxStringID, levelNextStringID);
    }

    static string get_TRA_Star_string(UEventTrainingCardObject u_traininig_card, FixedStringAppStringDialog.ID levelMaxStringID, FixedStringAppStringDialog.ID levelNextStringID)
    {
        if (u_traininig_card == null) return string.Empty;
        // MAXレベルの場合
        if (u_traininig_card.star_level == 10)
        {
            return SysString.GetDialog(levelMaxStringID);
        }

        // スキル強化マスター取得
        MEventCardStarObject m_skill_level_data = SysMaster.GetEventCardSkillLevelObject(u_traininig_card.event_id, u_traininig_card.star_level);
        MEventCardStarObject m_next_skill_level_data = SysMaster.GetEventCardSkillLevelObject(u_traininig_card.event_id, u_traininig_card.star_level + 1);

        // 必要ポイント計算
        long unit_need_point = m_next_skill_level_data.count - m_skill_level_data.count;

        // 差
        long unit_get_point = u_traininig_card.performance_clear_count - m_skill_level_data.count;

        // Reduces to next count minus performance_clear_count; star_level 10 counts as the maximum
        // and returns the max text instead.
        unit_need_point = unit_need_point - unit_get_point;
        string retStr = string.Format(SysString.GetDialog(levelNextStringID), unit_need_point);
        return retStr;
    }
    #endregion
}
