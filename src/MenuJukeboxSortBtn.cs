/*
 * Drives the jukebox header, where the main button opens the filter dialog and shows the current
 * filter name, and the sub button toggles the sort order and shows a sort sprite. OnAwake wires
 * both clicks, caches the three filter labels and sets the starting label and sprite from
 * MenuJukeboxDataManager. In and Out play the panel animations, and the object is only deactivated
 * when Out finishes.
 */
using UnityEngine;

public class MenuJukeboxSortBtn : MonoBehaviour 
{
	[SerializeField] Animator m_animator = null;
	[SerializeField] Button m_btnMain = null;
	[SerializeField] Button m_btnSub = null;
	
	AnimatorHelper m_animatorHelper;
	/// <summary>
	/// Indexed by FilterBtn6Value, so that value must stay within 0 to 2 or SetBtnMainLabel throws.
	/// </summary>
	string [] m_labelList = new string[3];	

	public void OnAwake( System.Action onFilterClick, System.Action onSortClick )
	{	
		m_animatorHelper = AnimatorHelper.Get( m_animator );
		
		m_btnMain.SetDelegate( onFilterClick );
		m_btnSub.SetDelegate( onSortClick );

		m_labelList[0] = AppScene<AppSceneMenuJukebox>.Instance.StringData.Filter.FilterAll;
		m_labelList[1] = AppScene<AppSceneMenuJukebox>.Instance.StringData.Filter.FilterVocal;
		m_labelList[2] = AppScene<AppSceneMenuJukebox>.Instance.StringData.Filter.FilterBgm;

		SetBtnSubSprite();
		SetBtnMainLabel();
	}

	// 開始アニメーション
    public void In(GameObjectDelegate finishDel = null, GameObjectDelegate updateDel = null)
    {
		// The object is activated before the animation starts so that In can play; Out deactivates
		// it only in its finish callback.
		this.gameObject.SetActive( true );     
        GameObjectDelegate setFinDel = (go) =>
        {
            if (finishDel != null) finishDel(go);
        };
		// Stop cancels any animation still running, so a quick In after Out starts cleanly.
		m_animatorHelper.Stop();
        m_animatorHelper.Play("In", setFinDel, updateDel);
    }

	// 終了アニメーション
    public void Out(GameObjectDelegate finDel = null, GameObjectDelegate updateDel = null)
    {
        GameObjectDelegate setFinDel = (go) =>
        {
			this.gameObject.SetActive( false );
            if (finDel != null) finDel(go);
        };
		m_animatorHelper.Stop();
        m_animatorHelper.Play("Out", setFinDel, updateDel);
    }

	public void SetBtnMainLabel()
	{
		m_btnMain.SetLabel( m_labelList[ MonoSingleton<MenuJukeboxDataManager>.Instance.FilterBtn6Value ] );
	}

	public void SetBtnSubSprite()
	{
		string spriteName = null;
		// The sprite names the order a click switches to: when the order is Dw it shows
		// SortBtn_Up, because onSortClick then sets Up.
		if ( MonoSingleton<MenuJukeboxDataManager>.Instance.SortType == (int)MenuJukeboxMain.SortType.Dw )
		{
			spriteName = "SortBtn_Up";
		}
		else
		{
			spriteName = "SortBtn_Dw";
		}

		m_btnSub.SetSprite( spriteName );
	}

	#region class member

	[System.Serializable]
	public class Button
	{
		[SerializeField] UILabel m_label = null;
		[SerializeField] UISprite m_sprite = null;
		[SerializeField] BoxCollider m_collider = null;

		public void SetLabel( string label )
		{	
			m_label.text = label;
		}

		public void SetSprite( string spriteName )
		{
			m_sprite.spriteName = spriteName;
		}

		public void SetDelegate( System.Action action )
		{
			// Each call adds another handler with +=, so wiring the same button twice runs the
			// action twice per click; a null action is ignored at click time.
			AppClickSoundEventClick.Get( m_collider.gameObject ).onClick += delegate( GameObject go )
			{
				if ( action != null )
				{
					action();
				}
			};
		}
	}

	#endregion
}
