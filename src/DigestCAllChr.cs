/*
 * Loads five card images, one per slot in argument order, from the paths SysPath.GetCard20 builds
 * for each id, and puts each on an NGUI UITexture.
 */
using UnityEngine;

public class DigestCAllChr : MonoBehaviour
{
	//----------------------------------------
	//! @biref : onAwakeToInitialize
	//!
	//! @param chr01
	//! @param chr02
	//! @param chr03
	//! @param chr04
	//! @param chr05
	//----------------------------------------
	public void OnAwake(int chr01, int chr02, int chr03, int chr04, int chr05)
	{
		// Each slot loads on its own with no check on the id, so every slot always gets whatever
		// texture the load returns.
		m_chr01.SetTexture(AppResourceManager.Load<Texture>(SysPath.GetCard20(chr01), "DigestMain"));
		m_chr02.SetTexture(AppResourceManager.Load<Texture>(SysPath.GetCard20(chr02), "DigestMain"));
		m_chr03.SetTexture(AppResourceManager.Load<Texture>(SysPath.GetCard20(chr03), "DigestMain"));
		m_chr04.SetTexture(AppResourceManager.Load<Texture>(SysPath.GetCard20(chr04), "DigestMain"));
		m_chr05.SetTexture(AppResourceManager.Load<Texture>(SysPath.GetCard20(chr05), "DigestMain"));
	}

    //! @brief : ChrTexture
    [System.Serializable]
    public class ChrTexture
    {
        /// <summary>
        /// Inspector-assigned texture widget; SetTexture swaps its mainTexture.
        /// </summary>
        [SerializeField] UITexture m_imgChr;
        public void SetTexture(Texture texture_)
        {
            m_imgChr.mainTexture = texture_;
        }
    }
    [SerializeField] private ChrTexture m_chr01;
    [SerializeField] private ChrTexture m_chr02;
    [SerializeField] private ChrTexture m_chr03;
    [SerializeField] private ChrTexture m_chr04;
    [SerializeField] private ChrTexture m_chr05;
} // DigestCAllChr
