// Stands in for TextFx (TextFxNGUI, its animation manager, the legacy EffectManager): the text is shown as set, with no letter animation.
using System;
using UnityEngine;

namespace TextFx
{
	public class TextFxNGUI : UILabel
	{
		public bool autoUpdate = true;
		/// <summary>Called after the next mesh rebuild, the one a text change brings.</summary>
		public Action OnMeshUpdateCall;
		public TextFxAnimationManager AnimationManager { get; } = new TextFxAnimationManager();
		bool m_dirty;

		public void SetText(string text)
		{
			this.text = text;
			m_dirty = true;
		}

		void LateUpdate()
		{
			if (!m_dirty)
				return;
			m_dirty = false;
			OnMeshUpdateCall?.Invoke();
		}
	}

	public class TextFxAnimationManager
	{
		public bool Paused { get; set; }

		public void PlayAnimation(float delay, int animationIndex) => Paused = false;
		public void ResetAnimation() { }
		public void UpdateAnimation(float deltaTime) { }
	}

	public class EffectManager : MonoBehaviour
	{
	}
}
