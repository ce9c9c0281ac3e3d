/*
 * Holds the indicator object and image texture of one banner entry.
 */
using UnityEngine;
using PrideRia;
using Comm.Core.Api.GenericObjects.Master;
using static App;

public class MypageBennerItem : MonoBehaviour 
{
	public GameObject indicator; // dotのスクリーン座標
	public UITexture  imgBnr;    // バナー画像
}
