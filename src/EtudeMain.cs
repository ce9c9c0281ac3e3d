/*
 * Runs the score gauge sequence. The player's total points are split into a bar up to the clear
 * threshold and an overflow bar beyond it. The enemy bar fills first, then both player bars fill
 * over time, and bonus effects fire as the total crosses each threshold. OnInit must run first,
 * because it stores the parameters, computes the split and picks the bonus panel action for the
 * step index. SetGaugeEnemy and SetGaugeMySelf are coroutines built on setGauge, which takes its
 * duration from m_gaugeTime.
 */
using System.Collections;
using UnityEngine;

public class EtudeMain : MonoBehaviour
{
    [SerializeField]
    private EtudeCtrlBtnSet m_ctrlBtnSet = null;
    [SerializeField]
    private EtudeCtrlGauge m_ctrlGauge = null;
    [SerializeField]
    private GameObject m_linkBalloon = null;
    [SerializeField]
    private EtudeCtrlPlate m_plateMankai = null;
    [SerializeField]
    private EtudeCtrlPlate m_plateEnemy = null;

    /// <summary>
    /// Fill durations in seconds. setGauge reads m_gaugeTime every frame rather than taking a
    /// duration, so SetGaugeMySelf sets it before each bar. Each bar's time comes from the base of
    /// 2, 0.5 added per threshold reached, and a 5.5 total.
    /// </summary>
    protected float m_gaugeTime = 2f;
    protected float m_addGaugeTime = 0.5f;
    protected float m_maxGaugeTime = 5.5f;
    /// <summary>
    /// Index of the next bonus threshold in m_overActList that has not yet fired. gaugeStepAction
    /// advances it so each threshold fires only once.
    /// </summary>
    private int m_overActStep = 0;
    private Coroutine m_gaugeEnemy;
    private Coroutine m_gaugeMySelfRight;
    private Coroutine m_gaugeMySelfLeft;
    private long m_gaugeRight;
    private long m_gaugeRightMaxPoint;
    private long m_gaugeLeft;
    private long m_gaugeLeftMaxPoint;
    private System.Action<int> m_overActStepAction;
    private InnerEtudeMain m_innerEtudeMain;

    public GameObject LinkBalloon
    {
        get
        {
            return m_linkBalloon;
        }
    }

    //実際のメインクラスで使用する変数
    //演出クラスではパラメーター変数として使用するシーンの方で作成して入れてる
    public class InnerEtudeMain
    {
        public string m_rivalName;
        public string m_mankaiName;
        public long m_gauge = 0;
        public uint m_gaugeMaxPoint = 0;
        public uint m_needClearPoint = 0;
        public int m_stepIndex = 0;
        /// <summary>
        /// The loops that read this list stop at the first threshold not reached, so the values are
        /// expected in ascending order.
        /// </summary>
        public int[] m_overActList;
        public IEnumerator m_iEnumerator;
        public AppCueSheet m_appCueSheetSe;
    }

    //演出シーンの初期化
    public IEnumerator OnInit(InnerEtudeMain innerEtudeMain)
    {
        m_innerEtudeMain = innerEtudeMain;
        m_gaugeRight = m_innerEtudeMain.m_gauge;
        m_gaugeRightMaxPoint = m_innerEtudeMain.m_needClearPoint;
        m_gaugeLeft = 0;
        m_gaugeLeftMaxPoint = m_innerEtudeMain.m_gaugeMaxPoint - m_innerEtudeMain.m_needClearPoint;

        // Worked split: with clear point 100, max 150 and gauge 180, the right bar holds 100 and
        // the left bar holds 80, which is then capped to its maximum of 50.
        if (m_gaugeRight > m_innerEtudeMain.m_needClearPoint)
        {
            m_gaugeLeft = m_gaugeRight - m_innerEtudeMain.m_needClearPoint;
            m_gaugeRight = m_innerEtudeMain.m_needClearPoint;
        }
        if (m_gaugeLeft > m_gaugeLeftMaxPoint)
        {
            m_gaugeLeft = m_gaugeLeftMaxPoint;
        }

        m_plateMankai.OnInit(m_innerEtudeMain.m_mankaiName);
        m_plateEnemy.OnInit(m_innerEtudeMain.m_rivalName);
        IEnumerator m_ctrlGaugeOnAwake = m_ctrlGauge.OnInit(m_innerEtudeMain);
        // The child OnInit coroutines are stepped by hand and their yielded values passed on, so
        // they run inside this coroutine's frames.
        while (m_ctrlGaugeOnAwake.MoveNext())
        {
            yield return m_ctrlGaugeOnAwake.Current;
        }
        IEnumerator m_ctrlBtnSetOnAwake = m_ctrlBtnSet.OnInit();
        while (m_ctrlBtnSetOnAwake.MoveNext())
        {
            yield return m_ctrlBtnSetOnAwake.Current;
        }

        // The chosen action shows a bonus panel for a threshold index. Step 1 and any unknown step
        // always show Bonus05. Step 2 shows Bonus03 for index 0 and Bonus06 for index 1. Step 3
        // shows Bonus02, Bonus05 and Bonus07 for indices 0 to 2. Larger indices fall to each
        // switch's default.
        switch (m_innerEtudeMain.m_stepIndex)
        {
            default:
            case 1:
                m_overActStepAction = (int step) =>
                {
                    var ui = AppUIManager.CreateInstancePanel("Prefab/UI/EtudeMain/EtudeMain_Bonus05.prefab", "EtudeMain");
                    var obj = ui.GetComponent<EtudeMainBonus>();
                    obj.In();
                };
                break;
            case 2:
                m_overActStepAction = (int step) =>
                {
                    switch (step)
                    {
                        default:
                        case 0:
                            var ui3_3 = AppUIManager.CreateInstancePanel("Prefab/UI/EtudeMain/EtudeMain_Bonus03.prefab", "EtudeMain");
                            var obj3_3 = ui3_3.GetComponent<EtudeMainBonus>();
                            obj3_3.In();
                            break;
                        case 1:
                            var ui3_4 = AppUIManager.CreateInstancePanel("Prefab/UI/EtudeMain/EtudeMain_Bonus06.prefab", "EtudeMain");
                            var obj3_4 = ui3_4.GetComponent<EtudeMainBonus>();
                            obj3_4.In();
                            break;
                    }
                };
                break;
            case 3:
                m_overActStepAction = (int step) =>
                {
                    // Switches on the field rather than the parameter. gaugeStep passes the
                    // field's value, so the two match there.
                    switch (m_overActStep)
                    {
                        default:
                        case 0:
                            var ui4_3 = AppUIManager.CreateInstancePanel("Prefab/UI/EtudeMain/EtudeMain_Bonus02.prefab", "EtudeMain");
                            var obj4_3 = ui4_3.GetComponent<EtudeMainBonus>();
                            obj4_3.In();
                            break;
                        case 1:
                            var ui4_4 = AppUIManager.CreateInstancePanel("Prefab/UI/EtudeMain/EtudeMain_Bonus05.prefab", "EtudeMain");
                            var obj4_4 = ui4_4.GetComponent<EtudeMainBonus>();
                            obj4_4.In();
                            break;
                        case 2:
                            var ui4_5 = AppUIManager.CreateInstancePanel("Prefab/UI/EtudeMain/EtudeMain_Bonus07.prefab", "EtudeMain");
                            var obj4_5 = ui4_5.GetComponent<EtudeMainBonus>();
                            obj4_5.In();
                            break;
                    }
                };
                break;
        }
        yield return true;
    }

    //In
    public void In(GameObjectDelegate finishDel = null, GameObjectDelegate updateDel = null)
    {
        m_plateMankai.In();
        m_plateEnemy.In();
        m_ctrlGauge.In(finishDel, updateDel);
        m_ctrlBtnSet.In();
    }

    //On
    public void On(GameObjectDelegate finishDel = null, GameObjectDelegate updateDel = null)
    {
        m_plateMankai.On();
        m_plateEnemy.On();
        m_ctrlGauge.On(finishDel, updateDel);
        m_ctrlBtnSet.On();
    }

    public void SetClick(System.Action action)
    {
        m_ctrlBtnSet.SetClick(action);
    }

    public void SkipButtonOff()
    {
        m_ctrlBtnSet.Off();
    }

    public void SetActiveIcon(bool enableLead, bool enableGuest)
    {
        m_ctrlGauge.SetActiveIcon(enableLead, enableGuest);
    }

    public IEnumerator SetGaugeEnemy()
    {
        // After a one second delay, fills the enemy bar from 0 to full (1 of 1) over m_gaugeTime.
        // The coroutine is kept so StopGaugeEnemy can halt it.
        yield return new WaitForSeconds(1.0f);
        m_gaugeEnemy = StartCoroutine(setGauge(1, 1, m_ctrlGauge.SetGaugeEnemy));
        yield return m_gaugeEnemy;
    }

    public IEnumerator SetGaugeMySelf()
    {
        yield return new WaitForSeconds(1.0f);
        m_overActStep = 0;
        float m_gaugeTimeRight = 0f;
        float m_gaugeTimeLeft = 0f;

        // Counts the thresholds the total reaches, to lengthen the overflow fill. With thresholds
        // 120, 140 and 160 and a total of 150, two are reached: the left bar takes 2 + 2 × 0.5 = 3
        // seconds and the right bar 5.5 − 3 = 2.5. With no overflow, the right bar gets all 5.5
        // seconds.
        if (m_gaugeLeft > 0)
        {
            int stepCount = 0;
            int m_overActList = m_innerEtudeMain.m_overActList.Length;
            for (int i = 0; i < m_overActList; i++)
            {
                // 大量飽和素数の増加数よりも取得した素数の方が小さい場合
                if (m_innerEtudeMain.m_gauge < m_innerEtudeMain.m_overActList[i])
                {
                    break;
                }

                // 大量飽和素数の増加数に素数が達している場合
                if (m_innerEtudeMain.m_gauge >= m_innerEtudeMain.m_overActList[i])
                {
                    // 増加数1回につき0.5秒増加させる
                    stepCount += 1;
                }
            }
            m_gaugeTimeLeft = m_gaugeTime + (stepCount * m_addGaugeTime);
        }
        m_gaugeTimeRight = m_maxGaugeTime - m_gaugeTimeLeft;
        m_gaugeTime = m_gaugeTimeRight;

        // AnimationGaugeWin fires only on the frame the right bar reaches its maximum. That
        // happens only when the total is at least the clear point.
        m_gaugeMySelfRight = StartCoroutine(setGauge(m_gaugeRight, m_gaugeRightMaxPoint, m_ctrlGauge.SetGaugeMySelf01, m_ctrlGauge.AnimationGaugeWin));
        yield return m_gaugeMySelfRight;

        if (m_gaugeLeft <= 0)
        {
            yield break;
        }
        m_gaugeTime = m_gaugeTimeLeft;
        m_ctrlGauge.AnimationMankaiGauge();

        // gaugeMaxAction fires only if the overflow reached its cap, and then on the last frame.
        // gaugeStep runs every frame with the overflow points reached so far.
        m_gaugeMySelfLeft = StartCoroutine(setGauge(m_gaugeLeft, m_gaugeLeftMaxPoint, m_ctrlGauge.SetGaugeMySelf02, gaugeMaxAction, gaugeStep));
        yield return m_gaugeMySelfLeft;

        yield return true;
    }

    public void StopGaugeEnemy()
    {
        if (m_gaugeEnemy != null)
        {
            StopCoroutine(m_gaugeEnemy);
        }
    }

    public void StopGaugeMySelf()
    {
        if (m_gaugeMySelfRight != null)
        {
            StopCoroutine(m_gaugeMySelfRight);
        }
        if (m_gaugeMySelfLeft != null)
        {
            StopCoroutine(m_gaugeMySelfLeft);
        }
    }

    /// <summary>
    /// ゲージを途中終了させた時の処理
    /// </summary>
    public void SetTapSkipGuage()
    {
        m_ctrlGauge.SetGaugeEnemy(1f);
    }

    /// <summary>
    /// スキップボタンを押した時の処理
    /// ゲージの終了状態をそのまま見せるための処理
    /// </summary>
    public void SetSkipGuage()
    {
        //コルーチンの終了時、ゲージの長さは確定しているのでゲージの総量を素数出力している位置に変える
        float m_gaugeRightAmmount = (float)(m_gaugeRight) / (float)(m_gaugeRightMaxPoint);
        m_ctrlGauge.SetGaugeEnemy(1f);
        m_ctrlGauge.SetGaugeMySelf01(m_gaugeRightAmmount);

        //万解の時
        if (m_gaugeLeft > 0)
        {
            float m_gaugeLeftAmmount = (float)(m_gaugeLeft) / (float)(m_gaugeLeftMaxPoint);
            m_ctrlGauge.SetGaugeMySelf02(m_gaugeLeftAmmount);
            m_ctrlGauge.AnimationMankaiGauge();
            // Plays the settled On state of every threshold up to the total that did not fire
            // during the fill. Unlike gaugeStep, it shows no bonus panel and does not start
            // m_iEnumerator.
            gaugeStepAction(m_innerEtudeMain.m_gauge, () =>
            {
                //演出の再生
                m_ctrlGauge.AnimationGaugeStepOn(m_innerEtudeMain.m_stepIndex, m_overActStep);
            });

            //満点だったら演出を再生する
            if (m_innerEtudeMain.m_gauge >= m_innerEtudeMain.m_gaugeMaxPoint)
            {
                m_ctrlGauge.AnimationGaugeFullOn();
            }
        }
    }

    private void gaugeMaxAction()
    {
        var ui = AppUIManager.CreateInstancePanel("Prefab/UI/EtudeMain/EtudeMain_BonusMax.prefab", "EtudeMain");
        var obj = ui.GetComponent<EtudeMainBonus>();
        m_ctrlGauge.AnimationGaugeFullIn();
        obj.In();
    }

    private void gaugeStep(float gaugeValue)
    {
        // The overflow fill reports points above the clear threshold, so the clear point is added
        // back before comparing with the threshold totals. With clear point 100, an overflow value
        // of 25 becomes 125 and crosses a threshold of 120.
        gaugeValue += m_innerEtudeMain.m_needClearPoint;
        gaugeStepAction(gaugeValue, () =>
        {
            // m_overActStep is still the index of the threshold being fired here, because
            // gaugeStepAction increments it only after the action runs.
            if (m_overActStep == 0)
            {
                StartCoroutine(m_innerEtudeMain.m_iEnumerator);
            }
            m_ctrlGauge.AnimationGaugeStepIn(m_innerEtudeMain.m_stepIndex, m_overActStep);
            m_overActStepAction(m_overActStep);
        });
    }

    private void gaugeStepAction(float gaugeValue, System.Action action)
    {
        int max = m_innerEtudeMain.m_overActList.Length;
        // Starting at m_overActStep means thresholds that already fired are not repeated. Several
        // can fire in one call when the value jumps past them, each seeing the step index from
        // before its increment.
        for (int i = m_overActStep; i < max; i++)
        {
            // 大量飽和素数の増加数よりも取得した素数の方が小さい場合
            if (gaugeValue < m_innerEtudeMain.m_overActList[i])
            {
                break;
            }

            // 大量飽和素数の増加数に素数が達している場合
            if (gaugeValue >= m_innerEtudeMain.m_overActList[i])
            {
                action();
                m_overActStep++;
            }
        }
    }

    private IEnumerator setGauge(long gauge, long gaugeMax, System.Action<float> gaugeSetAction, System.Action gaugeMaxAction = null, System.Action<float> gaugeStepAction = null)
    {
        float m_currentTime = 0;
        float m_gauge = 0;
        int m_loopIndex = 0;

        while (true)
        {
            // 偶数フレーム数でSE再生しているので、最初が10フレームのとき5回再生されている
            if (m_loopIndex % 2 == 0)
            {
                m_innerEtudeMain.m_appCueSheetSe.playSe("se_Etude05");
            }
            m_loopIndex++;

            // Elapsed time is clamped to m_gaugeTime, so the ratio reaches exactly 1 and the value
            // exactly the target. Filling 80 of 100 over 2 seconds gives 40 at 1 second, which is
            // a bar ratio of 0.4.
            m_currentTime = Mathf.Min(m_currentTime + AppTime.deltaTime, m_gaugeTime);

            m_gauge = Mathf.Lerp(0, gauge, (m_currentTime / m_gaugeTime));

            // The bar shows progress toward gaugeMax, not toward gauge, so a partial fill stops
            // short of full.
            gaugeSetAction(m_gauge / gaugeMax);

            if (gaugeStepAction != null)
                gaugeStepAction(m_gauge);
            if (m_gauge >= gaugeMax && gaugeMaxAction != null)
                gaugeMaxAction();

            if (m_gauge >= gauge)
            {
                yield break;
            }
            yield return false;
        }
    }
}
