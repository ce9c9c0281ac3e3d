/*
 * Shows a lesson spot's class and partners from master data. Refresh looks up the spot by program
 * and lesson. It takes the class text from TeamType and builds the icon name from the team type.
 * For each partner it sets the card icon and shows the class icon only when the partner has a
 * position. The last program and lesson ids drawn are kept, so repeating the same pair does
 * nothing.
 */
using System;
using System.Collections.Generic;

using UnityEngine;
using PrideRia;
using Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfo;
using Api = Comm.Core.Api;
using Comm.Core.Api.GenericObjects.Master.MProgramLessonSpot;
using Comm.Core.Api.GenericObjects.Master.MProgramLessonSpot.PartnerIds;
using Comm.Core.Api.GenericObjects.Master.MChara;

public class UIDialogLessonPartnerMain : MonoAutoHierarchy
{
    [SerializeField] CommonLabelObject m_filterClass;
    [SerializeField] CommonSpriteObject m_iconClass;
    [SerializeField] CommonLabelObject m_textClass;

    [SerializeField] CommonLabelObject m_filterPartner;
    [SerializeField] CommonLabelObject m_textPartner;

    /// <summary>
    /// Both lists are indexed by partner order, so each needs at least as many entries as the spot
    /// has partners.
    /// </summary>
    [SerializeField] List<CommonTextureObject> m_cardIcons;
    [SerializeField] List<CommonSpriteObject> m_charaIconClass;

    /// <summary>
    /// Both ids start at 0, so a first Refresh with program 0 and lesson 0 returns at once without
    /// drawing anything.
    /// </summary>
    private int m_programID; 
    private int m_lessonID; 

    /// <summary>
    /// Formatted with the team type: 2 gives "IconClass02". Because the 0 is literal, 10 would give
    /// "IconClass010".
    /// </summary>
    private readonly string IconClassName = "IconClass0{0}";
    /// <summary>
    /// Index 0 is empty and 1 to 4 are the season class names; Refresh indexes this list directly
    /// with tmp_team_type.
    /// </summary>
    private readonly List<string> TeamType = new List<string>(){
        String.Empty,
        SysString.GetCommon(FixedStringAppStringCmn.ID.ClassSpring),
        SysString.GetCommon(FixedStringAppStringCmn.ID.ClassSummer),
        SysString.GetCommon(FixedStringAppStringCmn.ID.ClassAutumn),
        SysString.GetCommon(FixedStringAppStringCmn.ID.ClassWinter),
    };

    protected override void Reset()
    {
        base.Reset();
        setHierarchy( out m_filterClass, "LabelS_Filter1" );
        setHierarchy( out m_iconClass, "ClassIcon" );
        setHierarchy( out m_textClass, "Label_Text01" );

        setHierarchy( out m_filterPartner, "LabelS_Filter2" );
        setHierarchy( out m_textPartner, "Label_Text02" );
    }


    /// <summary>
    /// 情報を更新
    /// おわったらprogramIdが自データと同じになる
    /// </summary>
    public void Refresh(int programId, int lessonId, string tagName)
    {
        // すでに現在のと同じであれば何もしない
        if (m_programID == programId &&
            m_lessonID == lessonId)
        {
            return;
        }

        MProgramLessonSpotObject spot
            = SysMaster.GetProgramLessonSpotObject(programId, lessonId);

        // Returns before the stored ids change, so a later call with the same ids looks the spot
        // up again.
        if (spot == null)
        {
            App.Assert("指定したIDのオブジェクトが見つかりません programId " + programId);
            return;
        }

        int teamType = spot.tmp_team_type;

        // レッスンテキスト
        string textMessage = TeamType[ teamType ];

        m_textClass.SetFixedString(textMessage);

        // レッスンアイコン
        string resourceCode = string.Format(IconClassName, teamType);
        m_iconClass.SetSprite(resourceCode);

        // レッスンパートナー
        PartnerIdsObject[] partners = spot.partner_ids;
        // Only slots up to the partner count are written, so slots beyond it keep whatever an
        // earlier spot put there.
        for (int i = 0, size = partners.Length; i < size; i++)
        {
            PartnerIdsObject partner_info = partners[i];

            // 初期化
            int file_previous_code = partner_info.pre_filename;
            int file_post_code     = partner_info.post_filename;
            string cardIcon = SysPath.GetCardIcon(file_previous_code, file_post_code);
            CommonTextureObject texObj
                = m_cardIcons[i];

            texObj.SetTexture(cardIcon, tagName);

            // クラスアイコン
            int? position = partner_info.position_no;
            CommonSpriteObject clsObj
                = m_charaIconClass[i];
            // A null position_no hides this partner's class icon.
            bool enable = position != null;

            clsObj.SetActive( enable );

            if(enable)
            {
                // 存在する場合時のみ表示する
                MCharaObject chara = SysMaster.GetCharaObject( file_previous_code );
                // Only asserts that the character's team matches the spot; the icon drawn is the
                // spot's resourceCode either way.
                App.Assert( chara.team_type == teamType, "組属性とキャラが正しくありません" );
                clsObj.SetSprite( resourceCode );
            }
        }

        // The ids are saved only after every step succeeded, which makes the early-return check at
        // the top valid.
        m_programID = programId;
        m_lessonID  = lessonId;
    }

}
