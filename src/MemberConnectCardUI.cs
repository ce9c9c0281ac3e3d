/*
 * Slides the connect card scene's control UI in and out on each call to OnStart and handles its
 * back button. m_buttonTouchFlag is cleared while an animation plays and set again in the
 * animation's completion callback. Calls and back presses made mid-animation are therefore
 * ignored.
 */
using UnityEngine;
using static Sys;
using Comm.Core.Api.GenericObjects.User;
using Comm.Core.Api.GenericObjects.Master;

public class MemberConnectCardUI : MonoBehaviour {
    //-------------------------------------------------
    /// 変数宣言
    public GameObject ctrlUi;               ///< UIのコントローラー
    public GameObject btnBack;              ///< 戻るボタン
    private bool m_activeFlag = false;      ///< 見えるフラグ
    private bool m_buttonTouchFlag = true;  ///< ボタンを見えなくするフラグ

    /////////////////////////////////////////////////////
    /// @fn Start()
    /// @brief 最初におこなう内容
    /// Append商品ID：206
    void Start () {
        buttonSetting();
    }

    /////////////////////////////////////////////////////
    /// @fn OnStart()
    /// @brief 初期化の最後におこなう演出の処理
    /// Append商品ID：206
    public void OnStart() {
        if (m_buttonTouchFlag) {
            m_buttonTouchFlag = false;
            // The flag flips on each accepted call, so calls alternate between In and Out,
            // starting with In.
            m_activeFlag = !m_activeFlag;
            if (m_activeFlag) {
                inAnimation();
            }
            else {
                outAnimation();
            }
        }
    }

    /////////////////////////////////////////////////////
    /// @fn inAnimation()
    /// @brief [ctrlUi]からInのアニメーションを再生する
    /// Append商品ID：206
    void inAnimation() {
        AnimatorHelper.Get(ctrlUi).Play("In", delegate(GameObject go) {
            // AppUICollider is turned off once In finishes. In this file only the back button
            // turns it on again, just before leaving for Member_Unit_Fan.
            AppUICollider.Off();
            m_buttonTouchFlag = true;
        });
    }

    /////////////////////////////////////////////////////
    /// @fn outAnimation()
    /// @brief [ctrlUi]からOutのアニメーションを再生する
    /// Append商品ID：206
    void outAnimation() {
        AnimatorHelper.Get(ctrlUi).Play("Out", delegate(GameObject go) {
            m_buttonTouchFlag = true;
        });
    }

    /////////////////////////////////////////////////////
    /// @fn buttonSetting()
    /// @brief 各ボタンの設定
    /// Append商品ID：206
    void buttonSetting() {
        //-------------------------------------------------
        // 戻るボタン
        AppClickSoundEventClose.Get(btnBack).onClick += delegate(GameObject go) {
            if (m_buttonTouchFlag) {
                AppUICollider.On();
                AppSceneManager.Next(AppScreen.ScreenType.Member_Unit_Fan);
            }
        };
    }
}
