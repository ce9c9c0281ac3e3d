/*
 * A tab button whose on/off state lives only in its base sprite's name, "TabBtn_1" for on and
 * "TabBtn_0" for off. EnableTabColor writes that name, and CurrentState and GetIsTabSelect read it
 * back. SetDelegate installs a click handler once; that handler plays the tab cue and passes
 * CurrentState to every callback registered so far.
 */
using System;
using UnityEngine;
using UnityEngine.Serialization;

public class CommonDialogTabButton : MonoAutoHierarchy
{
	public enum State
	{
		On,
		Off
	}

	private const string Tab_OnSpriteName = "TabBtn_1";

	private const string Tab_OffSpriteName = "TabBtn_0";

	[FormerlySerializedAs("m_collider")]
	[SerializeField]
	protected BoxCollider m_collider;

	[FormerlySerializedAs("m_sprite")]
	[SerializeField]
	protected UISprite m_sprite;

	[FormerlySerializedAs("m_label")]
	[SerializeField]
	protected UILabel m_label;

	private Action<State> onPress;

	private bool m_isInitializedOnPress;

	protected override void Reset()
	{
		setHierarchy<UISprite>(out m_sprite, "Base", true);
		setHierarchy(out m_collider);
		setHierarchy(out m_label);
	}

	public State CurrentState
	{
		get
		{
			// Any other sprite name triggers an assert and is then treated as Off.
			if (m_sprite.spriteName == "TabBtn_1")
			{
				return State.On;
			}
			if (m_sprite.spriteName == "TabBtn_0")
			{
				return State.Off;
			}
			App.Assert("[CommonDialogTabButton]予期しない分岐です. :" + m_sprite.spriteName);
			return State.Off;
		}
	}

	public void EnableTabColor(bool enabled)
	{
		if (m_sprite != null)
		{
			m_sprite.spriteName = ((!enabled) ? "TabBtn_0" : "TabBtn_1");
		}
	}

	public void SetDelegate(Action<State> onPress)
	{
		// Without a collider, nothing is registered at all.
		if (!(m_collider == null))
		{
			// The click listener is installed only on the first call. Later calls just append
			// callbacks with Delegate.Combine, so handlers accumulate instead of replacing each
			// other.
			if (!m_isInitializedOnPress)
			{
				m_isInitializedOnPress = true;
				UIEventListener.Get(m_collider.gameObject).onClick = delegate
				{
					MonoSingleton<AppBasicCueSheet>.Instance.TabPlay();
					if (this.onPress != null)
					{
						this.onPress(CurrentState);
					}
				};
			}
			this.onPress = (Action<State>)Delegate.Combine(this.onPress, onPress);
		}
	}

	public void SetFormatTablabel(string format, params string[] text)
	{
		// The text array becomes the format arguments. For example, "{0}/{1}" with "2" and "5"
		// yields "2/5".
		string text2 = string.Format(format, text);
		m_label.text = text2;
	}

	public void SetTabLabel(string text)
	{
		m_label.text = text;
	}

	public bool GetIsTabSelect()
	{
		if (m_sprite != null)
		{
			return m_sprite.spriteName == "TabBtn_1";
		}
		App.Assert("報酬タブにスプライトがありません " + base.name);
		return false;
	}
}
