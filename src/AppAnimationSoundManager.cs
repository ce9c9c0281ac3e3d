/*
 * Plays a named cue from a cue sheet. The sheet is loaded through AppCueSheetManager on first use,
 * and the sheets loaded here are remembered so RemoveCueSheet can unload them together. A sheet
 * that was already loaded elsewhere is played but not tracked.
 */
using UnityEngine;
using System.Collections.Generic;


public class AppAnimationSoundManager : MonoSingleton<AppAnimationSoundManager>
{
    AppCueSheet appCueSheet;

    List<AppCueSheet> appCueSheetList = new List<AppCueSheet>();


    public void PlaySe(string cueSheetName,string cueSheetPath, string cueName)
    {
        appCueSheet = AppCueSheetManager.Instance.getCueSheet(cueSheetName);
        if (appCueSheet == null)
        {
            appCueSheet = AppCueSheetManager.Instance.addCueSheetList(cueSheetName, false, cueSheetPath);
            if (appCueSheet != null)
            {
                appCueSheetList.Add(appCueSheet);
            }
        }

        if (appCueSheet != null)
        {
            appCueSheet.playSe(cueName);
        }
    }

    public void RemoveCueSheet()
    {
        for (int i = 0, max = appCueSheetList.Count; i < max; ++i)
        {
            AppCueSheetManager.Instance.removeCueSheet(appCueSheetList[i].cueSheetName);
        }
        // The list is cleared even for entries that removeCueSheet skipped as common, so those
        // sheets stay loaded.
        appCueSheetList = new List<AppCueSheet>();
    }
}
