/*
 * Card detail dialog for a user's card, a storage card, an album card, a scout card or an
 * opponent's card. Each In variant loads the card into the UIDialogCardDetailMain found by
 * Additional, then runs the base In. The user and storage variants also keep the card and set a
 * flag for that source. After the close animation, Out pushes any lock change to the card icon
 * list and member card data for the flagged source. It then releases CardTextureTagName textures,
 * clears the flags and runs the caller's delegate.
 */
using System;
using UnityEngine;

using Comm.Core.Api.GenericObjects.User.UCard;

public class UIDialogCardDetail : UIDialog
{
  private UIDialogCardDetailMain m_item;
	private bool m_userCard = false;
	private bool m_userStorageCard = false;
	/// <summary>
	/// Resource tag whose textures are released each time the dialog closes.
	/// </summary>
	public const string CardTextureTagName = "CardTexture";
  private UCardObject m_u_card;

	//ユーザ所有のカード
	public void InUserCard( long cardNum, GameObjectDelegate finishDel = null, GameObjectDelegate updateDel = null,
		double? parameter_coefficient = null,
		UICardIcon.SeasonBadge seasonBadge = UICardIcon.SeasonBadge.None )
	{
		m_userCard = true;
		//ユーザーカード取得
		UCardObject u_card = SysUser.GetCardObject( cardNum );
		m_u_card = u_card;

		m_item.OnStartUserCard( u_card, parameter_coefficient, seasonBadge, null );

		base.In( finishDel, updateDel );
	}

	public void InUserCard( UCardObject u_card, GameObjectDelegate finishDel = null, GameObjectDelegate updateDel = null,
		double? parameter_coefficient = null,
		UICardIcon.SeasonBadge seasonBadge = UICardIcon.SeasonBadge.None )
	{
		m_userCard = true;
		m_u_card = u_card;

		m_item.OnStartUserCard( u_card, parameter_coefficient, seasonBadge, null );

		base.In( finishDel, updateDel );
	}

	//ユーザ所有の保管庫のカード
	public void InUserStorageCard( UCardObject u_card, GameObjectDelegate finishDel = null, GameObjectDelegate updateDel = null,
    double? parameter_coefficient = null,
		UICardIcon.SeasonBadge seasonBadge = UICardIcon.SeasonBadge.None ) {
		m_userStorageCard = true;

    m_u_card = u_card;
		m_item.OnStartUserCard( u_card, parameter_coefficient, seasonBadge, null );

		base.In( finishDel, updateDel );
	}

	public void InUserStorageCard( UCardObject u_card, Action<string> onSuccess, GameObjectDelegate finishDel = null, GameObjectDelegate updateDel = null,
		double? parameter_coefficient = null, UICardIcon.SeasonBadge seasonBadge = UICardIcon.SeasonBadge.None ) {
		m_userStorageCard = true;

		m_u_card = u_card;
		m_item.OnStartUserCard( u_card, parameter_coefficient, seasonBadge, onSuccess);

		base.In( finishDel, updateDel );
	}

	// アルバムのカード
	public void InAlbumCard( int cardID, GameObjectDelegate finishDel = null, GameObjectDelegate updateDel = null,
		UICardIcon.SeasonBadge seasonBadge = UICardIcon.SeasonBadge.None )
	{
		m_item.OnStartAlbumCard( cardID, seasonBadge );

		base.In( finishDel, updateDel );
	}

  /// <summary>
  /// スカウトカードを表示する
  /// </summary>
  /// <param name="cardID"></param>
  public void InScoutCard( int cardID, GameObjectDelegate finishDel, GameObjectDelegate updateDel, UICardIcon.SeasonBadge seasonBadge ) {
    m_item.OnStartScoutCard( cardID, seasonBadge );
    base.In( finishDel, updateDel );
  }

	//バトル用の相手のカード
	public void InOtherCard( int cardID, int cardLevel, int numIntimacy, int numSpecialTraining, int numStarSkillLevel, int numAdlibSkillLevel,
		GameObjectDelegate finishDel = null, GameObjectDelegate updateDel = null,
		double? parameter_coefficient = null,
		UICardIcon.SeasonBadge seasonBadge = UICardIcon.SeasonBadge.None )
	{
		m_item.OnStartOthersCard( cardID, cardLevel, numIntimacy, numSpecialTraining, numStarSkillLevel, numAdlibSkillLevel,
			parameter_coefficient, seasonBadge );

		base.In( finishDel, updateDel );
	}

	public override void Out( GameObjectDelegate finishDel = null, GameObjectDelegate updateDel = null )
	{
		var onFinishDel = new GameObjectDelegate( ( GameObject go ) =>
		{
			// 編成詳細から開いて、ロックに変更があった場合はカードアイコンに反映する
			if( m_userCard == true &&
			    m_item.IsLockChange == true )
			{
				m_userCard = false;
				if( MonoSingleton<CardIconManager>.Instance != null && MonoSingleton<CardIconManager>.Instance.IsList() )
				{
					UCardObject u_card = SysUser.GetCardObject( m_u_card.card_no );
          MonoSingleton<CardIconManager>.Instance.SetLock( m_u_card, u_card.favorite_flag );
				}
				if(MonoSingleton<MemberCardDataManager>.Instance != null){
					var u_Card = SysUser.GetCardObject(m_u_card.card_no);
					MonoSingleton<MemberCardDataManager>.Instance.memberCardDataList.Update(u_Card);
				}
			}
			// 保管庫詳細から開いて、ロックに変更があった場合はカードアイコンに反映する
			if( m_userStorageCard == true &&
			    m_item.IsLockChange == true )
			{
				m_userStorageCard = false;
				if( MonoSingleton<CardIconManager>.Instance != null && MonoSingleton<CardIconManager>.Instance.IsList() )
				{
					// The storage branch uses the kept object without re-reading it and passes the
					// opposite of its favorite_flag: 0 gives 1, any other value gives 0.
					int isLoc;
					if( m_u_card.favorite_flag == 0 )isLoc = 1;
					else isLoc = 0;
          MonoSingleton<CardIconManager>.Instance.SetLock( m_u_card, isLoc );
				}
				if(MonoSingleton<MemberCardDataManager>.Instance != null){
					var u_Card = m_u_card;
					MonoSingleton<MemberCardDataManager>.Instance.storageCardDataList.Update(u_Card);
				}
			}
			// Runs whether or not a lock changed; resetValue also clears flags left set when
			// IsLockChange was false, so a later album or scout view does not repeat the refresh.
			AppResourceManager.ReleaseTags( CardTextureTagName );
      resetValue();

			if( finishDel != null )
			{
				finishDel( go );
			}
		} );

		base.Out( onFinishDel, updateDel );
	}

	/// <summary>
	/// Must run before any In variant, since they all use m_item; the center button's collider is
	/// disabled by the main component's start callback and re-enabled by its end callback.
	/// </summary>
	public void Additional()
	{
		m_item			= ui.GetComponent<UIDialogCardDetailMain>();
		m_item.Additional( TagName );

		m_item.SetOnStart( () => this.button.EnableColliderOnly( CommonDialogButton.Position.Center, false ) );
		m_item.SetOnEnd( () => this.button.EnableColliderOnly( CommonDialogButton.Position.Center, true ) );
	}

  private void resetValue() {
    m_userCard = false;
    m_userStorageCard = false;
  }
}
