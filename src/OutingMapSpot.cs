/*
 * Drives one spot button on the outing map. Create instantiates the spot prefab, attaches the data
 * and runs init. init wires the reward and spot buttons, puts the spot's image on three sprites
 * and, when an act is running, starts a per-frame check that hides the act pop once its limit
 * passes. Update forwards to that check. PlayReleaseEffect picks an animation from the spot's
 * state, and SetArrow and RemoveArrow toggle an arrow.
 */
using System;
using UnityEngine;

/// <summary>
/// おでかけ先マップ上のスポット
/// </summary>
[Serializable]
public class OutingMapSpot : MonoBehaviour
{
	#region serialize

	[SerializeField]
	private CommonButton m_btnSpot = null;
	[SerializeField]
	private CommonButton m_btnReward = null;
	[SerializeField]
	private SpriteTexture m_btnSpotBaseSpriteTexture = null;
	[SerializeField]
	private SpriteTexture m_btnSpotShadowSpriteTexture = null;
	[SerializeField]
	private SpriteTexture m_btnSpotFilterSpriteTexture = null;
	[SerializeField]
	private GameObject m_ctrlArrow = null;
	[SerializeField]
	private GameObject m_ctrlPop = null;
	[SerializeField]
	private CommonAnimatorObject m_btnAnim = null;

	#endregion serialize

	#region private

	/// <summary>
	/// Holds the per-frame check that init installs; Update forwards to it every frame.
	/// </summary>
	private Procedure m_proc = new Procedure();

	#endregion private

	#region プロパティ

	/// <summary>
	/// スポットのデータ
	/// </summary>
	public OutingMapSpotData OutingMapSpotData { get; private set; }

	#endregion プロパティ

	/// <summary>
	/// スポットを生成する
	/// </summary>
	/// <param name="parent"></param>
	/// <param name="data"></param>
	/// <param name="index"></param>
	/// <param name="onSelectedDel"></param>
	/// <returns></returns>
	public static OutingMapSpot Create(GameObject parent, OutingMapSpotData data, int index, Action<OutingMapSpot> onSelectedDel)
	{
		OutingMapResourcePathData.Prefab prefabPathData = OutingMapResourceManager.Instance.PrefabPathData;
		string spotPrefabPath = prefabPathData.Path_OutingSpotSel_Spot;
		OutingMapSpot spot = AppUIManager.CreateInstance(spotPrefabPath, parent, AppSceneOutingMap.TagName).GetComponent<OutingMapSpot>();
		// The data is set before init because init reads it.
		spot.OutingMapSpotData = data;
		spot.init(index, onSelectedDel);
		return spot;
	}

	/// <summary>
	/// MonoBehaviourイベント 更新
	/// </summary>
	private void Update()
	{
		this.m_proc.Update();
	}

	/// <summary>
	/// 初期化処理
	/// </summary>
	/// <param name="index"></param>
	/// <param name="onSelectedDel"></param>
	private void init(int index, Action<OutingMapSpot> onSelectedDel)
	{
		Sys.OutingSpot outingSpot = this.OutingMapSpotData.OutingSpot;

		// 報酬ボタン
		this.m_btnReward.SetFixedString((int)outingSpot);
		this.m_btnReward.SetDelegate((CommonButton.State state) =>
		{
			OutingMapDialogManager.Instance.InRewardListDialog(outingSpot, AppSceneOutingMap.TagName);
		});

		// スポットボタン
		this.m_btnSpot.SetDelegate((CommonButton.State state) => { onSelectedDel(this); });

		// スポット画像
		OutingMapResourcePathData.Img imgPathData = OutingMapResourceManager.Instance.ImgPathData;
		// index selects the spot's image and must be within the length of the image path array.
		string texturePath = imgPathData.Path_OutingSpot_OutingSpot[index];
		Texture texture = AppResourceManager.Load<Texture>(texturePath, AppSceneOutingMap.TagName);
		this.m_btnSpotBaseSpriteTexture.Texture = texture;
		this.m_btnSpotShadowSpriteTexture.Texture = texture;
		this.m_btnSpotFilterSpriteTexture.Texture = texture;
		// The same texture goes on the base, shadow and filter sprites; the filter is shown only
		// when IsOpenWithoutNew is false.
		this.m_btnSpotFilterSpriteTexture.gameObject.SetActive(!this.OutingMapSpotData.IsOpenWithoutNew);

		// 行事ポップ
		if (!AppScene<AppSceneOutingMap>.Instance.IsEventEnd && this.OutingMapSpotData.IsAct)
		{
			this.m_ctrlPop.SetActive(true);
			this.m_proc.Func = () =>
			{
				bool isLimitOver = this.OutingMapSpotData.OutingMapActData.LimitDate <= AppUser.Date;
				if (isLimitOver)
				{
					this.m_ctrlPop.SetActive(false);
					this.m_proc.Func = null;
				}
			};
		}
		else
		{
			this.m_ctrlPop.SetActive(false);
		}
	}

	/// <summary>
	/// 解放演出の再生
	/// </summary>
	public void PlayReleaseEffect()
	{
		// IsNew takes priority. During the Open animation colliders are switched on, and they are
		// switched off in its completion callback. Otherwise IsUnlessoned plays On, and every
		// other spot plays Off.
		if (this.OutingMapSpotData.IsNew)
		{
			AppUICollider.On();
			this.m_btnAnim.Play(() => { AppUICollider.Off(); }, "Open", true);
		}
		else if (this.OutingMapSpotData.IsUnlessoned)
		{
			this.m_btnAnim.Play(null, "On", true);
		}
		else
		{
			this.m_btnAnim.Play(null, "Off", true);
		}
	}

	/// <summary>
	/// 矢印を表示する
	/// </summary>
	public void SetArrow()
	{
		this.m_ctrlArrow.SetActive(true);
	}

	/// <summary>
	/// 矢印を非表示にする
	/// </summary>
	public void RemoveArrow()
	{
		this.m_ctrlArrow.SetActive(false);
	}
}
