/*
 * Drives a card icon widget. It loads the card texture synchronously or asynchronously, and it
 * shows, hides or fills in each overlay: gauges, level, parameters, class and type icons, ribbon,
 * badges, rarity and join state. Overlays are mostly hidden by scaling them to zero rather than
 * deactivating them, through the enableScale helpers at the end. Serialized references are filled
 * from named children in the editor's Reset. A load serial keeps late asynchronous results from
 * overwriting newer ones, and a loading indicator is shown only while a request is pending.
 */
using UnityEngine;

public class UICardIcon : MonoAutoHierarchy
{

	/// <summary>
	/// 季節
	/// </summary>
	public enum Season
	{
		None		= 0,		// なし
		Spring		= 1,		// 春
		Summer		= 2,		// 夏
		Autumn		= 3,		// 秋
		Winter		= 4,		// 冬
		Others		= 5,		// その他
	};

	public enum Group
	{
		None		= 0,
		Co			= 1,		// Comedy
		Ac			= 2,		// Action
		Sr			= 3,		// Serious
	};

	public enum Ribbon
	{
		Guest,
		Lead,
		Push,
		Set,
		Sublead,
		Support,
		Lesson,
		Same,
		None,
	};

	public enum SeasonBadge
	{
		None,
		BestSeason,
		PutiSeason,
		BestSeasonLesson,
		PutiSeasonLesson,
	};
	
	public enum JoinType
	{
		NotJoin,
		EventEnd_NotJoin,
		Joined,
		EventEnd_Joined,
	}

	/// <summary>
	/// なしの値
	/// </summary>
	public const int NoNumber = -1;

	/// <summary>
	/// The {0:00} format pads to two digits, so Season.Summer (2) gives "Icon_Class02" and
	/// Season.None gives "Icon_Class00".
	/// </summary>
	private const string PathIconClass	 			= "Icon_Class{0:00}";		// クラスのアイコン
	private const string PathIconType 				= "Icon_Type{0:00}";		// タイプのアイコン
	/// <summary>
	/// Takes an unpadded suffix chosen in SetSeasonBadge, which may be empty.
	/// </summary>
	private const string SpriteNameSeason			= "Badge_Season{0}";		// 季節バッジのアイコン
	private const string PathIconRarity				= "Plus_Rarity{0:00}";		// レアリティ
	private const string RIBBON						= "Ribbon_";

	// Editor設定
	[SerializeField]				private UITexture						m_texture			= null;
	[SerializeField]				private BoxCollider						m_col				= null;
	[SerializeField]				private Transform						m_indicator			= null;
	[SerializeField]				private Transform						m_selectFrame		= null;
	[SerializeField]				private Transform						m_disableFilter		= null;		// 選択できない時に付けるフィルター
	[SerializeField]				private CommonCardGauges				m_closeness			= null;		// 親密度
	[SerializeField]				private CommonCardGauges				m_evolution			= null;		// 進化
	[SerializeField]				private CommonCardGauges				m_training			= null;		// 特訓
	[SerializeField]				private CommonCardLevel					m_level				= null;		// レベル
	[SerializeField]				private CommonLabelObject				m_paramTotal		= null;		// パラメータ総合
	[SerializeField]				private CommonLabelObject				m_paramCo			= null;		// パラメータCo
	[SerializeField]				private CommonLabelObject				m_paramAc			= null;		// パラメータAc
	[SerializeField]				private CommonLabelObject				m_paramSr			= null;		// パラメータSr
	[SerializeField]				private CommonObjects					m_grid				= null;		// グリッド
	[SerializeField]				private Transform						m_lock				= null;		// ロック
	[SerializeField]				private CommonSpriteObject				m_ribbon			= null;		// リボン
	[SerializeField]				private CommonLabelObject				m_badgeCount		= null;
	[SerializeField]				private CommonObjects					m_badgeSeason		= null;
	[SerializeField]				private Animator						m_badgeSeasonEffect	= null;
	[SerializeField]				private Animator						m_new				= null;
	[SerializeField]				private CommonObjects					m_rarity			= null; 	// レアリティ
	[SerializeField]				private CommonObjects					m_join				= null;

	private AppResourceManager.Request m_request;	// テクスチャのリクエスト
	private string m_tagName;		// タグ名
	/// <summary>
	/// Raised on every SetTexture call and captured by that call's async callback, which applies
	/// its texture only if no later call has raised the serial again.
	/// </summary>
	private int m_loadSerial = 0;	// 最新のロード番号
	/// <summary>
	/// Tracks whether EnableIndicator has switched the indicator on, so repeated calls do not
	/// toggle it again.
	/// </summary>
	private bool					m_isIndicator = false;		// インジケーターを表示しているかどうか。

	protected override void Reset()
	{
		// Reset is the Unity editor callback for adding or resetting the component. These lines
		// fill the serialized references at edit time using the child names given.
		base.Reset();
		this.setHierarchy(out m_texture			, "Img_Chr"				, true);
		this.setHierarchy(out m_col				, "CardIcon"			, true);
		this.setHierarchy(out m_indicator		, "Ctrl_Indicator"		, true);
		this.setHierarchy(out m_selectFrame		, "SelectFrame"			, true);
		this.setHierarchy(out m_disableFilter	, "DisableFilter"		, true);
		this.setHierarchy(out m_closeness		, "Belt_Closeness"		, true);
		this.setHierarchy(out m_evolution		, "Belt_Evolution"		, true);
		this.setHierarchy(out m_training		, "Belt_Training"		, true);
		this.setHierarchy(out m_level			, "Belt_Level"			, true);
		this.setHierarchy(out m_paramTotal		, "Belt_ParamTotal"		, true);
		this.setHierarchy(out m_paramCo			, "Belt_ParamCo"		, true);
		this.setHierarchy(out m_paramAc			, "Belt_ParamAc"		, true);
		this.setHierarchy(out m_paramSr			, "Belt_ParamSr"		, true);
		this.setHierarchy(out m_grid			, "Grid"				, true);
		this.setHierarchy(out m_lock			, "Lock"				, true);
		this.setHierarchy(out m_ribbon			, "Ribbon"				, true);
		this.setHierarchy(out m_badgeCount		, "Badge_Count"			, true);
		this.setHierarchy(out m_badgeSeason		, "Badge_Season"		, true);
		this.setHierarchy(out m_badgeSeasonEffect, "Eff_Season"			, true);
		this.setHierarchy(out m_new				, "New"					, true);
		this.setHierarchy(out m_rarity			, "Rarity"				, true);
		this.setHierarchy(out m_join			, "Join"				, true);
	}

	// Coll参照用プロパティ
	public BoxCollider col { get { return m_col; } }
	/// <summary>
	/// テクスチャのリクエスト
	/// </summary>
	/// <value>The CardIcon リクエスト.</value>
	public AppResourceManager.Request Request { get { return m_request; } }
	/// <summary>
	/// テンプレートを使用しない場合のデータ（仮想）。
	/// </summary>
	public CardIconManager.VirtualData		VirtualData { get; set; }
	
	/// <summary>
	/// テクスチャ読込
	/// </summary>
	/// <param name="cardID">CardID</param>
	/// <param name="isLoadAsync">非同期ロード設定</param>
	/// <param name="tagName">タグ名</param>
	public void SetTexture(int cardID, bool isLoadAsync, string tagName)
	{
		// Converts the card ID to a resource path, then uses the loading and serial logic of the
		// path overload.
		string path = SysPath.GetCardIcon(cardID);
		SetTexture(path, isLoadAsync, tagName);
	}

	public void SetTexture(string path, bool isLoadAsync, string tagName)
	{
		m_tagName = tagName;
		// Example: two calls with serials 1 and 2 both load asynchronously. If the first texture
		// arrives after the second call, 1 no longer equals m_loadSerial (2), so that texture is
		// dropped.
		int serial = ++m_loadSerial;

		if(isLoadAsync == true) {
			System.Action<Texture> callback = (texture) => { if(serial == m_loadSerial) this.SetTexture(texture); };

			// インジケーターが必要な処理
			m_request = AppResourceManager.LoadRequest(callback, path, tagName);
			// This runs after the request is stored because EnableIndicator turns the indicator on
			// only when m_request exists and is not yet done; a request that finished at once
			// shows no indicator.
			this.EnableIndicator(true);
		} else {
			this.SetTexture(AppResourceManager.Load<Texture>(path, tagName));
		}
	}

	public void SetTexture(Texture texture)
	{
		// Both load paths end here, so the indicator is turned off whenever a texture is applied.
		this.EnableIndicator(false);
		m_texture.mainTexture = texture;
	}

	/// <summary>
	/// アイコンを破棄する
	/// </summary>
	public void ReleaseTexture()
	{
		// Releases using the tag stored by the most recent SetTexture call.
		AppResourceManager.Release(m_texture.mainTexture, m_tagName);
	}
	/// <summary>
	/// 全ての情報を隠す
	/// </summary>
	public void DisableAll()
	{
		// Hides every overlay except the loading indicator. The class and type icons are
		// deactivated while their grid stays at full scale.
		this.EnableCloseness	(false);
		this.EnableClass		(false);
		this.EnableCountBadge	(false);
		this.EnableEvolution	(false);
		this.EnableGroup		(false);
		this.EnableLevel		(false);
		this.EnableLevelMax		(false);
		this.EnableNew			(false);
		this.EnableParamAc		(false);
		this.EnableParamCo		(false);
		this.EnableParamSr		(false);
		this.EnableParamTotal	(false);
		this.EnableRibbon		(false);
		this.EnableSeasonBadge	(false);
		this.EnableTraining		(false);
		this.EnableFrame		(false);
		this.EnableLock			(false);
		this.EnableFilter		(false);
		this.EnableRarity		(false);
		this.EnableJoin			(false);
	}
	/// <summary>
	/// ドラッグスクロールビューの内側で使う必要なくなったアイコン生成に使う
	/// </summary>
	public void DisabledScrollViewItem()
	{
		UIDragCamera dragCamera = this.GetComponent<UIDragCamera>();
		// Does nothing on icons that have no UIDragCamera component.
		if(dragCamera == null) return;
		dragCamera.enabled = false;
	}

	#region 表示設定
	public void EnableIndicator(bool enable)
	{
		// Turning on needs a pending request (not null and not done) and an indicator that is not
		// already shown; turning off acts only if the indicator is shown.
		if(enable && !m_isIndicator && m_request != null && !m_request.IsDone) {
			m_isIndicator = true;
			m_indicator.gameObject.SetActive(true);
		} else if(!enable && m_isIndicator) {
			m_isIndicator = false;
			m_indicator.gameObject.SetActive(false);
		}
	}

	public void EnableFrame(bool enable)
	{
		enableScale(m_selectFrame, enable);
	}

	public void EnableFilter(bool enable)
	{
		enableScale(m_disableFilter, enable);
	}

	public void EnableCloseness(bool enable)
	{
		enableScale(m_closeness, enable);
	}

	public void SetCloseness(int closenessNum, int max)
	{
		m_closeness.SetIntimacy(closenessNum, max);
	}

	public void EnableEvolution(bool enable)
	{
		enableScale(m_evolution, enable);
	}

	public void SetEvolution(int evoNum, int bloom_group_id)
	{
		m_evolution.SetBloom(evoNum, bloom_group_id, true);
	}

	public void EnableTraining(bool enable)
	{
		enableScale(m_training, enable);
	}

	public void SetTraining(int traNum)
	{
		m_training.SetTraining(traNum);
	}

	public void EnableLevel(bool enable)
	{
		enableScale(m_level, enable);
	}

	public void SetLevel(int levelNum)
	{
		m_level.SetLabel(levelNum);
	}

	public void EnableLevelMax(bool enable)
	{
		// Unlike the other Enable methods, this does not scale anything; it only passes the flag
		// to the level component.
		m_level.EnableMax(enable);
	}

	public void EnableParamTotal(bool enable)
	{
		enableScale(m_paramTotal, enable);
	}

	public void SetParamTotal(int paramNum)
	{
		m_paramTotal.SetLabel(paramNum);
	}

	public void EnableParamCo(bool enable)
	{
		enableScale(m_paramCo, enable);
	}

	public void SetParamCo(int paramNum)
	{
		m_paramCo.SetLabel(paramNum);
	}

	public void EnableParamAc(bool enable)
	{
		enableScale(m_paramAc, enable);
	}

	public void SetParamAc(int paramNum)
	{
		m_paramAc.SetLabel(paramNum);
	}

	public void EnableParamSr(bool enable)
	{
		enableScale(m_paramSr, enable);
	}

	public void SetParamSr(int paramNum)
	{
		m_paramSr.SetLabel(paramNum);
	}

	/// <summary>
	/// クラス 季節
	/// </summary>
	/// <param name="enable">クラスを表示するならtrue.</param>
	public void EnableClass(bool enable)
	{
		// The class icon shares the grid with the type icon (sprite 1). The grid is therefore
		// always scaled in, only this sprite is switched, and Reposition then lays the grid out
		// again.
		enableScale(m_grid, true);
		var iconSprite = m_grid.Get<UISprite>(0);
		// activeSelf equals !enable only when the current state differs from the requested one, so
		// SetActive is called only on a change.
		if(iconSprite.gameObject.activeSelf == !enable)
		{
			iconSprite.gameObject.SetActive(enable);
		}
		var iconGrid = m_grid.Get<UIGrid>(0);
		iconGrid.Reposition();
	}

	/// <summary>
	/// クラスアイコン (季節)
	/// </summary>
	/// <param name="type">季節</param>
	public void SetClass(Season type)
	{
		var sprite = m_grid.Get<UISprite>(0);
		sprite.spriteName = string.Format(PathIconClass, (int)type);
	}

	/// <summary>
	/// クラスアイコン　すでにあるタイプの値で設定
	/// </summary>
	/// <param name="team_type"></param>
	public void SetClass(Sys.TeamType team_type)
	{
		// Ensemble team types map to the same season as their plain type, and any unlisted team
		// type becomes Season.None.
		SetClass(getSeason(team_type));
	}
	
	/// <summary>
	/// カードタイプ
	/// </summary>
	/// <param name="enable">グループゲージの表示</param>
	public void EnableGroup(bool enable)
	{
		// Mirrors EnableClass, but for the type icon at sprite index 1.
		enableScale(m_grid, true);
		var iconSprite = m_grid.Get<UISprite>(1);
		if(iconSprite.gameObject.activeSelf == !enable)
		{
			iconSprite.gameObject.SetActive(enable);
		}
		var iconGrid = m_grid.Get<UIGrid>(0);
		iconGrid.Reposition();
	}

	// カードタイプ(属性 )
	public void SetGroup(Group group)
	{
		var sprite = m_grid.Get<UISprite>(1);
		sprite.spriteName = string.Format(PathIconType, (int)group);
	}
	/// <summary>
	/// カードタイプアイコン すでにあるタイプの値で設定
	/// </summary>
	/// <param name="attrType"></param>
	public void SetGroup(Sys.AttrType attrType)
	{
		// Comedy, Action and Serious map to Co, Ac and Sr; any other attribute gives Group.None
		// and so "Icon_Type00".
		SetGroup(getGroup(attrType));
	}

	/// <summary>
	/// ロック状態の表示
	/// </summary>
	/// <param name="enable">ロックの表示の場合はtrue.</param>
	public void EnableLock(bool enable)
	{
		enableScale(m_lock, enable);
	}

	/// <summary>
	/// リボンの表示
	/// </summary>
	/// <param name="enable">trueなら表示する.</param>
	public void EnableRibbon(bool enable)
	{
		enableScale(m_ribbon, enable);
	}

	/// <summary>
	/// リボンを指定する
	/// </summary>
	public void SetRibbon(Ribbon ribbonType)
	{
		// The sprite name is the prefix plus the enum member's name, for example Ribbon.Lead gives
		// "Ribbon_Lead".
		m_ribbon.SetSprite(RIBBON + ribbonType.ToString());
	}

	public void EnableCountBadge(bool enable)
	{
		enableScale(m_badgeCount, enable);
	}

	public void SetCountBadge(int countNum)
	{
		m_badgeCount.SetLabel(countNum);
	}

	public void EnableSeasonBadge(bool enable, bool? isEffect= null)
	{
		bool used = true;

		LoopAnimationManager loopAnimationManager;
		// A LoopAnimationManager is added to the current scene object if it has none. This step
		// runs even when the badge is being disabled.
		loopAnimationManager = AppSceneManager.CurrentGameObject.GetComponent<LoopAnimationManager>();
		if(loopAnimationManager == null){
			loopAnimationManager = AppSceneManager.CurrentGameObject.AddComponent<LoopAnimationManager>();
		}
		Animator animator = m_badgeSeason.Get<Animator>(0);

		// The effect object and the badge animator object both follow enable first, so disabling
		// hides both and returns before the effect choice is made or any LoopAnimation is set up.
		enableScale(m_badgeSeasonEffect.gameObject, enable);
		enableScale(animator.gameObject, enable);
		if (enable == false) {
			return;
		}

		// A null isEffect compares false with true, so the effect shows only for an explicit true.
		// The badge's own animator runs only while the effect is off.
		bool isEffectOn = isEffect == used;
		enableScale(m_badgeSeasonEffect.gameObject, isEffectOn);
		enableAnime(animator, !isEffectOn);

		// Each LoopAnimation is added and initialised once; later calls find the existing
		// component and skip Init.
		LoopAnimation animation = m_badgeSeason.GetComponent<LoopAnimation>();
		if(animation == null){
			animation = m_badgeSeason.gameObject.AddComponent<LoopAnimation>();
			animation.Init(loopAnimationManager);
		}

		LoopAnimation effectAnimation = m_badgeSeasonEffect.GetComponent<LoopAnimation>();
		if(effectAnimation == null){
			effectAnimation = m_badgeSeasonEffect.gameObject.AddComponent<LoopAnimation>();
			effectAnimation.Init(loopAnimationManager);
		}
	}

	public void SetSeasonBadge(SeasonBadge badgeType)
	{
		UISprite sprite = m_badgeSeason.Get<UISprite>(0);
		string type = string.Empty;
		// None has no case and keeps the empty suffix, so it yields the same "Badge_Season" sprite
		// as BestSeason. PutiSeasonLesson, for example, gives "Badge_SeasonL2".
		switch (badgeType){
		case SeasonBadge.BestSeason:		type = string.Empty; 	break;
		case SeasonBadge.PutiSeason:		type = "2"; 			break;
		case SeasonBadge.BestSeasonLesson:	type = "L"; 			break;
		case SeasonBadge.PutiSeasonLesson:	type = "L2"; 			break;
		}
		sprite.spriteName = string.Format(SpriteNameSeason, type);
	}

	/// <summary>
	/// New!! アイコンの表示
	/// </summary>
	/// <param name="enable">New!! アイコンの表示.</param>
	public void EnableNew(bool enable)
	{
		// Disabling stops the animator and, through enableAnime, resets the widget alpha to 1
		// before the mark is scaled out.
		enableAnime(m_new, enable);
		enableScale(m_new.gameObject, enable);
	}

	/// <summary>
	/// レアリティの表示
	/// </summary>
	/// <param name="enable">レアリティの表示.</param>
	public void EnableRarity(bool enable)
	{
		enableScale(m_rarity, enable);
	}

	public void SetRarity(Sys.Rarity rarity, int evolutionNum)
	{	
		UISprite leftSprite = m_rarity.Get<UISprite>(0);
		UISprite rightSprite = m_rarity.Get<UISprite>(1);

		// An evolutionNum of 0 or less hides both sprites, 1 shows only the left one, and 2 or
		// more shows both.
		enableScale(leftSprite.gameObject, evolutionNum >= 1);
		enableScale(rightSprite.gameObject, evolutionNum >= 2);

		leftSprite.spriteName = string.Format(PathIconRarity, (int)rarity);
		rightSprite.spriteName = string.Format(PathIconRarity, (int)rarity);

		// Only an SSR card at exactly evolution 2 gets a different right sprite, formatted from 5
		// as "Plus_Rarity05"; evolution 3 keeps the rarity's own sprite.
		if(rarity == Sys.Rarity.SSR && evolutionNum == 2){
			rightSprite.spriteName = string.Format(PathIconRarity, 5);
		}

	}

	public void EnableJoin(bool enable)
	{
		enableScale(m_join, enable);
	}

	public void SetJoin(JoinType joinType)
	{
		var label	= m_join.Get<UILabel>(0);
		var cc		= m_join.Get<PrideRia.WidgetColorContainer>(0);
		// The two not-joined states use color index 0 and the two joined states use index 1, each
		// with its own label text.
		switch(joinType)
		{
		case JoinType.NotJoin:			label.text = SysString.GetCommon(FixedStringAppStringCmn.ID.JoinType01);
										cc.ApplyColorIndex = 0; break;
		case JoinType.EventEnd_NotJoin:	label.text = SysString.GetCommon(FixedStringAppStringCmn.ID.JoinType02);
										cc.ApplyColorIndex = 0; break;
		case JoinType.Joined:			label.text = SysString.GetCommon(FixedStringAppStringCmn.ID.JoinType03);
										cc.ApplyColorIndex = 1; break;
		case JoinType.EventEnd_Joined:	label.text = SysString.GetCommon(FixedStringAppStringCmn.ID.JoinType04);
										cc.ApplyColorIndex = 1; break;
		}
	}
	#endregion
//-------------------------------------------------------------------------
	#region private
	private Season getSeason(Sys.TeamType team_type)
	{
		switch(team_type)
		{
		case Sys.TeamType.Spring:
		case Sys.TeamType.SpringEnsemble:
			return Season.Spring;
		case Sys.TeamType.Summer:
		case Sys.TeamType.SummerEnsemble:
			return Season.Summer;
		case Sys.TeamType.Autumn:
		case Sys.TeamType.AutumnEnsemble:
			return Season.Autumn;
		case Sys.TeamType.Winter:
		case Sys.TeamType.WinterEnsemble:
			return Season.Winter;
		case Sys.TeamType.Others:
			return Season.Others;
		}
		return Season.None;
	}
	
	private Group getGroup(Sys.AttrType attr_Type)
	{
		switch(attr_Type)
		{
		case Sys.AttrType.Comedy:	return Group.Co;
		case Sys.AttrType.Action:	return Group.Ac;
		case Sys.AttrType.Serious:	return Group.Sr;
		}
		return Group.None;
	}

	private static void enableScale(GameObject go, bool enable)
	{
		// This helper never deactivates anything. Enabling activates an inactive object and sets
		// its scale to one, while disabling only sets the scale to zero, so the object stays
		// active but hidden.
		if(go.activeSelf == false && enable)
			go.SetActive(true);
		go.transform.localScale = enable ? Vector3.one : Vector3.zero;
	}
		
	private static void enableScale(Transform go, bool enable)
	{
		enableScale(go.gameObject, enable);
	}

	private static void enableScale(MonoBehaviour go, bool enable)
	{
		enableScale(go.gameObject, enable);
	}

	private static void enableAnime(Animator animator, bool enable)
	{
		animator.enabled = enable;
		UIWidget widget = animator.GetComponent<UIWidget>();
		// When an animation is turned off, the widget alpha is set back to 1 so the widget is left
		// fully opaque; enabling leaves alpha to the animator.
		if(widget != null && !enable){
			animator.GetComponent<UIWidget>().alpha = 1.0f;
		}
	}
	#endregion
}
