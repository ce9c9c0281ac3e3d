/*
 * Base for buttons. Reset fills the serialized references (root, collider, sprite, label and
 * colour containers) from the hierarchy. SetGreyedOut shows the grey-out state by switching every
 * colour container between index 0 and 1, and EnableCollider controls whether the button can be
 * clicked. Enable and Disable set both together. Subclasses supply the click sound by overriding
 * playSound.
 */
using PrideRia;
using UnityEngine;

/// <summary>
/// ボタン全般が継承するクラス
/// </summary>
public abstract class CommonButtonBase : MonoAutoHierarchy
{
	/// <summary>
	/// Colour indices for the normal and greyed-out looks; SetGreyedOut writes the same values as
	/// literals 0 and 1.
	/// </summary>
	protected const int OnColorIndex = 0;

	protected const int OffColorIndex = 1;

	[UnityEngine.Serialization.FormerlySerializedAsAttribute("m_root")]
	[SerializeField]
	protected GameObject m_root;

	[UnityEngine.Serialization.FormerlySerializedAsAttribute("m_collider")]
	[SerializeField]
	protected BoxCollider m_collider;

	[UnityEngine.Serialization.FormerlySerializedAsAttribute("m_sprite")]
	[SerializeField]
	protected UISprite m_sprite;

	[UnityEngine.Serialization.FormerlySerializedAsAttribute("m_label")]
	[SerializeField]
	protected UILabel m_label;

	[UnityEngine.Serialization.FormerlySerializedAsAttribute("m_labelCC")]
	[SerializeField]
	protected UILabelColorContainer m_labelCC;

	[UnityEngine.Serialization.FormerlySerializedAsAttribute("m_widgetCC")]
	[SerializeField]
	protected WidgetColorContainer[] m_widgetCC;

	[UnityEngine.Serialization.FormerlySerializedAsAttribute("m_labelCCMaster")]
	[SerializeField]
	protected UILabelColorContainerMaster m_labelCCMaster;

	[UnityEngine.Serialization.FormerlySerializedAsAttribute("m_widgetCCMaster")]
	[SerializeField]
	protected WidgetColorContainerMaster[] m_widgetCCMaster;

	protected bool m_isGreyedOut;

	/// <summary>
	/// Looks for the sprite named "Base" under "Ctrl_Btn"; the root defaults to this GameObject.
	/// </summary>
	protected override void Reset()
	{
		base.Reset();
		this.setHierarchy<UISprite>("Ctrl_Btn", out m_sprite, "Base", true);
		this.setHierarchy<BoxCollider>(out m_collider);
		this.setHierarchy<UILabel>(out m_label);
		this.setHierarchy<UILabelColorContainer>(out m_labelCC);
		this.setHierarchyArray<WidgetColorContainer>(out m_widgetCC);
		this.setHierarchy<UILabelColorContainerMaster>(out m_labelCCMaster);
		this.setHierarchyArray<WidgetColorContainerMaster>(out m_widgetCCMaster);
		m_root = base.gameObject;
	}

	/// <summary>
	/// Reads the label with no null check, unlike SetLabel.
	/// </summary>
	public string Text
	{
		get
		{
			return m_label.text;
		}
	}

	/// <summary>
	/// Uses activeSelf, so it reports true even while a parent is inactive.
	/// </summary>
	public bool IsActive
	{
		get
		{
			return m_root.activeSelf;
		}
	}

	/// <summary>
	/// Reflects the last SetGreyedOut call and can differ from CommonButton.CurrentState, which
	/// reads the colour containers.
	/// </summary>
	public bool IsGreyedOut
	{
		get
		{
			return m_isGreyedOut;
		}
	}

	public bool IsCollider
	{
		get
		{
			return m_collider.enabled;
		}
	}

	public BoxCollider Collider
	{
		get
		{
			return m_collider;
		}
	}

	public virtual void Enable()
	{
		SetGreyedOut(false);
		EnableCollider(true);
	}

	public virtual void Disable()
	{
		SetGreyedOut(true);
		EnableCollider(false);
	}

	/// <summary>
	/// Each container is null-checked on its own, and null array entries are skipped. Every
	/// container gets the index set before ApplyColor, so containers that are missing do not block
	/// the others.
	/// </summary>
	public virtual void SetGreyedOut(bool isGreyedOut)
	{
		m_isGreyedOut = isGreyedOut;
		int applyColor = isGreyedOut ? 1 : 0;
		if (m_labelCC != null)
		{
			m_labelCC.ApplyColorIndex = applyColor;
			m_labelCC.ApplyColor();
		}
		if (m_labelCCMaster != null)
		{
			m_labelCCMaster.ApplyColorIndex = applyColor;
			m_labelCCMaster.ApplyColor();
		}
		if (m_widgetCC != null)
		{
			int num = m_widgetCC.Length;
			for (int i = 0; i < num; i++)
			{
				WidgetColorContainer widgetColorContainer = m_widgetCC[i];
				if (widgetColorContainer != null)
				{
					widgetColorContainer.ApplyColorIndex = applyColor;
					widgetColorContainer.ApplyColor();
				}
			}
		}
		if (m_widgetCCMaster != null)
		{
			int num2 = m_widgetCCMaster.Length;
			for (int j = 0; j < num2; j++)
			{
				WidgetColorContainerMaster widgetColorContainerMaster = m_widgetCCMaster[j];
				if (widgetColorContainerMaster != null)
				{
					widgetColorContainerMaster.ApplyColorIndex = applyColor;
					widgetColorContainerMaster.ApplyColor();
				}
			}
		}
	}

	/// <summary>
	/// Does nothing when there is no collider, whereas IsCollider and Collider access it directly.
	/// </summary>
	public void EnableCollider(bool enabled)
	{
		if (m_collider != null)
		{
			m_collider.enabled = enabled;
		}
	}

	public void SetLabel(string text)
	{
		if (!(m_label == null))
		{
			Sys.GetFixedString(m_label);
			m_label.text = text;
		}
	}

	/// <summary>
	/// Writes the string Sys.GetFixedString builds from the label and args, while SetLabel writes
	/// the given text verbatim.
	/// </summary>
	public void SetFixedString(params object[] args)
	{
		if (!(m_label == null))
		{
			m_label.text = Sys.GetFixedString(m_label, args);
		}
	}

	public void SetSprite(string spriteName)
	{
		if (m_sprite != null)
		{
			m_sprite.spriteName = spriteName;
		}
	}

	/// <summary>
	/// Does nothing by default; CommonButton picks a cue by type.
	/// </summary>
	protected virtual void playSound()
	{
	}
}
