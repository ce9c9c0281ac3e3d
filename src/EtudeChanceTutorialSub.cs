/*
 * Gates a sub-tutorial for the OhineriChance screen type. When SysRequestTutorial.IsSub reports
 * false, isLook returns true: the constructor creates no TutorialSubManager, DownloadResource does
 * nothing and In calls its callback at once. Otherwise In initialises the manager once and hands
 * it the callback.
 */
using UnityEngine;

/// <summary>
/// 勉強会チャンスサブチュートリアルクラス.
/// </summary>
public class EtudeChanceTutorialSub
{
    /// サブチュートリアル.
	///----------------------------------------------------------------------------------------

    /// <summary>サブチュートリアルマネージャー.</summary>
    private TutorialSubManager m_tutorial;
    /// <summary>初期化済みか.</summary>
    private bool isInit = false;

    /// <summary>コンストラクタ.</summary>
    public EtudeChanceTutorialSub(string tagName_)
    {
        if (isLook())
        {
            return;
        }

        // Left null when isLook is true; each public method re-checks isLook before using it.
        m_tutorial = new TutorialSubManager(SceneType, tagName_);
    }

    /// <summary>初期化.</summary>
    private void init()
    {
        if (!isInit)
        {
            // Set before Init, so repeated In calls initialise the manager only once.
            isInit = true;

            m_tutorial.Init();
        }
    }


    /// サブチュートリアル.
	///----------------------------------------------------------------------------------------

    /// <summary>シーンタイプ.</summary>
    public TutorialSubDef.ScreenType SceneType { get { return TutorialSubDef.ScreenType.OhineriChance; } }

    /// <summary>リソースをダウンロードする.</summary>
	public void DownloadResource()
	{
        if (isLook())
        {
            return;
        }

        m_tutorial.DownloadResource();
    }

    /// <summary>インアニメを行う.</summary>
    /// <param name="result_"></param>
    public void In(System.Action result_)
    {
        if (isLook())
        {
            result_();
            return;
        }

        init();
        m_tutorial.In(result_, true);
    }

    /// <summary>見られるかチェックする.</summary>
    /// <returns></returns>
    private bool isLook()
    {
        // サブチュートリアルを見てなかったら.
        if (!SysRequestTutorial.IsSub(SceneType))
        {
            return true;
        }

        return false;
    }
}
