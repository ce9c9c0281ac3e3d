/*
 * Shows the title and music credits for one performance on five labels. The title comes from
 * master data for the given program and performance. The song name and credits come from fixed
 * strings, keyed by the "music" and "musicDetail" entries in the digest scene's basic data list.
 * OnAwake therefore needs both entries present, with mArg1 values that parse as integers.
 */
using Comm.Core.Api.GenericObjects.Master.MProgramPerformance;
using UnityEngine;
using PrideRia;

public class DigestBInfo : MonoBehaviour
{
	//----------------------------------------
	//! @biref : onAwakeToInitialize
	//!
	//! @param programId_
	//! @param performanceId_
	//----------------------------------------
	public void OnAwake(int programId_, int performanceId_)
	{
        MProgramPerformanceObject MProgramPerformanceObject_ = SysMaster.GetProgramPerformanceObject(programId_, performanceId_);
        m_labelTitle.SetLabel(FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.D_Performance, MProgramPerformanceObject_.performance_name_id));
        // int.Parse throws if the "music" entry's mArg1 is not a whole number, so the entry must
        // hold a numeric string id.
        m_labelSongInfo.SetLabel(FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.D_Music, int.Parse(AppScene<AppSceneDigestMain>.Instance.digestBasicDataList["music"].mArg1)));
        string musicDetailString = FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.D_MusicDetail, int.Parse(AppScene<AppSceneDigestMain>.Instance.digestBasicDataList["musicDetail"].mArg1));
        // The detail text is one newline-separated block, and indices 8, 10 and 12 pick the
        // lyrics, composition and arrangement lines, so the string must have at least 13 lines or
        // indexing throws.
        string[] musicDetailStringSplit = musicDetailString.Split(new char[] { '\n' });
        m_labelLyricsInfo.SetLabel(musicDetailStringSplit[8]);
        m_labelCompositionInfo.SetLabel(musicDetailStringSplit[10]);
        m_labelArrangementInfo.SetLabel(musicDetailStringSplit[12]);
	}

    //! @brief : Label
    [System.Serializable]
    public class Label
    {
        /// <summary>
        /// Inspector-assigned NGUI label; SetLabel only replaces its text.
        /// </summary>
        [SerializeField] private UILabel m_label;
        public void SetLabel(string text)
        {
            m_label.text = text;
        }
    }
    [SerializeField] Label m_labelTitle;
    [SerializeField] Label m_labelSongInfo;
    [SerializeField] Label m_labelLyricsInfo;
    [SerializeField] Label m_labelCompositionInfo;
    [SerializeField] Label m_labelArrangementInfo;
} // DigestBInfo
