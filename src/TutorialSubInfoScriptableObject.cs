/*
 * Serialized data for sub-tutorial dialogs: each GuideData has an id matched to a screen type, an
 * optional UI path and pages pairing an optional image name with text.
 */
using UnityEngine;
using System;
using System.Collections.Generic;


public class TutorialSubInfoScriptableObject : ScriptableObject
{
	public const String AssetPath = "ScriptableObject/Tutorial/TutorialSubInfo.asset";

	[ Serializable ]
	public class Guide
	{
		public String pathImage;
		public String text;
	}
	[ Serializable ]
	public class GuideData
	{
		public Int32 id;
		public String pathUI;
		public List<Guide> guides;
	}




	public List<GuideData> guides;
}
