/*
 * Wraps the voice filter dialog. SetUp stores the current filter data and a change callback,
 * Create builds a large dialog whose body is the filter prefab, and Set lights the grid buttons
 * from the stored year and type. Init wires the click handlers that toggle buttons, registers
 * finish as the OK action, and repositions the scroll camera when the dialog comes in. On OK,
 * finish turns the lit buttons into two bit sums and passes them to the change callback; Cancel
 * closes the dialog without calling it.
 */
using System;
using PrideRia;

public class MenuVoiceDialogFilter : MenuVoiceDialogBase {
    //============================================================================================================
    // フィールド.
    //============================================================================================================

    MenuVoiceDataListSort.Filter m_data;    // ソートフィルターデータ.

    /// <summary>
    /// 変更完了通知.
    /// </summary>
    Action<int, int> m_change;

    UIScrollViewCamera m_camera; // スクロールビューカメラコンポーネント.

    //============================================================================================================
    // セットアップ(重要).
    //============================================================================================================

    /// <summary>
    /// セットアップ.
    /// </summary>
    public void SetUp(MenuVoiceDataListSort.Filter data_, Action<int, int> change_) {
        this.m_data = data_;
        this.m_change = change_;


    }


    //============================================================================================================
    // 生成.
    //============================================================================================================
    protected override UIDialog Create(GameObjectDelegate finish_) {
        // The body argument is the filter prefab path with ".prefab" removed. The negative button
        // only closes the dialog; the positive button runs finish_.
        return UIDialogManager.Create(
            /* type   */ UIDialog.Window.Large,
            /* icon   */ UIDialog.Icon.None,
            /* title  */ FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Voice, 8296),
            /* body   */ MenuVoiceDataListSort.PathFilter.Replace(".prefab", string.Empty),
            /* button */ UIDialog.Button.S_Ne_Po,
            /* No.    */ SysString.GetCommon(FixedStringAppStringCmn.ID.Btn_Cancel),
            /* No.    */ delegate(UnityEngine.GameObject go) { this.m_dialog.Out(null, null); },
            /* Yes.   */ SysString.GetCommon(FixedStringAppStringCmn.ID.Btn_Ok),
            /* Yes.   */ finish_,
            /* up     */ App.UI.Front,
            /* seType */ "MenuVoice"
        );
    }

    /// <summary>
    /// 初期化.
    /// </summary>
    protected override void Init() {
        // The InDel callback uses m_camera, which init assigns at its end, so init has to complete
        // before that callback fires.
        this.FinishDel(this.finish);
        this.InDel(delegate {
            this.m_camera.Reposition();
        });
        this.init();
    }

    /// <summary>
    /// モデルビュー.
    /// </summary>
    private void init() {
        var filter = m_dialog.ui.GetComponent<DialogMenuVoiceFilterMain>();

        // 初期値.
        filter.gridFilter1.EnableAll();
        filter.gridFilter2.EnableAll();

        // タイプ4 は未使用のため封印.
        filter.gridFilter2.Btn04Enable(false);

        // 年 全部.
        filter.gridFilter1.Btn01EventListener().onClick += (go) =>
        {
            // The "all" buttons always pass true. The other buttons toggle from their current
            // sprite state, and allOnCheck may overrule them.
            filter.gridFilter1.Btn01On(true);
        };

        // 年 1.
        filter.gridFilter1.Btn02EventListener().onClick += (go) =>
        {
            filter.gridFilter1.Btn02On(!filter.gridFilter1.IsBtn02On);
        };

        // 年 2.
        filter.gridFilter1.Btn03EventListener().onClick += (go) =>
        {
            filter.gridFilter1.Btn03On(!filter.gridFilter1.IsBtn03On);
        };

        // タイプ 全部.
        filter.gridFilter2.Btn01EventListener().onClick += (go) =>
        {
            filter.gridFilter2.Btn01On(true);
        };

        // 季節.
        filter.gridFilter2.Btn02EventListener().onClick += (go) =>
        {
            filter.gridFilter2.Btn02On(!filter.gridFilter2.IsBtn02On);
        };

        // 誕生日.
        filter.gridFilter2.Btn03EventListener().onClick += (go) =>
        {
            filter.gridFilter2.Btn03On(!filter.gridFilter2.IsBtn03On);
        };

        // その他.
        filter.gridFilter2.Btn04EventListener().onClick += (go) =>
        {
            filter.gridFilter2.Btn04On(!filter.gridFilter2.IsBtn04On);
        };

        this.m_camera = filter.camera;
    }

    /// <summary>.
    /// finish.
    /// </summary>
    private void finish() {
        // Each lit filter adds its bit: year one is 1 and year two is 2; season is 1, birthday 2
        // and other 4. Example: with only birthday lit, type is 2. With only "all" lit, both
        // values are 0, so the "all" state is sent as 0.
        int year = 0;
        int type = 0;

        var filter = m_dialog.ui.GetComponent<DialogMenuVoiceFilterMain>();

        // 年.
        if (filter.gridFilter1.IsEnableBtn02()) year++;     // 年 1.
        if (filter.gridFilter1.IsEnableBtn03()) year += 2;  // 年 2.

        // タイプ.
        if (filter.gridFilter2.IsEnableBtn02()) type++;     // 季節.
        if (filter.gridFilter2.IsEnableBtn03()) type += 2;  // 誕生日.
        if (filter.gridFilter2.IsEnableBtn04()) type += 4;  // その他.

        // 変更を通知.
        m_change(year, type);
    }

    /// <summary>
    /// set.
    /// </summary>
    protected override void Set(UIDialog dialog) {
        // The order of calls matters. Btn01On relights "all" through allOnly, and each later call
        // runs allOnCheck, so the final lit set reflects all the flags from m_data together.
        var filter = m_dialog.ui.GetComponent<DialogMenuVoiceFilterMain>();

        var year = m_data.op_year;
        var type = m_data.type;

        filter.gridFilter1.Btn01On( m_data.IsYearAll(year) );
        filter.gridFilter1.Btn02On( m_data.IsYearOne(year) );
        filter.gridFilter1.Btn03On( m_data.IsYearTwo(year) );

        filter.gridFilter2.Btn01On( m_data.IsTypeAll(type) );
        filter.gridFilter2.Btn02On( m_data.IsTypeSeason(type) );
        filter.gridFilter2.Btn03On( m_data.IsTypeBirthday(type) );
        filter.gridFilter2.Btn04On( m_data.IsTypeOther(type) );
    }
}
