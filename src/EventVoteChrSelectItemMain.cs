/*
 * One character cell in the select list: SetUp looks up CharaData by index, sets its icon, UP and
 * title marks, and makes a click on the parent object play the click sound and pass that CharaData
 * to the list callback.
 */
using static Sys;
using UnityEngine;

/// <summary>
/// 投票：メインリストのアイテム
/// </summary>
public class EventVoteChrSelectItemMain : MonoBehaviour
{
	[SerializeField]
	private Animator m_animator;

	[SerializeField]
	private UISprite m_markUp;	//UP!のマーク
	
	[SerializeField]
	UISprite m_markTitle;
	
	[SerializeField]
	private UITexture m_texture;	//キャラ画像
	
	private EventVoteChrSelectData m_data;
	private EventVoteChrSelectData.CharaData m_chara;
	private GameObject m_parent;
	private int m_idx;
	private EventVoteChrSelectMainList.IconClickDel m_click;
	
	/// <summary>
	/// セットアップ
	/// </summary>
	public void SetUp(
	EventVoteChrSelectData data_,
	int idx_,
	GameObject parent_,
	EventVoteChrSelectMainList.IconClickDel click_
	)
	{
		m_data = data_;
		m_idx = idx_;
		m_parent = parent_;
		m_click = click_;
		
		m_chara = m_data.GetChara( m_idx );
		
		// With no character at this index, the cell keeps its prefab state and gets no click
		// handler.
		if( m_chara == null ){ return; }

		setUp();
	}
	
	private void setUp()
	{
		icon();
		rankUp();
		title();
		click();
	}
	
	private void icon()
	{
		m_texture.mainTexture = m_data.GetIcon( m_chara.charaId );
	}

	private void rankUp()
	{
		// The UP mark is hidden once the section is End, even for characters that rose.
		if( m_chara.rankUp > 0 && m_data.Section != Sys.VoteSection.End )
		{
			m_markUp.gameObject.SetActive( true );
		}
		else
		{
			m_markUp.gameObject.SetActive( false );
		}
	}

	private void title()
	{
		if( m_chara.getTitle )
		{
			m_markTitle.gameObject.SetActive( true );
		}
		else
		{
			m_markTitle.gameObject.SetActive( false );
		}
	}

	private void click()
	{
		// Assigning onClick replaces any earlier handler on the parent, so calling SetUp again
		// does not stack clicks.
		UIEventListener.Get(m_parent).onClick = ( go_ )=>
		{
			MonoSingleton<AppBasicCueSheet>.Instance.ClickPlay();
			m_click( m_chara );
		};
	}
}
