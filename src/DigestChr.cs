/*
 * Sets one character image, mirrored onto a shadow texture. OnAwake builds the path with
 * SysPath.GetCard20 and loads under "DigestMain". SetTexture builds a path inline and loads under
 * "DigestMainFluxManager". Both end in ChrTexture, which puts the same texture on the image and
 * its shadow.
 */
using UnityEngine;

public class DigestChr : MonoBehaviour
{
	//----------------------------------------
	//! @biref : onAwakeToInitialize
	//!
	//! @param cardId
	//----------------------------------------
	public void OnAwake(int cardId_)
	{
		Texture Texture_ = AppResourceManager.Load<Texture>(SysPath.GetCard20(cardId_), "DigestMain");
		m_chrTexture.SetTexture(Texture_);
	}

    public void SetTexture(int cardId_)
    {
        // {0:000} pads the id to at least three digits: 7 gives "Img/Chr20/Chr20_007_001.png",
        // while 1234 stays "Chr20_1234_001.png".
        Texture Texture_ = AppResourceManager.Load<Texture>("Img/Chr20/" + string.Format("Chr20_{0:000}_001.png", cardId_), "DigestMainFluxManager");
        m_chrTexture.SetTexture(Texture_);
    }

    //! @brief : ChrTexture
    [System.Serializable]
    public class ChrTexture
    {
        [SerializeField] private UITexture m_imgChr;
        [SerializeField] private UITexture m_imgChrShadow;
        public void SetTexture(Texture texture_)
        {
            m_imgChr.mainTexture = texture_;
            m_imgChrShadow.mainTexture = texture_;
        }
    }
    [SerializeField] private ChrTexture m_chrTexture;
} // DigestChr
