/*
 * Sets up a digest background of two sprite layers whose textures load under the "DigestMain" tag.
 * The first layer is always shown. The second is shown only when both its texture path and its
 * alpha-mask path are non-empty, and the mask then goes into the material's "_AlphaTex" slot.
 * Otherwise the second layer is hidden and nothing is loaded for it.
 */
using System;
using UnityEngine;
using PrideRia;
using TextFx;

public class DigestBg : MonoBehaviour
{
	//----------------------------------------
	//! @biref : onAwakeToInitialize
	//!
	//! @param bg01Path
	//! @param bg02Path
	//! @param bg02MaskPath
	//----------------------------------------
	public void OnAwake(string bg01Path_, string bg02Path_, string bg02MaskPath_)
	{
        m_bg01.SetActive(true);
		// bg01
        m_bg01.SetTexture(AppResourceManager.Load<Texture>(bg01Path_, "DigestMain"));
        // Both paths must be non-empty; if either is empty, bg02 stays hidden and neither file is
        // loaded. A null path would throw here rather than hide the layer.
        if (bg02Path_.Length > 0 && bg02MaskPath_.Length > 0)
        {
            m_bg02.SetActive(true);

            // bg02
            m_bg02.SetTexture(AppResourceManager.Load<Texture>(bg02Path_, "DigestMain"));

            // alphaMask
            m_bg02.SetAlphaTexture(AppResourceManager.Load<Texture>(bg02MaskPath_, "DigestMain"));
        }
        else
        {
            m_bg02.SetActive(false);
        }
	}

    //! @brief : CtrlBg
    [System.Serializable]
    public class CtrlBg
    {
        [SerializeField] private GameObject m_gameobject;
        [SerializeField] private SpriteTexture m_spriteTexture;
        [SerializeField] private SpriteRenderer m_spriteRenderer;

        public void SetActive(bool enable)
        {
            m_gameobject.SetActive(enable);
        }

        public void SetTexture(Texture texture)
        {
            m_spriteTexture.Texture = texture;
        }

        public void SetAlphaTexture(Texture texture)
        {
            // Reading Renderer.material gives this renderer its own material instance, so setting
            // the mask does not change other renderers that share the material.
            m_spriteRenderer.material.SetTexture("_AlphaTex", texture);
        }
    }

    [SerializeField] private CtrlBg m_bg01;
    [SerializeField] private CtrlBg m_bg02;
} // DigestBg
