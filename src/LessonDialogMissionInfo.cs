/**
 * @file   LessonDialogMissionInfo.cs
 * @brief  課題ミッションの説明処理を行う
 * @date   2016/05/11
 */

//---basic---
using System;
using System.Collections.Generic;
using UnityEngine;
//---original---
using Comm.Core.Api.GenericObjects.Master;
using Comm.Core.Api.GenericObjects.User;
using PrideRia;

/**
 * @class LessonDialogMissionInfo
 * @brief 課題ミッションの説明
 * @note
 */
public class LessonDialogMissionInfo : MonoBehaviour {
    // ミッションリミットに該当するタイプ
    private enum MissionType {
        /// <summary>
        /// Only SelectCharacter and ClearCount are handled by the mission-3 switch in Init; any
        /// other mission_type value leaves the third title and text labels as they are.
        /// </summary>
        ActorsHigh		    = 1,
        MultipleGroup	    = 2,
        SelectCharacter		= 3,
        ClearCount          = 4,
    };

    /// <summary>
    /// Three icon/title/text triples, one per mission slot, assigned from outside this class; Init
    /// writes to all of them.
    /// </summary>
    public UISprite ctrlMission01Icon;
    public UILabel ctrlMission01labelTitle;
    public UILabel ctrlMission01labelText;
    public UISprite ctrlMission02Icon;
    public UILabel ctrlMission02labelTitle;
    public UILabel ctrlMission02labelText;
    public UISprite ctrlMission03Icon;
    public UILabel ctrlMission03labelTitle;
    public UILabel ctrlMission03labelText;

    /// <summary>
    /// Use this for initialization
    /// </summary>
    void Start () {
    }

    /*  文字列の最後を色番号に書き換える処理
        @param      string  変更する文字列
        @param      int     カラー番号
        @return     string  変更行った文字列
    */
    private string endStringRemove(string str_, int color_) {
        str_ = str_.Substring(0, str_.Length - 1);

        str_ = str_.Insert(str_.Length, color_.ToString());

        return str_;
    }

    /// <summary>
    /// Fills the three mission slots for one lesson by reading the user's progress record and the
    /// master mission rows 1 to 3, then swapping icon sprites for cleared missions and building the
    /// label texts.
    /// </summary>
    public void Init(int programId_, int lessonId_)
    {
        // The user record may be null, for example before the lesson has been played, so every
        // clear-flag check tests it first; the master rows are used without a null check.
        UProgramLesson.UProgramLessonObject programLessonObject = SysUser.GetProgramLessonObject(programId_, lessonId_);
        Comm.Core.Api.GenericObjects.Master.MProgramLessonMission.MProgramLessonMissionObject programLessonMissionObject1 = SysMaster.GetProgramLessonMissionObject(programId_, lessonId_, 1);
        Comm.Core.Api.GenericObjects.Master.MProgramLessonMission.MProgramLessonMissionObject programLessonMissionObject2 = SysMaster.GetProgramLessonMissionObject(programId_, lessonId_, 2);
        Comm.Core.Api.GenericObjects.Master.MProgramLessonMission.MProgramLessonMissionObject programLessonMissionObject3 = SysMaster.GetProgramLessonMissionObject(programId_, lessonId_, 3);

        // A clear flag of 1 swaps the icon's trailing character for 1; any other value keeps the
        // sprite set on the widget.
        if (programLessonObject != null && programLessonObject.mission1_clear_flag == 1) {   //フラグのIDが1の時
            ctrlMission01Icon.spriteName = endStringRemove(ctrlMission01Icon.spriteName, 1);    //色る書き換える処理を呼出
        }

        ctrlMission01labelTitle.text = SysString.GetD_MissionName(FixedStringAppStringD_Mission.ID.Mission001);
        ctrlMission01labelText.text = FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.LessonUnitSel, 1723);   //第三引数の文字列を取得

        if (programLessonObject != null && programLessonObject.mission2_clear_flag == 1)
        {   //フラグのIDが1の時
            ctrlMission02Icon.spriteName = endStringRemove(ctrlMission02Icon.spriteName, 1);    //色る書き換える処理を呼出
        }

        ctrlMission02labelTitle.text = SysString.GetD_MissionName(FixedStringAppStringD_Mission.ID.Mission002);
        string missinText = FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.LessonUnitSel, 1724);
        string strClass1 = string.Empty;
        string strClass2 = string.Empty;    //分類	  
        string strClass3 = string.Empty;
        string strClass4 = string.Empty;
        // mission_option is a bracketed list; for example "[2,0,3,0]" loses its first and last
        // characters below, becoming "2,0,3,0", and splits into four counts.
        string missionOption = programLessonMissionObject2.mission_option;  //区ミッションの依頼内容
        missionOption = missionOption.Substring(1);   //[ 取る
        missionOption = missionOption.Remove(missionOption.Length - 1);   //] 取る 

        string[] strClassList = missionOption.Split(',');   

        // Index i selects the class: 0 spring, 1 summer, 2 autumn, 3 winter. Entries past index 3
        // are ignored, counts of zero or less produce no text, and int.Parse throws if an entry is
        // not an integer.
        for (int i = 0, n = strClassList.Length; i < n; i++)  //さっき分割したやつ完走
        {
            if (int.Parse(strClassList[i]) > 0) {
                switch (i)
                {
                    case 0:
                        strClass1 = string.Format(FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Dialog, 928), SysString.GetCommon(FixedStringAppStringCmn.ID.ClassSpring), string.Format(SysString.GetCommon(FixedStringAppStringCmn.ID.NumPeople), int.Parse(strClassList[i])));
                        // The full-width space separates consecutive class entries, so the
                        // combined text also ends with one.
                        strClass1 += "　";  //空白
                        break;
                    case 1:
                        strClass2 = string.Format(FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Dialog, 928), SysString.GetCommon(FixedStringAppStringCmn.ID.ClassSummer), string.Format(SysString.GetCommon(FixedStringAppStringCmn.ID.NumPeople), int.Parse(strClassList[i])));
                        strClass2 += "　";  //空白
                        break;
                    case 2:
                        strClass3 = string.Format(FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Dialog, 928), SysString.GetCommon(FixedStringAppStringCmn.ID.ClassAutumn), string.Format(SysString.GetCommon(FixedStringAppStringCmn.ID.NumPeople), int.Parse(strClassList[i])));
                        strClass3 += "　";  //空白
                        break;
                    case 3:
                        strClass4 = string.Format(FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Dialog, 928), SysString.GetCommon(FixedStringAppStringCmn.ID.ClassWinter), string.Format(SysString.GetCommon(FixedStringAppStringCmn.ID.NumPeople), int.Parse(strClassList[i])));
                        strClass4 += "　";  //空白
                        break;
                }
            }
        }
        // With "[2,0,3,0]" this joins the spring and autumn parts, each formatted through dialog
        // string 928 with the people count, and empty strings for summer and winter.
        string missionText = strClass1 + strClass2 + strClass3 + strClass4;  //missonTextは 春組〇〇人　夏組〇〇人 …
        ctrlMission02labelText.text = string.Format(missinText, missionText);


        if (programLessonObject != null && programLessonObject.mission3_clear_flag == 1)
        {   //フラグのIDが1の時
            ctrlMission03Icon.spriteName = endStringRemove(ctrlMission03Icon.spriteName, 1);    //色る書き換える処理を呼出
        }

        switch (programLessonMissionObject3.mission_type)
        {
            case (int)MissionType.SelectCharacter:   //キャラ指定
                ctrlMission03labelTitle.text = SysString.GetD_MissionName(FixedStringAppStringD_Mission.ID.Mission003);
                string missinText_1 = FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.LessonUnitSel, 1725);   //キャラ指定の文字列
                // The option for this type holds a single character ID in brackets, e.g. "[12]"
                // parses to 12, which is passed to GetCharaFullName.
                missionOption = programLessonMissionObject3.mission_option; //3番目のミッションのミッションオプションを引っ張ってくる              
                missionOption = missionOption.Substring(1); //[取る
                missionOption = missionOption.Remove(missionOption.Length - 1); //]とる
                int charaID = int.Parse(missionOption);                                              //int化

                string str = SysString.GetCharaFullName(charaID);                                   //キャラidを渡して名前をとる

                ctrlMission03labelText.text = string.Format(missinText_1, str);
                break;

            case (int)MissionType.ClearCount: //クリア回数
                ctrlMission03labelTitle.text = SysString.GetD_MissionName(FixedStringAppStringD_Mission.ID.Mission005);
                string missinText_2 = string.Empty;
                // The program's program_type chooses between two template strings; both are
                // formatted with the same remaining count.
                if (SysMaster.GetProgramObject(programId_).program_type == 8) {
                    missinText_2 = FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.LessonUnitSel, 10857);
                }
                else {
                    missinText_2 = FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.LessonUnitSel, 7731);
                }
                missionOption = programLessonMissionObject3.mission_option;   //3番目のミッションのミッションオプションを引っ張ってくる
                missionOption = missionOption.Substring(1); //[取る
                missionOption = missionOption.Remove(missionOption.Length - 1); //]とる
                // The option holds the required number of clears in brackets, e.g. "[5]" gives 5.
                uint mission_option_value = uint.Parse(missionOption);      //回数をとる
                uint clear_count = 0u; //初期化

                // The count is unsigned, so the subtraction is only done when the user has fewer
                // clears than required; otherwise the remaining count stays 0. Example: required
                // 5, cleared 2, shows 3; cleared 7, shows 0.
                if (GetClearCount(programId_, lessonId_, 3) < mission_option_value) //user_program_lessonのクリア回数 < mission_option_value
                {
                    clear_count = mission_option_value - GetClearCount(programId_, lessonId_, 3); //あといくつか勝たないといけないのか求める
                }

                ctrlMission03labelText.text = string.Format(missinText_2, clear_count);
                break;

        }

    }

    /*  クリア回数の取得
        @param  int プログラムID
        @param  int レッスンID
        @param  int ミッションID
        @return uint    クリア回数
    */
    private uint GetClearCount(int program_id, int lesson_id, int mission_id)
    {
        UProgramLesson.UProgramLessonObject[] programLessonObject = SysUser.Instance.u_program_lesson;
        for (int i = 0, max = programLessonObject.Length; i < max; i++)
        {
            UProgramLesson.UProgramLessonObject programLesson = programLessonObject[i];

            if (programLesson.program_id == program_id && programLesson.lesson_id == lesson_id)
            {
                return programLesson.clear_count;
            }
        }

        // No matching entry means the lesson has no recorded clears, which Init treats as needing
        // the full required count.
        return 0u;
    }
}
