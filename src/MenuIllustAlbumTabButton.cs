/*
 * Stores the pressed and unpressed sprite names for one tab button. SettingButton shows or hides
 * the button and, when it is shown, picks the sprite pair for sections 1 to 4. PushButton then
 * switches the base sprite between that pair. MenuIllustAlbumTab calls SettingButton before any
 * PushButton.
 */
using UnityEngine;

public class MenuIllustAlbumTabButton : MonoBehaviour
{
    #region ゲームオブジェクト
    public UISprite baseSprite;
    #endregion

    #region

    private string m_pushSpriteName;
    private string m_nonPushSpriteName;
    #endregion

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// 割り当てるボタン設定
    /// </summary>
    /// <param name="section"></param>
    public void SettingButton(int section, bool enbaleFlag)
    {
        // TIPS : オブジェクトの表示非表示処理
        base.gameObject.SetActive(enbaleFlag);

        // Names are stored only for shown buttons; a hidden button, or a section outside 1 to 4,
        // keeps its earlier names, which are null on first use.
        if (enbaleFlag)
        {
            // TIPS : 選択、未選択でボタンの画像が変更する用の仕組みを渡す
            switch (section)
            {
                case 1:
                    m_pushSpriteName = "Mn_TabB01_1";
                    m_nonPushSpriteName = "Mn_TabB01_0";
                    break;

                case 2:
                    m_pushSpriteName = "Mn_TabB02_1";
                    m_nonPushSpriteName = "Mn_TabB02_0";
                    break;

                case 3:
                    m_pushSpriteName = "Mn_TabB03_1";
                    m_nonPushSpriteName = "Mn_TabB03_0";
                    break;

                case 4:
                    m_pushSpriteName = "Mn_TabB04_1";
                    m_nonPushSpriteName = "Mn_TabB04_0";
                    break;
            }
        }
    }

    /// <summary>
    /// 現在選択されているボタンに関して更新
    /// </summary>
    /// <param name="pushFlag"></param>
    public void PushButton(bool pushFlag)
    {
        // Uses whichever pair SettingButton last stored.
        if (pushFlag)
        {
            this.baseSprite.spriteName = this.m_pushSpriteName;
        }
        else
        {
            this.baseSprite.spriteName = this.m_nonPushSpriteName;
        }
    }
}
