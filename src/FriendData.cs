/*
 * Builds display records for players in the friend screens from the API data store. Each static
 * Create method picks one server array (friends, requests sent, requests received, guests or
 * search results) and hands it to createData. createData copies the player fields and expands each
 * player's favorite deck, three performance cards and title list into nested Card, Favorite,
 * Digest and Title objects, using master data lookups. Download then queues asset downloads for
 * every card and title a record refers to, all under the "Friend" tag.
 */
using Comm;
using Comm.Core.Api;
using Comm.Core.Api.GenericObjects.Master.MCard;
using Comm.Core.Api.GenericObjects.Master.MChara;
using System;
using System.Collections.Generic;
using FriendList = Comm.Core.Api.GenericObjects.Others.FriendList;

/// <summary>フレンドデータ</summary>
public class FriendData
{
    /// <summary>
    /// Position of the entry in the source server array, set by createData.
    /// </summary>
    public int index;
    public uint playerId;
    public uint publicId;
    public string name;
    public int rank;
    public string profile;
    public int titleId;
    /// <summary>
    /// Optional second title; Download fetches its image only when it has a value.
    /// </summary>
    public int? titleId2;
    public DateTime dateLogin;
    /// <summary>
    /// Left at default(DateTime) when the server sends no friend_in_date.
    /// </summary>
    public DateTime dateFriend;
    public bool isNew;
    public int flower_active_flag;

    public Favorite favorite = new Favorite();
    public Digest digest     = new Digest();
    public Title title       = new Title();

    //- public ------------------------------
    public void Download()
    {
        // Fetches assets for the favorite cards, the digest cards and the title list, then the
        // primary title image.
        this.favorite.Download();
        this.digest  .Download();
        this.title   .Download();

        SysDownload.Download(SysPath.GetTitle(this.titleId), "Friend");

        if(this.titleId2 != null)
        {
            SysDownload.Download(SysPath.GetTitle((int)this.titleId2), "Friend");
        }
    }

    /// <summary>フレンド作成</summary>
    public static List<FriendData> CreateFriends()
    {
        var friends = ApiCommManager.Instance.DataStoreReader.friendBundleData.friendList;
        return createData(friends);
    }

    /// <summary>フレンド申請作成</summary>
    public static List<FriendData> CreateAsks()
    {
        var friends = ApiCommManager.Instance.DataStoreReader.friendBundleData.friendRequestList;
        return createData(friends);
    }

    /// <summary>フレンド承認作成</summary>
    public static List<FriendData> CreateWaits()
    {
        var friends = ApiCommManager.Instance.DataStoreReader.friendBundleData.friendAcceptList;
        return createData(friends);
    }

    /// <summary>情報検索作成</summary>
    public static List<FriendData> CreateInfoSearchs()
    {
        var friends = ApiCommManager.Instance.DataStoreReader.friendBundleData.guestList;
        return createData(friends);
    }

    /// <summary>検索作成</summary>
    public static List<FriendData> CreateSearchs()
    {
        var friends = ApiCommManager.Instance.DataStoreReader.FriendSearch.body.guest_list;
        return createData(friends);
    }

    /// <summary>
    /// Returns an empty list when friends is null; cpc is reused as the element count for each of
    /// the three nested sections.
    /// </summary>
    static List<FriendData> createData(FriendList.FriendListObject[] friends)
    {
        var add = new List<FriendData>();

        var fl  = friends;
        int fc  = fl != null ? fl.Length : 0;
        int cpc = 0;

        for(int fi = 0; fi < fc; ++fi)
        {
            var f = fl[fi];
            var d = new FriendData();

            //お気に入り
            var favorite = d.favorite;
            {
                cpc = f.deck_favorite != null ? f.deck_favorite.Length : 0;
                // At most six favorite entries are read; a null server entry keeps its slot as a
                // null Card so that later positions stay aligned.
                for(int ci = 0; ci < cpc && ci < 6; ++ci)
                {
                    var card = new Card();
                    var dfavo = f.deck_favorite[ci];
                    if(dfavo != null)
                    {
                        card.id = dfavo.card_id;
                        card.lv = dfavo.card_level;

                        var mcard = SysMaster.GetCardObject(card.id);
                        card.attr = mcard.attr_type;

                        var mchara = SysMaster.GetCharaObject(mcard);
                        card.team = mchara.team_type;

                        card.intimacy    = dfavo.intimacy;
                        card.training    = dfavo.specialtraining;
                        card.skillLvStar = dfavo.star_level;
                        card.skillLvAdlib = SysUser.GetAdlibSkillLevel(card.training);

                        // リーダーカードのレア度、blomの保存
                        if(ci == 0) {
                            favorite.bloom  = mcard.bloom;
                            favorite.rarity = mcard.rarity;
                        }

                        favorite.cards.Add(card);
                    }
                    else
                    {
                        favorite.cards.Add(null);
                    }
                }

                // With fewer than six entries, exactly one null is appended: 4 entries give 5
                // slots, and 0 entries give one null slot. This means cards is never empty, so
                // CardLeader stays in range, though it may return null.
                if(6 - cpc > 0) favorite.cards.Add(null);
            }

            //ダイジェスト
            var digest = d.digest;
            {
                // cl holds references to the digest's existing Card objects, so filling cl[0..2]
                // fills comedy, action and serious in that order; slots beyond the server count
                // keep their defaults, id 0.
                var cl = new[]{(digest.comedy), (digest.action), (digest.serious)};
                cpc    = f.deck_performance != null ? f.deck_performance.Length : 0;
                for(int ci = 0; ci < cpc && ci < 3; ++ci)
                {
                    var card  = cl[ci];
                    var dperf = f.deck_performance[ci];

                    card.id = dperf.card_id;
                    card.lv = dperf.card_level;

                    var mcard = SysMaster.GetCardObject(card.id);
                    card.attr = mcard.attr_type;

                    var mchara = SysMaster.GetCharaObject(mcard);
                    card.team = mchara.team_type;

                    card.intimacy = dperf.intimacy;
                    card.training = dperf.specialtraining;
                    card.name     = SysString.GetD_CardName(mcard.card_name_id);
                    card.charaName = SysString.GetCharaFullName(mchara.chara_id);

                    //3パラメータ
                    {
                        // The three parameter values are computed from master data by card id,
                        // level and training, not taken from the server entry.
                        var param = SysMaster.GetCardParamator(card.id, card.lv, dperf.specialtraining, null);
                        card.comedy  = param.comedy;
                        card.action  = param.action;
                        card.serious = param.serious;
                    }

                    //スキルレベル、名前
                    {
                        // A card with no skill_star_id is looked up with star id 0.
                        var mstar = SysMaster.GetSkillStarObject(mcard.skill_star_id != null ? (int)mcard.skill_star_id : 0);

                        card.skillLvStar  = dperf.star_level;
                        card.skillLvAdlib = SysUser.GetAdlibSkillLevel(card.training);
                        card.skillName    = SysString.GetD_LeadSkill(mstar.skill_star_name_id);
                        card.skillNameInfo = SysMaster.GetStarSkillEffectString(dperf.card_id, dperf.star_level, "Friend");
                    }
                }
            }

            //称号
            var title = d.title;
            {
                cpc = f.title_id_list != null ? f.title_id_list.Length : 0;
                for(int ci = 0; ci < cpc; ++ci)
                {
                    title.titles.Add(f.title_id_list[ci]);
                }
                // Title ids are sorted ascending, e.g. [30, 5, 12] becomes [5, 12, 30].
                if(cpc > 0) title.titles.Sort();
            }

            d.index             = fi;
            d.playerId = f.player_id;
            d.publicId = f.public_id;
            d.name = f.player_name;
            d.rank = f.player_rank;
            d.profile = f.self_introduction;
            d.titleId = f.title_id;
            d.titleId2 = f.title_id2;
            d.dateLogin  = SysRequest.StringToDate(f.last_access_date);
            if(f.friend_in_date != null) d.dateFriend = SysRequest.StringToDate(f.friend_in_date);
            // Any nonzero new_flag counts as new.
            d.isNew      = f.new_flag != 0;
            d.flower_active_flag = f.flower_active_flag;

            add.Add(d);
        }

        return add;
    }

    /// <summary>
    /// One card as shown in a friend entry. Favorite cards fill id, level, attribute, team,
    /// intimacy, training and skill levels; digest cards also get names, the three parameters and
    /// skill text.
    /// </summary>
    public class Card
    {
        public int id = 0;
        public string name;
        public string charaName;
        public int lv = 0;
        public int attr = 0;
        public int team = 0;
        public int comedy = 0;
        public int action = 0;
        public int serious = 0;
        public int intimacy = 0;
        public int training = 0;
        public bool isNew;
        public int skillLvStar = 0;
        public int skillLvAdlib = 0;
        public string skillName;
        public string skillNameInfo;

        /// <summary>
        /// Queues the card-detail assets for this card's id; Digest calls this on all three cards,
        /// even when a slot kept id 0.
        /// </summary>
        public void Download()
        {
            SysDownload.DialogCardDetail(new List<int>{this.id}, "Friend");
        }

        public void DownloadChat()
        {
            SysDownload.Download(SysPath.GetCardLobiIcon(this.id), "Friend");
        }
    }

    /// <summary>お気に入りデータ</summary>
    public class Favorite
    {
        public int bloom = 0;
        public int rarity = 0;
        public List<Card> cards = new List<Card>();

        /// <summary>
        /// First slot of cards; this may be null when the first favorite entry was null.
        /// </summary>
        public Card CardLeader
        {
            get { return this.cards[0]; }
        }

        public void Download()
        {
            // Null slots are skipped.
            for(int i = 0, l = this.cards.Count; i < l; ++i)
            {
                if(this.cards[i] != null) this.cards[i].Download();
            }
        }
    }

    /// <summary>ダイジェストデータ</summary>
    public class Digest
    {
        public Card comedy  = new Card();
        public Card action  = new Card();
        public Card serious = new Card();

        public void Download()
        {
            this.comedy .Download();
            this.action .Download();
            this.serious.Download();
        }
    }

    /// <summary>称号データ</summary>
    public class Title
    {
        public List<int> titles = new List<int>();

        public void Download()
        {
            // Queues one title image per stored id, so a repeated id is queued once for each time
            // it appears.
            for(int i = 0, l = this.titles.Count; i < l; ++i)
            {
                SysDownload.Download(SysPath.GetTitle(this.titles[i]), "Friend");
            }
        }
    }
}
