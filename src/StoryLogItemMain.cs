/*
 * Holds the name and text labels and voice button of one log row.
 */
using UnityEngine;

public class StoryLogItemMain : MonoBehaviour {
	
	public UILabel nameUILabel;
	public UILabel textUILabel;

  public GameObject btnVoice;
  public Animator btnVoiceAnimator;
}
