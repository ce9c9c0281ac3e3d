/*
 * Shows a point total and a bonus value with NGUI digit and comma sprites, and animates the bonus
 * being moved into the total. setPointSprite turns a number into its decimal digits and writes
 * them into a NumPt table. SetNumPt and SetPoint show values at once, while PointEffect counts the
 * total up over 1.5 seconds after a 0.5 second delay and keeps IsPointEffect true while it runs.
 * SetPoint and PointEffect check the bonus table's m_table for null before each use.
 */
using PrideRia;
using System.Collections;
using UnityEngine;

public class OutingMainPoint : MonoBehaviour
{
    [System.Serializable]
    public class NumPt
    {
        [SerializeField]
        public UITable m_table;             // 数値テーブル(右よせ)
        /// <summary>
        /// Index 0 is the ones digit, and the index rises with place value.
        /// </summary>
        [SerializeField]
        public UISprite[] m_numList;        // 数値スプライト
        [SerializeField]
        public UISprite[] m_commaList;      // コンマスプライト

        /// <summary>
        /// コンマ表示のON/OFF
        /// </summary>
        /// <param name="index_"></param>
        /// <param name="enable"></param>
        public void SetActiveComma(int index_, bool enable)
        {
            m_commaList[index_].gameObject.SetActive(enable);
        }

        /// <summary>
        /// 数値表示のON/OFF
        /// </summary>
        /// <param name="index_">1の位0始まり</param>
        /// <param name="enable"></param>
        public void SetActiveNum(int index_, bool enable)
        {
            m_numList[index_].gameObject.SetActive(enable);
        }

        /// <summary>
        /// 数値
        /// </summary>
        /// <param name="index_"></param>
        /// <param name="spriteName_"></param>
        public void SetSpriteName(int index_, string spriteName_)
        {
            m_numList[index_].spriteName = spriteName_;
        }

        /// <summary>
        /// テーブル再配置
        /// </summary>
        public void Reposition()
        {
            // Needed after digits or commas are switched on or off, so the table lays out the
            // visible sprites again.
            m_table.Reposition();
        }

        /// <summary>
        /// 表示
        /// </summary>
        /// <param name="enable"></param>
        public void SetActive(bool enable)
        {
            m_table.gameObject.SetActive(enable);
        }
    }
    [System.Serializable]
    public class NumPlusPt
        : NumPt
    {
        [SerializeField]
        private WidgetColorContainerMaster m_colorContainer;

        /// <summary>
        /// コンテナ
        /// </summary>
        /// <param name="index_"></param>
        public void SetColorContainer(int index_)
        {
            // SetPoint and PointEffect only ever pass index 1.
            m_colorContainer.ApplyColorIndex = index_;
        }
    }

    /// <summary>数値テーブル</summary>
    [SerializeField]
    private NumPt m_numPt;

    /// <summary>+数値テーブル</summary>
    [SerializeField]
    private NumPlusPt m_numPlusPt;

    #region プロパティ

    /// <summary>
    /// ポイントエフェクト中
    /// </summary>
    private bool m_isPointEffect;
    public bool IsPointEffect
    {
        get { return m_isPointEffect; }
    }

    #endregion

    /// <summary>
    /// 数値表示
    /// </summary>
    public void SetNumPt(long addPoint, long point)
    {
        // The first argument goes to the bonus table and the second to the total.
        setPointSprite(m_numPt, point);
        setPointSprite(m_numPlusPt, addPoint);
    }

    /// <summary>
    /// ポイントセット
    /// </summary>
    public void SetPoint(long getPoint, long nowPoint, long afterPoint)
    {
        // The total always shows afterPoint, while the bonus shows getPoint only when nothing is
        // being added and shows 0 otherwise. Example: getPoint 300, nowPoint 1000 and afterPoint
        // 1300 show 1,300 and a bonus of 0.
        if (nowPoint == afterPoint)
        {
            setPointSprite(m_numPt, afterPoint);
            if (m_numPlusPt.m_table != null)
            {
                setPointSprite(m_numPlusPt, getPoint);
            }
        }
        else
        {
            setPointSprite(m_numPt, afterPoint);
            if (m_numPlusPt.m_table != null)
            {
                setPointSprite(m_numPlusPt, 0);
            }
        }
        if (m_numPlusPt.m_table != null)
        {
            m_numPlusPt.SetColorContainer(1);
        }
    }

    /// <summary>
    /// ポイント加算
    /// </summary>
    public IEnumerator PointEffect(long getPoint, long nowPoint, long afterPoint)
    {
        // Stays true until either exit below, so callers can poll IsPointEffect to wait for the
        // animation.
        m_isPointEffect = true;

        yield return new WaitForSeconds(0.5f);

        // 加算値がない場合 
        if (nowPoint == afterPoint)
        {
            // 色変え
            if (m_numPlusPt.m_table != null)
            {
                m_numPlusPt.SetColorContainer(1);
            }
            m_isPointEffect = false;
            yield break;
        }

        float _time = 1.5f;
        float _timeCurrent = 0.0f;

        // Sound cue 1 plays during the count and is stopped after the loop.
        AppScene<AppSceneOutingMain>.Instance.appCueSheetResult.playSe("1", null);

        int m_loopIndex = 0;
        while (true)
        {
            ++m_loopIndex;
            // The time is clamped, so the last frame reaches exactly 1.5 seconds.
            _timeCurrent = Mathf.Min(_timeCurrent + Time.deltaTime, _time);
            // Counted as long; on the last frame the value is taken as getPoint itself. Example:
            // getPoint 300, halfway (0.75 s) gives 150, so the total shows nowPoint+150 and the
            // bonus 150.
            long _updateValue = (_timeCurrent >= _time) ? getPoint : (long)Mathf.Lerp(0, getPoint, _timeCurrent / _time);

            // The bonus shows the remainder, counting down from getPoint to 0 as the total rises,
            // and the total ends at nowPoint plus getPoint rather than at afterPoint.
            long _minus = getPoint - _updateValue;
            long _plus = nowPoint + _updateValue;
            setPointSprite(m_numPt, _plus);        // 配置
            if (m_numPlusPt.m_table != null)
            {
                setPointSprite(m_numPlusPt, _minus);
            }

            // _timeCurrent is clamped to _time, so the value is getPoint on the last frame and this
            // exit is always taken.
            if (_updateValue >= getPoint)
            {
                if (m_numPlusPt.m_table != null)
                {
                    m_numPlusPt.SetColorContainer(1);
                }
                break;
            }
            else
            {
                yield return false;
            }
        }

        AppScene<AppSceneOutingMain>.Instance.appCueSheetResult.stop("1", false);
        m_isPointEffect = false;

        yield return true;
    }

    /// <summary>
    /// スプライトセット
    /// </summary>
    private void setPointSprite(NumPt numPoint, long coin)
    {
        // Example: 1234567 gives seven characters, so with at least seven digit slots two commas
        // show and slots 6 down to 0 get 1 through 7, while extra comma and digit sprites are
        // hidden.
        var _coin = coin.ToString().ToCharArray();
        int _num = _coin.Length;
        int _comma = 0;

        int _listMax = numPoint.m_commaList.Length;

        // One comma is shown for each full group of three digits beyond the first: 4 to 6 digits
        // give 1, 7 to 9 give 2, and 10 or more give 3.
        if (_num >= 4) ++_comma;
        if (_num >= 7) ++_comma;
        if (_num >= 10) ++_comma;

        for (int i = 0; i < _listMax; ++i)
        {
            if (i < _comma)
                numPoint.SetActiveComma(i, true);              // カンマ表示
            else
                numPoint.SetActiveComma(i, false);         // カンマ表示しない
        }

        int _count = 0;
        int _numIndex = numPoint.m_numList.Length - 1;

        // Walks the slots from the highest down while _count walks the string from its first
        // character, so the leading digit lands in the highest active slot and slot 0 gets the
        // ones digit.
        for (int i = _numIndex; i >= 0; --i)
        {
            if (i < _num)
            {
                numPoint.SetActiveNum(i, true);                // 数字表示
                // Each sprite name is Num_Coin_ followed by the digit character.
                numPoint.SetSpriteName(i, "Num_Coin_" + _coin[_count]);
                ++_count;
            }
            else
            {
                numPoint.SetActiveNum(i, false);               // 数字表示しない
            }
        }

        numPoint.Reposition();
    }

}
