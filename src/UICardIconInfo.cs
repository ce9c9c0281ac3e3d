/*
 * Controls the overlays on one card icon. Each nested serializable class groups the objects set in
 * the Inspector for one overlay and offers Enable and Set methods. Most of these Enable methods go
 * through the shared static Enable, which shows an object by activating it and scaling it to one,
 * and hides it by scaling it to zero. Set methods turn numbers or enum values into label text,
 * mark visibility or sprite names. The MonoBehaviour's own Start and Update only forward to Level,
 * which keeps its title label fixed to a stored string.
 */
using UnityEngine;

public class UICardIconInfo : MonoBehaviour
{
	[System.Serializable]
	public class SelectFrame
	{
		public GameObject frame;

		public void Enable(bool enable)				{ UICardIconInfo.Enable(frame, enable); }
	}

	[System.Serializable]
	public class DisableFilter
	{
		public GameObject filter;

		/// <summary>
		/// The flag is inverted: enabling the icon hides the filter, and disabling it shows the
		/// filter.
		/// </summary>
		public void Enable(bool enable)				{ UICardIconInfo.Enable(this.filter, !enable); }
	}

	[System.Serializable]
	public class Closeness
	{
		public GameObject	parentCloseness;
		public UISprite		plate;
		public UISprite		gauge01;
		public UISprite		gauge02;
		public UISprite		gauge03;
		public UISprite		gaugeBase01;
		public UISprite		gaugeBase02;
		public UISprite		gaugeBase03;
		public UISprite		allBase;

		public void Enable(bool enable)				{ UICardIconInfo.Enable(parentCloseness, enable); }
		/// <summary>
		/// The gauges are drawn by SysUser.SetIntimacy; plate and allBase are not passed to it.
		/// </summary>
		public void Set(int closenessNum, int max)	{ SysUser.SetIntimacy(closenessNum, max, this.gauge01, this.gauge02, this.gauge03, this.gaugeBase01, this.gaugeBase02, this.gaugeBase03, true); }
	}

	[System.Serializable]
	public class Evolution
	{
		public GameObject	parentEvolution;
		public UISprite		plate;
		public UISprite		mark01;
		public UISprite		mark02;
		public UISprite		base01;
		public UISprite		base02;
		public UISprite		allBase;

		public void Enable(bool enable)							{ UICardIconInfo.Enable(this.parentEvolution, enable); }
		public void Set(int evoNum)
		{
			App.Assert(0 <= evoNum && evoNum <= 2, "【開花の回数が不正】" + 2 + "回以上は開花できません");
			// The accepted range is 0 to 2, and the marks fill cumulatively: 0 shows no marks, 1
			// shows mark01, and 2 shows mark01 and mark02.
			this.mark01.enabled = 0 < evoNum;
			this.mark02.enabled = 2 == evoNum;
		}
		/// <summary>
		/// This overload leaves mark visibility to SysUser.SetBloom, which also gets
		/// bloom_group_id; the bases are not touched here.
		/// </summary>
		public void Set(int evoNum, int bloom_group_id)			{ SysUser.SetBloom(evoNum, bloom_group_id, this.mark01, this.mark02, true); }
	}

	[System.Serializable]
	public class Training
	{
		public GameObject	parentTraining;
		public UISprite		plate;
		public UISprite		mark01;
		public UISprite		mark02;
		public UISprite		mark03;
		public UISprite		base01;
		public UISprite		base02;
		public UISprite		base03;
		public UISprite		allBase;

		public void Enable(bool enable)							{ UICardIconInfo.Enable(this.parentTraining, enable); }
		public void Set(int traNum)
		{
			App.Assert(0 <= traNum && traNum <= 3, "【特訓の回数が不正】" + 3 + "回以上は特訓できません");
			// The range is 0 to 3: 1 shows mark01, 2 shows mark01 and mark02, and only 3 also
			// shows mark03.
			this.mark01.enabled = 0 < traNum;
			this.mark02.enabled = 1 < traNum;
			this.mark03.enabled = 3 == traNum;
		}
	}

	[System.Serializable]
	public class Level
	{
		public GameObject	parentLevel;
		public UILabel		title;
		public UILabel		num;
		public UISprite		max;
		public UISprite		allBase;

		/// <summary>
		/// Start fills this from the label and SetTitle replaces it; Update keeps the label equal
		/// to it.
		/// </summary>
		string				m_titleText;

		/// <summary>
		/// UICardIconInfo.Start calls this before any Update runs, so the first comparison uses the
		/// captured title.
		/// </summary>
		public void Start()								{ this.m_titleText = Sys.GetFixedString(this.title); }
		public void Update()
		{
			// Each frame, puts back the title captured in Start or last given to SetTitle if
			// anything else has changed the label since.
			if(this.title.text != this.m_titleText) {
				this.title.text = this.m_titleText;
			}
		}
		public void Enable(bool enable)					{ UICardIconInfo.Enable(parentLevel, enable); }
		public void EnableMax(bool enable)				{ this.max.enabled = enable; }
		public void Set(int levelNum)					{ this.num.text = levelNum.ToString(); }
		/// <summary>
		/// Reads the label through Sys.GetFixedString instead of returning m_titleText, so the
		/// result can differ from the stored text.
		/// </summary>
		public string GetTitle()						{ return Sys.GetFixedString(this.title); }
		/// <summary>
		/// Sets both the stored text and the label, so the next Update keeps the new title and does
		/// not revert it.
		/// </summary>
		public void SetTitle(string titleText)			{ this.m_titleText = titleText; this.title.text = titleText; }
	}

	[System.Serializable]
	public class ParameterTotal
	{
		public GameObject	parentParameterTotal;
		public UILabel		title;
		public UILabel		num;
		public UISprite		allBase;

		public void Enable(bool enable)					{ UICardIconInfo.Enable(parentParameterTotal, enable); }
		public void Set(int paramNum)					{ this.num.text = paramNum.ToString(); }
	}

	[System.Serializable]
	public class ParameterCo
	{
		public GameObject	parentParameterCo;
		public UILabel		title;
		public UILabel		num;
		public UISprite		allBase;

		public void Enable(bool enable)					{ UICardIconInfo.Enable(parentParameterCo, enable); }
		public void Set(int paramNum)					{ this.num.text = paramNum.ToString(); }
	}

	[System.Serializable]
	public class ParameterAc
	{
		public GameObject	parentParameterAc;
		public UILabel		title;
		public UILabel		num;
		public UISprite		allBase;

		public void Enable(bool enable)					{ UICardIconInfo.Enable(parentParameterAc, enable); }
		public void Set(int paramNum)					{ this.num.text = paramNum.ToString(); }
	}

	[System.Serializable]
	public class ParameterSr
	{
		public GameObject	parentParameterSr;
		public UILabel		title;
		public UILabel		num;
		public UISprite		allBase;

		public void Enable(bool enable)					{ UICardIconInfo.Enable(parentParameterSr, enable); }
		public void Set(int paramNum)					{ this.num.text = paramNum.ToString(); }
	}

	[System.Serializable]
	public class ClassSeason
	{
		/// <summary>
		/// The {0:00} format pads to at least two digits, so an enum value of 3 gives Icon_Class03.
		/// </summary>
		const string PathIconClass = "Icon_Class{0:00}";

		public GameObject	parentClassSeason;
		public Animator		anime;
		public UISprite		allBase;

		public void Enable(bool enable)					{ UICardIconInfo.Enable(this.parentClassSeason, enable); }
		public void Set(UICardIcon.Season type)			{ this.allBase.spriteName = getSeasonName(type); }
		string getSeasonName(UICardIcon.Season type)
		{
			switch(type) {
			case UICardIcon.Season.Spring:
			case UICardIcon.Season.Summer:
			case UICardIcon.Season.Autumn:
			case UICardIcon.Season.Winter:
			case UICardIcon.Season.Others:	return string.Format(PathIconClass, (int)type);

			// Any season not listed above leaves spriteName null.
			default:						return null;
			}
		}
	}

	[System.Serializable]
	public class GroupType
	{
		/// <summary>
		/// Uses the same two-digit padding as the class icon: a group value of 1 gives Icon_Type01.
		/// </summary>
		const string PathIconType = "Icon_Type{0:00}";

		public UISprite		sprite;

		public void Enable(bool enable)					{ UICardIconInfo.Enable(this.sprite.gameObject, enable); }
		public void Set(UICardIcon.Group group)			{ this.sprite.spriteName = getGroupName(group); }
		string getGroupName(UICardIcon.Group group)
		{
			switch(group) {
			case UICardIcon.Group.Co:
			case UICardIcon.Group.Ac:
			case UICardIcon.Group.Sr:	return string.Format(PathIconType, (int)group);

			// Groups other than Co, Ac and Sr leave spriteName null.
			default:					return null;
			}
		}
	}

	[System.Serializable]
	public class Lock
	{
		public UISprite sprite;

		/// <summary>
		/// Despite its name, this only shows or hides the sprite through the shared scale-based
		/// Enable.
		/// </summary>
		public void Set(bool enable)					{ UICardIconInfo.Enable(this.sprite.gameObject, enable); }
	}

	[System.Serializable]
	public class RibbonClass
	{
		const string PathGuest		= "Ribbon_Guest";		//ゲスト
		const string PathLead		= "Ribbon_Lead";		//レギュラー
		const string PathPush		= "Ribbon_Push";		//応援
		const string PathSet		= "Ribbon_Set";			//セット
		const string PathSublead	= "Ribbon_Sublead";		//レギュラー補欠
		const string PathSupport	= "Ribbon_Support";		//サポートアビリティ
		const string PathLesson		= "Ribbon_Lesson";		//授業
		const string PathSame		= "Ribbon_Same";		//同系別霊基

		public UISprite		sprite;

		public void Enable(bool enable)					{ UICardIconInfo.Enable(this.sprite.gameObject, enable); }
		public void Set(UICardIcon.Ribbon ribbonType)	{ this.sprite.spriteName = getRibbonName(ribbonType); }
		string getRibbonName(UICardIcon.Ribbon ribbonType)
		{
			switch(ribbonType) {
			case UICardIcon.Ribbon.Guest:		return PathGuest;
			case UICardIcon.Ribbon.Lead:		return PathLead;
			case UICardIcon.Ribbon.Push:		return PathPush;
			case UICardIcon.Ribbon.Set:			return PathSet;
			case UICardIcon.Ribbon.Sublead:		return PathSublead;
			case UICardIcon.Ribbon.Support:		return PathSupport;
			case UICardIcon.Ribbon.Lesson:		return PathLesson;
			case UICardIcon.Ribbon.Same:		return PathSame;

			// Ribbon values without a case set spriteName to null.
			default:							return null;
			}
		}
	}

	[System.Serializable]
	public class BadgeCount
	{
		public GameObject	parentBadgeCount;
		public UILabel		count;
		public UISprite		allBase;

		public void Enable(bool enable)					{ UICardIconInfo.Enable(parentBadgeCount, enable); }
		public void Set(int countNum)					{ this.count.text = countNum.ToString(); }
	}

	[System.Serializable]
	public class BadgeSeason
	{
		const string SpriteNameSeason		= "Badge_Season";
		const string SpriteNamePutiSeason	= "Badge_Season2";

		public GameObject	parentBadgeSeason;
		public Animator		anime;
		public UISprite		allBase;

		public void Enable(bool enable)
		{
			// The animation setup below runs on both enable and disable calls, not only when
			// showing.
			UICardIconInfo.Enable(this.parentBadgeSeason, enable);

			// LoopAnimationManager をつくって
			LoopAnimationManager animMgr = AppSceneManager.CurrentGameObject.GetComponent<LoopAnimationManager>();
			// The manager sits on AppSceneManager.CurrentGameObject and is created only if
			// missing. Every badge that reaches this code while that object is current shares it.
			if(animMgr == null) {
				animMgr = AppSceneManager.CurrentGameObject.AddComponent<LoopAnimationManager>();
			}
			// LoopAnimation をつくる
			LoopAnimation loopAnim = this.parentBadgeSeason.GetComponent<LoopAnimation>();
			// The LoopAnimation is added and initialised only once per badge object. Later calls
			// find it and skip Init, so it stays tied to the manager found on the first call.
			if(loopAnim == null) {
				loopAnim = this.parentBadgeSeason.AddComponent<LoopAnimation>();
				loopAnim.Init(animMgr);
			}
		}
		public void Set(UICardIcon.SeasonBadge badgeType)	{ this.allBase.spriteName = getSeasonBadgeName(badgeType); }
		string getSeasonBadgeName(UICardIcon.SeasonBadge badgeType)
		{
			switch(badgeType) {
			// Badge values other than the two listed fall to the default case and leave spriteName
			// null.
			case UICardIcon.SeasonBadge.BestSeason:	return SpriteNameSeason;
			case UICardIcon.SeasonBadge.PutiSeason:	return SpriteNamePutiSeason;

			default:								return null;
			}
		}
	}

	[System.Serializable]
	public class New
	{
		public GameObject	parentNew;
		public Animator		anime;
		public UISprite		allBase;

		/// <summary>
		/// Unlike the other overlays, this uses SetActive instead of the scale-based helper.
		/// </summary>
		public void Enable(bool enable)					{ this.parentNew.SetActive(enable); }
	}

	// 選択中フレーム
	[Header("選択中フレーム")]
	public SelectFrame			selectFrame;

	// 選択不能フィルター
	[Header("選択不能フィルター")]
	public DisableFilter		disableFilter;

	// 親密度
	[Header("親密度")]
	public Closeness			closeness;

	// 開花
	[Header("開花")]
	public Evolution			evolution;
	// 特訓
	[Header("特訓")]
	public Training				training;
	// レベル
	[Header("レベル")]
	public Level				level;
	// パラメーター
	[Header("パラメーター合計値")]
	public ParameterTotal		paramTotal;
	[Header("コメディ値")]
	public ParameterCo			paramCo;
	[Header("アクション値")]
	public ParameterAc			paramAc;
	[Header("シリアス値")]
	public ParameterSr			paramSr;

	// 季節
	[Header("季節")]
	public ClassSeason			classSeason;

	// タイプ
	[Header("タイプ")]
	public GroupType			type;
	// 鍵
	[Header("鍵")]
	public Lock					_lock;
	// リボン
	[Header("リボン")]
	public RibbonClass			ribbon;
	// バッヂ(カウント)
	[Header("バッヂ(カウント)")]
	public BadgeCount			badgeCount;
	// バッヂ(旬)
	[Header("バッヂ(旬)")]
	public BadgeSeason			badgeSeason;
	// NEW
	[Header("New")]
	public New					_new;

	//---------------------------------------------------------------------------------------------------

	static void Enable(GameObject go, bool enable)
	{
		// Showing reactivates an object only if it is inactive, then restores its scale to one.
		// Because of this, one call works whether the object was hidden by scale or deactivated.
		if(enable) {
			if(!go.activeSelf) {
				go.SetActive(true);
			}
			go.transform.localScale = Vector3.one;
		}
		else {
			// Hiding never deactivates the object, so an active one stays active at zero scale. An
			// object that starts inactive stays inactive until a later Enable(true).
			go.transform.localScale = Vector3.zero;
		}
	}

	void Start()
	{
		// Level.Start must run before Level.Update, because Update compares the label against the
		// text captured here.
		this.level.Start();
	}

	void Update()
	{
		// The Level title is checked every frame; none of the other overlays need per-frame work.
		this.level.Update();
	}
}
