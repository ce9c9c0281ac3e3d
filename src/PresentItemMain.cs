/*
 * Displays one present entry: Change stores an ItemData and fills the name, limit, received date,
 * message, icon, new badge and button from it. The limit line shows the remaining count in its
 * largest unit, a fixed text when the limit can't be parsed, or nothing for history entries, which
 * have no DateData. The icon texture is loaded on first display and cached on the ItemData.
 * BtnEvent hooks the button up to report the present id.
 */
using System;
using UnityEngine;

public class PresentItemMain : MonoBehaviour {
	[ SerializeField ]
	private UITexture m_img;

	[ SerializeField ]
	private UILabel m_name;

	[ SerializeField ]
	private UILabel m_limit;

	[ SerializeField ]
	private UILabel m_msg;

	[ SerializeField ]
	private UILabel m_getDate;

	[ SerializeField ]
	private UILabel m_getDateTitle;
	
	[ SerializeField ]
	private CommonButton m_btn;
	

	[ Serializable ]
	public class NewIcon {
		public GameObject obj;
		public Animator animator;
		public UISprite sprite;

		public void Enable() {
			obj.SetActive( true );
		}

		public void Disable() {
			obj.SetActive( false );
		}
	}

	[ SerializeField ]
	private NewIcon m_iconNew;

	private PresentData.ItemData m_data;


	public PresentItemMain() {}



	public void Change( PresentData.ItemData data_ ) {
		m_data = data_;
		itemName ();
		time ();
		message ();
		img ();
		newIcon ();
		btn ();
	}

	/// <summary>
	/// The delegate reads m_data when clicked, so it reports the id of the item last passed to
	/// Change, and it does nothing before the first Change.
	/// </summary>
	public void BtnEvent( Action <long> click_ ) {
		m_btn.SetDelegate( ( CommonButton.State state_ ) => {
			if ( m_data == null ) {
				return;
			}

			click_( m_data.presentId );
		} );
	}



	private void itemName() {
		// The format string receives the item name, amount and unit as arguments 0, 1 and 2.
		string nameBases = PrideRia.FixedStringManager.Instance.GetString( FixedStringAppCategory.ID.Present, 330 );
		m_name.text = string.Format( nameBases, SysString.GetRewardItem( (int)m_data.itemType, m_data.optionId, SysString.CardNameType.Default, SysString.TitleNameType.TwoLine ), SysString.GetRewardNum( (int)m_data.itemType, m_data.num, m_data.optionId ), SysString.GetRewardUnit( (int)m_data.itemType, m_data.optionId ) );
	}

	private void time() {
		limit ();
		getDate ();
		getDateTitle ();
	}

	private void limit() {
		if ( m_data.remainDate != null ) {
			// IsNone triggers the lazy parse; a limit that failed to parse shows a fixed Present
			// string instead of a count.
			if ( !m_data.remainDate.IsNone () ) {
				string limitBase = PrideRia.FixedStringManager.Instance.GetString( FixedStringAppCategory.ID.Present, 331 );
				int commonStrId = m_data.remainDate.GetMaxUnitFixedId();
				m_limit.text = string.Format(
					limitBase,
					m_data.remainDate.GetMaxUnitNum(),
					SysString.GetCommon(commonStrId)
				);
				return;
			}

			m_limit.text = PrideRia.FixedStringManager.Instance.GetString( FixedStringAppCategory.ID.Present, 2716 );
			return;
		}
		
		m_limit.text = string.Empty;
	}

	private void getDate() {
		string getDateBase = PrideRia.FixedStringManager.Instance.GetString( FixedStringAppCategory.ID.Present, 332 );
		// getDate parses getDateString on first use; the date and the time are formatted
		// separately as the two format arguments.
		m_getDate.text = string.Format( getDateBase, m_data.getDate.ToString( "yyyy/MM/dd" ), m_data.getDate.ToString( "HH:mm:ss" ) );
	}

	private void getDateTitle() {
		if( m_data.remainDate != null ){
			m_getDateTitle.text = SysString.GetCommon (FixedStringAppStringCmn.ID.GetDate);
			return;
		}
		m_getDateTitle.text = PrideRia.FixedStringManager.Instance.GetString( FixedStringAppCategory.ID.Present, 3445 );
	}

	private void img() {
		m_img.mainTexture = getImg ();
		m_img.Update ();
	}

	/// <summary>
	/// Loads the icon on first display and stores it on the ItemData, so a repeated Change with the
	/// same data does not load it again.
	/// </summary>
	private Texture getImg() {
		if ( m_data.texture == null ) {
			m_data.texture = AppResourceManager.Load <Texture>( SysPath.GetIcon( (int)m_data.itemType, m_data.optionId ), "Present" );
		}

		return m_data.texture;
	}

	private void message() {
		m_msg.text = m_data.message;
	}

	private void newIcon() {
		if ( m_data.newFlg ) {
			m_iconNew.Enable ();
		} else {
			m_iconNew.Disable ();
		}
	}

	private void btn() {
		string btnLabel = PrideRia.FixedStringManager.Instance.GetString( FixedStringAppCategory.ID.Present, 117 );
		m_btn.SetLabel( btnLabel );

		if ( m_data.btnDisp ) {
			m_btn.SetActive( true );
		} else {
			m_btn.SetActive( false );
		}
	}



	public void Remove() {
	}
}
