/*
 * Holds inspector-assigned GameObject references for a lesson result layout. The references form
 * five parallel belt groups, a master section, mission rows and eight drop slots. The only logic
 * is Awake, which stores the first instance in a static field so other code can reach these
 * references.
 */
using UnityEngine;
using PrideRia;
using Comm.Core.Api.GenericObjects.Master;
using Comm.Core.Api.GenericObjects.User;
using static AppScreen;

//=============================================================================
/// <summary>
/// レッスン結果
/// </summary>
public class LessonResult : MonoBehaviour
{
	/// <summary>
	/// The first instance to run Awake claims this field; later instances leave it unchanged, and
	/// nothing in this class resets it.
	/// </summary>
	public static LessonResult instance = null;

	public GameObject ctrlTitleAnimation;
	public GameObject ctrlChrBeltSetAnimation;

	/// <summary>
	/// Belt group 01 has twenty-four references. Groups 02 to 05 repeat the same names with only
	/// the number changed, so a reference added to one group should be added to all five to keep
	/// them parallel.
	/// </summary>
	public GameObject ctrlCheBelt01CtrlChrImgChr;
	public GameObject ctrlCheBelt01CtrlChrBase;
	public GameObject ctrlCheBelt01CtrlLevelUpAnimation;
	public GameObject ctrlCheBelt01CtrlInfoAnimation;
	public GameObject ctrlCheBelt01CtrlInfoSeason;
	public GameObject ctrlCheBelt01CtrlInfoCtrlNameLabelByname;
	public GameObject ctrlCheBelt01CtrlInfoCtrlNameLabelBynameBase;
	public GameObject ctrlCheBelt01CtrlInfoCtrlNameLabelName;
	public GameObject ctrlCheBelt01CtrlInfoCtrlLevelLabelSMax;
	public GameObject ctrlCheBelt01CtrlInfoCtrlLevelLabelLevelNum;
	public GameObject ctrlCheBelt01CtrlInfoCtrlLevelLabelExp;
	public GameObject ctrlCheBelt01CtrlInfoCtrlLevelGauge;
	public GameObject ctrlCheBelt01CtrlInfoCtrlParamLabelCoNum;
	public GameObject ctrlCheBelt01CtrlInfoCtrlParamLabelAcNum;
	public GameObject ctrlCheBelt01CtrlInfoCtrlParamLabelSrNum;
	public GameObject ctrlCheBelt01CtrlInfoCtrlClosenessLabelSMax;
	public GameObject ctrlCheBelt01CtrlInfoCtrlClosenessLabelClosenessNum;
	/// <summary>
	/// Three gauges, each paired with the matching Base01 to Base03 reference below.
	/// </summary>
	public GameObject ctrlCheBelt01CtrlInfoCtrlClosenessGauge01;
	public GameObject ctrlCheBelt01CtrlInfoCtrlClosenessGauge02;
	public GameObject ctrlCheBelt01CtrlInfoCtrlClosenessGauge03;
	public GameObject ctrlCheBelt01CtrlInfoCtrlClosenessGaugeBase01;
	public GameObject ctrlCheBelt01CtrlInfoCtrlClosenessGaugeBase02;
	public GameObject ctrlCheBelt01CtrlInfoCtrlClosenessGaugeBase03;
	public GameObject ctrlCheBelt01CtrlInfoCtrlClosenessLabelInfo;
	
	/// <summary>
	/// Belt group 02 has the same twenty-four references as group 01.
	/// </summary>
	public GameObject ctrlCheBelt02CtrlChrImgChr;
	public GameObject ctrlCheBelt02CtrlChrBase;
	public GameObject ctrlCheBelt02CtrlLevelUpAnimation;
	public GameObject ctrlCheBelt02CtrlInfoAnimation;
	public GameObject ctrlCheBelt02CtrlInfoSeason;
	public GameObject ctrlCheBelt02CtrlInfoCtrlNameLabelByname;
	public GameObject ctrlCheBelt02CtrlInfoCtrlNameLabelBynameBase;
	public GameObject ctrlCheBelt02CtrlInfoCtrlNameLabelName;
	public GameObject ctrlCheBelt02CtrlInfoCtrlLevelLabelSMax;
	public GameObject ctrlCheBelt02CtrlInfoCtrlLevelLabelLevelNum;
	public GameObject ctrlCheBelt02CtrlInfoCtrlLevelLabelExp;
	public GameObject ctrlCheBelt02CtrlInfoCtrlLevelGauge;
	public GameObject ctrlCheBelt02CtrlInfoCtrlParamLabelCoNum;
	public GameObject ctrlCheBelt02CtrlInfoCtrlParamLabelAcNum;
	public GameObject ctrlCheBelt02CtrlInfoCtrlParamLabelSrNum;
	public GameObject ctrlCheBelt02CtrlInfoCtrlClosenessLabelSMax;
	public GameObject ctrlCheBelt02CtrlInfoCtrlClosenessLabelClosenessNum;
	public GameObject ctrlCheBelt02CtrlInfoCtrlClosenessGauge01;
	public GameObject ctrlCheBelt02CtrlInfoCtrlClosenessGauge02;
	public GameObject ctrlCheBelt02CtrlInfoCtrlClosenessGauge03;
	public GameObject ctrlCheBelt02CtrlInfoCtrlClosenessGaugeBase01;
	public GameObject ctrlCheBelt02CtrlInfoCtrlClosenessGaugeBase02;
	public GameObject ctrlCheBelt02CtrlInfoCtrlClosenessGaugeBase03;
	public GameObject ctrlCheBelt02CtrlInfoCtrlClosenessLabelInfo;

	/// <summary>
	/// Belt group 03 has the same layout as group 01.
	/// </summary>
	public GameObject ctrlCheBelt03CtrlChrImgChr;
	public GameObject ctrlCheBelt03CtrlChrBase;
	public GameObject ctrlCheBelt03CtrlLevelUpAnimation;
	public GameObject ctrlCheBelt03CtrlInfoAnimation;
	public GameObject ctrlCheBelt03CtrlInfoSeason;
	public GameObject ctrlCheBelt03CtrlInfoCtrlNameLabelByname;
	public GameObject ctrlCheBelt03CtrlInfoCtrlNameLabelBynameBase;
	public GameObject ctrlCheBelt03CtrlInfoCtrlNameLabelName;
	public GameObject ctrlCheBelt03CtrlInfoCtrlLevelLabelSMax;
	public GameObject ctrlCheBelt03CtrlInfoCtrlLevelLabelLevelNum;
	public GameObject ctrlCheBelt03CtrlInfoCtrlLevelLabelExp;
	public GameObject ctrlCheBelt03CtrlInfoCtrlLevelGauge;
	public GameObject ctrlCheBelt03CtrlInfoCtrlParamLabelCoNum;
	public GameObject ctrlCheBelt03CtrlInfoCtrlParamLabelAcNum;
	public GameObject ctrlCheBelt03CtrlInfoCtrlParamLabelSrNum;
	public GameObject ctrlCheBelt03CtrlInfoCtrlClosenessLabelSMax;
	public GameObject ctrlCheBelt03CtrlInfoCtrlClosenessLabelClosenessNum;
	public GameObject ctrlCheBelt03CtrlInfoCtrlClosenessGauge01;
	public GameObject ctrlCheBelt03CtrlInfoCtrlClosenessGauge02;
	public GameObject ctrlCheBelt03CtrlInfoCtrlClosenessGauge03;
	public GameObject ctrlCheBelt03CtrlInfoCtrlClosenessGaugeBase01;
	public GameObject ctrlCheBelt03CtrlInfoCtrlClosenessGaugeBase02;
	public GameObject ctrlCheBelt03CtrlInfoCtrlClosenessGaugeBase03;
	public GameObject ctrlCheBelt03CtrlInfoCtrlClosenessLabelInfo;

	/// <summary>
	/// Belt group 04 has the same layout as group 01.
	/// </summary>
	public GameObject ctrlCheBelt04CtrlChrImgChr;
	public GameObject ctrlCheBelt04CtrlChrBase;
	public GameObject ctrlCheBelt04CtrlLevelUpAnimation;
	public GameObject ctrlCheBelt04CtrlInfoAnimation;
	public GameObject ctrlCheBelt04CtrlInfoSeason;
	public GameObject ctrlCheBelt04CtrlInfoCtrlNameLabelByname;
	public GameObject ctrlCheBelt04CtrlInfoCtrlNameLabelBynameBase;
	public GameObject ctrlCheBelt04CtrlInfoCtrlNameLabelName;
	public GameObject ctrlCheBelt04CtrlInfoCtrlLevelLabelSMax;
	public GameObject ctrlCheBelt04CtrlInfoCtrlLevelLabelLevelNum;
	public GameObject ctrlCheBelt04CtrlInfoCtrlLevelLabelExp;
	public GameObject ctrlCheBelt04CtrlInfoCtrlLevelGauge;
	public GameObject ctrlCheBelt04CtrlInfoCtrlParamLabelCoNum;
	public GameObject ctrlCheBelt04CtrlInfoCtrlParamLabelAcNum;
	public GameObject ctrlCheBelt04CtrlInfoCtrlParamLabelSrNum;
	public GameObject ctrlCheBelt04CtrlInfoCtrlClosenessLabelSMax;
	public GameObject ctrlCheBelt04CtrlInfoCtrlClosenessLabelClosenessNum;
	public GameObject ctrlCheBelt04CtrlInfoCtrlClosenessGauge01;
	public GameObject ctrlCheBelt04CtrlInfoCtrlClosenessGauge02;
	public GameObject ctrlCheBelt04CtrlInfoCtrlClosenessGauge03;
	public GameObject ctrlCheBelt04CtrlInfoCtrlClosenessGaugeBase01;
	public GameObject ctrlCheBelt04CtrlInfoCtrlClosenessGaugeBase02;
	public GameObject ctrlCheBelt04CtrlInfoCtrlClosenessGaugeBase03;
	public GameObject ctrlCheBelt04CtrlInfoCtrlClosenessLabelInfo;

	/// <summary>
	/// Belt group 05 is the last belt group and has the same layout as group 01.
	/// </summary>
	public GameObject ctrlCheBelt05CtrlChrImgChr;
	public GameObject ctrlCheBelt05CtrlChrBase;
	public GameObject ctrlCheBelt05CtrlLevelUpAnimation;
	public GameObject ctrlCheBelt05CtrlInfoAnimation;
	public GameObject ctrlCheBelt05CtrlInfoSeason;
	public GameObject ctrlCheBelt05CtrlInfoCtrlNameLabelByname;
	public GameObject ctrlCheBelt05CtrlInfoCtrlNameLabelBynameBase;
	public GameObject ctrlCheBelt05CtrlInfoCtrlNameLabelName;
	public GameObject ctrlCheBelt05CtrlInfoCtrlLevelLabelSMax;
	public GameObject ctrlCheBelt05CtrlInfoCtrlLevelLabelLevelNum;
	public GameObject ctrlCheBelt05CtrlInfoCtrlLevelLabelExp;
	public GameObject ctrlCheBelt05CtrlInfoCtrlLevelGauge;
	public GameObject ctrlCheBelt05CtrlInfoCtrlParamLabelCoNum;
	public GameObject ctrlCheBelt05CtrlInfoCtrlParamLabelAcNum;
	public GameObject ctrlCheBelt05CtrlInfoCtrlParamLabelSrNum;
	public GameObject ctrlCheBelt05CtrlInfoCtrlClosenessLabelSMax;
	public GameObject ctrlCheBelt05CtrlInfoCtrlClosenessLabelClosenessNum;
	public GameObject ctrlCheBelt05CtrlInfoCtrlClosenessGauge01;
	public GameObject ctrlCheBelt05CtrlInfoCtrlClosenessGauge02;
	public GameObject ctrlCheBelt05CtrlInfoCtrlClosenessGauge03;
	public GameObject ctrlCheBelt05CtrlInfoCtrlClosenessGaugeBase01;
	public GameObject ctrlCheBelt05CtrlInfoCtrlClosenessGaugeBase02;
	public GameObject ctrlCheBelt05CtrlInfoCtrlClosenessGaugeBase03;
	public GameObject ctrlCheBelt05CtrlInfoCtrlClosenessLabelInfo;
	
	/// <summary>
	/// Three separate master references, kept apart from the info belt references below.
	/// </summary>
	public GameObject ctrlMaster01;
	public GameObject ctrlMaster02;
	public GameObject ctrlMaster03;

	public GameObject ctrlInfoBeltSetAnimation;
	
	/// <summary>
	/// The info belt has three master blocks: the first has a title, the second two character
	/// images, and the third a team name. Each block has its own number label and three icons.
	/// </summary>
	public GameObject ctrlInfoBeltSetCtrlMasterLabelTitle;
	public GameObject ctrlInfoBeltSetCtrlMasterLabelNum;
	public GameObject ctrlInfoBeltSetCtrlMasterImgChr;
	public GameObject ctrlInfoBeltSetCtrlMasterIcon01;
	public GameObject ctrlInfoBeltSetCtrlMasterIcon02;
	public GameObject ctrlInfoBeltSetCtrlMasterIcon03;
	public GameObject ctrlInfoBeltSetCtrl2MasterLabelNum;
	public GameObject ctrlInfoBeltSetCtrl2MasterImgChr01;
	public GameObject ctrlInfoBeltSetCtrl2MasterImgChr02;
	public GameObject ctrlInfoBeltSetCtrl2MasterIcon01;
	public GameObject ctrlInfoBeltSetCtrl2MasterIcon02;
	public GameObject ctrlInfoBeltSetCtrl2MasterIcon03;
	public GameObject ctrlInfoBeltSetCtrl3MasterTeamName;
	public GameObject ctrlInfoBeltSetCtrl3MasterLabelNum;
	public GameObject ctrlInfoBeltSetCtrl3MasterIcon01;
	public GameObject ctrlInfoBeltSetCtrl3MasterIcon02;
	public GameObject ctrlInfoBeltSetCtrl3MasterIcon03;
	/// <summary>
	/// Three mission rows, each with an animation reference and a matching Info label below.
	/// </summary>
	public GameObject ctrlInfoBeltSetCtrlMissionCtrlIcon01Animation;
	public GameObject ctrlInfoBeltSetCtrlMissionCtrlIcon02Animation;
	public GameObject ctrlInfoBeltSetCtrlMissionCtrlIcon03Animation;
	public GameObject ctrlInfoBeltSetCtrlMissionLabelInfo01;
	public GameObject ctrlInfoBeltSetCtrlMissionLabelInfo02;
	public GameObject ctrlInfoBeltSetCtrlMissionLabelInfo03;
	/// <summary>
	/// Eight drop slots, 01 to 08, each with three references: a container, a number label and an
	/// image.
	/// </summary>
	public GameObject ctrlInfoBeltSetCtrlDropItemDrop01;
	public GameObject ctrlInfoBeltSetCtrlDropItemDrop01LabelNum;
	public GameObject ctrlInfoBeltSetCtrlDropItemDrop01ImgDrop;
	public GameObject ctrlInfoBeltSetCtrlDropItemDrop02;
	public GameObject ctrlInfoBeltSetCtrlDropItemDrop02LabelNum;
	public GameObject ctrlInfoBeltSetCtrlDropItemDrop02ImgDrop;
	public GameObject ctrlInfoBeltSetCtrlDropItemDrop03;
	public GameObject ctrlInfoBeltSetCtrlDropItemDrop03LabelNum;
	public GameObject ctrlInfoBeltSetCtrlDropItemDrop03ImgDrop;
	public GameObject ctrlInfoBeltSetCtrlDropItemDrop04;
	public GameObject ctrlInfoBeltSetCtrlDropItemDrop04LabelNum;
	public GameObject ctrlInfoBeltSetCtrlDropItemDrop04ImgDrop;
	public GameObject ctrlInfoBeltSetCtrlDropItemDrop05;
	public GameObject ctrlInfoBeltSetCtrlDropItemDrop05LabelNum;
	public GameObject ctrlInfoBeltSetCtrlDropItemDrop05ImgDrop;
	public GameObject ctrlInfoBeltSetCtrlDropItemDrop06;
	public GameObject ctrlInfoBeltSetCtrlDropItemDrop06LabelNum;
	public GameObject ctrlInfoBeltSetCtrlDropItemDrop06ImgDrop;
	public GameObject ctrlInfoBeltSetCtrlDropItemDrop07;
	public GameObject ctrlInfoBeltSetCtrlDropItemDrop07LabelNum;
	public GameObject ctrlInfoBeltSetCtrlDropItemDrop07ImgDrop;
	public GameObject ctrlInfoBeltSetCtrlDropItemDrop08;
	public GameObject ctrlInfoBeltSetCtrlDropItemDrop08LabelNum;
	public GameObject ctrlInfoBeltSetCtrlDropItemDrop08ImgDrop;

	//=========================================================================
	private void Awake()
	{
		// An instance created while another is registered keeps its fields, but static access
		// cannot reach it.
		if( instance == null )
		{
			instance = this;
		}
	}
}
