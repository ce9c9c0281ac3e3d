/*
 * Holds the references for a link skill pane. These are an animator, six card textures, a UIGrid,
 * the skill name and info labels, and a label color container.
 */
using UnityEngine;
using PrideRia;

public class DigestLinkSkillPaneMain : MonoBehaviour {

	public Animator linkSkillAnimator;
	public UITexture imgCard01;
	public UITexture imgCard02;
	public UITexture imgCard03;
	public UITexture imgCard04;
	public UITexture imgCard05;
	public UITexture imgCard06;
	public UIGrid uIGrid;
	public UILabel labelSkillName;
	public UILabel labelSkillInfo;
	public UILabelColorContainerMaster uILabelColorContainerMaster;
}
