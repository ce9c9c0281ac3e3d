/*
 * Data asset stored at AssetPath that holds the tutorial tables. Cursor entries pair an anchor id
 * with spot and cursor animation names. Navigation entries carry a restoring number, an index id
 * and a list of face, cue and text lines. Scene entries pair a restoring number with a screen id.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class TutorialMainInfoScriptableObject : ScriptableObject
{
  public const string AssetPath = "ScriptableObject/Tutorial/TutorialMainInfo.asset";
  public const int VoiceNone = -1;
  public List<TutorialMainInfoScriptableObject.CursorData> cursors;
  public List<TutorialMainInfoScriptableObject.NaviData> navis;
  public List<TutorialMainInfoScriptableObject.SceneData> scenes;

  [Serializable]
  public class CursorData
  {
    public int anchorId;
    public string animeNameSpot;
    public string animeNameCursor;
  }

  [Serializable]
  public class Navi
  {
    public int faceId;
    public int cueId;
    public string text;
  }

  [Serializable]
  public class NaviData
  {
    public int restoringNumber;
    public int indexId;
    public List<TutorialMainInfoScriptableObject.Navi> navis;
  }

  [Serializable]
  public class SceneData
  {
    public int restoringNumber;
    public ulong screenId;
  }
}
