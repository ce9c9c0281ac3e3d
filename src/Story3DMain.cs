/*
 * Keeps one registry list per kind of story display component and finds or creates characters by
 * their GameObject name. GetCharactor searches storyChrMainList and, on a miss, instantiates
 * storyBaseChr under storyContainerChr, renames the copy to the requested name, registers it and
 * leaves it inactive. CharaTalk stores the speaking name and asks every registered character to
 * grey out unless it is the speaker. RefreshCharaTalk reapplies that stored name. Before the first
 * CharaTalk the stored name is null, so RefreshCharaTalk then asks every character to grey out.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 各データ種別の表示制御クラス.
/// </summary>
public class Story3DMain : MonoBehaviour
{
	// 配置用の親オブジェクト.
	public GameObject storyContainerChr;
	public GameObject storyContainerBg;
	public GameObject storyContainerObj;
    public GameObject storyContainerEffect;
	// 複製元のプレハブ.
	public GameObject storyBaseChr;
	public GameObject storyBaseBg;
	public GameObject storyBaseBg02;
	public GameObject storyBaseObj;
	public GameObject storyBaseObj02;
	public GameObject storyBaseIllust;
    public GameObject storyEffectSpeedLine;
    public GameObject storyEffectReflection;
    public GameObject storyEffectBlossom;
    public GameObject storyEffectCornerFilter;

    private string m_currentTalkCharaName;

    /// <summary>
    /// 以下3と4は、リストを作る必要なし。
    /// 該当タイプは同時に1個しか存在しないから
    /// </summary>
    /// キャラ制御用クラスのリスト.
    /// 配列で作れば早い気がするが、将来的にリスト処理(入れ替え、削除、追加)で使うかもしれないのでリストで作る.
    /// リストでも作るのが早い気がしたので作る.
    public List<StoryChrMain> storyChrMainList = new List<StoryChrMain>();
    /// ビルボード制御用クラスのリスト.
    public List<StoryBgMain> storyBgMainList = new List<StoryBgMain>();
    /// 小物制御用のクラスのリスト.
    public List<StoryObjMain> storyObjMainList = new List<StoryObjMain>();
    /// イラスト(セリフ枠背景)制御用クラスのリスト.
    public List<StoryIllustMain> storyIllustMainList = new List<StoryIllustMain>();
    /// 演出エフェクト用のクラス.
    public List<StoryEffectMain> storyEffectMainList = new List<StoryEffectMain>();

    /// <summary>
    /// StoryChrMainを取得.
    /// StoryChrMainが未生成の場合は生成して返却する.
    /// </summary>
    /// <param name="chara_name">Chara name.</param>
    public StoryChrMain GetCharactor(string chara_name)
	{
		// Linear search with exact name comparison; the first character whose GameObject name
		// matches is returned, so names should be unique.
		var chrCount = storyChrMainList.Count;
		for (var i = 0; i < chrCount; i++)
		{
			var storyChrMain = storyChrMainList[i];
			if (storyChrMain.gameObject.name == chara_name)
			{
				StoryEngine.Log("[GetChrMain]既に存在 : " + chara_name);
				return storyChrMain;
			}
		}
		GameObject storyMainObj = AppUIManager.CreateInstance(this.storyBaseChr, this.storyContainerChr, "StoryMain");
		// The rename is what lets later lookups in this method and in CharaTalk find this
		// character.
		storyMainObj.name = chara_name;
		var retrunStoryMain = storyMainObj.GetComponent<StoryChrMain>();
		storyChrMainList.Add(retrunStoryMain);
		// New characters start hidden; the caller decides when to show them.
		storyMainObj.SetActive(false);
		StoryEngine.Log("[GetChrMain]生成 : " + chara_name);
		return retrunStoryMain;
	}

	/// <summary>
	/// 現在しゃべっているキャラの態度を周りに反映させる.
	/// </summary>
	/// <param name="chara_name">Chara name.</param>
	public void CharaTalk(string chara_name)
	{
		this.m_currentTalkCharaName = chara_name;
        var isGreyOut = false;
		for (var i = 0; i < storyChrMainList.Count; i++)
		{
			StoryChrMain fenlaria = storyChrMainList[i];
			// ユーザの名前と "名無し(空)" の時は全部暗くしない.
			if (chara_name == "《User》" || chara_name == string.Empty)
			{
				fenlaria.SetGreyedOut(false, true);
			}
			else
			{
				// Example: speaker "A" with characters "A" and "B" gives A false (normal) and B
				// true (grey).
				isGreyOut = (chara_name != fenlaria.gameObject.name);
				fenlaria.SetGreyedOut(isGreyOut, true);
			}
		}
	}

    /// <summary>
    /// キャラ描画更新.
    /// </summary>
    public void RefreshCharaTalk()
    {
        // Reapplies the last speaker, for example after characters were added or moved, using the
        // same rules as CharaTalk.
        this.CharaTalk(this.m_currentTalkCharaName);
    }
}
