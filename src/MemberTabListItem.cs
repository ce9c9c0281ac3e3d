/*
 * Scroll-list item that shows a material card's icon with its attribute group badge and the number
 * held out of 999. OnInit passes the card data through CardInfo to Icon and HaveCard. Icon draws
 * the icon and sets tap and long-tap to open the card's profile dialog, and HaveCard writes the
 * count. The inside and outside scroll callbacks have empty bodies.
 */
using UnityEngine;

using Comm.Core.Api.GenericObjects.Master.MCard;
using Comm.Core.Api.GenericObjects.User.UCard;

public class MemberTabListItem : CommonCamScrollViewItem
{
	//-------------------------------------------------------------------------
	// Expose
	//-------------------------------------------------------------------------
	[Header("カード情報"), SerializeField]
	CardInfo	m_cardInfo	= null;

	#region カード情報
	[System.Serializable]
	class Icon
	{
		[Header("リンクアイコン"), SerializeField]
		GameObject 	m_linkIcon		= null;

		/// <summary>
		/// Taken from m_linkIcon's first child on the first OnInit and then reused, so that child
		/// must already exist in the prefab.
		/// </summary>
		GameObject 	cardIconObj		= null;
		/// <summary>
		/// Kept in a field so the tap handlers, which read it when they fire, open the profile of
		/// the card from the latest OnInit.
		/// </summary>
		int 		cardId			= 0;

        public	void	OnInit(int cardId_)
		{
			cardId = cardId_;
			if(cardIconObj == null)
			{
				cardIconObj = m_linkIcon.gameObject.transform.GetChild(0).gameObject;
			}

			UICardIcon uicardIcon = cardIconObj.GetComponent<UICardIcon>();
			uicardIcon.SetTexture (cardId_, false, "Member");

            MCardObject cardObj	= SysMaster.GetCardObject(cardId_);
            // グループ
            switch ((Sys.AttrType)cardObj.attr_type)
            {
                case Sys.AttrType.Comedy:
                    uicardIcon.SetGroup(UICardIcon.Group.Co);
                    break;
                case Sys.AttrType.Action:
                    uicardIcon.SetGroup(UICardIcon.Group.Ac);
                    break;
                case Sys.AttrType.Serious:
                    uicardIcon.SetGroup(UICardIcon.Group.Sr);
                    break;
            }
            uicardIcon.EnableGroup(true);

            OnClick();
            OnLongTap();
        }
        
       void    OnClick()
        {
            // Assigning with = replaces the previous handler, so reusing the item for another card
            // does not stack calls.
            UIEventListener.Get(cardIconObj).onClick   = (GameObject go) =>
            {
                PlaySound();
                MonoSingleton<MemberDialogManager>.Instance.ProfileDialogOpen(cardId);
            };
        }

        void    OnLongTap()
        {
            // Long tap opens the same profile dialog as a tap, but without the click sound.
            LongTapHelper.Get(cardIconObj).OnLongTap   = () =>
            {
                MonoSingleton<MemberDialogManager>.Instance.ProfileDialogOpen(cardId);
            };
        }

        void    PlaySound()
        {
            MonoSingleton<AppBasicCueSheet>.Instance.ClickPlay();
        }
    }
		
	[System.Serializable]
	class HaveCard
	{
		[Header("所持枚数"), SerializeField]
		UILabel m_cardNum = null;

        public	void	OnInit(int num_)
		{
			// Example: 12 held shows 12/999.
			m_cardNum.text = num_.ToString()+"/999";
		}
	}

	[System.Serializable]
	class CardInfo
	{
		//-------------------------------------------------------------------------
		// Expose
		//-------------------------------------------------------------------------
		[Header("カードアイコン"), SerializeField]
		Icon 	m_icon		= null;

		[Header("所持枚数"), SerializeField]
		HaveCard 	m_haveCard	= null;

		//-------------------------------------------------------------------------
		// Public
		//-------------------------------------------------------------------------
        public	void	OnInit(MemberCardDataManager.MaterialCardData materialCardData_)
		{
			m_icon.OnInit(materialCardData_.CardId);
			m_haveCard.OnInit(materialCardData_.Num);
		}
	}
	#endregion

	//-------------------------------------------------------------------------
	// Implement
	//-------------------------------------------------------------------------
	#region インターフェイス
    public   void    OnInit(MemberCardDataManager.MaterialCardData materialCardData_)
	{
		m_cardInfo.OnInit(materialCardData_);
	}

    public override void InsideCallBack(int index)
    {
    }

    public override void OutsideCallBack(int index)
    {
    }
	#endregion
}
