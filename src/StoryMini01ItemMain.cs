/*
 * Builds one team panel of six character buttons. For groups below ensembleId, the team's
 * character list fills the id slots and back textures are used. For the ensemble group, the first
 * five slots get the fixed ids 5 to 9 with ensemble textures. Each of the first five buttons gets
 * a handler starting setMini02_ with the group and its slot id, and the sixth is wired only when
 * its slot holds an id; otherwise its collider is hidden.
 */
using UnityEngine;

public class StoryMini01ItemMain : MonoBehaviour
{
	[SerializeField]
	private PrideRia.WidgetColorContainer m_titleColorContainer;
	
	[SerializeField]
	private UILabel	m_labelTitle;
	
	/// <summary>
	/// Serialized parts of one character slot: the pop badge with its label, and the clickable
	/// collider with its texture.
	/// </summary>
	[System.Serializable]
	public class Button
	{
		[SerializeField]
		public CtrlPop m_pop;
		
		[System.Serializable]
		public class CtrlPop
		{
			[SerializeField]
			public GameObject		m_gameObject;
			
			[SerializeField]
			public	UILabel m_label;
		}
		
		[SerializeField]
		public CtrlButton		m_button;
		
		[System.Serializable]
		public class CtrlButton
		{
			[SerializeField]
			public BoxCollider	m_collider;
			
			[SerializeField]
			public UITexture	m_texture;
			
			/// <summary>
			/// Adds a click handler that runs action and does nothing when action is null.
			/// </summary>
			public void SetDelegate( System.Action action ){
				// click
				AppClickSoundEventClick.Get( m_collider.gameObject ).onClick += (go) => 
				{//>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>
					if( action != null ){
						action();
					}
				};//<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<
			}
			
		}
	}
	
	[SerializeField]
	private Button[]	m_chrButton;
	
	public void SetMiniItem01( StorySelectMain.SetMini02Delegate setMini02_, int groupId_)
	{
		// -1 marks an empty slot. There are six entries, one per button, so a team list longer
		// than six would run past this array.
		int[] _idList = { -1, -1,
						-1, -1, -1, -1 };
		m_labelTitle.text = AppScene<AppSceneStory>.Instance.teamInfo[groupId_].teamName;
		// Group ids start at 1, so group 1 uses colour index 0.
		m_titleColorContainer.ApplyColorIndex = (groupId_ - 1);
		
		// それぞれに値ごとの処理
		int count = 0;
		
		if (groupId_ < AppScene<AppSceneStory>.Instance.ensembleId)
		{
			count = AppScene<AppSceneStory>.Instance.teamInfo[groupId_].charaList.Count;
			// A team of five leaves slot 5 at -1, so the sixth button is hidden below; a team of
			// six wires all six buttons.
			for (int i = 0; i < count; ++i)
			{
				m_chrButton[i].m_pop.m_gameObject.SetActive(false);

				_idList[i] = AppScene<AppSceneStory>.Instance.teamInfo[groupId_].charaList[i];
			}
		}
		else
		{
			count = 4;
			_idList[0] = 5;
			_idList[1] = 6;
			_idList[2] = 7;
			_idList[3] = 8;
			_idList[4] = 9;
			// Slot 5 stays empty, so the ensemble panel always hides its sixth button.
			_idList[5] = -1;
			
			for(int i = 0; i < 5; i++)
			{
				m_chrButton[i].m_pop.m_gameObject.SetActive(false);
			}
		}

		// テクスチャー
		if (groupId_ < AppScene<AppSceneStory>.Instance.ensembleId)
		{
			m_chrButton[0].m_button.m_texture.mainTexture = AppScene<AppSceneStory>.Instance.storyUtil.storyBackTexture(_idList[0]);
			m_chrButton[1].m_button.m_texture.mainTexture = AppScene<AppSceneStory>.Instance.storyUtil.storyBackTexture(_idList[1]);
			m_chrButton[2].m_button.m_texture.mainTexture = AppScene<AppSceneStory>.Instance.storyUtil.storyBackTexture(_idList[2]);
			m_chrButton[3].m_button.m_texture.mainTexture = AppScene<AppSceneStory>.Instance.storyUtil.storyBackTexture(_idList[3]);
			m_chrButton[4].m_button.m_texture.mainTexture = AppScene<AppSceneStory>.Instance.storyUtil.storyBackTexture(_idList[4]);
		}
		else
		{
			m_chrButton[0].m_button.m_texture.mainTexture = AppScene<AppSceneStory>.Instance.storyUtil.storyEnsembleTexture(_idList[0]);
			m_chrButton[1].m_button.m_texture.mainTexture = AppScene<AppSceneStory>.Instance.storyUtil.storyEnsembleTexture(_idList[1]);
			m_chrButton[2].m_button.m_texture.mainTexture = AppScene<AppSceneStory>.Instance.storyUtil.storyEnsembleTexture(_idList[2]);
			m_chrButton[3].m_button.m_texture.mainTexture = AppScene<AppSceneStory>.Instance.storyUtil.storyEnsembleTexture(_idList[3]);
			m_chrButton[4].m_button.m_texture.mainTexture = AppScene<AppSceneStory>.Instance.storyUtil.storyEnsembleTexture(_idList[4]);
		}
		
		AppClickSoundEventClick.Get( m_chrButton[0].m_button.m_collider.gameObject).onClick += (go) => 
		{
			// Each handler reads its slot from _idList at click time and passes an empty
			// completion callback.
			this.StartCoroutine( setMini02_( groupId_, _idList[0], () => {} ) );
		};
		AppClickSoundEventClick.Get( m_chrButton[1].m_button.m_collider.gameObject ).onClick += (go) => 
		{
			this.StartCoroutine( setMini02_( groupId_, _idList[1], () => {} ) );
		};
		AppClickSoundEventClick.Get( m_chrButton[2].m_button.m_collider.gameObject ).onClick += (go) => 
		{
			this.StartCoroutine( setMini02_( groupId_, _idList[2], () => {} ) );
		};
		AppClickSoundEventClick.Get( m_chrButton[3].m_button.m_collider.gameObject ).onClick += (go) => 
		{
			this.StartCoroutine( setMini02_( groupId_, _idList[3], () => {} ) );
		};
		AppClickSoundEventClick.Get( m_chrButton[4].m_button.m_collider.gameObject ).onClick += (go) => 
		{
			this.StartCoroutine( setMini02_( groupId_, _idList[4], () => {} ) );
		};

		if (_idList[5] != -1)
		{
			m_chrButton[5].m_button.m_texture.mainTexture = AppScene<AppSceneStory>.Instance.storyUtil.storyMiniTexture(_idList[5]);

			AppClickSoundEventClick.Get( m_chrButton[5].m_button.m_collider.gameObject ).onClick += (go) => 
			{
				this.StartCoroutine( setMini02_( groupId_, _idList[5], () => {} ) );
			};
		}
		else
		{
			m_chrButton[5].m_button.m_collider.gameObject.SetActive(false);
		}
	}

}
