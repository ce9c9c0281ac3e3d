/*
 * Places emotion icons on characters or other objects, reusing pooled instances. Icon types map to
 * prefab paths through a dictionary that is filled from list assets. Character links come from
 * Init. getObject looks up a path, reuses a deactivated instance from the pool for that type or
 * creates a new one, then parents and scales it to the target. Remove returns an icon to the pool
 * by moving it under this object and deactivating it, which is the state getObject treats as free.
 * Dispose destroys every pooled instance and drops both tables.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;


/// <summary>
/// Fluxの感情アイコンを管理
/// </summary>
public class FluxEmotionIconManager : MonoBehaviour {
	//アイコンはPoolされたものを再利用する。
	private Dictionary<string, List<GameObject>> m_iconObjectPoolList = new Dictionary<string, List<GameObject>>();


	//種類・パス設定
	private Dictionary<string, string> m_emoIconDic;

	/// <summary>
	/// コンストラクタ
	/// </summary>
	public FluxEmotionIconManager(){}

	/// <summary>
	/// 破棄
	/// </summary>
	public void Dispose(){
		// The type-to-path table is cleared and dropped; any path lookup after this returns an
		// empty string.
		if( m_emoIconDic != null ){
			m_emoIconDic.Clear();
			m_emoIconDic = null;
		}
		// Pooled icons are destroyed before the pool table is set to null, so getObject cannot be
		// used after Dispose.
		this.RemovePoolList();
		m_iconObjectPoolList = null;
	}

	/// <summary>
	/// SD情報の登録
	/// </summary>
	/// <param name="scripts_">FluxManagerよりキャラクター情報を受け取る</param>
	/// <param name="tagName_">参照しているAAsの総称</param>
	public void Init( CharactorSdScript[] scripts_ , string tagName_= "Flux" ){
		// getIcon returns null until this has been called, because it needs these character links
		// to find a parent.
		m_charaScripts = scripts_;
		m_tagName = tagName_;
	}


	#region インスタンス
	/// <summary>
	/// インスタンスの取得
	/// </summary>
	/// <param name="emoData_">Flux情報</param>
	public EmoIconScript GetScript( Flux.FEmotionIconData emoData_ ){
		EmoIconScript script = null;
		GameObject obj = null;

		// Returns null when no icon could be placed, either because no parent was found or because
		// the type has no path.
		obj = this.getIcon( emoData_ );
		if( obj != null ){
			script = obj.GetComponent<EmoIconScript>();
		}
		return script;
	}

	/// <summary>
	/// インスタンスの取得
	/// </summary>
	/// <param name="emo_">FluxEmoInfo</param>
	private GameObject getIcon( Flux.FEmotionIconData emo_  ){
		if( this.m_charaScripts == null ){
			return null;
		}
		//種類
		string type = Enum.GetName( typeof(Flux.FEmotionIconType), emo_.m_type);

		// The icon type name from the enum is used both as the key in the path table and as the
		// pool key.
		GameObject targetObj, parentObj;

		// キャラクターの取得
		if( emo_.m_target != Flux.FEmotionIconOwner.Other ){
			// The owner enum value is cast straight to an index into the character array, so its
			// order must match the array given to Init.
			parentObj  = m_charaScripts[ (int)emo_.m_target ].linkEmoObj;
		}
		else{
			parentObj = emo_.m_otherObj;
		}
		if( parentObj == null ){
			return null;
		}

		// When the icon is reused or created, it already takes the parent's position and its
		// mirrored scale.
		targetObj = this.GetObject( parentObj, type, emo_.m_reverse);
		if( targetObj == null ){
			return null;
		}
		// Only local x and y come from the data; z is kept from the placement done by GetObject.
		targetObj.transform.localPosition =new Vector3( emo_.m_localPos.x, emo_.m_localPos.y, targetObj.transform.localPosition.z);
		return targetObj;
	}
	#endregion

	#region 片づけ系
	/// <summary>
	/// animationなどでアイコンを片づける
	/// </summary>
	/// <param name="anime_">Animation</param>
	/// <param name="clipName_">AnimationClip</param>
	/// <param name="targetObj_">片づける対象のGameObject</param>
	public void Remove( Animator anime_, string clipName_, GameObject targetObj_ ){
		// The icon returns to the pool only after the clip finishes. With no Animator it returns
		// at once.
		this.animePlay( anime_, clipName_ , () => { this.Remove( targetObj_ ); });
	}
	/// <summary>
	/// アイコンを片づける
	/// </summary>
	/// <param name="iconObj_">片づける対象のGameObject</param>
	public void Remove( GameObject iconObj_ ){
		if( iconObj_ != null ){
			// Moving the icon under this object before deactivating it keeps it from being
			// destroyed with its former parent, and the inactive state marks it as free for
			// getObject.
			iconObj_.transform.parent = this.gameObject.transform;
			iconObj_.SetActive(false);
		}
	}
	/// <summary>
	/// リストの片づけ
	/// </summary>
	public void RemovePoolList(){
		if( m_iconObjectPoolList != null ){
			// The keys are copied first so that the loop reads a fixed list while each pool is
			// cleared.
			List<string> keys = new List<string>( m_iconObjectPoolList.Keys );
			int keyLen = keys.Count;
			for( int i = 0; i < keyLen; ++i ){
				int arrayLen = m_iconObjectPoolList[keys[i]].Count;
				for( int j = 0; j < arrayLen; ++j ){
					Destroy( m_iconObjectPoolList[keys[i]][j] );
				}
				m_iconObjectPoolList[keys[i]].Clear();
			}
			m_iconObjectPoolList.Clear();
		}
	}
	#endregion

	#region 種類の読み込み系
	/// <summary>
	/// ScriptableObjectから種類データの登録
	/// </summary>
	public void AddFromScriptableObject<T>( ScriptableObject resourceData_ )where T : FluxEmoIconScriptableObject{
		//ScriptableObjectからデータの登録
		this.regist<T>( (T)resourceData_ );
	}
	/// <summary>
	/// Pathから種類データの登録
	/// </summary>
	/// <param name="resourcePath_">Path</param>
	/// <param name="tagName_">参照しているAAsの総称</param>
	public void AddFromPath<T>( string resourcePath_, string tagName_ )where T : FluxEmoIconScriptableObject{
		//ScriptableObjectのパスから種類データの登録
		T iconList = AppResourceManager.Load<T>(resourcePath_, tagName_);
		if( iconList != null ){
			if( m_emoIconDic == null ){
				// The tag is taken only from the first successful load; later loads keep the tag
				// that was already set.
				m_tagName = tagName_;
			}
			this.regist<T>( iconList );
		}
	}
	/// <summary>
	/// ScriptableObjectのデータの登録
	/// </summary>
	private void regist<T>( T data_ ) where T:FluxEmoIconScriptableObject{
		//格納
		if(m_emoIconDic == null){
			m_emoIconDic = new Dictionary<string, string>();
		}
		int len = data_.dataList.Length;
		for( int i = 0;i < len; ++i ){
			// Dictionary.Add throws on a duplicate icon type, whether the duplicate is within one
			// asset or across assets.
			m_emoIconDic.Add( data_.dataList[i].iconType, data_.dataList[i].filePath);
		}
	}
	/// <summary>
	/// 拡張子を除いたパスの取得
	/// </summary>
	/// <param name="iconType_">アイコンの名前</param>
	/// <param name="path_">アイコンのパス</param>
	/// <returns>拡張子を除いたパス</returns>
	private string getPath( string iconType_ ,string path_=""){
		string path = path_;
		// An empty path_ falls back to the table. An unknown type gives an empty string, which
		// getObject treats as no icon.
		if( path.Length < 1 ){
			path = this.getPrefabPath( iconType_ );
		}
		if( path.Length > 0){
			string extension = Path.GetExtension(path);
			if( !string.IsNullOrEmpty( extension ) ){
				// Replace removes every occurrence of the extension text, not only the one at the
				// end.
				path = path.Replace( extension, string.Empty );
			}
		}
		return path;
	}
	/// <summary>
	/// パスの取得
	/// </summary>
	/// <param name="iconType_">アイコンの名前</param>
	/// <returns>ファイルパス</returns>
	private string getPrefabPath( string iconType_ ){
		if( m_emoIconDic == null ) return string.Empty;
		return m_emoIconDic.ContainsKey( iconType_ )?m_emoIconDic[ iconType_ ]:string.Empty;
	}
	#endregion


	#region インスタンスの生成
	/// <summary>
	/// インスタンス生成
	/// </summary>
	/// <param name="targetObj_">インスタンスを親オブジェクトに設定する</param>
	/// <param name="type_">アイコンの名前</param>
	/// <param name="reverse_">X軸の反転設定</param>
	/// <returns>GameObject</returns>
	public GameObject GetObject( GameObject targetObj_, string type_,bool reverse_=false ){
		return this.getObject( targetObj_, type_, reverse_, null, null );
	}
	/// <summary>
	/// インスタンス生成
	/// </summary>
	/// <param name="targetObj_">インスタンスを親オブジェクトに設定する</param>
	/// <param name="type_">アイコンの名前</param>
	/// <param name="reverse_">X軸の反転設定</param>
	/// <param name="prefab_">GameObject</param>
	/// <returns>GameObject</returns>
	public GameObject GetObject( GameObject targetObj_, string type_,GameObject prefab_,bool reverse_=false ){
		return this.getObject( targetObj_, type_, reverse_, null,  prefab_);
	}
	/// <summary>
	/// インスタンス生成
	/// </summary>
	/// <param name="targetObj_">インスタンスを親オブジェクトに設定する</param>
	public GameObject GetObject( GameObject targetObj_, string type_, string resourcePath_,bool reverse_=false ){
		return this.getObject( targetObj_, type_, reverse_, resourcePath_, null );
	}
	/// <summary>
	/// インスタンスの生成
	/// </summary>
	/// <param name="targetObj_">インスタンスを親オブジェクトに設定する</param>
	/// <param name="type_">アイコンの名前</param>
	/// <param name="reverse_">X軸の反転設定</param>
	/// <param name="resourcePath_">アイコンのパス</param>
	/// <param name="prefab_">アイコンのGameObject</param>
	/// <returns>取得したGameObject</returns>
	private GameObject getObject(GameObject targetObj_, string type_ ,bool reverse_, string resourcePath_, GameObject prefab_){
		//エフェクトデータを取得
		string path = resourcePath_;
		// An explicit resourcePath_ overrides the table lookup, and it is used exactly as given,
		// with its extension kept.
		if( path == null || path.Length < 1 ){
			path = this.getPath( type_ ,string.Empty);
			if( path.Length < 1 ){
				return null;
			}
		}

		//アイコンのインスタンスを取る
		GameObject icon = null;

		//空いてるオブジェクトを調べる
		string poolKey = type_;
		{
			// Pools are keyed only by type, so icons made from a different prefab or path for the
			// same type share one pool.
			if(!m_iconObjectPoolList.ContainsKey( poolKey )){
				m_iconObjectPoolList.Add( poolKey , new List<GameObject>() );
			}
			// Entries destroyed elsewhere compare equal to null in Unity and are pruned here, so
			// they are never reused.
			m_iconObjectPoolList[poolKey].RemoveAll( o => o == null );
			int iconCount = m_iconObjectPoolList[poolKey].Count;
			for( int i = 0; i < iconCount; ++i ){
				// The first pooled icon that Remove has deactivated is reused; an icon in use under
				// an inactive parent does not count as free.
				if(m_iconObjectPoolList[poolKey][i].activeSelf == false ){
					m_iconObjectPoolList[poolKey][i].SetActive(true);
					icon = m_iconObjectPoolList[poolKey][i];
					break;
				}
			}
		}

		//空いてるのがなければ生成
		if( icon == null ){
			// A prefab that is supplied is instantiated directly; otherwise the path and tag are
			// used to create the instance under the target.
			if( prefab_ != null ){
				icon = Instantiate(prefab_);
			}
			else{
				icon = AppUIManager.CreateInstance( path, targetObj_, m_tagName );
			}
			m_iconObjectPoolList[poolKey].Add( icon);
		}

		//アイコンの配置
		icon.transform.parent = targetObj_.transform;
		icon.transform.position = targetObj_.transform.position;

		//サイズ
		float reverseRate = ( !reverse_ )?1.0f:-1.0f;
		// The x scale takes the parent's magnitude and then flips its sign when reversed. A parent
		// scale of (-2, 1, 1) with reverse_ true gives (-2, 1, 1), and with reverse_ false gives
		// (2, 1, 1).
		icon.transform.localScale = new Vector3( Mathf.Abs(targetObj_.transform.localScale.x) * reverseRate, targetObj_.transform.localScale.y, targetObj_.transform.localScale.z );

		return icon;
	}
	#endregion


	#region アニメーション、SD取得系

	/// <summary>
	/// characterSD取得用
	/// </summary>
	private CharactorSdScript[] m_charaScripts;

	/// <summary>
	/// タグ名
	/// </summary>
	private string m_tagName;

	/// <summary>
	/// アニメーション再生
	/// </summary>
	/// <param name="anime_">Animator</param>
	/// <param name="motion">アニメーションのナンバー</param>
	/// <param name="call_">アニメーションが終わった時のコールバック</param>
	protected void animePlay(Animator anime_, string motion, System.Action call_){
		if( anime_ != null ){
			anime_.Play(motion);
			base.StartCoroutine( this.animationEndCall( anime_, call_ ) );
		}
		else{
			// With no Animator the callback runs synchronously, before animePlay returns.
			call_.Invoke();
		}
	}
	/// <summary>
	/// アニメーション終了待ち処理
	/// </summary>
	/// <param name="anime_">Animator</param>
	/// <param name="call_">アニメーションが終わった時のコールバック</param>
	protected IEnumerator animationEndCall(Animator anime_ ,System.Action call_){
		// One frame is skipped before polling, so that the state started by Play is the one being
		// measured.
		yield return 0;
		// The loop ends once layer 0 reaches a normalized time of 1 or the Animator is destroyed.
		// In both cases the callback still runs.
		while( anime_ != null &&  anime_.GetCurrentAnimatorStateInfo(0).normalizedTime < 1.0f  ){
			yield return 0;
		}

		call_.Invoke();
		yield return 0;
	}
	#endregion
}
