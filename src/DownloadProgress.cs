/*
 * Base for a download progress panel that shows a current-file bar, an overall bar with a
 * finished/total count, and a five-icon speed meter. Subclasses drive work by setting Proc.Func,
 * which Update advances each frame, and supply on and off hooks. Visibility is tracked by a
 * SmartPointerObject added in Awake. Showing is tied to the AppAssetOrder.Info overload of
 * SetProgress, which turns the panel on first; the float overload only updates the bars.
 */
using UnityEngine;
public abstract class DownloadProgress : MonoBehaviour
{
    /// <summary>
    /// Called once each time the panel turns on, before the download speed is reset.
    /// </summary>
    protected abstract void on();
    /// <summary>
    /// Called once each time the panel turns off, after the GameObject is deactivated.
    /// </summary>
    protected abstract void off();
    private Procedure m_proc = new Procedure();
    [SerializeField]
    private ProgressAll m_progressNow;
    [SerializeField]
    private ProgressAll m_progressAll;
    [SerializeField]
    private Speed m_speed;
    protected Procedure Proc                      { get { return m_proc; } }
    private SmartPointerObject m_pointer;
    private void Awake()
    {
        m_pointer = gameObject.AddComponent<SmartPointerObject>();
        // Starts in the off state so the first setOn passes its guard and runs the on sequence.
        m_pointer.Off(1);

        var info = new AppAssetOrder.Info();
        info.nowProgress = 1.0f;
        info.nowSize = 0L;
        info.nowSizeMax = 0L;
        info.totalProgress = 1.0f;
        info.totalSize = 0L;
        info.totalSizeMax = 0L;
        info.totalCount = 0;
        info.finishCount = 0;
        // Seeds the bars with full progress, zero counts and speed 3, so three of the five speed
        // icons are lit before any real data arrives.
        setProgress(info, 3);
    }
    private void Update()
    {
        m_proc.Update();
    }
    public void SetProgress(AppAssetOrder.Info info, int speed)
    {
        setOn();
        setProgress(info, speed);
    }
    /// <summary>
    /// Leaves the speed meter and visibility unchanged; the verify stage of a subclass uses this
    /// form.
    /// </summary>
    public void SetProgress(float nowProgress, ulong nowSizeMax, float totalProgress, ulong totalSizeMax, int finishCount, int totalCount)
    {
        setProgress(nowProgress, nowSizeMax, totalProgress, totalSizeMax, finishCount, totalCount);
    }
    private void setProgress(AppAssetOrder.Info info, int speed)
    {
        m_progressNow.SetParcent(info.nowProgress, info.nowSizeMax);
        m_progressAll.SetParcent(info.totalProgress, info.totalSizeMax);
        m_progressAll.SetCount(info.finishCount, info.totalCount);
        m_speed.SetCount(speed);
    }
    private void setProgress(float nowProgress, ulong nowSizeMax, float totalProgress, ulong totalSizeMax, int finishCount, int totalCount)
    {
        m_progressNow.SetParcent(nowProgress, nowSizeMax);
        m_progressAll.SetParcent(totalProgress, totalSizeMax);
        m_progressAll.SetCount(finishCount, totalCount);
    }
    protected void setOn()
    {
        // Repeated calls while already on return here, so on() and ResetSpeed run once per show.
        if (m_pointer.IsOn)
        {
            return;
        }
        m_pointer.On();
        gameObject.SetActive(true);
        on();
        MonoSingleton<AppDownloadProgress>
            .Instance.ResetSpeed();
    }
    public void Off()
    {
        // Mirrors setOn: hiding an already-hidden panel does nothing.
        if (!m_pointer.IsOn)
        {
            return;
        }
        m_pointer.Off(1);
        gameObject.SetActive(false);
        off();
    }
    public bool IsOn            { get { return m_pointer.IsOn; } }
    [System.Serializable]
    public class Progress
    {
        [SerializeField]
        private UISprite m_spriteBar;
        [SerializeField]
        private UILabel m_labelTitle;
        [SerializeField]
        private UILabel m_labelParcent;
        public void SetParcent(float progress, ulong size)
        {
            // Shows the fraction as a percentage with two decimals, so 0.256 displays as "25.60";
            // the size argument is not used.
            m_labelParcent.text = string.Format("{0:f2}", progress * 100f);
            m_spriteBar.fillAmount = progress;
        }
        public void SetTitle(string title)
        {
            m_labelTitle.text = title;
        }
    }
    [System.Serializable]
    public class ProgressNow : Progress
    {
    }
    [System.Serializable]
    public class ProgressAll : Progress
    {
        public void SetCount(int now, int total)
        {
            // Title reads as finished over total, for example "3/10".
            SetTitle(now + "/" + total);
        }
    }
    [System.Serializable]
    public class Speed
    {
        [SerializeField]
        private SpeedItem m_item1;
        [SerializeField]
        private SpeedItem m_item2;
        [SerializeField]
        private SpeedItem m_item3;
        [SerializeField]
        private SpeedItem m_item4;
        [SerializeField]
        private SpeedItem m_item5;
        public void SetCount(int count)
        {
            // Lights the first count icons: 3 lights items 1 to 3, 0 or less lights none, and 5 or
            // more lights all five.
            m_item1.On(count > 0);
            m_item2.On(count > 1);
            m_item3.On(count > 2);
            m_item4.On(count > 3);
            m_item5.On(count > 4);
        }
        [System.Serializable]
        public class SpeedItem
        {
            [SerializeField]
            private UISprite m_sprite;
            public void On(bool ret)
            {
                if (ret)
                {
                    m_sprite.spriteName = "Sakura_1";
                }
                else
                {
                    m_sprite.spriteName = "Sakura_0";
                }
            }
        }
    }
}
