/*
 * Fills a reward dialog whose layout is one of several child objects, one per reward type.
 * changeCurrentType makes the child for the requested type visible and hides the previous one, and
 * that child is then the target of every later step. Setup sends training cards and tickets to
 * setupTranining and sends all other types to setupNormal, then always calls SetupBase. SetupItem
 * and SetupOuting pick their own layouts directly.
 */
using UnityEngine;
using Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot;
using Comm.Core.Api.GenericObjects.Master.MCard;
using PrideRia;

public class UIDialogEventPtRewardMain : MonoAutoHierarchy
{
    [SerializeField]
    private UIDialogEventPtRewardMainChild[] m_child;

    /// <summary>
    /// This is null until the first changeCurrentType call, and that call hides every child.
    /// </summary>
    private UIDialogEventPtRewardMainChild m_currentChild;

    private static System.Action<UIDialogEventPtRewardMainChild> epp;

    protected override void Reset()
    {
        base.Reset();
        this.setHierarchyArray("DialogContS_NextReward", out m_child);
    }

    public void Setup(string uiText, ItemEventInfo.ItemEventInfoObject info, string tagName)
    {
        this.Setup(null, uiText, info, tagName);
    }

    /// <summary>
    /// event_id is only read on the training path; the overload without it passes null there.
    /// </summary>
    public void Setup(int? event_id, string uiText, ItemEventInfo.ItemEventInfoObject info, string tagName)
    {
        var type = (Sys.ItemType)info.type;
        var isTrCard = (type == Sys.ItemType.TrainingCard);
        var isTrTicket = (type == Sys.ItemType.TrainingCardTicket);

        if (isTrCard || isTrTicket)
        {
            //練習カードorチケットはここで表示処理する
            this.setupTranining(event_id, info, tagName);
        }
        else
        {
            this.setupNormal(info, tagName);
        }
        //基本的なセットは必ず通る
        m_currentChild.SetupBase(uiText, info.type, info.num, info.option_id);
    }

    private void setupNormal(ItemEventInfo.ItemEventInfoObject info, string tagName)
    {
        this.changeCurrentType(UIDialogEventPtRewardMainChild.EventPtRewardType.Normal);
        var tex = m_currentChild.OtherObjects.Get<CommonTextureObject>(0);
        //通常アイテムはtypeとオプションで
        string path = SysPath.GetIcon(info.type, info.option_id);
        tex.SetTexture(path, tagName);
    }

    private void setupTranining(int? event_id, ItemEventInfo.ItemEventInfoObject info, string tagName)
    {
        this.changeCurrentType(UIDialogEventPtRewardMainChild.EventPtRewardType.TraniningCard);
        // A null id leaves the training layout visible with its icon and label unset, and
        // SetupBase in Setup still runs on it.
        if(event_id == null)
        {
            App.Assert("event_idがnullです");
            return;
        }

        //カードのアイコン
        var icon = m_currentChild.OtherObjects.Get<CommonLinkIcon>(0).GetIcon(tagName);
        //イベント用訓練カード
        var utr = SysUser.GetEventTrainingCardObject(event_id.Value);
        //こいつからマスターを参照してレアリティと星の数を
        var master = SysMaster.GetCardObject(utr.card_id);
        var rarity = (Sys.Rarity)master.rarity;
        var plus = master.bloom;
        var label = m_currentChild.OtherObjects.Get<CommonLabelObject>("Label_Caution");
        {
            icon.SetTexture(utr.card_id, true, tagName);
            //レアリティ表示ON
            icon.EnableRarity(true);
            icon.SetRarity(rarity, plus);
            //ジョイン表示ON
            icon.EnableJoin(true);
            // A get_flag of 1 shows the joined text and icon; any other value shows not joined.
            if(utr.get_flag == 1)
            {
                label.SetLabel(SysString.GetDialog(FixedStringAppStringDialog.ID.Di_JoinedText01));
                icon.SetJoin(UICardIcon.JoinType.Joined);
            }
            else
            {
                label.SetLabel(SysString.GetDialog(FixedStringAppStringDialog.ID.Di_JoinedText02));
                icon.SetJoin(UICardIcon.JoinType.NotJoin);
            }
        }
    }

    /// <summary>
    /// アイテム再表示
    /// </summary>
    /// <param name="itemType"></param>
    /// <param name="optionId"></param>
    /// <param name="uiText"></param>
    /// <param name="tagName"></param>
    public void SetupItem(Sys.ItemType itemType, int? optionId, string uiText, string tagName)
    {
        // This path sets the label from uiText directly and does not call SetupBase.
        this.changeCurrentType(UIDialogEventPtRewardMainChild.EventPtRewardType.Item);
        {
            var tex = m_currentChild.OtherObjects.Get<CommonTextureObject>(0);
            var path = SysPath.GetIcon((int)itemType, optionId);
            tex.SetTexture(path, tagName);
        }

        //アイテム用ラベル
        var label = m_currentChild.OtherObjects.Get<CommonLabelObject>(0);
        label.SetLabel(uiText);
    }

    /// <summary>
    /// 外出セット
    /// </summary>
    /// <param name="uiText"></param>
    /// <param name="event_id"></param>
    /// <param name="spot"></param>
    /// <param name="info"></param>
    /// <param name="tagName"></param>
    public void SetupOuting(string uiText, int event_id, Sys.OutingSpot spot, ItemEventInfo.ItemEventInfoObject info, string tagName)
    {
        //指定の状態を作る
        this.changeCurrentType(UIDialogEventPtRewardMainChild.EventPtRewardType.Outing);

        //外出もアイテム
        {
            var tex = m_currentChild.OtherObjects.Get<CommonTextureObject>(0);
            var path = SysPath.GetIcon(info.type, info.option_id);
            tex.SetTexture(path, tagName);
        }

        var label = m_currentChild.OtherObjects.Get<UILabel>(0);
        // The label text is looked up using the spot's integer value.
        label.text = Sys.GetFixedString(label, (int)spot);

        //外出スポットに基づくマスター
        var Emaster = SysMaster.GetEventObjectPassEventId(event_id);
        // The event master's program_id is nullable and read with Value, so it must be set for
        // this event; it and the spot id select the lesson spot.
        var master = SysMaster.GetProgramLessonSpotObjectBySpotId(Emaster.program_id.Value, (int)spot);
        int tmp_team_type = master.tmp_team_type;

        var wc = m_currentChild.OtherObjects.Get<WidgetColorContainer>(0);
        var uilabel = m_currentChild.OtherObjects.Get<UILabelColorContainer>(0);

        //ここでColorしたげる
        wc.ApplyColorIndex = tmp_team_type;
        uilabel.ApplyColorIndex = tmp_team_type;

        //最後に
        m_currentChild.SetupBase(uiText, info.type, info.num, info.option_id);
    }

    #region EXパッチとかスライダー入れ替えとかそういうやつ
    private void changeCurrentType(UIDialogEventPtRewardMainChild.EventPtRewardType target)
    {
        // On the first call, every child is hidden before the target is shown.
        if(m_currentChild == null)
        {
            //全部非表示
            CommonUtil.For<UIDialogEventPtRewardMainChild>(m_child, (child) =>
            {
                child.gameObject.SetActive(false);
            });
        }
        else
        {
            // Asking for the type that is already current returns at once and changes nothing.
            if(m_currentChild.EventType == target)
            {
                return;
            }
            else
            {
                m_currentChild.gameObject.SetActive(false);
            }
        }
        //カレントでないものを指定してくる
        var m = m_child.Length;
        // The first child whose type matches becomes current. If none matches, the assert fires
        // and m_currentChild still points at the previous child, which is now hidden.
        for(int i = 0; i < m; i++)
        {
            var child = m_child[i];
            if(child.EventType == target)
            {
                m_currentChild = child;
                m_currentChild.gameObject.SetActive(true);
                return;
            }
        }
        //来ないはず
        App.Assert("指定したターゲットがありません");
    }
    #endregion
}
