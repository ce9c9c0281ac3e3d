/*
 * Wraps one iTween animation on its GameObject. Init builds the iTween hash from the tween data's
 * key/value list, clears a character's grey-out, records a "z" target as its default depth, and
 * routes completion to tweenOnComplete. Play snapshots the current local transform into
 * afterTransform, overwrites it with the known end values of To tweens and starts the requested
 * tween type. isPlaying is cleared by tweenOnComplete, by ForceEndTween or at once for unsupported
 * types, and StoryChrMain reads it to block greying while moving.
 */
using System.Collections;
using UnityEngine;

/// <summary>
/// TweenのPlayクラス.
/// </summary>
public class StoryTweenPlayer : MonoBehaviour
{
	/// <summary>
	/// Expected local transform once the tween ends, filled by Play.
	/// </summary>
	[System.Serializable]
	public class AfterTransform
	{
		public float localpositionX;
		public float localpositionY;
		public float localpositionZ;
		public float localRotationX;
		public float localRotationY;
		public float localRotationZ;
		public float localScaleX;
		public float localScaleY;
		public float localScaleZ;
	}

	/// <summary>
	/// 待機条件.
	/// </summary>
	private string m_waitType;
	/// <summary>
	/// 再生中か判定.
	/// </summary>
	private bool m_isPlaying;
	/// <summary>
    /// 対象となるキャラデータ.
    /// </summary>
	private StoryChrMain m_chrMain;
	/// <summary>
	/// ITweenに渡すハッシュテーブル.
	/// </summary>
	private Hashtable m_hashTbl;
	/// <summary>
	/// 設定されていたデータ.
	/// </summary>
	private StoryTweenData m_tweenData;
	/// <summary>
	/// 再生完了時のコールバック.
	/// </summary>
	private System.Action<StoryTweenPlayer> m_callbackComplete;

	public AfterTransform afterTransform;

	/// <summary>
	/// 再生中かどうかの判定プロパティ.
	/// </summary>
	public bool isPlaying
	{
		get { return this.m_isPlaying; }
	}

	/// <summary>
    /// 初期化処理.
    /// </summary>
    /// <param name="tweenData">Tween data.</param>
    /// <param name="waitType">Wait type.</param>
    /// <param name="callbackComplete">Callback complete.</param>
    public void Init(StoryTweenData tweenData, string waitType, System.Action<StoryTweenPlayer> callbackComplete)
	{
		this.m_tweenData = tweenData;
		this.m_waitType = waitType;
		this.m_callbackComplete = callbackComplete;

		// HashObjects alternates keys and values, which iTween.Hash pairs into the table.
		this.m_hashTbl = iTween.Hash(m_tweenData.HashObjects.ToArray());

		this.m_chrMain = this.gameObject.GetComponent<StoryChrMain>();
		if(this.m_chrMain != null)
		// キャラの場合はグレー解除.
		{
			this.m_chrMain.SetGreyedOut(false, true);
			var zLength = tweenData.HashObjects.Count;
			for(var i = 0; i < zLength; i++)
			{
				// Example: [ "z", 5f, "time", 1f ] matches at index 0 and sets default_z to 5. The
				// value after "z" must be a boxed float or the cast throws.
				if(tweenData.HashObjects[i].ToString() == "z")
				{
					this.m_chrMain.default_z = (float)tweenData.HashObjects[i+1];
				}

			}
		}
		// iTween invokes the method by this name on the given target, so renaming tweenOnComplete
		// breaks completion.
		this.m_hashTbl["oncomplete"] = "tweenOnComplete";
		this.m_hashTbl["oncompletetarget"] = gameObject;
		this.m_hashTbl["oncompleteparams"] = this;
	}

    /// <summary>
    /// 再生処理.
    /// </summary>
    public void Play()
	{
		this.m_isPlaying = true;
		// Snapshot of the start transform; tween types that do not set end values leave these
		// start values in place.
		afterTransform = new AfterTransform();
		afterTransform.localpositionX = gameObject.transform.localPosition.x;
		afterTransform.localpositionY = gameObject.transform.localPosition.y;
		afterTransform.localpositionZ = gameObject.transform.localPosition.z;
		afterTransform.localRotationX = gameObject.transform.localEulerAngles.x;
		afterTransform.localRotationY = gameObject.transform.localEulerAngles.y;
		afterTransform.localRotationZ = gameObject.transform.localEulerAngles.z;
		afterTransform.localScaleX = gameObject.transform.localScale.x;
		afterTransform.localScaleY = gameObject.transform.localScale.y;
		afterTransform.localScaleZ = gameObject.transform.localScale.z;
		switch (m_tweenData.Type) {
			case iTweenType.ColorFrom:
				iTween.ColorFrom(this.gameObject, m_hashTbl);
				break;
			case iTweenType.ColorTo:
				iTween.ColorTo(this.gameObject, m_hashTbl);
				break;
			case iTweenType.MoveFrom:
				iTween.MoveFrom(this.gameObject, m_hashTbl);
				break;
			case iTweenType.MoveTo:
				if(m_hashTbl.ContainsKey("x")){
					// Values in the hash are cast straight to float, so they must be stored as
					// floats.
					afterTransform.localpositionX = (float)m_hashTbl["x"];
				}
				if(m_hashTbl.ContainsKey("y")){
					afterTransform.localpositionY = (float)m_hashTbl["y"];
				}
				if(m_hashTbl.ContainsKey("z")){
					afterTransform.localpositionZ = (float)m_hashTbl["z"];
				}
				// A path overrides x, y and z with its last point, for example index 2 of a
				// three-point path. An empty path leaves the earlier values.
				if(m_hashTbl.ContainsKey("path")){
					var path = m_hashTbl["path"] as Vector3[];
					int lastIndex = path.Length - 1;
					if(lastIndex >= 0){
						afterTransform.localpositionX = path[lastIndex].x;
						afterTransform.localpositionY = path[lastIndex].y;
						afterTransform.localpositionZ = path[lastIndex].z;
					}
				}
				iTween.MoveTo(gameObject, m_hashTbl);
				break;
			case iTweenType.PunchPosition:
				iTween.PunchPosition(this.gameObject, m_hashTbl);
				break;
			case iTweenType.PunchRotation:
				iTween.PunchRotation(this.gameObject, m_hashTbl);
				break;
			case iTweenType.PunchScale:
				iTween.PunchScale(this.gameObject, m_hashTbl);
				break;
			case iTweenType.RotateFrom:
				iTween.RotateFrom(this.gameObject, m_hashTbl);
				break;
			case iTweenType.RotateTo:
				if(m_hashTbl.ContainsKey("x")){
					afterTransform.localRotationX = (float)m_hashTbl["x"];
				}
				if(m_hashTbl.ContainsKey("y")){
					afterTransform.localRotationY = (float)m_hashTbl["y"];
				}
				if(m_hashTbl.ContainsKey("z")){
					afterTransform.localRotationZ = (float)m_hashTbl["z"];
				}
				iTween.RotateTo(this.gameObject, m_hashTbl);
				break;
			case iTweenType.ScaleFrom:
				iTween.ScaleFrom(this.gameObject, m_hashTbl);
				break;
			case iTweenType.ScaleTo:
				if(m_hashTbl.ContainsKey("x")){
					afterTransform.localScaleX = (float)m_hashTbl["x"];
				}
				if(m_hashTbl.ContainsKey("y")){
					afterTransform.localScaleY = (float)m_hashTbl["y"];
				}
				if(m_hashTbl.ContainsKey("z")){
					afterTransform.localScaleZ = (float)m_hashTbl["z"];
				}
				iTween.ScaleTo(this.gameObject, m_hashTbl);
				break;
			case iTweenType.ShakePosition:
				iTween.ShakePosition(this.gameObject, m_hashTbl);
				break;
			case iTweenType.ShakeRotation:
				iTween.ShakeRotation(this.gameObject, m_hashTbl);
				break;
			case iTweenType.ShakeScale:
				iTween.ShakeScale(this.gameObject, m_hashTbl);
				break;
			default:
				// Unsupported types start nothing, so the completion callback never runs and
				// isPlaying is false immediately.
				this.m_isPlaying = false;
				break;
		}
	}

    /// <summary>
    /// tween強制終了関数.
    /// </summary>
    public void ForceEndTween()
	{
		this.m_isPlaying = false;
		// Stops the tween on this object without invoking the completion callback.
		iTween.Stop(this.gameObject);
	}

    /// <summary>
    /// トゥウィーン終了時の処理.
    /// </summary>
    private void tweenOnComplete()
	{
		this.m_isPlaying = false;
		// afterTransform is reset to zeros before the callback runs, so the callback sees zero
		// values.
		afterTransform = new AfterTransform();
		m_callbackComplete(this);
	}
}
