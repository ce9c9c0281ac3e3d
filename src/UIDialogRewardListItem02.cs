/*
 * Fills one row of a ranking-reward list: a rank range label, a tier plate sprite and label
 * colour, a border-point label, and up to MaxItem reward slots with name, count and icon. Init
 * stores the reward record, the previous rank bound, the border-info array, a unit-name id and a
 * resource tag. It then copies the reward entries into a private MasterData snapshot before
 * setParamater runs the setters. The setters read m_masterData, so Init must run before any of
 * them. Slots past the reward count are hidden.
 */
using UnityEngine;
using PrideRia;
using Comm.Core.Api.GenericObjects.Master.MEventRankingReward;
using Comm.Core.Api.GenericObjects.Others.RankingBorderInfo;
using Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfo;

public class UIDialogRewardListItem02 : MonoBehaviour
{

    [System.Serializable]
    public class Item02
    {
        public UITexture    rewardTexture;
        public UILabel      itemLabel;
        public UILabel      numLabel;
        public GameObject   panel;
    }

    [System.Serializable]
    public class Ranking
    {
        public UILabel                      rankingLabel;           //ランキング
        public UILabel                      borderPointLabel;       //ボーダー基準ポイント
        public UISprite                     rankingBaseSptite;      //ランキングベースのスプライト

        public UILabelColorContainer        labelColorContainer;

        /// <summary>
        /// Starts with MaxItem slots. setRewardItem and setItemHide index it by slot position, so
        /// the serialized array needs MaxItem entries with every reference assigned.
        /// </summary>
        public Item02[]                     item02                    = new Item02[MaxItem];
    };

    /// <summary>
    /// Slot count per row. It bounds the range check in setDisplayItem and the loop in setItemHide.
    /// </summary>
    public const     int     MaxItem        = 6;

    [SerializeField]
    private Ranking                             m_ranking;

    private MasterData                          m_masterData;
    private string                              m_tagName;
    private MEventRankingRewardObject           m_eventObject;
    /// <summary>
    /// Lower bound of the rank range label. With 11 here and a max_event_ranking of 20, the label
    /// reads "11～20".
    /// </summary>
    private int                                 m_max_event_ranking_prev;
    /// <summary>
    /// Border info for all ranks. It may be null, and then the border label shows a dash.
    /// </summary>
    private RankingBorderInfoObject[]           m_body;
    private int?                                m_nameID;

    //▼ メソッド

    public void Init(MEventRankingRewardObject eventObject,int max_event_ranking_prev,RankingBorderInfoObject[] rankingBorderInfoObject,int? nameID,string tagName)
    {
        m_eventObject               = eventObject;
        m_body                      = rankingBorderInfoObject;
        m_max_event_ranking_prev    = max_event_ranking_prev;
        m_nameID                     = nameID;
        m_tagName                   = tagName;

        // Must come first: every setter called from setParamater reads m_masterData.
        getMasterData();
        setParamater();
    }

    private void getMasterData()
    {
        // The array from getRewardItem is passed whole to the params parameter and becomes
        // MasterData.reward.
        m_masterData = new MasterData(m_eventObject.event_id, m_eventObject.event_ranking_reward_id, m_eventObject.max_event_ranking,getRewardItem());
    }
    //イベント情報分のリワードアイテム取得
    private ItemEventInfoObject[]     getRewardItem()
    {
        // An empty item_event_info gives an empty reward array, so setDisplayItem hides all slots.
        int                         itemCount           = m_eventObject.reward.item_event_info.Length;
		ItemEventInfoObject[]     result               = new ItemEventInfoObject[itemCount];

        for (int i = 0; i < itemCount; ++i)
        {
			// Each entry is rebuilt field by field into a new object, so the snapshot holds its
			// own ItemEventInfoObject instances.
			result[i] = new ItemEventInfoObject();
            result[i].type = m_eventObject.reward.item_event_info[i].type;
            result[i].num = m_eventObject.reward.item_event_info[i].num;
            result[i].option_id = m_eventObject.reward.item_event_info[i].option_id;
            result[i].min_event_point = m_eventObject.reward.item_event_info[i].min_event_point;
        }
        return result;
    }

    private void setParamater()
    {
        setRankingLabel();
        setRakingBaseSprite();
        setLabelColorContainer();
        // Slots 0 to n-1 are filled here, and setDisplayItem then hides the rest.
        setRewardItem();
        setBorderPoint();
        setDisplayItem(m_masterData.reward.Length);
    }

    //表示するアイテムの設定
    private void setDisplayItem(int num)
    {
        // A count outside 0..MaxItem returns early, leaving every panel's active state as it was.
        if (num < 0 || MaxItem < num)
        {
            return;
        }

        // Example: 4 rewards gives hideNum 6-4 = 2.
        setItemHide(MaxItem-num);
    }

    //表示するアイテムを非表示の設定
    private void setItemHide(int hideNum)
    {
        for (int i = 0; i < MaxItem; i++)
        {
            // Slot i stays active while i < MaxItem - hideNum. With hideNum 2, slots 0-3 show and
            // slots 4-5 hide.
            m_ranking.item02[i].panel.SetActive((MaxItem-hideNum >  i));
        }
    }

    //ボーダー基準ポイント設定
    private void setBorderPoint()
    {
        // A null border array and a missing match both produce a dash followed by the unit name.
        if (m_body != null)
        {
            long? point = getBorderPoint();
            if (point == null)
            {
                m_ranking.borderPointLabel.text = "- " + SysString.GetEventUnitName(m_nameID);
            }
            else
            {
                long point_value = (long)point;
                // "#,0" adds group separators and drops decimals, e.g. 1234567 gives "1,234,567"
                // under a culture that uses commas.
                m_ranking.borderPointLabel.text = point_value.ToString("#,0") + SysString.GetEventUnitName(m_nameID);
            }
        }
        else
        {
            m_ranking.borderPointLabel.text = "- " + SysString.GetEventUnitName(m_nameID);
        }
    }

    private long? getBorderPoint()
    {
          RankingBorderInfoObject rankInfo = getRankingBorderInfoObject();

        if (rankInfo != null)
        {
            return rankInfo.event_point;
        }

        return null;
    }

    //使用するスコアボーダー
    private RankingBorderInfoObject getRankingBorderInfoObject()
    {
        // Returns the first entry matching both the event id and the reward id. Any later
        // duplicates are ignored.
        foreach (RankingBorderInfoObject rankingBorderInfoObject in m_body)
        {
            if (rankingBorderInfoObject.event_id == m_eventObject.event_id && rankingBorderInfoObject.event_ranking_reward_id == m_eventObject.event_ranking_reward_id)
            {
                return rankingBorderInfoObject;
            }
        }
        return null;
    }

    //ランキングの設定
    private void setRankingLabel()
    {
        // Builds "previous bound～this row's max" and passes it through Sys.GetFixedString with the
        // label.
        m_ranking.rankingLabel.text         = Sys.GetFixedString(m_ranking.rankingLabel, (m_max_event_ranking_prev + "～" + m_masterData.max_event_ranking)  );
    }
  
  	private void setRakingBaseSprite()
    {
        int rankingID       = m_masterData.event_ranking_reward_id;
        // Reward ids up to 3 keep their own suffix and larger ids fall back to 0. For example, id
        // 2 gives "PlateTitle4_02" and id 7 gives "PlateTitle4_00".
        string spriteName   = "PlateTitle4_0" + ( rankingID <= 3 ? rankingID : 0);

        m_ranking.rankingBaseSptite.spriteName = spriteName;
    }

    //色バリエーションの設定
    private void setLabelColorContainer()
    {
        int rankingID           = m_masterData.event_ranking_reward_id;
        // Same tier rule as the plate sprite, so the colour index always matches the plate.
        int colorVariationType  = ( rankingID <= 3 ? rankingID : 0);

        m_ranking.labelColorContainer.ApplyColorIndex = colorVariationType;
    }

    //報酬アイテムの名前、個数の設定
    private void setRewardItem()
    {
        int itemNum = m_masterData.reward.Length;
        // Expects no more than MaxItem rewards, since item02 holds MaxItem slots.
        for (int i = 0; i < itemNum; i++)
        {
            int     rewardType              = m_masterData.reward[i].type;
            int     rewardNum               = m_masterData.reward[i].num;
            int?    rewardOptionID          = m_masterData.reward[i].option_id;

            // Uses the two-line name formats for both card and title rewards.
            m_ranking.item02[i].itemLabel.text      = SysString.GetRewardItem(rewardType  
                                                                            , rewardOptionID
                                                                            , SysString.CardNameType.CardName_CharaName_twoLine
                                                                            , SysString.TitleNameType.TwoLine );

            // Count text with the unit text appended, both derived from the reward type and option
            // id.
            m_ranking.item02[i].numLabel.text       = SysString.GetRewardNum(rewardType
                                                                            , rewardNum
                                                                            , rewardOptionID) + SysString.GetRewardUnit(rewardType
                                                                                                                      , rewardOptionID);  
                                                                                                                        
            string iconPath                = SysPath.GetIcon(rewardType, rewardOptionID);
            // The icon is loaded under the tag passed to Init.
            m_ranking.item02[i].rewardTexture.mainTexture = AppResourceManager.Load<Texture>(iconPath, m_tagName);
        }
    }

    //▼ 内部実装

    private class MasterData
    {
        /// <summary>
        /// Snapshot of this row's ids, upper rank bound and copied reward entries, built once in
        /// getMasterData.
        /// </summary>
        public int                      event_id;
        public int                      event_ranking_reward_id;
        public int                      max_event_ranking;
        public ItemEventInfoObject[] reward;

        public MasterData( int event_id
                        , int event_ranking_reward_id
                        , int max_event_ranking
                        , params ItemEventInfoObject[] reward )
        {
            this.event_id                   = event_id;
            this.event_ranking_reward_id    = event_ranking_reward_id;
            this.max_event_ranking          = max_event_ranking;
            this.reward                     = reward;
        }
    }
}
