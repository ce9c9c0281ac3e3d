/*
 * Holds the serialized parts of one crossover or camp story row and sets them up from an
 * OtherStories entry. CrossItemTitle switches the header between its crossover and camp variants.
 * CrossItem activates the matching sub-view, colours the base, toggles the new badge and installs
 * one click handler on the row collider. That handler either moves to the story scene or, for a
 * locked entry, builds a notice naming the required card or cards and passes it to the caller's
 * dialog delegate.
 */
using UnityEngine;
using static StoryData;
using System;
using Comm.Core.Api.GenericObjects.Master.MCard;
using Comm.Core.Api.GenericObjects.Master.MChara;
using PrideRia;

public class StoryCrossItemMain : MonoBehaviour
{
	[SerializeField]
	private StoryCrossItemMain.CrossItemTitle m_crossItemTitle = null;
	public StoryCrossItemMain.CrossItemTitle CtrlTitle{
		get{ return m_crossItemTitle;}
	}

	[SerializeField]
	private StoryCrossItemMain.CrossItem m_crossItem = null;
	public StoryCrossItemMain.CrossItem CtrlItem{
		get{ return m_crossItem;}
	}

	[SerializeField]
	private StoryCrossItemMain.CrossItemBlank m_crossItemBlank = null;

	[System.Serializable]
	public class CrossItemBlank
	{
		[SerializeField]
		private GameObject m_itemBlank = null;
	}

	[System.Serializable]
	public class CrossItemTitle
	{
		[SerializeField]
		private GameObject m_ctrlCross = null;

		[SerializeField]
		private GameObject m_ctrlCamp = null;

		/// <summary>
		/// InitCross and InitCamp each turn one header on and the other off, so exactly one is
		/// visible after either call.
		/// </summary>
		public void InitCross(){
			m_ctrlCross.SetActive( true);
			m_ctrlCamp.SetActive( false);
		}

		public void InitCamp(){
			m_ctrlCross.SetActive( false);
			m_ctrlCamp.SetActive( true);
		}
	}

	[System.Serializable]
	public class CrossItem
	{
		[SerializeField]
		private StoryCrossItemCross m_ctrlCross = null;

		[SerializeField]
		private StoryCrossItemCamp m_ctrlCamp = null;

		[SerializeField]
		private GameObject m_ctrlNew = null;

		[SerializeField]
		private BoxCollider m_collider = null;

		[SerializeField]
		private PrideRia.WidgetColorContainer	m_baseColorContainer;

		public void InitCtrlCross( OtherStories otherStories_, StorySelectMain.inDialogSimpleDelegate inDialogSimple){
			m_ctrlCross.gameObject.SetActive( true);
			m_ctrlCamp.gameObject.SetActive( false);

			// base
			setBase( otherStories_.openFlag);

			setNew( otherStories_.openFlag, otherStories_.readFlag);

			System.Action baseAction = () => {
				if( otherStories_.openFlag){
					AppScene<AppSceneStory>.Instance.NextScene( AppSceneStory.StoryType.Cross, 0, otherStories_.storyId, null);
				}else{
					MCardObject tmpCardobj01 = SysMaster.GetCardObject( otherStories_.cardId1);
					MCardObject tmpCardobj02 = SysMaster.GetCardObject( (int)otherStories_.cardId2);
					MCharaObject tmpCharaobj01 = SysMaster.GetCharaObject( tmpCardobj01.chara_id);
					MCharaObject tmpCharaobj02 = SysMaster.GetCharaObject( tmpCardobj02.chara_id);

					string titleString = FixedStringManager.Instance.GetString( FixedStringAppCategory.ID.Story, 1276); // お知らせ
					string bodyString = FixedStringManager.Instance.GetString( FixedStringAppCategory.ID.Story, 6174);
					string[] bodyStringList = bodyString.Split( '\n');
					bodyString = bodyStringList[0];
					string chr1 = string.Format( bodyStringList[1], SysString.GetRarityName( tmpCardobj01.rarity), SysString.GetD_CardName( tmpCardobj01.card_name_id), SysString.GetCharaFullName( tmpCharaobj01.chara_id));
					bodyString += "\n" + chr1;
					chr1 = string.Format( bodyStringList[1], SysString.GetRarityName( tmpCardobj02.rarity), SysString.GetD_CardName( tmpCardobj02.card_name_id), SysString.GetCharaFullName( tmpCharaobj02.chara_id));
					bodyString += "\n" + chr1;

					inDialogSimple( titleString, bodyString);
				}
			};
			setDelegate( baseAction);

			m_ctrlCross.SetCrossItem02( otherStories_, inDialogSimple);
		}

		/// <summary>
		/// Camp counterpart of InitCtrlCross for a single card. Its locked notice formats one
		/// template directly with rarity, card name and character name.
		/// </summary>
		public void InitCtrlCamp( OtherStories otherStories_, StorySelectMain.inDialogSimpleDelegate inDialogSimple){
			m_ctrlCross.gameObject.SetActive( false);
			m_ctrlCamp.gameObject.SetActive( true);

			// base
			setBase( otherStories_.openFlag);

			setNew( otherStories_.openFlag, otherStories_.readFlag);

			System.Action baseAction = () => {
				if( otherStories_.openFlag){
					AppScene<AppSceneStory>.Instance.NextScene( AppSceneStory.StoryType.Camp, 0, otherStories_.storyId, null);
				}else{
					MCardObject tmpCardobj01 = SysMaster.GetCardObject( otherStories_.cardId1);
					MCharaObject tmpCharaobj01 = SysMaster.GetCharaObject( tmpCardobj01.chara_id);

					string titleString = FixedStringManager.Instance.GetString( FixedStringAppCategory.ID.Story, 1276); // お知らせ
					string bodyString = FixedStringManager.Instance.GetString( FixedStringAppCategory.ID.Story, 9630);
					string cardName = SysString.GetD_CardName( tmpCardobj01.card_name_id);
					string cardRarity = SysString.GetRarityName( tmpCardobj01.rarity);
					string charaName = SysString.GetCharaFullName( tmpCharaobj01.chara_id);

					bodyString = string.Format( bodyString, cardRarity, cardName, charaName);

					inDialogSimple( titleString, bodyString);
				}
			};
			setDelegate( baseAction);

			// StoryCrossItemCamp calls this only when it shows its sample button. The click opens
			// the CampSample scene for this storyId.
			System.Action<BoxCollider> sampleAction = (collider) => {
				UIEventListener.Get( collider.gameObject).onClick = (go) => {
					MonoSingleton<AppBasicCueSheet>.Instance.OkPlay();
					AppScene<AppSceneStory>.Instance.NextScene( AppSceneStory.StoryType.CampSample, 0, otherStories_.storyId, null);
				};
			};
				
			m_ctrlCamp.SetCampItem02( otherStories_, inDialogSimple, sampleAction);
		}

		/// <summary>
		/// Assigning onClick replaces any earlier handler on the collider, so calling an Init
		/// method again does not stack handlers. The OK sound plays before the action runs.
		/// </summary>
		void setDelegate( System.Action action){

			// click
			UIEventListener.Get( m_collider.gameObject).onClick = (go) => {
				MonoSingleton<AppBasicCueSheet>.Instance.OkPlay();
				action();
			};
		}

		void setBase( bool openFlag){
			if( openFlag){
				m_baseColorContainer.ApplyColorIndex = 0;
			}else{
				m_baseColorContainer.ApplyColorIndex = 1;
			}
		}

		/// <summary>
		/// The badge shows only for an open, unread entry. A locked entry never shows it, whatever
		/// readFlag holds.
		/// </summary>
		void setNew( bool openFlag, bool readFlag){
			bool flag = false;
			if( openFlag){
				if( readFlag == false){
					flag = true;
				}
			}
			m_ctrlNew.SetActive( flag);
		}
	}
}
