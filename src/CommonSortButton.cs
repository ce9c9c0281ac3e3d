/*
 * A selectable button whose state is read back from colours, not stored. Label colour index 2
 * means greyed out, 1 means selected and anything else unselected. The sprite name carries
 * selection separately, so greying can be undone. Clicks play the click cue and pass CurrentState
 * to the registered callback.
 */
using System;
using PrideRia;

public class CommonSortButton : CommonButtonBase
{
	public enum State
	{
		SelectOn,
		SelectOff,
		GreyedOut
	}

	private const string SelectOffSpriteName = "SortSelBtn_0";

	private const string SelectOnSpriteName = "SortSelBtn_1";

	private const int Label_SelectOffColorIndex = 0;

	private const int Label_SelectOnColorIndex = 1;

	private const int Label_GreyedOutColorIndex = 2;

	private const int Sprite_NonGreyedOutColorIndex = 0;

	private const int Sprite_GreyedOutColorIndex = 1;

	private Action<State> onPress;

	protected override void Reset()
	{
		base.Reset();
	}

	public State CurrentState
	{
		get
		{
			// Greyed out wins over selected. With no label colour container, the state is always
			// SelectOff.
			if (m_labelCC != null && m_labelCC.ApplyColorIndex == 2)
			{
				return State.GreyedOut;
			}
			if (m_labelCC != null && m_labelCC.ApplyColorIndex == 1)
			{
				return State.SelectOn;
			}
			return State.SelectOff;
		}
	}

	public virtual int Value { get; set; }

	public override void SetGreyedOut(bool isGreyedOut)
	{
		if (isGreyedOut)
		{
			// Greying sets every widget colour to index 1 but leaves the sprite name alone, so the
			// selection survives underneath.
			m_labelCC.ApplyColorIndex = 2;
			if (m_widgetCC != null)
			{
				int i = 0;
				for (int num = m_widgetCC.Length; i < num; i++)
				{
					WidgetColorContainer obj = m_widgetCC[i];
					obj.ApplyColorIndex = 1;
				}
			}
			return;
		}
		// Ungreying restores the label index from the sprite name and resets widget colours to
		// index 0.
		bool flag = m_sprite.spriteName == "SortSelBtn_1";
		m_labelCC.ApplyColorIndex = ((!flag) ? 0 : 1);
		if (m_widgetCC != null)
		{
			int j = 0;
			for (int num2 = m_widgetCC.Length; j < num2; j++)
			{
				WidgetColorContainer obj = m_widgetCC[j];
				obj.ApplyColorIndex = 0;
			}
		}
	}

	public void EnableButtonColor(bool enabled)
	{
		if (m_sprite != null)
		{
			m_sprite.spriteName = ((!enabled) ? "SortSelBtn_0" : "SortSelBtn_1");
		}
		if (m_labelCC != null)
		{
			m_labelCC.ApplyColorIndex = ((!enabled) ? 0 : 1);
		}
	}

	public virtual void SetDelegate(Action<State> onPress)
	{
		if (!(m_collider == null))
		{
			// SetDelegate replaces any earlier callbacks and reinstalls the click listener.
			this.onPress = onPress;
			UIEventListener.Get(m_collider.gameObject).onClick = delegate
			{
				MonoSingleton<AppBasicCueSheet>.Instance.ClickPlay();
				if (this.onPress != null)
				{
					this.onPress(CurrentState);
				}
			};
		}
	}

	public virtual void AddDelegate(Action<State> onPress)
	{
		if (!(m_collider == null))
		{
			// Appends to the current callback but installs no listener, so an added callback fires
			// only once SetDelegate has set the listener.
			this.onPress = (Action<State>)Delegate.Combine(this.onPress, onPress);
		}
	}
}
