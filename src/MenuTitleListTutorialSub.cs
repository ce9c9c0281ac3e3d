/// <summary>メニュー称号リストのチュートリアル専用クラス.</summary>
public class MenuTitleListTutorialSub
{
	public TutorialSubDef.ScreenType SceneType { get { return TutorialSubDef.ScreenType.Title; } }

	private TutorialSubManager m_tutorial;

	/// <summary>
	/// A tutorial manager exists only when SysRequestTutorial.IsSub is true for this screen;
	/// otherwise every method below does no tutorial work.
	/// </summary>
	public MenuTitleListTutorialSub(string tagName_)
	{
		if(SysRequestTutorial.IsSub(SceneType))
		{
			m_tutorial = new TutorialSubManager(SceneType, tagName_);
		}
	}

	public void DownloadResource()
	{
		if (isEnable())
		{
			m_tutorial.DownloadResource();
		}
	}

	public void Init()
	{
		if (isEnable())
		{
			m_tutorial.Init();
		}
	}

	public void In(System.Action result_)
	{
		// Without a tutorial, result_ runs at once, so callers chain the same way in both cases.
		if (isEnable())
		{
			m_tutorial.In(result_, true);
			return;
		}

		// 組み込まれていないので抜ける.
		result_();
	}

	private bool isEnable()
	{
		return m_tutorial != null;
	}
}
