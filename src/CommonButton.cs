/*
 * Button that plays a sound cue chosen by its type and passes each click to handlers, which
 * receive the current grey-out state. It can also run a cooldown after a click: once SetTimer has
 * created the Procedure that Update ticks, the click handler greys the button out and disables its
 * collider. countUp then restores both when the time limit passes.
 */
using UnityEngine;

/// <summary>
/// 汎用コモンボタン
/// </summary>
public class CommonButton : CommonButtonBase
{
	public enum Type
	{
		None = -1,
		Positive,
		Negative,
		Middle
	}

	public enum State
	{
		NonGreyedOut,
		GreyedOut
	}

	[UnityEngine.Serialization.FormerlySerializedAsAttribute("m_type")]
	[SerializeField]
	protected Type m_type;

	protected System.Action<State> onPress;

	private float m_limitTime;

	private float m_tempTime;

	private Procedure m_proc;

	protected override void Reset()
	{
		base.Reset();
	}

	/// <summary>
	/// Returns the listener's current onClick, which SetDelegate installs.
	/// </summary>
	public UIEventListener.VoidDelegate CallBack
	{
		get
		{
			return UIEventListener.Get(m_collider.gameObject).onClick;
		}
	}

	/// <summary>
	/// The state is read from the first widget colour container rather than from m_isGreyedOut;
	/// index 1 is the grey colour.
	/// </summary>
	public State CurrentState
	{
		get
		{
			if (m_widgetCC != null && m_widgetCC.Length > 0 && m_widgetCC[0].ApplyColorIndex == 1)
			{
				return State.GreyedOut;
			}
			return State.NonGreyedOut;
		}
	}

	/// <summary>
	/// Replaces any earlier onClick. Handlers run first, and the cooldown starts only if SetTimer
	/// was called and the state is still NonGreyedOut after the handlers have run.
	/// </summary>
	public void SetDelegate(System.Action<State> onPress)
	{
		if (m_collider == null)
		{
			return;
		}
		this.onPress = onPress;
		UIEventListener.Get(m_collider.gameObject).onClick = delegate
		{
			playSound();
			if (this.onPress != null)
			{
				this.onPress(CurrentState);
			}
			if (m_proc != null && CurrentState == State.NonGreyedOut)
			{
				EnableCollider(false);
				SetGreyedOut(true);
				startTimer();
			}
		};
	}

	/// <summary>
	/// Appends to onPress, which the click handler reads at click time; clicks reach it only after
	/// SetDelegate has installed that handler.
	/// </summary>
	public void AddDelegate(System.Action<State> onPress)
	{
		if (!(m_collider == null))
		{
			this.onPress = (System.Action<State>)System.Delegate.Combine(this.onPress, onPress);
		}
	}

	/// <summary>
	/// Type.None plays nothing.
	/// </summary>
	protected override void playSound()
	{
		switch (m_type)
		{
		case Type.Positive:
			MonoSingleton<AppBasicCueSheet>.Instance.OkPlay();
			break;
		case Type.Negative:
			MonoSingleton<AppBasicCueSheet>.Instance.ClosePlay();
			break;
		case Type.Middle:
			MonoSingleton<AppBasicCueSheet>.Instance.ClickPlay();
			break;
		}
	}

	/// <summary>
	/// Calling this again keeps the same Procedure and only changes the limit.
	/// </summary>
	public void SetTimer(float time)
	{
		if (m_proc == null)
		{
			m_proc = new Procedure();
		}
		m_limitTime = time;
	}

	private void startTimer()
	{
		m_tempTime = 0f;
		m_proc.Func = countUp;
	}

	private void Update()
	{
		if (m_proc != null)
		{
			m_proc.Update();
		}
	}

	/// <summary>
	/// The time must strictly exceed the limit: with a limit of 1.5, the button stays disabled
	/// until the accumulated deltaTime passes 1.5. Clearing Func then stops the counting.
	/// </summary>
	private void countUp()
	{
		m_tempTime += AppTime.deltaTime;
		if (m_tempTime > m_limitTime)
		{
			EnableCollider(true);
			SetGreyedOut(false);
			m_proc.Func = null;
		}
	}
}
