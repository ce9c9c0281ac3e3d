/*
 * Vibrates the handheld device when the platform reports vibration support; otherwise it does
 * nothing.
 */
using UnityEngine;

public class StoryCommandVibrate : StoryCommandBase {

	public StoryCommandVibrate(StoryScenarioData data) : base(data) { }

	public override void DoCommand() {
		if (SystemInfo.supportsVibration) {
			Handheld.Vibrate ();
		} else {
		}
	}
}
