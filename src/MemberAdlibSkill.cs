/*
 * Shows one member slot of a battle deck on the member screen: the card icon, the card and
 * character name, and the card's adlib skill name and explanation. OnStart must run first, because
 * it creates the icon under linkIcon and fixes which of the five slots this instance shows. OnSet
 * then reads that slot from the MemberManager deck list and fills the widgets, or blanks them when
 * the slot is empty.
 */
using UnityEngine;

using Comm.Core.Api.GenericObjects.Master;
using Comm.Core.Api.GenericObjects.Master.MCard;
using Comm.Core.Api.GenericObjects.User;
using Comm.Core.Api.GenericObjects.User.UCard;
using Comm.Core.Api.GenericObjects.User.UDeckBattle;


/// <summary>
/// MemberAdlibSkill.cs 
/// メンバー編成画面でのアドリブスキルの処理
/// </summary>
public class MemberAdlibSkill : MonoBehaviour {
	/// <summary>
	/// Marks an empty slot, and is also passed to SetTexture to clear the icon.
	/// </summary>
	private const int NonNumber = -1;

	//----------インスペクタ上で変更の可能性のあるあるもの----------

	//アイコン
	public GameObject linkIcon;

	//ラベル2つ
	public UILabel labelName;
	public UILabel adlibSkillName;

	//解説
	public UILabel info;
	//-------------------------------------------------------------

	private int m_myNumber;
	private GameObject m_card;

	/// <summary>
	/// インスペクタで設定が行われた時に呼ばれる関数。
	/// リソースの作成や、各設定を行う。
	/// </summary>
	/// <param name="unitNum">何番目のデッキかを知る。</param>
	public void OnStart(int unitNum, int myNumber) {
		//リソースの作成
		m_card = AppUIManager.CreateInstance("Prefab/UI/CardIcon/CardIcon", linkIcon, "Member");
		// Slot index from 0 to 4, which OnSet maps to card_no_1 through card_no_5.
		m_myNumber = myNumber;
	}

	/// <summary>
	/// OnSetの中で呼び出されるセット関数。
	/// </summary>
	public void OnSet(int unitNum) {

		UDeckBattleObject batcleObj = MonoSingleton<MemberManager>.Instance.BattleUnitData[unitNum];

		//もしナンバーが-1ならば、空文字代入するだけ
		long setCardObject = 0;

		// Picks the nullable card number for this slot, e.g. m_myNumber 2 reads card_no_3, and a
		// null slot becomes NonNumber.
		switch(m_myNumber) {
			case 0:
				if(batcleObj.card_no_1 == null) {
					setCardObject = NonNumber;
				} else {
					setCardObject = batcleObj.card_no_1.Value;
				}
				break;
			case 1:
				if(batcleObj.card_no_2 == null) {
					setCardObject = NonNumber;
				} else {
					setCardObject = batcleObj.card_no_2.Value;
				}
				break;
			case 2:
				if(batcleObj.card_no_3 == null) {
					setCardObject = NonNumber;
				} else {
					setCardObject = batcleObj.card_no_3.Value;
				}
				break;
			case 3:
				if(batcleObj.card_no_4 == null) {
					setCardObject = NonNumber;
				} else {
					setCardObject = batcleObj.card_no_4.Value;
				}
				break;
			case 4:
				if(batcleObj.card_no_5 == null) {
					setCardObject = NonNumber;
				} else {
					setCardObject = batcleObj.card_no_5.Value;
				}
				break;
		}

		if(setCardObject != NonNumber) {

			// The user card supplies the card id, which is the key for the master card that holds
			// the name ids and the adlib skill id.
			UCardObject uCardObject = SysUser.GetCardObject(setCardObject);
			MCardObject MCardObj = SysMaster.GetCardObject(uCardObject.card_id);

			m_card.GetComponent<UICardIcon>().SetTexture(uCardObject.card_id, true, "Member");

			string cardName = SysString.GetD_CardName(MCardObj.card_name_id);
			string charaName = SysString.GetCharaFullName(MCardObj.chara_id);
			labelName.text = Sys.GetFixedString(labelName, cardName, charaName);
			
			// skill_adlib_id is read through .Value, so the master card must have an adlib skill
			// id here or this line throws.
			adlibSkillName.text = SysString.GetD_AdlibSkill(SysMaster.GetSkillAdlibObject(MCardObj.skill_adlib_id.Value).skill_adlib_name_id);
			info.text = SysString.GetD_AdlibSkill_Text(SysMaster.GetSkillAdlibObject(MCardObj.skill_adlib_id.Value).skill_adlib_explanation_id);
		} else {
			//アイコンイメージ初期化
			m_card.GetComponent<UICardIcon>().SetTexture(NonNumber, true, "Member");

			//各ラベル初期化
			string cardName = string.Empty;
			string charaName = string.Empty;
			labelName.text = Sys.GetFixedString(labelName, cardName, charaName);
			labelName.text = string.Empty;
			adlibSkillName.text = string.Empty;
			info.text = string.Empty;
		}
	}

	/// <summary>
	/// Use this for initialization
	/// </summary>
	void Start () {
	}

	/// <summary>
	/// Update is called once per frame
	/// </summary>
	void Update () {
	}
}
