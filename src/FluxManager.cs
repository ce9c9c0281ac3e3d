/*
 * Creates and owns the sub-managers for a staged performance: messages, emotion icons, sound,
 * voice, narration, labels and parent objects. It also passes scene and timing events on to
 * subscribers. onAwake builds the sub-managers, some as components on this object and some on
 * cached child objects. The Set methods then hand character objects, scripts and balloon targets
 * down to the message and icon managers, so they must run after Awake. Teardown goes through a
 * one-shot release delegate, so disposal runs once whether it is started by Destroy or by object
 * destruction.
 */
using System;
using System.Text;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Fluxの演出を扱うマネージャー
/// </summary>
public class FluxManager : MonoSingleton<FluxManager> {
	/// <summary>
	/// キャラクターのGameObject配列
	/// </summary>
	private GameObject[] m_charactorObjs;
	/// <summary>
	/// FluxManagerで保持するSD情報の配列
	/// </summary>
	private CharactorSdScript[] m_charactorScripts;
	/// <summary>
	/// FluxManagerで保持するキャラのTexture情報
	/// </summary>
	private Texture[] m_texture;
	/// <summary>
	/// 吹き出しの設定先Object
	/// </summary>
	private GameObject m_linkBalloonObj;
	/// <summary>
	/// メッセージ管理マネージャー
	/// </summary>
	private FluxMessageManager m_fluxMsgManager;
	/// <summary>
	/// エモーションアイコン管理マネージャー
	/// </summary>
	private FluxEmotionIconManager m_fluxEmoIconManager;
	/// <summary>
	/// SE管理マネージャー
	/// </summary>
	private FluxCriSoundManager m_fluxCriSoundManager;
	/// <summary>
	/// Voice管理マネージャー
	/// </summary>
	private FluxCriVoiceManager m_fluxCriVoiceManager;
	/// <summary>
	/// ナレーションマネージャー
	/// </summary>
	private FluxNarrationManager m_fluxNarrationManager;
	/// <summary>
	/// ラベル管理マネージャー
	/// </summary>
	private FluxShowLabelManager m_fluxShowLabelManager;
	/// <summary>
	/// 親オブジェクト管理マネージャー
	/// </summary>
	private FluxParentManager m_fluxParentManager;
	/// <summary>
	/// 演出中のシーン切り替えイベント
	/// </summary>
	public Action<int> OnSceneSwitchAction;
	/// <summary>
	/// 演出の時間流れをセットするイベント
	/// </summary>
	public Action<Flux.FPerformanceTimeData> OnShowTimeSetAction;
	/// <summary>
	/// 演出の時間更新イベント
	/// </summary>
	public Action<float> OnShowTimeAction;
	/// <summary>
	/// 終了時に呼ぶ関数
	/// </summary>
	private Action release;

	#region プロパティ
	/// <summary>
	/// FluxShowLavel取得用
	/// </summary>
	public FluxShowLabelManager ShowLabel{
		get{ return m_fluxShowLabelManager; }
	}
	/// <summary>
	/// FluxNarrationManager取得用
	/// </summary>
	public FluxNarrationManager Narration{
		get{ return m_fluxNarrationManager; }
	}
	/// <summary>
	/// FluxParentManagerの取得
	/// </summary>
	public FluxParentManager Parent{
		get{ return m_fluxParentManager; }
	}
	/// <summary>
	/// FluxMessageManagerの取得
	/// </summary>
	public FluxMessageManager Message{
		get{ return m_fluxMsgManager; }
	}
	/// <summary>
	/// FluxEmotionIconManager取得用
	/// </summary>
	public FluxEmotionIconManager EmoIcon{
		get{ return m_fluxEmoIconManager; }
	}
	/// <summary>
	/// FluxCriSoundManager取得用
	/// </summary>
	public FluxCriSoundManager Sound{
		get{ return m_fluxCriSoundManager; }
	}
	/// <summary>
	/// FluxCriVoiceManager取得用
	/// </summary>
	public FluxCriVoiceManager Voice{
		get{ return m_fluxCriVoiceManager; }
	}

	#endregion
	#region ライフサイクル
	/// <summary>
	/// 初期化時の関数
	/// </summary>
	protected override void onAwake(){
		//マネージャー群作成
		m_fluxCriSoundManager = this.gameObject.AddComponent<FluxCriSoundManager>();
		// These managers are added as components on this object, while the parent manager is a
		// plain object disposed of by hand.
		m_fluxCriVoiceManager = this.gameObject.AddComponent<FluxCriVoiceManager>();
		m_fluxNarrationManager = this.gameObject.AddComponent<FluxNarrationManager>();
		m_fluxParentManager = new FluxParentManager();


		//完了時に呼ぶ関数登録
		//メッセージ
		GameObject msgObj = new GameObject("InGameFluxMessageCache");
		// Each child object holds one manager's cached instances. The icon manager, for example,
		// parks returned icons under its own object.
		msgObj.transform.parent = this.gameObject.transform;
		m_fluxMsgManager = msgObj.AddComponent<FluxMessageManager>();
		//アイコン
		GameObject iconObj = new GameObject("InGameFluxEmotionIconCache");
		iconObj.transform.parent = this.gameObject.transform;
		m_fluxEmoIconManager = iconObj.AddComponent<FluxEmotionIconManager>();
		//ラベル
		GameObject labelObj = new GameObject("InGameFluxShowLabelCache");
		labelObj.transform.parent = this.gameObject.transform;
		m_fluxShowLabelManager = labelObj.AddComponent<FluxShowLabelManager>();

		// Storing dispose in a delegate lets Destroy run it once and then turn later calls into
		// no-ops.
		release = this.dispose;
	}
	protected override void onDestroy(){
		// Both destruction of the object and an explicit Destroy call go through the same one-shot
		// release.
		this.Destroy();
	}
	/// <summary>
	/// インスタンス終了時に呼ぶ関数
	/// </summary>
	public void Destroy(){
		if( release != null){
			release();
		}
		// Clearing the delegate ensures that a second Destroy, such as the one from onDestroy
		// after a manual call, does not dispose twice.
		release = null;
	}
	/// <summary>
	/// 破棄
	/// </summary>
	private void dispose(){
		if( m_fluxMsgManager != null ){
			m_fluxMsgManager.Dispose();
		}
		if( m_fluxEmoIconManager  != null ){
			m_fluxEmoIconManager .Dispose();
		}
		if( m_fluxCriSoundManager  != null ){
			m_fluxCriSoundManager .Dispose();
		}
		if( m_fluxCriVoiceManager  != null ){
			m_fluxCriVoiceManager .Dispose();
		}
		if( m_fluxNarrationManager  != null ){
			m_fluxNarrationManager .Dispose();
		}
		if( m_fluxShowLabelManager  != null ){
			m_fluxShowLabelManager .Dispose();
		}
		if( m_fluxParentManager != null){
			m_fluxParentManager.Dispose();
		}
	}
	#endregion
	
	#region 設定処理群

	#region 対象系
	/// <summary>
	/// SD関連のスクリプトをメンバに持つ
	/// </summary>
	/// <param name="charactorObjs_">チャラクターオブジェクトの配列</param>
	public void SetSdChrScript( GameObject[] charactorObjs_ ){
		// The objects are given to the message manager before the scripts are gathered. Every
		// object needs a CharactorSdScript component, or its slot is left null.
		this.setCharaObjs( charactorObjs_ );
		int len = charactorObjs_.Length;
		CharactorSdScript[] scripts = new CharactorSdScript[len];
		
		
		for( int i = 0; i < len; ++i ){
			//スクリプト取得
			scripts[i] = charactorObjs_[i].GetComponent<CharactorSdScript>();
		}
		
		//スクリプトをセット
		this.setCharaScripts(scripts);
	}
	/// <summary>
	/// SD関連のスクリプトをメンバに持つ
	/// </summary>
	/// <param name="charactorObjs_">キャラクターのGameObject情報</param>
	/// <param name="charactorTex_">Texture情報</param>
	public void SetSdChrScript( GameObject[] charactorObjs_, Texture[] charactorTex_ ){
		this.setCharaObjs( charactorObjs_ );
		int len = charactorObjs_.Length;
		int len2 = 0;
		// A null or short texture array is allowed. Only indices that have a non-null texture are
		// applied, and the other characters keep their current texture.
		if(charactorTex_ != null){
			len2 = charactorTex_.Length;
		}
		CharactorSdScript[] scripts = new CharactorSdScript[len];
		
		
		for( int i = 0; i < len; ++i ){
			//スクリプト取得
			scripts[i] = charactorObjs_[i].GetComponent<CharactorSdScript>();
			if(i < len2){
				if(charactorTex_[i] != null){
					scripts[i].SetTexture(charactorTex_[i]);
				}
			}
		}
		
		//スクリプトをセット
		this.setCharaScripts(scripts);
	}
	/// <summary>
	/// キャラクター情報をセット
	/// </summary>
	/// <param name="scripts_">セットする情報</param>
	private void setCharaScripts( CharactorSdScript[] scripts_ ){
		m_charactorScripts = scripts_;
		// The icon manager is initialized with its default tag here, so icon owners resolve
		// against this same script array.
		m_fluxEmoIconManager.Init( m_charactorScripts );
	}
	/// <summary>
	/// キャラクター情報をセット
	/// </summary>
	private void setCharaObjs( GameObject[] charaObjs_ ){
		m_charactorObjs = charaObjs_;
		m_fluxMsgManager.SetCharaObjes(m_charactorObjs);
	}
	/// <summary>
	/// 親オブジェクト情報を設定
	/// </summary>
	public void SetParentObjs( Dictionary<GameObject, List<GameObject>> objs_ ){
		// The parent manager is built from the map each time, and FluxParentManager decides how
		// the map is used.
		m_fluxParentManager.Create( objs_ );
	}
	/// <summary>
	/// Textureの設定
	/// </summary>
	/// <param name="texture_">設定するTexture一覧</param>
	public void SetTextureList( Texture[] texture_ ){
		// This list is kept only for GetTexture and is separate from the textures applied in
		// SetSdChrScript.
		m_texture = texture_;
	}
	/// <summary>
	/// 吹き出しを紐付けるObjectの設定
	/// </summary>
	/// <param name="targetObj_">設定するObject</param>
	public void SetLinkBalloon( GameObject targetObj_ ){
		m_linkBalloonObj = targetObj_;
		m_fluxMsgManager.SetLinkBalloon( m_linkBalloonObj );
	}
	#endregion

	#region 時間系
	/// <summary>
	/// 演出時間のセット
	/// </summary>
	public void SetPerformanceTime( Flux.FPerformanceTimeData data_ ){
		// Events with no subscriber are ignored, and the same holds for the two handlers below.
		if( OnShowTimeSetAction != null ){
			OnShowTimeSetAction( data_ );
		}
	}
	/// <summary>
	/// 演出時間の更新
	/// </summary>
	public void UpdatePerformanceTime( float sec_ ){
		if( OnShowTimeAction != null ){
			OnShowTimeAction( sec_ );
		}
	}
	#endregion

	/// <summary>
	/// 演出中のシーン切り替えの際に呼ぶ
	/// </summary>
	public void PerformanceSceneSwitch( Flux.FPerformanceSceneData data_){
		if( OnSceneSwitchAction != null){
			OnSceneSwitchAction( data_.m_sceneId );
		}
	}

	#endregion


	#region 取得処理群
	/// <summary>
	/// SD情報を取得を取得
	/// </summary>
	public CharactorSdScript GetChrSdScript(int idx_){
		if(m_charactorScripts == null){
			return null;
		}
		// Only the upper bound is checked here; an index at or past the length returns null.
		if(m_charactorScripts.Length <= idx_){
			return null;
		}
		return m_charactorScripts[ idx_ ];
	}
	/// <summary>
	/// 登録されているキャラクター用Textureを取得
	/// </summary>
	/// <param name="idx_">インデックス</param>
	public Texture GetTexture(int idx_){
		if(m_texture == null){
			return null;
		}
		if(m_texture.Length <= idx_){
			return null;
		}
		return m_texture[ idx_ ];
	}

	/// <summary>
	/// TransformのPath情報を文字列で取得する
	/// </summary>
	public static string GetTransformPath(Transform t){
		// Builds the path from the leaf upward, putting each parent name in front. A child "B"
		// under root "A" becomes "A/B", and the leading slash below makes it "/A/B".
		var path = new StringBuilder(t.name);
		t = t.parent;
		while(t != null){
			path.Insert(0, string.Format("{0}/", t.name));
			t = t.parent;
		}
		path.Insert(0, '/');
		return path.ToString();
	}
	#endregion
}
