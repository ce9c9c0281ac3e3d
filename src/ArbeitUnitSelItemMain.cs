/*
 * Drives one spot entry in the unit-selection list. Set fills in the name, the countdown, the new
 * and clear badges and the reward item icons from a SpotData and the chosen character pair, and
 * wires each icon's click to the caller's handler. onUpdate then refreshes the countdown from the
 * stored spot. The nested UI classes wrap the serialized widgets: SpotTime swaps between the
 * available and locked views, and AnimatorObject plays named animator states and calls back when
 * they finish.
 */
using Comm.Core.Api.GenericObjects.Others;
using PrideRia;
using System;
using UnityEngine;

public class ArbeitUnitSelItemMain : MonoBehaviour
{

    [SerializeField]
    private UI m_ui;
    /// <summary>
    /// Null until Set runs, so onUpdate does nothing before then.
    /// </summary>
    private ArbeitUnitSelData.ArbeitData.SpotData m_spotData;

    [System.Serializable]
    public class UI
    {
        public SpotNew spotNew;
        public SpotClear spotClear;
        public SpotTime spotTime;
        public SpotDropItem dropItem;
        public UILabel spotName;

        [System.Serializable]
        public class SpotNew : AnimatorObject
        {
            [SerializeField]
            private GameObject obj;

            public void Enable(bool true_)
            {
                obj.SetActive(true_);
            }
        }

        [System.Serializable]
        public class SpotClear : AnimatorObject
        {
            [SerializeField]
            private GameObject obj;

            public void Enable(bool true_)
            {
                obj.SetActive(true_);
            }
        }

        [System.Serializable]
        public class SpotTime
        {
            public GameObject possibleObj;
            public GameObject unlockTimeObj;
            public UILabel possibleLabel;
            public UILabel unlockLabel;
            public UILabel unlockTimeLabel;

            /// <summary>
            /// Returns early when the available view is already active in the hierarchy, so calls
            /// made every frame only switch the views once.
            /// </summary>
            public void Possible()
            {
                if (possibleObj.activeInHierarchy)
                {
                    return;
                }
                possibleObj.SetActive(true);
                unlockTimeObj.SetActive(false);
            }


            /// <summary>
            /// Switches to the locked view only while the available view is active; otherwise it
            /// leaves both objects as they are.
            /// </summary>
            public void ImPossible()
            {
                if (possibleObj.activeInHierarchy)
                {
                    possibleObj.SetActive(false);
                    unlockTimeObj.SetActive(true);
                }
            }

            /// <summary>
            /// Empty remaining text means the spot is unlocked. Otherwise the label is written only
            /// when its text changes, which avoids relabeling on every frame.
            /// </summary>
            public void SetTime(DateTime time_)
            {
                string remainText = getRemainTimeToString(time_);
                if (remainText.Length < 1)
                {
                    Possible();
                }
                else
                {
                    ImPossible();
                    if (!unlockTimeLabel.text.Equals(remainText))
                    {
                        unlockTimeLabel.text = remainText;
                    }
                }
            }
            /// <summary>
            /// Formats total hours including whole days, then minutes: 1 day 2 h 5 min gives 26:05.
            /// Seconds are dropped, so 40 seconds left shows 00:00 and still counts as locked; only
            /// a zero span gives the empty string.
            /// </summary>
            private string getRemainTimeToString(DateTime enableTime_)
            {
                string str = string.Empty;
                TimeSpan remainTime = getRemainTime(enableTime_);
                if (remainTime != TimeSpan.Zero)
                {
                    int hours = (remainTime.Hours + remainTime.Days * 24);
                    int minutes = remainTime.Minutes;
                    str = string.Format("{0:00}:{1:00}", hours, minutes);
                }
                return str;
            }

            /// <summary>
            /// Zero when the enable time has passed; when it is not earlier than the app's current
            /// date, the span until then, which is also zero when the two are equal.
            /// </summary>
            private TimeSpan getRemainTime(DateTime enableTime_)
            {
                DateTime currentTime = AppUser.Date;
                if (enableTime_.CompareTo(currentTime) >= 0)
                {
                    return enableTime_ - currentTime;
                }
                return TimeSpan.Zero;
            }

        }

        [System.Serializable]
        public class SpotDropItem
        {
            public UILabel title;
            public UITexture[] itemTextureList;

            /// <summary>
            /// Ignores indexes past the texture slots. Assigning onClick replaces any earlier
            /// handler on that texture, so calling Set again does not stack clicks, and each click
            /// plays the click sound before running the action.
            /// </summary>
            public void SetEvent(int idx_, Action act_)
            {
                if (itemTextureList.Length <= idx_)
                {
                    return;
                }

                UIEventListener.Get(itemTextureList[idx_].gameObject).onClick = (GameObject go) =>
                {
                    MonoSingleton<AppBasicCueSheet>.Instance.ClickPlay();
                    act_();
                };
            }

        }

        [System.Serializable]
        public class AnimatorObject
        {
            [SerializeField]
            private Animator m_anime;
            private AnimatorHelper m_animeHelper;
            private Action m_finishDel;

            /// <summary>
            /// Creates the helper from the serialized animator on first access and reuses it
            /// afterwards.
            /// </summary>
            public AnimatorHelper Anime
            {

                get
                {
                    if (m_animeHelper == null)
                    {
                        m_animeHelper = AnimatorHelper.Get(m_anime);
                    }
                    return m_animeHelper;
                }
            }

            /// <summary>
            /// The stored callback is read only when a play finishes, so starting In, Out, On or
            /// Off before then replaces the callback that will run.
            /// </summary>
            public void In(Action finishDel = null)
            {
                m_finishDel = finishDel;
                Anime.Play("In", (GameObject go) => { onFinish(); });
            }

            public void Out(Action finishDel = null)
            {
                m_finishDel = finishDel;
                Anime.Play("Out", (GameObject go) => { onFinish(); });
            }

            public void On(Action finishDel = null)
            {
                m_finishDel = finishDel;
                Anime.Play("On", (GameObject go) => { onFinish(); });
            }

            public void Off(Action finishDel = null)
            {
                m_finishDel = finishDel;
                Anime.Play("Off", (GameObject go) => { onFinish(); });
            }

            /// <summary>
            /// Plays Loop with no finish callback and leaves the stored callback unchanged.
            /// </summary>
            public void Loop()
            {
                Anime.Play("Loop", null);
            }


            private void onFinish()
            {
                if (m_finishDel != null)
                {
                    m_finishDel();
                }
            }

        }
    }

    public void onUpdate()
    {
        if(m_spotData == null)
        {
            return;
        }
        m_ui.spotTime.SetTime(m_spotData.enableTime);
    }

    /// <summary>
    /// charaIds_ is the selected pair, passed to IsClearPair for the clear badge; the new badge
    /// shows while the spot's clearFlg is false.
    /// </summary>
    public void Set(ArbeitUnitSelData.ArbeitData.SpotData spotData_, int[] charaIds_, string tagName_,  Action<ItemEventInfoRoot.ItemEventInfo.ItemEventInfoObject> touchEvent_)
    {
        m_spotData = spotData_;
        m_ui.spotName.text = spotData_.spotName;
        m_ui.spotTime.SetTime(spotData_.enableTime);
        m_ui.spotNew.Enable(!spotData_.clearFlg);
        m_ui.spotClear.Enable(MonoSingleton<ArbeitUnitSelDataManager>.Instance.Data.IsClearPair(spotData_.areaId, spotData_.spotId, charaIds_));

        // Walks the texture slots rather than the items: slots past the item count are hidden, and
        // items past the slot count are not shown.
        int itemLen = spotData_.itemList.Length;
        int max = m_ui.dropItem.itemTextureList.Length;
        for (int i = 0; i < max; i++)
        {
            if (i < itemLen)
            {
                m_ui.dropItem.itemTextureList[i].gameObject.SetActive(true);
                m_ui.dropItem.itemTextureList[i].mainTexture = getItemTexture(spotData_.itemList[i].type, spotData_.itemList[i].option_id, tagName_);
                // Copies i so each click closure keeps its own index; a for-loop variable is
                // shared by every closure and would be read at its final value.
                int idx = i;
                m_ui.dropItem.SetEvent(idx, () => {

                    touchEvent_(spotData_.itemList[idx]);
                });

            }
            else
            {
                m_ui.dropItem.itemTextureList[i].gameObject.SetActive(false);
            }
        }
    }


    /// <summary>
    /// Loads the icon texture for the item type and option under the caller's tag.
    /// </summary>
    private Texture getItemTexture(int itemType_, int? optionId_, string tagName_)
    {
        return AppResourceManager.Load<Texture>(SysPath.GetIcon(itemType_, optionId_), tagName_);

    }
}
