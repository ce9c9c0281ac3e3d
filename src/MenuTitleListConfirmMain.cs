/*
 * Serialized holder for a title confirm panel. It sets the image, name, reward and how-to labels,
 * and it exposes main, sub and get buttons that callers enable, disable or bind to click handlers.
 */
using System;
using UnityEngine;
using Comm.Core.Api.GenericObjects.Others;
using PrideRia;

public class MenuTitleListConfirmMain : MonoBehaviour
{
	[SerializeField]
	private UI m_ui;

	public UI.BtnInfo BtnMain { get { return m_ui.main; } }
	public UI.BtnInfo BtnSub { get { return m_ui.sub; } }
	public UI.BtnInfo BtnGet { get { return m_ui.get; } }

	public void SetTexture(Texture tex_)
	{
		m_ui.img.mainTexture = tex_;
	}

	public void SetTitle(string title_)
	{
		m_ui.imgName.text = title_;
	}

	public void SetReward(string reward_)
	{
		Sys.GetFixedString(m_ui.reward);
		m_ui.reward.text = reward_;
	}

	public void SetHowto(string howto_)
	{
		Sys.GetFixedString(m_ui.howto);
		m_ui.howto.text = howto_;
	}

	/// <summary>UI.</summary>
	[Serializable]
	public class UI
	{
		public UITexture img;
		public UILabel imgName;
		public UILabel reward;
		public UILabel howto;
		public BtnInfo get;
		public BtnInfo main;
		public BtnInfo sub;

		[Serializable]
		public class BtnInfo
		{
			public GameObject btn;
			public UILabel label;
			public UISprite sprite;
			public UILabelColorContainer labelColor;
			public WidgetColorContainer spriteColor;
			public BoxCollider collider;

			/// <summary>
			/// Colour index 0 with the collider on is the active look; Disable switches to index 1
			/// and turns the collider off.
			/// </summary>
			public void Enable()
			{
				labelColor.ApplyColorIndex = 0;
				spriteColor.ApplyColorIndex = 0;
				collider.enabled = true;
			}

			public void Disable()
			{
				labelColor.ApplyColorIndex = 1;
				spriteColor.ApplyColorIndex = 1;
				collider.enabled = false;
			}

			public void AddEventClick(System.Action process_)
			{
				// Assigns the handler rather than adding it, so each call replaces the previous
				// one; the OK sound plays before process_ runs.
				UIEventListener.Get(btn).onClick = (GameObject go) =>
				{
					MonoSingleton<AppBasicCueSheet>.Instance.OkPlay();
					process_();
				};
			}
		}
	}
}
