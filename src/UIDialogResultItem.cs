/*
 * Fills the result panel shown after an SP or LP recovery or after using an experience item. It
 * shows the held count before and after use, and the stat before and after. Init picks the item
 * layout or the diamond layout from the recovery type, and InitEXP is a separate entry point for
 * experience items. Before values are rebuilt from the current user values, by subtracting what
 * was just gained or adding back what was spent, so the user data must already reflect the use.
 * New values are wrapped in color tags and passed with the old ones to Sys.GetFixedString, which
 * fills the label's format.
 */
using UnityEngine;

public class UIDialogResultItem : MonoBehaviour {

	//　テキストラベル
	[SerializeField]
	private UILabel			m_labelText 	= null;
	//　所持テキストラベル
	[SerializeField]
	private UILabel			m_labelHave 	= null;
	//　所持数ラベル
	[SerializeField]
	private UILabel			m_labelHaveNum	= null;
	//　回復ラベル
	[SerializeField]
	private UILabel			m_labelRecoverType = null;
	//　回復数ラベル
	[SerializeField]
	private UILabel			m_labelRecoverNum 	= null;
	//　使用アイテム	
	private UIDialogRecoverManager.UseItemInfo	m_item = null;

	/// <summary>
	/// UIDialogResultItem初期化
	/// </summary>
	/// <param name="m_item">使用アイテム</param>
	public void Init( UIDialogRecoverManager.UseItemInfo m_item ) {
		this.m_item = m_item;

		// Recovery types other than item and diamond leave the labels untouched.
		switch( m_item.recoverType ) {
		case Sys.RecoverType.Item:
			setItem();
			break;
		case Sys.RecoverType.Diamond:
			setDiamond();
			break;
		}
	}

	/// <summary>
	/// アイテムを設定する
	/// </summary>
	private void setItem() {

		//テキスト設定
		string messageFormat = SysString.GetDialog(FixedStringAppStringDialog.ID.Di_Dialog_Recov_Text04 );
		string itemName		= m_item.itemName;
		string typeName		= m_item.typeString;
		m_labelText.text	= string.Format(messageFormat, itemName, typeName );

		//所持テキスト設定
		Sys.GetFixedString(m_labelHave);
		m_labelHave.text = SysString.GetCommon(FixedStringAppStringCmn.ID.HaveNumber);

		//所持数設定(現在の所持数と使用数を引いたものを表示してます。)
		int beforeCount = m_item.haveNum;
		// The held count after use is haveNum minus count, so haveNum is taken as the count before
		// use.
		string afterCount = "[1374E1FF]" + (m_item.haveNum - m_item.count) + "[323232FF]";
		m_labelHaveNum.text = Sys.GetFixedString(m_labelHaveNum, beforeCount, afterCount );

		//回復ラベル設定
		m_labelRecoverType.text = typeName;

		//回復数ラベル設定
		string recoverFormat= string.Empty;
		string addString 	= string.Empty;
		string subString	= string.Empty;

		switch( m_item.effectType ) {
		case Sys.ItemEffectType.LP:
			// LP items heal a percentage of the maximum LP. Example: value 30 with LpMax 200 gives
			// 60, so the old LP shown is the current LP minus 60.
			int value = (int)(m_item.value / 100.0 * AppUser.LpMax);
			recoverFormat 	= AppUser.Lp - value + string.Empty;
			addString 		= "[FF0099FF]" + AppUser.Lp;
			subString 		= string.Format("(+{0})", value);
			break;
		case Sys.ItemEffectType.SP:
			// SP gained is the value of one item times the count used; a value of 1 with a count
			// of 3 adds 3.
			recoverFormat 	= AppUser.Sp - m_item.value * m_item.count + string.Empty;
			addString 		= "[FF0099FF]" + AppUser.Sp;
			subString 		= string.Format("(+{0})", ( m_item.value * m_item.count ) );
			break;
		}
		m_labelRecoverNum.text = Sys.GetFixedString(m_labelRecoverNum, recoverFormat, addString, subString );

	}

	/// <summary>
	/// ダイヤモンドを設定する
	/// </summary>
	private void setDiamond() {

		//テキスト設定
		string messageFormat = SysString.GetDialog( FixedStringAppStringDialog.ID.Di_Dialog_Recov_Text05 );
		string useString	 = SysString.GetItemTypeString( m_item.effectType );
		m_labelText.text	 = string.Format( messageFormat, useString );

		//所持テキスト設定
		Sys.GetFixedString(m_labelHave);
		m_labelHave.text = SysString.GetCommon(FixedStringAppStringCmn.ID.HaveDiamond);

		//所持数(現在の所持数とそれを引いたものを表示してます。)
		int beforeCountValue = 0;
		string afterCountValue = string.Empty;
		switch (m_item.effectType) {
			//LP
		case Sys.ItemEffectType.LP:
                //課金限定品(5ダイヤ)の購入前に表示されるダイヤモンド表示
                beforeCountValue = SysUser.DiamondCount + 5;
                afterCountValue = "[1374E1FF]" + SysUser.DiamondCount + "[323232FF]";
                m_labelHaveNum.text = Sys.GetFixedString(m_labelHaveNum, beforeCountValue, afterCountValue);
			break;

			//SP
		case Sys.ItemEffectType.SP:
                // Adds back the gap between TempDiamondValue and the current diamond count, so the
                // before value shown equals TempDiamondValue.
                var temp = MonoSingleton<UIDialogRecoverManager>.Instance.TempDiamondValue - SysUser.DiamondCount;
                beforeCountValue = SysUser.DiamondCount + temp;
                afterCountValue = "[1374E1FF]" + SysUser.DiamondCount + "[323232FF]";
                m_labelHaveNum.text = Sys.GetFixedString(m_labelHaveNum, beforeCountValue, afterCountValue);
			break;
		}

		//回復ラベル設定
		m_labelRecoverType.text = useString;

		//回復数ラベル設定
		string recoverFormat= string.Empty;
		string addString 	= string.Empty;
		string subString	= string.Empty;
		
		switch( m_item.effectType ) {
		case Sys.ItemEffectType.LP:
			// Diamond LP recovery is shown as a full refill: the old value is the current LP minus
			// the maximum LP, and the gain is the maximum LP.
			recoverFormat = AppUser.Lp - AppUser.LpMax + string.Empty;
			addString = "[FF0099FF]" + AppUser.Lp;
			subString = string.Format("(+{0})", AppUser.LpMax);
			break;
		case Sys.ItemEffectType.SP:
			    //課金限定品(１ダイヤ)の購入なら「1の場合」 それ以外なら「temp」
                if (m_item.ID != null && m_item.ID == 1){
                    // When the ID is 1, the gain shown is the ID itself, so the old SP is the
                    // current SP minus 1.
                    int beforeSp = AppUser.Sp - (int)m_item.ID;
                    recoverFormat = beforeSp + string.Empty;
                    addString = "[FF0099FF]" + AppUser.Sp;
                    subString = string.Format("(+{0})", ( m_item.ID ) );
                }
                else{
                    // Otherwise the gain equals the diamonds spent. For example, a
                    // TempDiamondValue of 10 with 4 diamonds now shows +6 SP.
                    int temp = MonoSingleton<UIDialogRecoverManager>.Instance.TempDiamondValue - SysUser.DiamondCount;
                    int beforeSp2 = AppUser.Sp - temp;
                    recoverFormat = beforeSp2 + string.Empty;
                    addString = "[FF0099FF]" + AppUser.Sp;
                    subString = string.Format("(+{0})", ( temp ) );
                }
			break;
		}
		m_labelRecoverNum.text = Sys.GetFixedString(m_labelRecoverNum, recoverFormat, addString, subString );
		
	}

	/// <summary>
	/// 経験値アイテム使用時に使われる初期化(うすい・こい以外)
	/// </summary>
	/// <param name="m_item">UI dialog recover manager.use item info.</param>
	public void InitEXP( UIDialogRecoverManager.UseItemInfo m_item ) {
		this.m_item = m_item;

		//テキスト設定
		string messageFormat 	= SysString.GetDialog( FixedStringAppStringDialog.ID.Di_Dialog_Exp_Text04 );
		string itemName	 		= m_item.itemName;
		m_labelText.text 		= string.Format(messageFormat, itemName );

		//所持数設定(現在の所持数から１つ引いたものを表示してます。)
		int beforeCount = m_item.haveNum;
		// One experience item is used each time, so the count after use is haveNum - 1.
		string afterCount = "[1374E1FF]" + (m_item.haveNum - 1) + "[323232FF]";
		m_labelHaveNum.text = Sys.GetFixedString(m_labelHaveNum, beforeCount, afterCount );

		//回復数ラベル設定
		string addString 	= "[FF0099FF]" + SysUser.Instance.u_status.player_exp;
		string subString	= string.Format("(+{0})", m_item.value );

		m_labelRecoverNum.text = Sys.GetFixedString(m_labelRecoverNum, addString, subString );
		
	}
}
