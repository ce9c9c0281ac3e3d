/*
 * Shows the total login count, how many more logins remain until the next milestone reward, and
 * that reward's icon.
 */
using UnityEngine;

public class LoginBonusNormalTotal : MonoBehaviour {

	[SerializeField]
	private UILabel m_labelTotal = null;

	[SerializeField]
	private UILabel m_labelNextBonus = null;

	[SerializeField]
	private UITexture m_textureNextPresent = null;

	private int m_currentCount;

	public void Init() {
		m_currentCount = SysUser.GetTotalLoginCount();
		m_labelTotal.text = "" + m_currentCount;
		setTotal (m_currentCount);
	}
	
	public void Refresh () {
		// A "0" label means today's total is the milestone, so the lookup moves one past the
		// current total; the shown number is still just_num minus the count read in Init.
		if(m_labelNextBonus.text == "0") {
			int tmpCount = SysUser.GetTotalLoginCount();

			setTotal (tmpCount + 1);
		}
	}

	private void setTotal(int loginCount) {
		Comm.Core.Api.Mypage.Mypage.Response.MLoginbonusJust.MLoginbonusJustObject masterData = SysMaster.GetJustNearestMoreThan (loginCount);

		setNext(masterData.just_num - m_currentCount);

		string path = SysPath.GetIcon(masterData.type, masterData.option_id);
		setTexture(path);
	}

	private void setNext(int nextNum) {
		m_labelNextBonus.text = "" + nextNum;
	}

	private void setTexture(string path) {
		m_textureNextPresent.mainTexture = AppResourceManager.Load<Texture> (path, "LoginBonus");
	}
}
