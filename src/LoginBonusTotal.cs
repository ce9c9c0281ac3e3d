/*
 * Shows the reward for the login-bonus milestone chosen from the current login count, with the
 * count drawn as digit sprites, and plays in and out animations around it. Init must run before
 * In, because In plays through the animator helper that Init creates. A tap on the collider plays
 * a sound and the out animation, then calls In's callback and hides the object.
 */
using UnityEngine;
using System;

public class LoginBonusTotal : MonoBehaviour
{
    [SerializeField]
    UITable m_table = null;

    [SerializeField]
    UISprite[] m_spriteNum = null;

    [SerializeField]
    UILabel m_label = null;

    [SerializeField]
    UITexture m_texture = null;

    [SerializeField]
    BoxCollider m_col = null;

    [SerializeField]
    Animator m_animeMain = null;

    AnimatorHelper m_anime = null;
    System.Action finishDel = null;

    public void Init()
    {
        m_anime = AnimatorHelper.Get(m_animeMain);

        var response = AppSceneLoginBonus.Response;
        // 現在のloginCountより上の物を取ってくる
        int loginCount = response.u_loginbonus_just.login_count.Value;
        var just = SysMaster.GetJustNearestMoreThan(loginCount);

        var iconPath = SysPath.GetIcon(just.type, just.option_id);
        // 報酬アイテムのアイコンのテキスト
        var itemName = SysString.GetRewardItem(just.type, just.option_id, SysString.CardNameType.Default, SysString.TitleNameType.TwoLine);
        var itemNum = SysString.GetRewardNum(just.type, just.num, just.option_id);
        var itemUnit = SysString.GetRewardUnit(just.type, just.option_id);

        // タイトルをセット
        setTitle(loginCount);

        m_texture.mainTexture = AppResourceManager.Load<Texture>(iconPath, "LoginBonus");
        // Name, amount and unit are joined into one string before being passed to GetFixedString.
        m_label.text = Sys.GetFixedString(m_label, itemName + itemNum + itemUnit);
        UIEventListener.Get(m_col.gameObject).onClick = go =>
        {
            MonoSingleton<AppBasicCueSheet>.Instance.OkPlay();
            outAnime();
        };
    }

    public void In(System.Action setCallBack)
    {
        finishDel = setCallBack;
        gameObject.SetActive(true);
        m_anime.Play("In");
    }

    void outAnime()
    {
        // The collider is disabled so further taps cannot restart the out animation; nothing in
        // this class enables it again.
        m_col.enabled = false;
        GameObjectDelegate callback = go =>
        {
            if (finishDel != null)
            {
                finishDel();
            }
            gameObject.SetActive(false);
        };

        m_anime.Play("Out", callback);
    }

    void setTitle(int num)
    {
        System.Action<int?, int?, int?, int?> setSprites = (num1, num2, num3, num4) =>
        {
            setSprite(m_spriteNum[0], num1);
            setSprite(m_spriteNum[1], num2);
            setSprite(m_spriteNum[2], num3);
            setSprite(m_spriteNum[3], num4);
        };

        // Digits fill m_spriteNum from the units up, and unused slots are hidden; e.g. 123 gives
        // 3, 2, 1 and hides slot 3. A count of 10000 or more sets no sprite.
        if (num < 10)
        {
            setSprites(num, null, null, null);
        }
        else if (num < 100)
        {
            setSprites(num % 10, num / 10, null, null);
        }
        else if (num < 1000)
        {
            setSprites(num % 10, (num % 100) / 10, (num % 1000) / 100, null);
        }
        else if (num < 10000)
        {
            setSprites(num % 10, (num % 100) / 10, (num % 1000) / 100, (num % 10000) / 1000);
        }
    }

    void setSprite(UISprite sprite, int? num)
    {
        if (num == null)
        {
            sprite.gameObject.SetActive(false);

        }
        else
        {
            sprite.gameObject.SetActive(true);
            // Sprite names are built from the digit, e.g. 7 gives Num_Day_7.
            sprite.spriteName = "Num_Day_" + num.Value;
        }
    }
}
