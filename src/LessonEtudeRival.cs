/*
 * Bundles public references for a rival display: root object, character texture, name label and
 * balloon label.
 */
using Comm.Core.Api.GenericObjects.Master;
using Comm.Core.Api.GenericObjects.User.UItem;
using UnityEngine;

public class LessonEtudeRival : MonoBehaviour {
	//座標.
	public GameObject main;
	//テクスチャー.
	public UITexture imgChr;
	//ライバル名.
	public UILabel rivalName;
	//ふきだしテキスト.
	public UILabel balloonText;
}
