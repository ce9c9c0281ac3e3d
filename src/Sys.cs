using Comm;
using Comm.Core.Api.GenericObjects.Master;
using System;
using System.Diagnostics;
using UnityEngine;

/// <summary>
/// システム的処理始まりの所
/// </summary>
public static partial class Sys
{
    /// <summary>
    /// カード追加時のカードリストの枠数
    /// </summary>
    public const int AddCardListCount = 5;

    /// <summary>ひよりの最大保持数</summary>
    public const int DiamondCountMax = 99999;

    /// <summary>悩みの種の最大保持数</summary>
    public const int BloomCountMax = 2;

    /// <summary>特訓の最大回数</summary>
    public const int SpecialtrainingMax = 3;

    /// <summary>アドリブスキルの最大レベル</summary>
    public const int AdlibSkillLevelMax = 4;

    /// <summary>スターの最大レベル</summary>
    public const int StarSkillLevelMax = 10;

    /// <summary>デッキ能力時にリーダーのIndex</summary>
    public const int DeckLeaderIndex = 0;

    /// <summary>レッスン 学習Program.ID.</summary>
    public const int Tutorial_program_id = 1;
    /// <summary>レッスン　学習Lesson.ID.</summary>
    public const int Tutorial_lesson_id = 100;

    /// <summary> ダイジェストの際にもらえる親密度</summary>
    public const int DigestFriendPoint = 10;

	/// <summary>年間報酬 獲得する報酬の種類の数</summary>
	public const int MaxRewardItemNum = 2;

    /// <summary> カメポンの1回あたりの消費(石消費設定で使用するための上限値) </summary>
    public const int KameponOnceConsumeLimitPoint = 9999999;

    /// <summary> カメポンの10連あたりの消費(石消費設定で使用するための上限値) </summary>
    public const int KameponMultiConsumeLimitPoint = 99999999;

    /// <summary> イベント累計ボーナスの上限 </summary>
    public const int EventPointReward_MaxEventPoint = 999999999;

    /// <summary>問い合わせ先メールアドレス</summary>
    public const string MailAddress = "support@app.example";
    /// <summary>決済サービス提供者のURL</summary>
    public const string PaymentServiceUrl = "https://www.app.example/";
    /// <summary>特定商取引法に基づく表記のURL</summary>
    public const string SpecifiedCommercialTransactionsLawUrl = "https://www.app.example/";
    /// <summary>第1章段ストーリーの最大階級</summary>
    public const int MaxRankFor1stStory = 55;

    /// <summary>
    /// カードの最大所持数
    /// </summary>
    public static int CardListCountMax
    {
        get
        {
            var manager = ApiCommManager.Instance;
            // Each link is checked because the user data may not be loaded yet, for example before
            // login.
            if (manager != null && manager.DataStoreReader != null && manager.DataStoreReader.lowData != null && manager.DataStoreReader.lowData.user != null)
            {
                return manager.DataStoreReader.lowData.user.card_max_extension;
            }
            // 取得できない時の既定値
            return 500;
        }
    }

    /// <summary>
    /// 縦画面かどうか
    /// </summary>
    public static bool IsPortrait
    {
        get
        {
            // Only the two portrait orientations count; landscape, auto-rotation and other values
            // return false.
            bool isPortrait = Screen.orientation == ScreenOrientation.Portrait;
            bool isUpsideDown = Screen.orientation == ScreenOrientation.PortraitUpsideDown;
            return isPortrait || isUpsideDown;
        }
    }

#region Log
    /// <summary>
    /// ログ表示
    /// </summary>
    [Conditional("USE_LOG")]
    public static void Log(string log, string color = "white", string title = null)
    {
        // Wraps the title as " [title] "; with a null title nothing is added.
        if (title != null)
            title = string.Format(" [{0}] ", title);
        color = color;
    }

    /// <summary>
    /// 判定、ログ表示
    /// </summary>
    [Conditional("USE_LOG")]
    public static void Assert(bool ret, string log, string color = "white", string title = null)
    {
        if (title != null)
            title = string.Format(" [{0}] ", title);
        color = color;

        // The message is wrapped in a rich-text color tag, e.g. "<color=white> [Net] text </color>
        // ".
        App.Assert(ret, string.Format("<color={0}>{1}{2} </color> ", color, title, log));
    }

    /// <summary>
    /// ログ表示
    /// </summary>
    [Conditional("USE_LOG")]
    public static void Assert(string log, string color = "white", string title = null)
    {
        if (title != null)
            title = string.Format(" [{0}] ", title);
        color = color;

        App.Assert(string.Format("<color={0}>{1}{2} </color> ", color, title, log));
    }
#endregion ログ

    /// <summary>
    /// Master item IDs; the numbers must match the server's item IDs.
    /// </summary>
    public class ItemID
	{
		public const int Diamond = 1;		//ひより
		public const int Coin = 2;			//給料
		public const int FriendPt = 3;		// 親密度ポイント
		public const int Onigiri = 4;		//みかん
		public const int Bento = 5;			//おもち
		public const int Kameman = 6;		//かめぽん
		public const int KamemaxBox = 7;	//カメボール
        public const int Limit_Book_S = 8;  //Limtレッスンブック(S)
        public const int Limit_Book_M = 9;  //Limtレッスンブック(M)
        public const int Limit_Book_L = 10; //Limtレッスンブック(L)
        public const int PremiumMedal = 11;     // プレミアムメダル
		public const int ChoiceMedal = 12;      // チョイスメダル
		public const int PlatinumTicket = 13;		// プラチナチケット
        public const int BookmarkItemId = 15;// しおり
		public const int TicketSpringID = 30;	// 春組チケット
		public const int TicketSummerID = 31;	// 夏組チケット
		public const int TicketAutumnID = 32;	// 秋組チケット
		public const int TicketWinterID = 33;	// 冬組チケット
        public const int Limit_Onigiri = 34;    // Limitみかん
        public const int Limit_Bento = 35;      // Limitおもち
        public const int Limit_Kameman = 36;    // Limitかめぽん
        public const int Limit_KamemanBox = 37; // Limitカメボール
        public const int RevivalMedal_R = 38;    // リバイバルメダル
        public const int RevivalMedal_SR = 39;
        public const int RevivalMedal_SSR = 40;
		public const int ScoutLetter	= 41;	// 伝説の古文書
        public const int ScoutLetterS = 42;	    // 伝説の古文書
        public const int ChiceMedal_Sp_Su = 43;  // Sp,Suメダル
        public const int ChiceMedal_Au_Wi = 44;	// Au,Wiメダル
        public const int ChiceMedal_Itaru = 45; //至さん専用メダル
		public const int ChiceMedal_Bannri = 46; // 万理専用メダル
        public const int ChiceMedal_Misumi = 47; // 三角さん専用メダル
        public const int Book_S = 48;            // レッスンブック(S) 
        public const int Book_M = 49;            // レッスンブック(M)
        public const int Book_L = 50;            // レッスンブック(L) 
		public const int RevivalMedal_SpringBD = 51; // 春組キャラクター復刻誕生日メダル
        public const int RevivalMedal_SummerBD = 52; // 夏組キャラクター復刻誕生日メダル
        public const int RevivalMedal_AutumnBD = 53; // 秋組キャラクター復刻誕生日メダル
        public const int RevivalMedal_WinterBD = 54; // 冬組キャラクター復刻誕生日メダル
        /// <summary>
        /// IDs 96 to 99 stand for reward kinds, not stored items; VoteID is also reused by
        /// ItemParamCategory.Vote.
        /// </summary>
        public const int Voice = 96;	        // ボイスセット
        public const int VoteID = 97;	        // 投票券
        public const int TitleID = 98;	        // 称号セット
        public const int EventStoryID = 99;	    // ストーリー解放

        /// <summary>制限アイテムのID一覧</summary>
        public static readonly int[] LimitArray = {8, 9, 10, 34, 35, 36, 37};
    }

    /// <summary>
    /// 報酬アイテム
    /// </summary>
    public class RewardItem
    {
        /// <summary>
        /// type holds an ItemType value as an int; option_id is the item ID when type is
        /// ConsumeItem.
        /// </summary>
        public int type;
        public int num;
        public int? option_id;

        public RewardItem(int type, int num, int? option_id)
        {
            this.type = type;
            this.num = num;
            this.option_id = option_id;
        }

        /// <summary>
        /// Parameterless constructor; fields keep their defaults, and option_id stays null.
        /// </summary>
        public RewardItem()
        { }
    }
    /// <summary>
	/// カードアルバム表示用種別
	/// </summary>
    public enum AlbumType
    {
        None = 0,               // アルバムに記録なし
        OwnCard = 1,            // 所持
        OthersCard = 2,         // 未所持

    }
	/// <summary>
	/// 属性のタイプ
	/// </summary>
	public enum AttrType
	{
		Comedy 	= 1,				// コメディ
		Action 	= 2,				// アクション
		Serious	= 3,				// シリアス
	}

    /// <summary>
    /// バックアップ状況
    /// </summary>
    public enum BackupStatus
    {
        None = 0,
        Google = 1,
        Twitter = 2,
        AfterCancell = 100,
    }

    /// <summary>
    /// ブーストの種別
    /// </summary>
    public enum BoostType
    {
        None = 0,
        BestSeason = 1,
        PutitSeason = 2,
        ExpBestSeason = 3,
        ExpPutitSeason = 4,
    }

    /// <summary>
    /// キャンペーンの対象
    /// </summary>
    public enum CampaignTarget
    {
        Member = 1,                     // 団員
        Acting = 2,                     // アクティング
        Arbeit = 3,                     // アルバイト
        Scout = 4,                      // スカウト
		Menu = 5,						// メニュー
    }

    /// <summary>
    /// 団員育成のキャンペーンタイプ
    /// </summary>
    public enum CampaignTypeMember
    {
        SuccessUp = 1,     // 成功率アップ
        SkillUp = 2,		// 特技倍率アップ
    }

    /// <summary>
    /// アクティングの補正キャンペーンタイプ
    /// </summary>
    public enum CampaignTypeActing
    {
        Lesson_DropUp = 1,			// レッスン・ドロップ率アップ
        Lesson_ExpUp = 2,			// レッスン・獲得経験値アップ
		Lesson_IntimacyUp = 3,		// レッスン・獲得親密度アップ
		Lesson_LearningUp = 4,		// レッスン・獲得成長ポイントアップ
		Lesson_LpHalf = 5,			//  レッスン・消費LP軽減（半分）
		Digest_CoinUp = 6,			// ダイジェスト・獲得給料アップ
    }

    /// <summary>
    /// アルバイトの補正キャンペーンタイプ
    /// </summary>
    public enum CampaignTypeArbeit
    {
        CoinUp = 1,		// 獲得給与アップ
        DropUp = 2,		// 獲得アイテムアップ
    }

    /// <summary>
    /// カード取得状態 (u_event_training_card.get_flag)
    /// </summary>
    public enum CardHasStatus
    {
        Acquired = 1,
    }

    /// <summary>
    /// キャラID
    /// </summary>
    public enum CharaID
    {
        Sakuya = 1,
        Masumi = 2,
        Tsuzuru = 3,
        Itaru = 4,
        Citron = 5,
        Chikage = 6,

        Tenma = 11,
        Yuki = 12,
        Muku = 13,
        Misumi = 14,
        Kazunari = 15,
        Kumon = 16,

        Banri = 21,
        Juza = 22,
        Taichi = 23,
        Omi = 24,
        Sakyo = 25,
        Azami = 26,

        Tsumugi = 31,
        Tasuku = 32,
        Hisoka = 33,
        Homare = 34,
        Azuma = 35,
        Guy = 36,

        Isuke = 41,
        Yuzo = 42,
        Tetsuro = 43,
        Ken = 44,
        Haruto = 45,
        Reni = 46,
        Kamekichi = 47,     // カメ吉
        Sankakukun = 50,     // 三角

        Iku = 71,
        Arata = 72,
        Eiji = 73,
        Miki = 74,
        Akito = 75,
        Takuya = 76,
        Ichiro = 77,
        Kengo = 78,
        Julian = 79,
        Yuichi = 80,
        Tsubasa = 81,
        Keita = 82,
    }

    /// <summary>
    /// キャラのタイプ区分
    /// </summary>
    public enum CharaType
    {
        Main        = 1,     // メインキャラ
        Sub         = 2,     // サブキャラ
        Mob         = 3,     // モブ
		ExpOthers	= 4,		// 成長補助に出ない大人枠
		SkillOthers	= 5,		// 特技補助に出ない大人枠
		SellOthers	= 6,		// 売却に出ないキャラ
		ReadTraining	= 7,		// value is a guess: the code gives no clue (MemberCardDataManager greys it out everywhere)
	}

    /// <summary>
    /// カードデッキの枚数
    /// </summary>
    public enum DeckLength
    {
        /// <summary>
        /// Performance and Lesson share the value 5, so converting 5 back to this enum cannot tell
        /// them apart.
        /// </summary>
        Performance = 5,     // 公演ユニット
        Lesson      = 5,     // レッスンユニット
        Favorite    = 6,     // 親睦ユニット
        Work        = 2,     // アルバイトユニット
        Theatergoing= 6,     // 観劇ユニット
    }

    /// <summary>
    /// カードデッキのバリエーション数
    /// </summary>
    public enum DeckVariety
    {
        /// <summary>
        /// Number of deck slots per unit type.
        /// </summary>
        Performance = 6,     // 公演ユニット
        Lesson      = 5,     // レッスンユニット
        Favorite    = 1,     // 親睦ユニット
        Work        = 1,     // アルバイトユニット
        Theatergoing= 1,     // 観劇ユニット
    }

    /// <summary>
    /// ダイジェストの際のゲストタイプ
    /// </summary>
    public enum DigestGuestType
    {
        None      = 0,     // ゲストへのダイジェストでは無い
        Guest     = 1,     // 非親友キャラのダイジェスト
        Friend    = 2,     // 親友キャラのダイジェスト
		CampMember= 3,		// キャンプ合宿団員
    }

    /// <summary>
    /// ダイジェスト・タイプ
    /// </summary>
    public enum DigestType
    {
        Normal      = 1,     // 通常
        Event       = 2,     // イベント
        Emergency   = 3,     // ヘルプ
    }

	/// <summary>
	/// イベント種別
	/// </summary>
	public enum EventType
	{
		Normal		 = 1,	// 通常
		Season		 = 2,	// 季節
		Etude		 = 3,	// エチュード
		Vote		 = 4,   // ミニ総選挙
		Petit		 = 5,	// プティ季節
		Camp		 = 6,	// キャンプ合宿
		Outing		 = 7,	// 広場
	}

	/// <summary>
	/// バージョンアップコンテンツのインポート状況
	/// </summary>
	public enum HandOverStatus
    {
        Incomplete  = 0,     // 未完了
        Done        = 1,     // 完了
    }

	/// <summary>
	/// アイテムカテゴリ
	/// </summary>
	public enum ItemCategory
	{
		None 		= 0,		// 指定なし
		Consume 	= 1,		// 消耗品
		Training	= 2,		// 特訓用
		Others		= 3,		// その他
	}
	/// <summary>
	/// アイテム効果種別
	/// </summary>
	public enum ItemEffectType
	{
		None 	= 0,		// 指定なし
		LP		= 1,		// LP
		SP		= 2,		// SP
		EXP		= 3, 		// EXP
	}
	/// <summary>
	/// アイテム別効果種別
	/// </summary>
	public enum ItemOthersEffectType
	{
		None = 0,			// 指定なし
		ScoutLetter = 1,	// 古文書
	}
	/// <summary>
	/// アイテム所持数取得用
	/// </summary>
	public enum ItemParamCategory
	{
		/// <summary>
		/// Entries reuse ItemType and ItemID values, so changing those numbers changes these.
		/// </summary>
		None 		= 0,		// Itemも含めた各種類用		ItemSerchUtility
		Diamond		= (int)ItemType.FreeDiamond,	// ひより					DiacoinOwned
		Coin 		= (int)ItemType.Coin,		// 給料						DiacoinOwned
		friend		= (int)ItemType.FriendPoint,	// 親密度ポイント			DiacoinOwned
		Vote		= ItemID.VoteID,		// 投票ポイント				DiacoinOwned
	}

	/// <summary>
	/// アイテム種類
	/// </summary>
	public enum ItemType
	{
		FreeDiamond = 1,						// フリーダイヤ
		Coin        = 2,						// コイン
		FriendPoint = 3,						// フレンドポイント
		Card        = 20,						// カード
		Music       = 21,						// 称号ミュージックセット
		EventStory  = 22,						// イベントストーリー開放
		Title       = 23,						// 称号アイテム
		VotePoint   = 24,						// 投票ポイント
		VoiceSet    = 25,						// ボイスセット
        TrainingCardTicket = 26,                // 育成カード天井チケット
        TrainingCard = 27,                      // 育成カードステップアップ
		ConsumeItem = 100,						// 消耗品
		TrainingItem= 101,						// 特訓用消耗品
		OthersItem  = 102,						// その他
	}

	/// <summary>
	/// カメポン（ガチャ）種別
	/// </summary>
	public enum KameponBox
	{
		None = 0,				// 指定なし
		Red = 1,				// 赤ボックス
		Blue = 2,				// 青ボックス
        Yellow = 3,             // 黄ボックス
    }

    /// <summary>
    /// カメポン（ガチャ）種別
    /// </summary>
    public enum KameponType
    {
        None = 0,               // 指定なし
        BoxA = 1,				// 赤ボックス
        BoxB = 2,				// 青ボックス
        BoxC = 3,               // 黄ボックス
        BoxD = 4,
        BoxE = 5,
        BoxF = 6,
    }

	/// <summary>
	/// レッスン種別
	/// </summary>
	public enum LessonType
	{
		Normal = 1,				// 通常レッスン
		Daily = 2,				// デイリーレッスン
	}

	/// <summary>
	/// マイページ表示種別
	/// </summary>
	public enum MypageSeasonType
	{
		NewYear = 1,			// お正月
		Valentine = 2, 			// バレンタイン
		WhiteDay = 3,			// ホワイトデー
		AprilFool = 4,			// エイプリルフール
		ChildrensDay = 5,		// こどもの日
		StarFestical = 7,		// 七夕
		SummerVacation = 8,		// 夏休み
		Halloween = 10,			// ハロウィン
		Christmas = 12,			// クリスマス
        Anniversary_1st = 100,   // 1周年
        Anniversary_2st = 101,   // 2周年
    }

	/// <summary>
	/// マイページボイスのタイプ
	/// </summary>
	public enum MypageVoiceType
    {
		General = 1,					// 通常
		Season = 2, 					// 季節
		CharacterBirthday = 3, 			// キャラバースデー
		UserBirthday = 4,				// プレイヤーの誕生日
		Others = 5, 					// その他
	}

	/// <summary>
	/// 広場の施設種別
	/// </summary>
	public enum OutingSpot
	{
		First = 1,				// 第一広場
		Second,					// 第二広場
		Third,					// 第三広場
		Fourth,                 // 第四広場
	}

	/// <summary>
	/// クエスト広場のクエスト種別
	/// </summary>
	public enum OutingType
	{
		Easy = 1,				// イージー
		Normal,					// ノーマル
		Hard,					// ハード
		VeryHard,				// ベリーハード
		Close = 99,				// 終了
	}

    /// <summary>
    /// 番組表示種別
    /// </summary>
    public enum ProgramTeamType
    {
        /// <summary>
        /// The four troupes keep TeamType's numbers so the two enums can be cast into each other;
        /// Mix = 10 lies outside TeamType's range.
        /// </summary>
        Spring      = (int)TeamType.Spring,     // 春組
        Summer      = (int)TeamType.Summer,     // 夏組
        Autumn      = (int)TeamType.Autumn,     // 秋組
        Winter      = (int)TeamType.Winter,     // 冬組

        Mix         = 10,       // 複数表示
    }

    /// <summary>
    /// 番組種別
    /// </summary>
    [Flags]
    public enum ProgramType
    {
        /// <summary>
        /// Although marked [Flags], the values are sequential, not powers of two; compare with ==
        /// only, never combine or mask.
        /// </summary>
        Normal      = 1,     // 通常番組
        Week        = 2,     // 週替わり番組	カテゴリ：週替わり
        Event       = 3,     // イベント番組

        EventSeason = 4,     // 季節イベント番組(プティ季節を除く)
		Etude		= 5,	 // エチュード番組
		EventVote	= 6,	 // ミニ総選挙開催用のペラい番組
		EventCamp	= 7,	 // キャンプ合宿
		EventOuting = 8,     // 広場
		None		= 9,	 // ハズレプログラム 
	}


    /// <summary>
    /// 番組曜日フラグ
    /// </summary>
    public enum ProgramWeekBit
    {
        /// <summary>
        /// The bit order runs backwards from Saturday = 1 to Sunday = 64.
        /// </summary>
        Saturday = ( 1 << 0 ),      // 土曜日
        Friday   = ( 1 << 1 ),      // 金曜日
        Thursday = ( 1 << 2 ),      // 木曜日
        Wednesday = ( 1 << 3 ),      // 水曜日
        Tuesday = ( 1 << 4 ),      // 火曜日
        Monday   = ( 1 << 5 ),      // 月曜日
        Sunday   = ( 1 << 6 ),      // 日曜日
        /// <summary>
        /// Holiday sets the Saturday and Sunday bits (1 | 64 = 65), so holiday programs match
        /// weekend programs.
        /// </summary>
        Horiday  = Saturday | Sunday,   // 祝日(土日と同じ動作)
    }

    /// <summary>
    /// レアリティ
    /// </summary>
    public enum Rarity
    {
        N           = 1,     // Normal
        R           = 2,     // Rare&Pick up
        SR          = 3,     // SuperRare
        SSR         = 4,     // SupperSuperRare
    }

    /// <summary>
    /// 回復アイテムの種別
    /// </summary>
    public enum RecoverType
    {
        Item        = 1,
        Diamond     = 2
    }

    /// <summary>
    /// スカウトの消費タイプ
    /// </summary>
    public enum ScoutConsumeType
    {
        DiamondPurchase = 1,
        DiamondSingle = 2,
        DiamondContinuous = 3,
        Item = 4,
        FreeContinuous = 5,
    }

    /// <summary>
    /// スカウト制限種別 (u_scout_limited.limited_period_type)
    /// </summary>
    public enum ScoutLimited_PeriodType
    {
        Rare = 2,
        Limited = 3,    // 期間限定 (3 and 4: values are guesses, between the 1, 2 and 5 the scout panels compare with)
        toScout = 4,    // 公式移行
    }

    /// <summary>
    /// スカウト種別
    /// </summary>
    public enum ScoutType
    {
        Premium = 1,     // プレミアムスカウト
        Friend = 2,     // フレンドスカウト
        StartDush = 3,     // スタートダッシュ
        Event = 4,     // イベントスカウト
        Compensation = 5,     // 補填スカウト
        Choice = 6,     // チョイススカウト
        Revival = 7,     // 復刻スカウト
        RevivalBD = 8,     // 復刻誕生日スカウト
        FreeMedal = 9,     // メダルガチャ
    }

    /// <summary>
    /// 季節
    /// </summary>
    public enum SeasonType
    {
        Spring = 1,
        Summer = 2,
        Autumn = 3,
        Winter = 4,
    }

    /// <summary>
    /// 所属ユニット・編成ユニットとかで使う列挙子
    /// </summary>
    public enum TeamType
    {
        Spring = 1,         // 春組
        Summer = 2,         // 夏組
        Autumn = 3,         // 秋組
        Winter = 4,         // 冬組
        /// <summary>
        /// Values 6 to 9 are ensemble versions of troupes 1 to 4; ConvertTeam folds them back.
        /// </summary>
        Others = 5,         // その他
        SpringEnsemble = 6, // 春季アンサンブル
        SummerEnsemble = 7, // 夏季アンサンブル
        AutumnEnsemble = 8, // 秋季アンサンブル
        WinterEnsemble = 9, // 冬季アンサンブル
    }

    /// <summary>
    /// 劇のキャスト系種別
    /// </summary>
    public enum TheaterCasttypes
    {
        Lead = 1,
        Sublead = 2,
        Support = 3,
    }

    /// <summary>
    /// タイトル種別
    /// </summary>
    public enum TitleType
    {
        Main = 1,     // メインストーリー
        Event = 2,    // イベントストーリー
    }

    /// <summary>
    /// 遷移タイプ。
    /// </summary>
    public enum TransitionType
    {
        NextScene = 1,     // 遷移してくれてさ。
        OpenURL = 2,     // URLなのよ。
        InfoView = 3,     // 企UI的に言うとだな、InfoView出してくれるだけなのよ。
        ParamScene = 4,     // 引数付きで遷移するなのよ。
    }


    /// <summary>
    /// ユニットタイプ
    /// </summary>
    public enum UnitType
    {
        /// <summary>
        /// Zero-based values, unlike most enums here.
        /// </summary>
        Performance = 0,
        Lesson      = 1,
        Battle      = 2,
        Favorite    = 3,
        Work        = 4,
        Theatergoing= 5,
        None        = 6,		// 特になにもない
    }

	/// <summary>
	/// 投票有無・タイミング
	/// </summary>
	public enum VoteSection			// 0:投票無し　1:投票中　2:締切り直前　3:終了
	{
		None			= 0,	// 投票無し（イベントページ無し）
		Normal			= 1,	// 投票中
		BeforeEnd		= 2,	// 投票終了5分前（メンテナンス対象外）
		End				= 3,	// 投票完了
	}

	/// <summary>
	/// Mutable statics, unlike the consts above; values are in seconds, e.g. 5 SP refill from empty
	/// in 5 × 1200 = 6000 s.
	/// </summary>
	static public int LpRecoveryTime = 180; // 1pt回復するまでの時間(秒)
	static public int SpRecoveryTime = 1200; // 1sp回復するまでの時間(秒)
	static public int SpMaxNum = 5; // SPの最大値

    /// <summary>アプリのスタート日</summary>
    public static readonly DateTime AppYearDate = new DateTime(2017, 1, 28, 0, 0, 0);
}
