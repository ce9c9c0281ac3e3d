/*
 * Fills a fixed set of drop slots from the scene's item list and plays their reveal animations one
 * after another. Init must run first: it gives the first tresureCount slots an icon and count
 * label by item type and hides the rest. OnStart stores the finish callback and starts a coroutine
 * that plays "Change" on each shown slot in order, waiting for each to finish before starting the
 * next, then calls that callback. OnSkip stops the coroutine and plays "After" on every shown
 * slot. OnSkip does not call the finish callback itself.
 */
using UnityEngine;
using System;

using System.Collections;
using System.Collections.Generic;

using PrideRia;

public class DigestMainResultItem : MonoBehaviour
{
	#region DropItem
	[Serializable]
	public class DropItem
	{
		[SerializeField]
		GameObject m_ctrlDrop;
		[SerializeField]
		Animator m_animator;
		[SerializeField]
		UITexture m_texture;
		[SerializeField]
		UILabel m_label;

		public void PlayAnime(string animeName, GameObjectDelegate finishDel = null)
		{
			// The helper is stopped before the named animation is started, so a call during a
			// running animation switches to the new one.
			AnimatorHelper.Get(m_animator).Stop();
			AnimatorHelper.Get(m_animator).Play(animeName, finishDel, null);
		}
		public void SetActive(bool enable)
		{
			m_ctrlDrop.SetActive(enable);
		}
		public void SetTexture(Texture texture_)
		{
			m_texture.mainTexture = texture_;
		}
		public void SetLabel(string text_)
		{
			m_label.text = text_;
		}
	}
	#endregion

	[SerializeField]
	DropItem[] m_dropItemList;
	Dictionary<int,Action> m_tresureOpenEffectList;	// Key:boxIdx Value:TresureEffect

	Action m_finishDel;

	IEnumerator	m_ieDropItemIn;

	public void Init()
	{
		int num = m_dropItemList.Length;
		for ( int loop=0;loop<num;++loop )
		{
			// getItemList must hold at least tresureCount entries. An item type not in the switch
			// leaves the slot visible with whatever texture and label it already had.
			if ( loop < AppScene<AppSceneDigestMain>.Instance.tresureCount )
			{
				switch ( AppScene<AppSceneDigestMain>.Instance.getItemList[loop].itemType )
				{
				case (int)Sys.ItemType.Card:
					// "{0:0}" prints the count with no decimals, so 3 becomes "×3".
					m_dropItemList[loop].SetLabel( string.Format("×{0:0}", AppScene<AppSceneDigestMain>.Instance.getItemList[loop].num ) );
					m_dropItemList[loop].SetTexture( AppResourceManager.Load<Texture>( SysPath.GetCardIcon(AppScene<AppSceneDigestMain>.Instance.getItemList[loop].id) , "DigestMain" ) );
					break;
				// Friend points show a bare count, while the other types show the count with a
				// "×" prefix.
				case (int)Sys.ItemType.FriendPoint:
					m_dropItemList[loop].SetTexture( AppResourceManager.Load<Texture>( SysPath.GetItem(AppScene<AppSceneDigestMain>.Instance.getItemList[loop].id) , "DigestMain" ) );
					m_dropItemList[loop].SetLabel( string.Format("{0:0}", AppScene<AppSceneDigestMain>.Instance.getItemList[loop].num ) );
					break;
				case (int)Sys.ItemType.ConsumeItem:
				case (int)Sys.ItemType.TrainingItem:
				case (int)Sys.ItemType.OthersItem:
					m_dropItemList[loop].SetTexture( AppResourceManager.Load<Texture>( SysPath.GetItem(AppScene<AppSceneDigestMain>.Instance.getItemList[loop].id) , "DigestMain" ) );
					m_dropItemList[loop].SetLabel( string.Format("×{0:0}", AppScene<AppSceneDigestMain>.Instance.getItemList[loop].num ) );
					break;
				}
			}
			else
			{
				// Slots past the drop count are hidden so unused icons never show.
				m_dropItemList[loop].SetActive(false);
			}
		}
	}

	public void OnStart( Action finishDel )
	{
		m_finishDel = finishDel;

		m_ieDropItemIn = dropItemIn();
		StartCoroutine(m_ieDropItemIn);
	}

	public void OnSkip()
	{
		// The handle is null if OnStart never ran, so the guard lets a skip happen before the
		// sequence starts.
		if ( m_ieDropItemIn != null )
		{
			StopCoroutine( m_ieDropItemIn );
		}

		// This indexes m_dropItemList up to tresureCount, so the slot array must be at least that
		// long.
		for ( int loop=0;loop<AppScene<AppSceneDigestMain>.Instance.tresureCount;++loop )
		{
			dropItemAnime( m_dropItemList[loop],"After",()=>{});
		}
	}

	IEnumerator dropItemIn()
	{
		for( int loop=0;loop<AppScene<AppSceneDigestMain>.Instance.tresureCount;++loop )
		{
			// Each slot gets a fresh flag that its finish lambda captures. The loop below polls it
			// once per frame, which holds the next slot back until this animation ends.
			bool wait = true;
			dropItemAnime( m_dropItemList[loop],"Change",()=>
			{
				wait = false;
			});
			while (wait)
			{
				yield return null;
			}
		}

		// Reached only after every shown slot has finished, so the callback fires once per full
		// run. A skip stops the coroutine before this line.
		m_finishDel();
		yield return true;
	}

	void dropItemAnime( DropItem dropItem,string animeName, Action finishDel )
	{
		dropItem.PlayAnime(animeName, (GameObject go) =>
		{
			finishDel();
		});
	}

}
