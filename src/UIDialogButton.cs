using UnityEngine;
using System.Collections.Generic;

public class UIDialogButton : MonoAutoHierarchy
{
    [SerializeField]
    private CommonDialogButton[] m_buttons;
    private float? m_positionX_default = null;

    protected override void Reset()
    {
        base.Reset();
        //pref下のコンポーネントからセットアップを行う
        this.setHierarchyArray(out m_buttons);
    }

    /// <summary>
    /// ボタンのラベル指定
    /// </summary>
    public void SetLabel(CommonDialogButton.Position targetPosition, string text)
    {
        for (int i = 0, max = m_buttons.Length; i < max; ++i)
        {
            CommonDialogButton button = m_buttons[i];
            if (button.GetPosition != targetPosition)
            {
                continue;
            }
            button.SetLabel(text);
            return;
        }
    }

    /// <summary>
    /// ボタンの有効無効化
    /// </summary>
    public void Enable(CommonDialogButton.Position targetPosition, bool enable)
    {
        for (int i = 0, max = m_buttons.Length; i < max; ++i)
        {
            CommonDialogButton button = m_buttons[i];
            if (button.GetPosition != targetPosition)
            {
                continue;
            }
            if (enable)
            {
                button.Enable();
            }
            else
            {
                button.Disable();
            }

            return;
        }
    }

    /// <summary>
    /// ボタンの有効無効化
    /// </summary>
    public void EnableRight(bool enable)
    {
        this.Enable(CommonDialogButton.Position.Right, enable);
    }

    /// <summary>
    /// コライダー単独
    /// </summary>
    /// <param name="targetPosition"></param>
    /// <param name="enable"></param>
    public void EnableColliderOnly(CommonDialogButton.Position targetPosition, bool enable)
    {
        for (int i = 0, max = m_buttons.Length; i < max; ++i)
        {
            CommonDialogButton button = m_buttons[i];
            if (button.GetPosition != targetPosition)
            {
                continue;
            }
            button.EnableCollider(enable);

            return;
        }
    }

    /// <summary>
    /// UIDialogButtonのコールバック設定
    /// </summary>
    public void SetDelegate(CommonDialogButton.Position targetPosition, System.Action callback)
    {
        System.Action<CommonButton.State> buttonCBFunc = (state) =>
        {
            if (state != CommonButton.State.NonGreyedOut)
            {
                return;
            }
            if (callback != null)
            {
                callback();
            }
        };

        for (int i = 0, max = m_buttons.Length; i < max; ++i)
        {
            CommonDialogButton button = m_buttons[i];
            if (button.GetPosition != targetPosition)
            {
                continue;
            }

            //CommonDialogButton内のコールバック設定処理を呼び出す
            button.SetDelegate(buttonCBFunc);

            return;
        }
    }

    public void SetActive(CommonDialogButton.Position targetPosition, bool enable)
    {
        for (int i = 0, max = m_buttons.Length; i < max; ++i)
        {
            CommonDialogButton button = m_buttons[i];
            if (button.GetPosition != targetPosition)
            {
                continue;
            }

            button.SetActive(enable);

            return;
        }
    }

    /// <summary>
    /// ボタン消すよ。位置もあわせるよ
    /// </summary>
    /// <param name="targetPosition"></param>
    /// <param name="isHide"></param>
    public void Hide(CommonDialogButton.Position targetPosition, bool isHide)
    {
        for (int i = 0, max = m_buttons.Length; i < max; ++i)
        {
            CommonDialogButton button = m_buttons[i];
            if (button.GetPosition == targetPosition)
            {
                button.SetActive(!isHide);
                continue;
            }

            Vector3 lp = button.transform.localPosition;
            if (isHide)
            {
                if (m_positionX_default == null)
                {
                    m_positionX_default = lp.x;
                }
                button.transform.localPosition = new Vector2(0f, lp.y);
            }
            else
            {
                if (m_positionX_default != null)
                {
                    button.transform.localPosition = new Vector2(m_positionX_default.Value, lp.y);
                }
            }
        }
    }

    /// <summary>
    /// 押せるかチェックする
    /// </summary>
    public bool IsPress()
    {
        for (int i = 0, max = m_buttons.Length; i < max; ++i)
        {
            CommonDialogButton button = m_buttons[i];
            //両方ＯＮの物を探す
            if (button.IsActive && button.IsCollider)
            {
                //あるAndroidBackでさわれてる状態か？
                return (!AppAndroidBackManager.IsOverlapInList(button.Collider));
            }
        }
        return false;
    }

    /// <summary>
    /// 強制的にボタンを押したことにする
    /// ほぼチュートリアルの為の物で、運用では基本使わない
    /// </summary>
    public void ForcePress()
    {
        //数ゼロ？？
        if (m_buttons.Length == 0)
        {
            return;
        }

        CommonDialogButton button = null;
        //アクティブで、グレーアウトしてないボタンのリスト
        var activeList = this.GetActiveList();

        //一個だけなら無条件で押す
        if (activeList.Count == 1)
        {
            button = activeList[0];
        }
        else
        {
            //複数ならキーワードを探す
            for (int i = 0, max = m_buttons.Length; i < max; ++i)
            {
                CommonDialogButton b = m_buttons[i];
                string s = b.Text;

                if (this.isCloseTargetString(s))
                {
                    button = b;
                    break;
                }
            }
        }

        //やっと取れた
        if (button != null)
        {
            button.CallBack(null);
#if BUILD_TYPE_DEBUG
            App.Log("UIDialogButton Forcepress = " + button.name);
#endif
        }
        else
        {
#if BUILD_TYPE_DEBUG
            App.Log("UIDialogButton forcePress ERROR");
#endif
        }
    }

    public List<CommonDialogButton> GetActiveList()
    {
        List<CommonDialogButton> activeList = new List<CommonDialogButton>();
        if (m_buttons.Length == 0)
        {
            return activeList;
        }
        for (int i = 0, max = m_buttons.Length; i < max; ++i)
        {
            CommonDialogButton b = m_buttons[i];
            if (b.IsActive && (!b.IsGreyedOut))
            {
                activeList.Add(b);
            }
        }
        return activeList;
    }

    private bool isCloseTargetString(string str)
    {
        //テストとかだと存在しない所もあるので真っ先にはじく
        if (MonoSingleton<AppAndroidBackManager>.Instance == null)
        {
            return false;
        }

        var so = MonoSingleton<AppAndroidBackManager>.Instance.GetAsset;

        //SOが存在しない
        if (so == null)
        {
            return false;
        }

        for (int i = 0, max = so.list.Count; i < max; ++i)
        {
            var element = so.list[i];
            string sceneName = element.SceneType;
            var scene = AppScreen.GetScene(AppSceneManager.CurrentScreen);
            if (sceneName == AppSceneType.SceneType.None.ToString() || sceneName == scene.ToString())
            {
                //このシーンで何かしらのやつがでてる
                string cat = element.Category;
                FixedStringAppCategory.ID fsCatID = (FixedStringAppCategory.ID)System.Enum.Parse(typeof(FixedStringAppCategory.ID), cat);
                string closeFramesString = PrideRia.FixedStringManager.Instance.GetString(fsCatID, element.ID);
                //閉じる用文字列と比較して一致してたらOK
                if (closeFramesString == str)
                {
                    return true;
                }
            }
        }
        return false;
    }
}
