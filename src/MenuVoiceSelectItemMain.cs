/*
 * Shows one team's group of character panels on the voice menu's selection screen. Change looks up
 * the team number in the selection data. A missing team hides every panel; otherwise the title
 * text and colour are set for the team and the panels are filled from that team's entries. Each
 * Panel shows a NEW count badge, loads and caches the character's texture on first use, and on
 * click plays the click sound and passes its entry to the result callback.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using PrideRia;

public class MenuVoiceSelectItemMain : MonoBehaviour {
    //============================================================================================================
    // フィールド.
    //============================================================================================================
    [SerializeField]
    private Title m_title;

    [SerializeField]
    private Panel[] m_panels;

    //============================================================================================================
    // タイトル.
    //============================================================================================================
    [Serializable]
    public class Title {
        public UILabel text;
        public UISprite sprite;
        public PrideRia.WidgetColorContainer color;    // 色.
    }
    //============================================================================================================
    // パネル.
    //============================================================================================================
    [Serializable]
    public class Panel {
        public GameObject btn;
        public UITexture img;
        public Pop pop;

        public void Set(Panel panel_, MenuVoiceDataSelect.ItemData data_, Action<MenuVoiceDataSelect.ItemData> result_) {
            // The badge shows only for a positive newNum; zero or a negative value hides it.
            if (0 < data_.newNum) {
                this.pop.parent.SetActive(true);
                pop.label.text = data_.newNum.ToString();
            } else
                this.pop.parent.SetActive(false);

            // The texture is loaded once and stored on the data entry, so later calls with the
            // same entry reuse it. The id is zero-padded to three digits, under the "MenuVoice"
            // tag: charaId 7 loads StoryPanel02_007.png.
            if (data_.texture == null) {
                data_.texture = AppResourceManager.Load<Texture>(
                    string.Format("Img/StoryPanel02/StoryPanel02_{0:000}.png", data_.charaId),
                    "MenuVoice");
            }

            this.img.mainTexture = data_.texture;
            this.img.Update();

            // イベント.
            UIEventListener.Get(this.btn).onClick = delegate(GameObject go) {
                MonoSingleton<AppBasicCueSheet>.Instance.ClickPlay();
                result_(data_);
            };
        }

        [Serializable]
        public class Pop {
            public GameObject parent;
            public UILabel label;
        }
    }

    //============================================================================================================
    // パブリック.変更.
    //============================================================================================================

    /// <summary>
    /// 変更.
    /// </summary>
    /// <param name="teamType_"></param>
    /// <param name="data_"></param>
    /// <param name="result_"></param>
    public void Change(int teamType_, MenuVoiceDataSelect data_, Action<MenuVoiceDataSelect.ItemData> result_) {

        bool hit = data_.Select.ContainsKey(teamType_);

        if (hit == false) {
            this.panelOff();
            return;
        }

        this.teamType(teamType_);
        this.panelSet(data_.Select[teamType_], result_);
    }

    // ------------------------------------------------
    // ----------------- プライベート

    /// <summary>
    /// チーム.
    /// </summary>
    private void teamType(int teamType_) {
        // Teams 1 to 4 each get their own title string; any other value leaves the text unchanged.
        if (teamType_ == 1) {
            m_title.text.text = FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Voice,8170);
        } else
            if (teamType_ == 2) {
                m_title.text.text = FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Voice, 8171);
        } else
            if (teamType_ == 3) {
                m_title.text.text = FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Voice, 8172);
        } else
            if (teamType_ == 4) {
                m_title.text.text = FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Voice, 8173);
        }

        // The colour index is the team number minus one. Team 1 uses index 0, and the value 5 from
        // panelOff uses index 4.
        m_title.color.ApplyColorIndex = (teamType_ - 1);
    }

    /// <summary>
    /// パネル.
    /// </summary>
    private void panelSet(Dictionary<int, MenuVoiceDataSelect.ItemData> list_, Action<MenuVoiceDataSelect.ItemData> result_) {

        // Panels follow the dictionary's key enumeration order, which Dictionary does not define
        // as sorted. Example: 3 keys and 5 panels fill panels 0–2 and hide panels 3 and 4. Keys
        // beyond the panel count are not shown.
        var keyList = new List<int>(list_.Keys);
        var keyLen  = keyList.Count;

        int panelLen = this.m_panels.Length;

        for (int i = 0; i < panelLen; ++i) {
            if (i < keyLen) {
                int key = keyList[i];
                var panel  = list_[key];
                var item   = this.m_panels[i];

                item.Set(item, panel, result_);
            } else {
                m_panels[i].btn.SetActive(false);
            }
        }
    }

    /// <summary>
    /// With the default -1, every panel's button object is hidden; any other value hides none. Both
    /// paths then call teamType(5).
    /// </summary>
    private void panelOff(int idx_ = -1) {
        if (idx_ == -1) {
            int len = this.m_panels.Length;

            for (int i = 0; i < len; ++i) {
                this.m_panels[i].btn.SetActive(false);
            }
        } 

        this.teamType(5);
    }
}
