/*
 * Swaps the texture on a CharactorSdScript while the event runs and can restore the previous one
 * afterwards. OnTrigger turns the one-based m_idx into the zero-based idx and backs up the owner's
 * current texture. It then finds a script (the owner's component, otherwise the manager's by idx)
 * and a texture (m_texture, otherwise the manager's by idx). The texture is applied only when both
 * are found. OnFinish restores the backup when m_finishDefault is set and a backup exists.
 */
using UnityEngine;

namespace Flux
{
    [System.Serializable]
    public class FTextureChrSdData
    {
        public int					m_idx = 1;
        public Texture				m_texture;
		public bool					m_finishDefault = false;
    }

    /// <summary>
    /// Change CharactorSd Texture
    /// </summary>
    [FEventAttribute("Original/Texture/ChrSd")]
    public class FTextureChrSdEvent : FEvent
    {
        [SerializeField]
        private FTextureChrSdData m_data = new FTextureChrSdData();

		private CharactorSdScript script = null;
		private Texture defaultTexture = null;

		private Texture texture = null;
		/// <summary>
		/// Zero-based, set in OnTrigger as m_idx - 1, so m_idx 1 gives 0.
		/// </summary>
		private int idx = 0;


		public override string Text 
		{
			get{
				// For example, m_idx 2 with a texture named "Tex" gives "2 : Tex". With no
				// texture, it gives "2 ".
				string tx = m_data.m_idx.ToString() + " " + (m_data.m_texture!=null ? ": " + m_data.m_texture.name : string.Empty );
				return tx; 
			}
			set{}
		}

        protected override void OnInit()
        {
        }

		private CharactorSdScript getCharactorSdScript()
		{
			// The manager lookup is used only when the owner lacks the component. It returns null
			// if no manager exists either.
			CharactorSdScript scp = Owner.GetComponent<CharactorSdScript>();
			if( scp == null )
			{
				if( MonoSingleton<FluxManager>.Instance != null )
				{
					return MonoSingleton<FluxManager>.Instance.GetChrSdScript(idx);
				}
			}
			return scp;
		}

		/// <summary>
		/// Get texture
		/// </summary>
		/// <returns>The texture.</returns>
		private Texture getTexture()
		{
			// use texture if specified
			if (m_data.m_texture != null)
			{
				return m_data.m_texture;
			}
			// texture not specified, try using manager
			else
			{
				if( MonoSingleton<FluxManager>.Instance != null )
				{
					return MonoSingleton<FluxManager>.Instance.GetTexture(idx);
				}
			}

			return null;
		}

		/// <summary>
		/// Backup default Texture if any
		/// </summary>
		private void setDefaultTexture()
		{
			// The backup comes only from the owner's own component. When the script comes from the
			// manager, defaultTexture keeps whatever an earlier trigger stored.
			CharactorSdScript scp = Owner.gameObject.GetComponent<CharactorSdScript>();
			if (scp != null)
			{
				defaultTexture = scp.GetTexture();
			}
		}

        protected override void OnTrigger(float timeSinceTrigger)
        {
			idx = m_data.m_idx - 1;
			setDefaultTexture();

			// get charactorScript
			script = getCharactorSdScript();
			// texture
			texture = getTexture();
			if( script != null && texture != null )
			{
	    		script.SetTexture(texture);
			}
        }
			
        protected override void OnFinish()
        {
			if( m_data.m_finishDefault && defaultTexture != null )
			{
				// Looks the script up again using the idx from the most recent OnTrigger.
				script = getCharactorSdScript();
				if( script != null )
				{
					script.SetTexture(defaultTexture);
				}
			}
        }

        protected override void OnStop()
        {
        }
    }
}
