/*
 * Exposes one UITexture reference, logo, for other components to assign or read.
 */
using UnityEngine;

public class DigestLogoMain : MonoBehaviour 
{
	//*********************************************************
	//  public variables.
	//*********************************************************
	public UITexture logo;
}
