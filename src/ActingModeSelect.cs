/*
 * Shows one program's lessons or modes in a camera scroll view, under the program's title. OnAwake
 * hides the object, wakes the optional under strip and gives the scroll view its item prefab
 * together with m_packing_ids. In resets the under strip, rebuilds that list for the program and
 * then plays the in animation. The list is filled in place and never replaced, so the scroll view
 * keeps seeing the same list object.
 */
using UnityEngine;
using System.Collections.Generic;
using Comm.Core.Api.GenericObjects.Master;

public class ActingModeSelect : CommonAnimatorObject
{
    #region 変数(Inspector)
    [SerializeField]
    private UILabel m_title;

    [SerializeField]
    private CommonCamScrollView m_camScrollView;

    [SerializeField]
    private ActingModeSelectUnder m_under;
    #endregion //変数(Inspector)

    protected override void Reset()
    {
        base.Reset();
        setHierarchy(out m_title, "Label_Title");
        setHierarchy(out m_camScrollView);
        setHierarchy(out m_under);
    }

    #region プライベート変数
    private int m_currentProgramID;

    private List<int> m_packing_ids = new List<int>();
    #endregion //プライベート変数

    //--------------------------------------------------------------------------------
    #region パブリック

    public void OnAwake()
    {
        gameObject.SetActive (false);

        // ドロップタイプの登録
        if (m_under != null)
            m_under.OnAwake ();

        // スクロールビュー初期化
        m_camScrollView.OnStart("Prefab/UI/Acting/Acting_ModeSel_Item.prefab", m_packing_ids, "Acting");
    }

    public void In(int program_id, int? lesson_id = null, System.Action finishDel = null)
    {
        // ドロップタイプの更新
        if (m_under != null)
            m_under.Reset(program_id);

        // The list and the scroll position are set before the in animation starts.
        reset(program_id, lesson_id);
        In(finishDel);
    }

    //シナリオ用にスクロールを無効化する
    public void DisableScrollView()
    {
        m_camScrollView.DisabledDraggableCamera();
    }

    #endregion //パブリック

    //--------------------------------------------------------------------------------
    #region プライベート

    private void reset(int program_id, int? lesson_id = null)
    {
        m_currentProgramID = program_id;

        // 公演・レッスン情報
        MProgram.MProgramObject program = SysMaster.GetProgramObject(m_currentProgramID);

        // 公演タイトルセット
        m_title.text = SysString.GetD_Program(program.program_name_id);

        // スクロール数を一旦0に
        m_camScrollView.OnFilter(0);

        // スクロール一覧情報を更新
        m_packing_ids.Clear();
        // The list holds one packed value per lesson, in the sorted lesson order; the scroll count
        // is set to its size only after it is filled.
        reset_m_packing_ids(m_currentProgramID);

        m_camScrollView.OnFilter(m_packing_ids.Count);

        if (lesson_id.HasValue)
        {
            // ActingMain passes its lesson ID as a value, so 0 also reaches setScrollViewPos and
            // means the top.
            setScrollViewPos(lesson_id.Value);
        }
        else
        {
            // スクロールポジションを初期化
            setScrollViewPos(0);
        }
    }

    /// <summary>
    /// スクロールポジションセット
    /// </summary>
    private void setScrollViewPos(int lesson_id)
    {
        if (lesson_id == 0)
        {
            // カレントレッスンIDの指定がない場合は、先頭に設定
            m_camScrollView.OnSetPos(0);
            return;
        }
        List<int> lesson_id_list = ActingUtil.GetSortedLessonList(m_currentProgramID);
        // A lesson not in the sorted list gives -1 from IndexOf, which is passed to OnSetPos
        // unchanged.
        int pos = lesson_id_list.IndexOf(lesson_id);
        m_camScrollView.OnSetPos(pos);
    }

    // スクロールビューのパラメータ　判定はCommon.Scrollで行う。これは単に渡してるだけ
    private void reset_m_packing_ids(int program_id)
    {
        // チュートリアルのスクロールを無効化
        if (SysUser.Instance.main_tutorial_clear_flag == 0)
        {
            // Before the main tutorial is cleared, the list has a single entry packed from the
            // fixed values 1 and 100, whatever the program is.
            int packing_ids = ActingUtil.Packing_ids(1, 100);
            m_packing_ids.Add (packing_ids);
            return;
        }

        List<int> lesson_id_list = ActingUtil.GetSortedLessonList (program_id);

        for (int i = 0, iMax = lesson_id_list.Count; i < iMax; i++) {
            int lesson_id = lesson_id_list [i];
            int packing_ids = ActingUtil.Packing_ids (program_id, lesson_id);
            m_packing_ids.Add (packing_ids);
        }
    }

    #endregion //プライベート
}
