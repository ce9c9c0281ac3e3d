/*
 * Wraps a TextFx label's animation manager so narration can be played, reset, paused, resumed or
 * stepped by hand.
 */
using UnityEngine;

//ナレーション演出に使う.
public class NarrationScript : MonoBehaviour {

	public Animator ctrlNarrationAnimator;
	public TextFx.TextFxNGUI NarrationLabelFxText;

	public void Pause()
	{
		// Each call returns silently when no label is assigned.
		if (NarrationLabelFxText == null)
		{
			return;
		}

		// Paused is only written when it would change.
		if (!NarrationLabelFxText.AnimationManager.Paused)
		{
			NarrationLabelFxText.AnimationManager.Paused = true;
		}
	}

	public void Resume()
	{
		if (NarrationLabelFxText == null)
		{
			return;
		}
		
		if (NarrationLabelFxText.AnimationManager.Paused)
		{
			NarrationLabelFxText.AnimationManager.Paused = false;
		}
	}
	
	public void PlayAnimation()
	{
		if (NarrationLabelFxText == null)
		{
			return;
		}
		
		NarrationLabelFxText.AnimationManager.PlayAnimation(0f, 0); 
	}
	
	public void ResetAnimation()
	{
		if (NarrationLabelFxText == null)
		{
			return;
		}
		
		NarrationLabelFxText.AnimationManager.ResetAnimation();
	}

	public void UpdateAnimation(float deltaTime_)
	{
		// Advances the text animation by the given time step.
		NarrationLabelFxText.AnimationManager.UpdateAnimation(deltaTime_);
	}
}
