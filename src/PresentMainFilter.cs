/*
 * Keeps two filter states, one for the box tab and one for the history tab, and points m_current
 * at whichever tab is shown. The button opens the current filter's dialog. A choice made there is
 * applied to the current filter, written on the button label and then passed to the callback given
 * to SetUp. PresentMain reads the filtered indexes through GetIdxList and Count. SetUp must run
 * first, and ChangeBox or ChangeHistory must run before anything that uses m_current.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// フィルター管理模型クラス.
/// </summary>
[System.Serializable]
public class PresentMainFilter : PresentMainBase {

    [SerializeField]
    private CommonButton m_btn = null;
    private PresentData m_data;
    private System.Action<PresentMainFilterBase.Term.Type, PresentMainFilterBase.Kind.Type> m_changeEvent;
    /// <summary>
    /// Null until ChangeBox or ChangeHistory sets it.
    /// </summary>
    private PresentMainFilterBase m_current;
    private PresentMainFilterBox m_box;

    private PresentMainFilterHistory m_history;

    /// <summary>
    /// セットアップ.
    /// </summary>
    /// <param name="data_">プレゼントの管理データ.</param>
    public void SetUp(PresentData data_, System.Action<PresentMainFilterBase.Term.Type, PresentMainFilterBase.Kind.Type> changeEvent_) {
        // Both filters report changes to the same changeEvent, so they are applied to whichever
        // one is current.
        m_data = data_;
        m_changeEvent = changeEvent_;
        m_box = new PresentMainFilterBox();
        m_history = new PresentMainFilterHistory();
        m_box.ChangeEvent( changeEvent );
        m_history.ChangeEvent( changeEvent );
        btnEvent();
    }

    private void changeEvent(PresentMainFilterBase.Term.Type term_, PresentMainFilterBase.Kind.Type kind_) {
        change(term_, kind_);
        if(m_changeEvent != null) {
            m_changeEvent(term_, kind_);
        }
    }

    /// <summary>
    /// ボックスタブに切り替えたときに行う処理.
    /// </summary>
    public void ChangeBox() {
        m_current = m_box;
        // On the first visit, All/All is computed against the data; later visits keep the earlier
        // choice and only refresh the label.
        if (m_current.IsCreate == false) {
            change( PresentMainFilterBase.Term.Type.All,PresentMainFilterBase.Kind.Type.All );
        } else {
            btnName();
        }
    }

    /// <summary>
    /// 履歴タブに切り替えたときに行う処理.
    /// </summary>
    public void ChangeHistory() {
        m_current = m_history;
        // Unlike ChangeBox, only the condition is stored here. The results come later from
        // Execute, which PresentMain calls after new history has been fetched.
        if (m_current.IsCreate == false) {
            m_current.SetFilter(PresentMainFilterBase.Term.Type.All, PresentMainFilterBase.Kind.Type.All);
        }
        btnName();
    }

    /// <summary>
    /// 管理している配列の数.
    /// </summary>
    public int Count {
        // 0 when the current filter has no index list.
        get {
            var list = GetIdxList();
            if (list == null) { return 0; }
            return list.Count;
        }
    }

    /// <summary>
    /// 現在選択している配列のidx配列.
    /// </summary>
    public List<int> GetIdxList() {
        return m_current.GetIdxList();
    }

    /// <summary>
    /// データを元にフィルター情報作成.
    /// </summary>
    public void Execute() {
        m_current.Execute(m_data);
    }

    /// <summary>
    /// フィルター条件を変更する.
    /// </summary>
    private void change(PresentMainFilterBase.Term.Type term_ = PresentMainFilterBase.Term.Type.All, PresentMainFilterBase.Kind.Type kind_ = PresentMainFilterBase.Kind.Type.All) {
        m_current.Change(m_data, term_, kind_);
        btnName();
    }

    /// <summary>
    /// ボタンのイベントクリック処理.
    /// </summary>
    private void btnEvent() {
        // The dialog opened is always the current tab's filter dialog.
        m_btn.SetDelegate((CommonButton.State state_) => {
            m_current.InDialog();
        });
    }

    /// <summary>
    /// ボタンに出す名称.
    /// </summary>
    private void btnName() {
        var term = m_current.TermName;
        var kind = m_current.KindName;
        // Example: term "A" and kind "B" give the label "A/B", while an empty term gives just "B".
        term = term.Length > 0 ? term + "/" : term;
        m_btn.SetLabel(term + kind);
    }
}
