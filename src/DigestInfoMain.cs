/*
 * Holds the title label and four song credit labels: song, lyrics, composition and arrangement.
 */
using UnityEngine;

public class DigestInfoMain : MonoBehaviour {

  public UILabel labelTitle;
  public UILabel labelSongInfo;
  public UILabel labelLyricsInfo;
  public UILabel labelCompositionInfo;
  public UILabel labelArrangementInfo;
}
