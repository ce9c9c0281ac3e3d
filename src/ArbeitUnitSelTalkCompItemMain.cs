/*
 * Fills a talk-completion panel for a pair of characters. Set stores the area id and stops unless
 * exactly two character ids are given. It then loads one icon per icon slot, shows the pair's
 * relation text, and fills spot rows from the shared data manager. Rows beyond the area's spot
 * count are hidden, and the rest show the spot name and a clear marker for the pair. Nested
 * serializable classes hold the inspector-wired UI parts, plus an animator wrapper that plays
 * named states and runs one stored callback.
 */
using System;
using UnityEngine;

public class ArbeitUnitSelTalkCompItemMain : MonoBehaviour
{
	[SerializeField]
	UI m_ui;

	ArbeitUnitSelData.ArbeitData.SpotData m_spotData;
	int m_areaId;
	
	public void Set(int areaId_, int[] charaIds_, string tagName_)
	{
		// The area id is stored before validation, so even a rejected call overwrites it; setSpot
		// reads this field rather than a parameter.
		m_areaId = areaId_;

		// On rejection, icons, relation text and spot rows keep whatever an earlier call set.
		if(isUseChara(charaIds_) == false)
		{
			return;
		}

		setIcon(charaIds_, tagName_);
		
		setRelation(charaIds_);

		setSpot(charaIds_);
	}

	// アイコン設定
	void setIcon(int[] charaIds_, string tagName_)
	{
		var count = m_ui.iconList.Length;
		// Slot i shows charaIds_[i], so slot 0 takes the first character and slot 1 the second.
		for (var i = 0; i < count; ++ i)
		{
			m_ui.iconList[i].SetTexture(getCharaIcon(charaIds_[i], tagName_));
		}
	}
	
	// 関係性設定
	void setRelation(int[] charaIds_)
	{
		m_ui.relation.label.text = MonoSingleton<ArbeitUnitSelDataManager>.Instance.Data.GetRelationText(charaIds_);
	}
	
	// スポット設定
	void setSpot(int[] charaIds_)
	{
		var uiCount = m_ui.spotList.Length;
		// For example, with 5 UI rows and 3 spots, rows 0–2 are filled and rows 3–4 are hidden.
		var spotCount = MonoSingleton<ArbeitUnitSelDataManager>.Instance.Data.SpotCount(m_areaId);
		for (var i = 0; i < uiCount; ++ i)
		{
			// データ数が上回ったら表示しない
			if(i >= spotCount)
			{
				m_ui.spotList[i].obj.SetActive(false);
				continue;
			}
			
			// スポットデータ取得
			var spot = MonoSingleton<ArbeitUnitSelDataManager>.Instance.Data.GetSpotDataFromIdx(m_areaId, i);

			// スポット名設定
			m_ui.spotList[i].spotName.text = spot.spotName;
			
			// スポットクリア設定
			m_ui.spotList[i].clear.Enable(MonoSingleton<ArbeitUnitSelDataManager>.Instance.Data.IsClearPair(m_areaId, spot.spotId, charaIds_));
			
			// 表示
			m_ui.spotList[i].obj.SetActive(true);
		}
	}

	/// <summary>
	/// Accepts only a non-null array of length exactly two: {4,7} passes, while {4} or {4,7,9}
	/// fail.
	/// </summary>
	bool isUseChara(int[] charaIds_)
	{
		// 指定キャラの取得
		if(charaIds_ == null)
		{
			return false;
		}

		// キャラクター数が２以外は無効
		if(charaIds_.Length != 2)
		{
			return false;
		}

		return true;
	}
	
	// キャラクターアイコン取得
	Texture getCharaIcon(int charaId_, string tagName_)
	{
		var path = ArbeitUnitSelData.GetTalkCompIconPath(charaId_);
		
		// テクスチャ取得
		return AppResourceManager.Load<Texture>(path, tagName_);
	}

	[System.Serializable]
	public class UI
	{
		public Relation relation;

		public Spot[]	spotList;

		public CharactorIcon[] iconList;

		[System.Serializable]
		public class CharactorIcon
		{
			[SerializeField]
			UITexture texture;

			public void SetTexture(Texture tex_)
			{
				texture.mainTexture = tex_;
			}
		}

		[System.Serializable]
		public class Relation
		{
			[SerializeField]
			public UILabel label;
		}

		[System.Serializable]
		public class Spot
		{
			public GameObject obj;
			public UILabel spotName;
			public SpotClear clear;

			[System.Serializable]
			public class SpotClear
			{
				[SerializeField]
				GameObject obj;

				public void Enable(bool true_)
				{
					obj.SetActive(true_);
				}
			}
		}

		[System.Serializable]
		public class AnimatorObject
		{
			[SerializeField]
			UnityEngine.Animator m_anime;

			AnimatorHelper m_animeHelper;

			System.Action m_finishDel;

			public AnimatorHelper Anime
			{
				get
				{
					// The helper is fetched on first access and cached for later plays.
					if(m_animeHelper == null)
					{
						m_animeHelper = AnimatorHelper.Get(m_anime);
					}
					return m_animeHelper;
				}
			}

			public void In(System.Action finishDel = null)
			{
				// Each play replaces the stored callback, which onFinish runs when Play invokes
				// the completion delegate.
				m_finishDel = finishDel;
				Anime.Play("In", (go)=>
				{
					onFinish();
				});
			}

			public void Out(Action finishDel = null)
			{
				m_finishDel = finishDel;
				Anime.Play("Out", (go)=>
				{
					onFinish();
				});
			}

			public void On(Action finishDel = null)
			{
				m_finishDel = finishDel;
				Anime.Play("On", (go)=>
				{
					onFinish();
				});
			}

			public void Off(Action finishDel = null)
			{
				m_finishDel = finishDel;
				Anime.Play("Off", (go)=>
				{
					onFinish();
				});
			}

			/// <summary>
			/// No completion delegate is passed here, so the stored callback is not run.
			/// </summary>
			public void Loop()
			{
				Anime.Play("Loop");
			}

			void onFinish()
			{
				// A null callback is allowed by the default parameter and simply does nothing.
				if(m_finishDel != null)
				{
					m_finishDel();
				}
			}
		}
	}
}
