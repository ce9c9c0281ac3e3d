/*
 * Shows the event point result. Chained setters configure the panel, then Run plays the In
 * animation and counts the gained points into the held total. Over 1.5 seconds the count-up moves
 * the gained digit sprites down and the held ones up; DoForceEnd can cut it short, and it ends by
 * calling the Run callback. Digits are drawn as sprites, with the most significant digit on the
 * highest used numList index.
 */
using UnityEngine;
using System.Collections;

public class PerformanceResultMain : MonoBehaviour
{
    // ======================================================
    // カスタマイズ設定
    // ======================================================        
    [System.Serializable]
    public class UI
    {
        [System.Serializable]
        public class PtGet
        {
            public UITable table;
            public UISprite[] numList;
            public UISprite[] commaList;
            public PrideRia.WidgetColorContainerMaster colorContainer;
        }

        [System.Serializable]
        public class PtHave
        {
            public UITable table;
            public UISprite[] numList;
            public UISprite[] commaList;
            public UILabel title;
            public UISprite icon;
        }

        [System.Serializable]
        public class Bonus
        {
            public BonusLabel coin;
        }

        [System.Serializable]
        public class BonusLabel
        {
            public GameObject obj;
            public UILabel label;

            public void Enable ()
            {
                obj.SetActive(true);
            }

            public void Disable ()
            {
                obj.SetActive(false);
            }

            public void SetText(string text_)
            {
                label.text = text_;
            }
        }

        public PtGet ptGet;
        public PtHave ptHave;
        public Bonus bonus;
        public Animator animator;
    }

    /// <summary>
    /// Cue played on the shared cue sheet while points count up, and stopped when the loop ends.
    /// </summary>
    private const string CueNameCoin = "1";

    // ============================================================        
    [SerializeField,Header("UI")]
    private UI m_ui = new UI();

    // ============================================================
    private Procedure m_proc;
    private System.Action m_resultAction;
    private long m_ptHave;
    private long m_ptGet;
    /// <summary>
    /// True when the held total did not change, which skips the count-up.
    /// </summary>
    private bool m_ptOver;
    private Vector3[] m_ptGetVector3;
    private Vector3[] m_ptHaveVector3;
    /// <summary>
    /// Set by DoForceEnd or resultEnd; IsEnd reports it and effectPt stops early on it.
    /// </summary>
    private bool m_endFlg;

    // ============================================================

    // Use this for initialization
    void Start()
    {

    }

    //------------------------------------------------
    public bool IsEnd()
    {
        return m_endFlg;
    }

	// 現状の所有pt.
    public PerformanceResultMain SetPt(long prevPt_, long havePt_, long getPt_)
    {
        m_ptOver = false;
        // When the total changed, the display starts from the total before the gain: prev 100,
        // have 150, get 50 shows 100 and then counts to 150. Otherwise the total is shown as is
        // and the count-up is skipped.
        if (prevPt_ != havePt_)
        {
            m_ptHave = havePt_ - getPt_;
        }
        else
        {
            m_ptHave = havePt_;
			m_ptOver = true;
        }

        m_ptGet = getPt_;
        setSpritePtHave();
        setSpritePtGet();
        // The gained-points row stays hidden until Run's In animation finishes.
        m_ui.ptGet.table.gameObject.SetActive(false);

        return this;
    }

	public PerformanceResultMain SetTitle(string title_ = "")
	{
		m_ui.ptHave.title.text = title_;
		return this;
	}

    public PerformanceResultMain SetIcon(string spriteName_ = "")
    {
        // An empty name keeps the icon already set.
        if (spriteName_.Length > 0)
        {
            m_ui.ptHave.icon.spriteName = spriteName_;
        }
        return this;
    }

    public PerformanceResultMain SetTextBonus(string text_ = "")
    {
        // Empty text hides the bonus row.
        if (text_.Length > 0)
        {
            m_ui.bonus.coin.Enable();
            m_ui.bonus.coin.SetText(text_);

        }
        else
        {
            m_ui.bonus.coin.Disable();
        }

        return this;
    }

    private void setSpritePtGet(long getPt_ = -1)
    {
        // Any negative argument, including the default -1, falls back to m_ptGet.
        if (getPt_ < 0)
            getPt_ = m_ptGet;

        char[] _list = getPt_.ToString().ToCharArray();
        var _length = _list.Length;
        var _existComma = true;
        // Only one comma sprite is used here, shown from four digits up.
        if (_length < 4)
        {
            _existComma = false;
        }

        m_ui.ptGet.commaList[0].gameObject.SetActive(_existComma);

        int _index = 0;
        // Fills from the top index down with the digits in reading order, so 1234 on six sprites
        // hides indices 5 and 4 and puts 1, 2, 3, 4 on indices 3 to 0. Longer values keep only
        // their leading digits.
        for (var i = m_ui.ptGet.numList.Length - 1; i >= 0; i--)
        {
            if (i < _length)
            {
                m_ui.ptGet.numList[i].gameObject.SetActive(true);
                m_ui.ptGet.numList[i].spriteName = "Num_Coin_" + _list[_index];
                _index = _index + 1;
            }
            else
            {
                m_ui.ptGet.numList[i].gameObject.SetActive(false);
            }
        }

        m_ui.ptGet.table.Reposition();
    }

    private void setSpritePtHave(long havePt_ = -1)
    {
        if (havePt_ < 0)
            havePt_ = m_ptHave;

        char[] _list = havePt_.ToString().ToCharArray();
        var _length = _list.Length;
        var _existCommaMax = m_ui.ptHave.commaList.Length;
        int _existComma = 0;

        // One comma per full group of three after the first digit: 999 needs 0, 1234 needs 1 and
        // 1234567 needs 2, capped by the length of commaList.
        _existComma = (_length - 1) / 3;

        for (int ii = 0; ii < _existCommaMax; ii++)
        {
            if (ii < _existComma)
                m_ui.ptHave.commaList[ii].gameObject.SetActive(true);
            else
                m_ui.ptHave.commaList[ii].gameObject.SetActive(false);
        }

        int _index = 0;
        for (var i = m_ui.ptHave.numList.Length - 1; i >= 0; i--)
        {
            if (i < _length)
            {
                m_ui.ptHave.numList[i].gameObject.SetActive(true);
                m_ui.ptHave.numList[i].spriteName = "Num_Coin_" + _list[_index];
                _index = _index + 1;
            }
            else
            {
                m_ui.ptHave.numList[i].gameObject.SetActive(false);
            }
        }

        m_ui.ptHave.table.Reposition();
    }

    public void DoForceEnd()
    {
        m_endFlg = true;
    }

    public void Run(System.Action result_ = null)
    {

        // With nothing held and nothing gained, Run never shows the panel and result_ runs at
        // once.
        if (m_ptHave < 1 && m_ptGet < 1)
        {
            if (result_ != null)
                result_();
            return;
        }

        m_cueSheet = MonoSingleton<AppCueSheetManager>.Instance.getCueSheet(SysSound.GeResultSe().cueSheetName);
        m_resultAction = result_;

        m_endFlg = false;
        this.gameObject.SetActive(true);
        // アニメーション

        AnimatorHelper.Get(m_ui.animator).Play("In", (go) => {
            // After In finishes, the gained row is shown with color index 0 and redrawn, then the
            // count-up coroutine starts.
            m_ui.ptGet.colorContainer.ApplyColorIndex = 0;
            m_ui.ptGet.table.gameObject.SetActive(true);
            setSpritePtGet();
            m_ui.ptHave.table.Reposition();
            StartCoroutine(resultAction());
        });
    }

    public void ResultOut(System.Action result_ = null)
    {
        // result_ runs before the object is deactivated.
        AnimatorHelper.Get(m_ui.animator).Play("Out", (go) => {
            if (result_ != null)
            {
                result_();
            }
            this.gameObject.SetActive(false);
        });
    }

    private IEnumerator resultAction()
    {
        // short wait
        yield return new WaitForSeconds(0.5f);

        // After the count-up, or a forced end, the final total and a zero gain are drawn in color
        // index 1.
        if (!m_ptOver)
        {
            yield return StartCoroutine(effectPt());
            // はじめの最終 pt に加算して
            setSpritePtHave(m_ptHave + m_ptGet);
            setSpritePtGet(0);
            m_ui.ptGet.colorContainer.ApplyColorIndex = 1;
        }

        // 終わり
        resultEnd();
    }

    private void resultEnd()
    {
        m_endFlg = true;

        if (m_resultAction != null)
            m_resultAction();
    }

    private AppCueSheet m_cueSheet;

    private IEnumerator effectPt()
    {
        yield return false;

        float _time = 1.5f;
        float _timeCurrent = 0f;
        m_cueSheet.playSe(CueNameCoin, null);
        while (true)
        {
            // Time is clamped at 1.5 s, and the last step uses m_ptGet directly so the final count
            // is exact rather than a rounded float lerp. Example: with get 300 at 0.75 s, 150 has
            // moved from the gained row to the held row.
            _timeCurrent = Mathf.Min(_timeCurrent + AppTime.deltaTime, _time);

            var _updateValue = (_timeCurrent >= _time) ? m_ptGet : (long)Mathf.Lerp(0, m_ptGet, _timeCurrent / _time);

            var _minus = m_ptGet - _updateValue;
            var _plus = m_ptHave + _updateValue;

            setSpritePtHave(_plus);
            setSpritePtGet(_minus);

            // A forced end stops after drawing this frame; resultAction then draws the final
            // values.
            if (m_endFlg)
                break;

            if (_updateValue >= m_ptGet)
                break;

            yield return false;
        }

        m_cueSheet.stop(CueNameCoin, false);

        yield return true;
    }

}
