/*
 * Serves as a generic singleton base that attaches a FluxManager component to its own game object
 * when it wakes, then acts as a thin front for it. Each public method forwards straight to
 * MonoSingleton<FluxManager>.Instance or to one of its sub-managers (Sound, Voice, Message,
 * EmoIcon, Narration, ShowLabel, Parent), so these methods rely on that instance being reachable
 * before they are called. Data can be registered either from a ScriptableObject that is already
 * loaded or from a resource path with a tag name. The coroutine overloads pass the inner loader's
 * yields through unchanged.
 */
using Flux;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BaseFluxManager<M> : MonoSingleton<M> where M : MonoBehaviour
{

	protected override void onAwake()
	{
		// Adding FluxManager here, during the singleton's awake step, is what puts into the scene
		// the manager that every forwarding method below reaches through its singleton instance.
		this.gameObject.AddComponent<FluxManager>();
	}
	private void Start()
	{

	}

	/// <summary>
	/// シーン中のシーケンスオブジェクト生成
	/// </summary>
	/// <param name="seq_">Seq.</param>
	/// <param name="prefab_">Prefab.</param>
	/// <param name="parentObj_">Parent object.</param>
	private GameObject fSequenceCreateObject( FSequence seq_, GameObject prefab_, GameObject parentObj_ = null)
	{
		// Instantiates a copy of the prefab. Parenting is optional, and assigning transform.parent
		// keeps the copy's world position rather than its local offset.
		GameObject loadObj = Instantiate(prefab_);
		if(parentObj_ != null)
		{
			loadObj.transform.parent = parentObj_.transform;
		}
		seq_ = loadObj.GetComponent<FSequence>();
		return loadObj;
	}

	/// <summary>
	/// SDキャラクターのオブジェクトを登録。
	/// </summary>
	/// <param name="charactorObjs_">キャラクターのオブジェクト.</param>
	public void SetSdChrObject(GameObject[] charactorObjs_)
	{
		// Forwards the character objects unchanged; the overload below also passes a matching
		// texture array.
		MonoSingleton<FluxManager>.Instance.SetSdChrScript(charactorObjs_);
	}
	public void SetSdChrObject(GameObject[] charactorObjs_,Texture[] charactorTex_)
	{
		MonoSingleton<FluxManager>.Instance.SetSdChrScript(charactorObjs_,charactorTex_);
	}

	public void SetParentObjs(Dictionary<GameObject,List<GameObject>> objs_)
	{
		MonoSingleton<FluxManager>.Instance.SetParentObjs(objs_);
	}

	/// <summary>
	/// シーケンスで動く会話吹き出しオブジェを登録。
	/// </summary>
	/// <param name="targetObj_">登録するオブジェクト.</param>
	public void SetLinkBalloon(GameObject targetObj_)
	{
		MonoSingleton<FluxManager>.Instance.SetLinkBalloon(targetObj_);
	}

	public void SetNarrationObj(GameObject targetObj_)
	{
		// Narration objects go to the Narration sub-manager, unlike the balloon and parent
		// registrations above, which go to FluxManager itself.
		MonoSingleton<FluxManager>.Instance.Narration.SetNarrationObj(targetObj_);
	}
	#region SE
	public void AddSoundData<T>( ScriptableObject file_, FluxCriSoundBase soundData_) where T : FluxSoundScriptableObject
	{
		MonoSingleton<FluxManager>.Instance.Sound.AddFromScriptableObject<T>(file_, soundData_);
	}
	public void AddSoundData<T>(string resourcePath_, FluxCriSoundBase soundData_,string tagName_) where T : FluxSoundScriptableObject
	{
		MonoSingleton<FluxManager>.Instance.Sound.AddFromPath<T>(resourcePath_, soundData_, tagName_);
	}
	public IEnumerator AddSoundData<T>(string resourcePath_, FluxCriSoundBase soundData_, int rest_, string tagName_) where T : FluxSoundScriptableObject
	{
		// Because this method is an iterator, the inner loader is not created until the caller
		// first advances it. Each value the loader yields is yielded again here, so a coroutine
		// running this wrapper waits exactly as the inner loader asks and finishes when it does.
		IEnumerator load = MonoSingleton<FluxManager>.Instance.Sound.AddFromPath<T>(resourcePath_, soundData_, rest_, tagName_);
		while(load.MoveNext())
		{
			yield return load.Current;
		}
	}
	#endregion
	#region Voice
	public void AddVoiceData<T>(int[] charaIds,ScriptableObject file_, FluxCriSoundBase soundData_) where T : FluxVoiceScriptableObject
	{
		MonoSingleton<FluxManager>.Instance.Voice.AddFromScriptableObject<T>(charaIds,file_, soundData_);
	}
	
	public void AddVoiceData<T>(int[] charaIds,string resourcePath_, FluxCriSoundBase soundData_,string tagName_) where T : FluxVoiceScriptableObject
	{
		MonoSingleton<FluxManager>.Instance.Voice.AddFromPath<T>(charaIds,resourcePath_, soundData_, tagName_);
	}

	public IEnumerator AddVoiceData<T>(int[] charaIds,string resourcePath_, FluxCriSoundBase soundData_, int rest_, string tagName_) where T : FluxVoiceScriptableObject
	{
		// Same pass-through as the sound overload: nothing starts until the first MoveNext, then
		// each inner yield is forwarded, and the character ids are handed on to the Voice loader.
		IEnumerator load = MonoSingleton<FluxManager>.Instance.Voice.AddFromPath<T>(charaIds, resourcePath_, soundData_, rest_, tagName_);
		while(load.MoveNext())
		{
			yield return load.Current;
		}
	}
	#endregion
	#region Message
	/// <summary>
	/// メッセージ情報に必要なアセットファイル。
	/// </summary>
	/// <param name="file_">File.</param>
	/// <typeparam name="T">The 1st type parameter.(FluxMessagesInfoScriptableObject)</typeparam>
	public void AddMessageInfoData<T>(ScriptableObject file_) where T : FluxMessageInfoScriptableObject
	{
		// Message info and message data go through separate methods with separate ScriptableObject
		// constraints. This pair handles the info side and the pair below handles the data side.
		MonoSingleton<FluxManager>.Instance.Message.AddInfoFromScriptableObject<T>(file_);
	}
	/// <summary>
	/// メッセージ情報に必要なアセットファイル(パス)。
	/// </summary>
	/// <param name="resourcePath_">Resource path.</param>
	/// <param name="tagName_">Tag name.</param>
	/// <typeparam name="T">The 1st type parameter.(FluxMessagesInfoScriptableObject)</typeparam>
	public void AddMessageInfoData<T>(string resourcePath_,string tagName_) where T : FluxMessageInfoScriptableObject
	{
		MonoSingleton<FluxManager>.Instance.Message.AddInfoFromPath<T>(resourcePath_,tagName_);
	}
	
	
	/// <summary>
	/// メッセージデータに必要なアセットファイル。
	/// </summary>
	/// <param name="file_">File.</param>
	/// <typeparam name="T">The 1st type parameter.(FluxMessageScriptableObject)</typeparam>
	public void AddMessageData<T>(ScriptableObject file_) where T : FluxMessageDataScriptableObject
	{
		MonoSingleton<FluxManager>.Instance.Message.AddDataFromScriptableObject<T>(file_);
	}
	/// <summary>
	/// メッセージデータに必要なアセットファイル(パス)。
	/// </summary>
	/// <param name="resourcePath_">Resource path.</param>
	/// <param name="tagName_">Tag name.</param>
	/// <typeparam name="T">The 1st type parameter.(FluxMessageScriptableObject)</typeparam>
	public void AddMessageData<T>(string resourcePath_,string tagName_) where T : FluxMessageDataScriptableObject
	{
		MonoSingleton<FluxManager>.Instance.Message.AddDataFromPath<T>(resourcePath_,tagName_);
	}
	#endregion
	#region Emoicon
	public void AddEmoIconData<T>(ScriptableObject file_) where T : FluxEmoIconScriptableObject
	{
		MonoSingleton<FluxManager>.Instance.EmoIcon.AddFromScriptableObject<T>(file_);
	}
	
	public void AddEmoIconData<T>(string resourcePath_,string tagName_) where T : FluxEmoIconScriptableObject
	{
		MonoSingleton<FluxManager>.Instance.EmoIcon.AddFromPath<T>(resourcePath_,tagName_);
	}
	#endregion
	#region Narration
	public void AddNarrationData<T>(ScriptableObject file_) where T : FluxNarrationScriptableObject
	{
		MonoSingleton<FluxManager>.Instance.Narration.AddFromScriptableObject<T>(file_);
	}
	public void AddNarrationData<T>(string resourcePath_,string tagName_) where T : FluxNarrationScriptableObject
	{
		MonoSingleton<FluxManager>.Instance.Narration.AddFromPath<T>(resourcePath_,tagName_);
	}
	#endregion
	#region ShowLabel
	public void AddShowLabelInfoData<T>(ScriptableObject file_) where T : FluxShowLabelInfoScriptableObject
	{
		// ShowLabel follows the same info/data split as Message, each side with an asset overload
		// and a path-plus-tag overload.
		MonoSingleton<FluxManager>.Instance.ShowLabel.AddInfoFromScriptableObject<T>(file_);
	}
	public void AddShowLabelInfoData<T>(string resourcePath_,string tagName_) where T : FluxShowLabelInfoScriptableObject
	{
		MonoSingleton<FluxManager>.Instance.ShowLabel.AddInfoFromPath<T>(resourcePath_,tagName_);
	}
	
	
	public void AddShowLabelData<T>(ScriptableObject file_) where T : FluxShowLabelDataScriptableObject
	{
		MonoSingleton<FluxManager>.Instance.ShowLabel.AddDataFromScriptableObject<T>(file_);
	}
	public void AddShowLabelData<T>(string resourcePath_,string tagName_) where T : FluxShowLabelDataScriptableObject
	{
		MonoSingleton<FluxManager>.Instance.ShowLabel.AddDataFromPath<T>(resourcePath_,tagName_);
	}
	#endregion
	public void ResetParent()
	{
	// When the manager has no Parent object, this call does nothing instead of failing.
	if (MonoSingleton<FluxManager>.Instance.Parent == null)
		{
			return;
		}
		MonoSingleton<FluxManager>.Instance.Parent.Reset();
	}
}
