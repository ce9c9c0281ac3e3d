/*
 * Fills one row with a link skill's name and its explanation, each looked up by its own id through
 * SysString.GetD_LinkSkill.
 */
using UnityEngine;

/// <summary>
/// リンクスキル一覧ダイアログ (UIDialogLinkSkill) の1行: スキル名と説明
/// </summary>
public class DialogContLLinkSkillItemMain : MonoBehaviour
{
	public UILabel labelName;
	public UILabel labelText;

	public void Setup(SysUser.SkillParamator skillParamator)
	{
		labelName.text = SysString.GetD_LinkSkill(skillParamator.skillLinkName_id);
		labelText.text = SysString.GetD_LinkSkill(skillParamator.skillLinkExplanation_id);
	}
}
