/*
 * Holds the common SE cue sheet and plays its four fixed cues by name. CreateCueSheet must run
 * first, and until it yields a sheet, play and SetVolume do nothing.
 */
using UnityEngine;

/*
 * 共通キューシート.
 */
public class AppBasicCueSheet : MonoSingleton<AppBasicCueSheet>
{
    AppCueSheet m_cueSheet;

    public void CreateCueSheet()
    {
        // Null when the sheet's .acb file is not present locally.
        m_cueSheet = AppCueSheetManager.Instance.addCueSheetList(AppSound.BasicSeCueSheetName, false, AppSound.BasicSeCueSheetPath);
    }

    /*
   * クリック音.
   */
    public void ClickPlay()
    {
        play("1");
    }

    /*
	 * OK音.
	 */
    public void OkPlay()
    {
        play("2");
    }

    /*
	 * Close音.
	 */
    public void ClosePlay()
    {
        play("3");
    }

    /*
	 * タブ音.
	 */
    public void TabPlay()
    {
        play("4");
    }

    public void SetVolume(float volume)
    {
        if (m_cueSheet != null)
        {
            m_cueSheet.volume(volume);
        }
    }

    void play(string cueName)
    {
        if (m_cueSheet != null)
        {
            m_cueSheet.playSe(cueName);
        }
    }
}
