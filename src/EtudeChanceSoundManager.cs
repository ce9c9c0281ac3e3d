/*
 * Owns this screen's sound effects through one cue sheet: Regist creates the SEData and adds the
 * sheet to the cue sheet manager, SE then plays single cues from it, and Remove takes the sheet
 * off again. m_seData stays null until Regist runs, so SE returns null and Remove has nothing to
 * call before that. DownloadPaths lists the sheet's acb and awb files so they can be fetched
 * before Regist.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 勉強会チャンスサウンドマネージャー.
/// </summary>
public class EtudeChanceSoundManager : MonoSingleton<EtudeChanceSoundManager>
{
    /// サウンドデータ.
	///----------------------------------------------------------------------------------------

    /// <summary>サウンドデータ.</summary>
    private SEData m_seData;

    /// <summary>サウンドデータ.</summary>
    public SEData SE { get { return m_seData; } }

    /// <summary>SEデータ.</summary>
    public class SEData
    {
        /// <summary>シート名.</summary>
        public const string EtudeSheet = "Sound012_013_001";
        /// <summary>シートパス.</summary>
        public const string EtudeSheetPath = "Sound012/" + EtudeSheet;
        /// <summary>acbファイルパス.</summary>
        public const string EtudeAcbPath = "Sound/Sound012/" + EtudeSheet + ".acb";
        /// <summary>awbファイルパス.</summary>
        public const string EtudeAwbPath = "Sound/Sound012/" + EtudeSheet + ".awb";

        /// <summary>テーブルの各ファイルパス.</summary>
        public static string[] DownloadPaths = new string[]
        {
            "Sound/Sound012/" + EtudeSheet + ".acb",
            "Sound/Sound012/" + EtudeSheet + ".awb",
        };

        /// <summary>サウンドデータ.</summary>
        public SEData()
        {
        }

        /// <summary>登録.</summary>
        public void Regist()
        {
            // Registered under EtudeSheet, the same name that play looks up and Remove deletes.
            MonoSingleton<AppCueSheetManager>.Instance.addCueSheetList(EtudeSheet, false, EtudeSheetPath, null);
        }

        /// <summary>削除.</summary>
        public void Remove()
        {
            MonoSingleton<AppCueSheetManager>.Instance.removeCueSheet(EtudeSheet);
        }

        /// <summary>カードの動き.</summary>
        public void CardMove()
        {
            play(EtudeSheet, "se_Etude14", 0);
        }

        /// <summary>カードオープン時.</summary>
        public void CardOpen()
        {
            play(EtudeSheet, "se_Etude15", 0);
        }

        /// <summary>ポイント加算時.</summary>
        public void Point()
        {
            play(EtudeSheet, "se_Etude05", 0);
        }

        /// <summary>再生する.</summary>
        /// <param name="cueSheet_ "></param>
        /// <param name="cueName_  "></param>
        /// <param name="priority_ "></param>
        /// <param name="fadeInTime "></param>
        /// <param name="fadeOutTime "></param>
        private void play(string cueSheet_, string cueName_, int priority_, float fadeInTime = 0f, float fadeOutTime = 0f)
        {
            // The sheet is looked up by name on every call, so Regist must have added it first.
            AppCueSheet cueSheet = MonoSingleton<AppCueSheetManager>.Instance.getCueSheet(cueSheet_);
            // Fade times are set on the shared sheet before each play; every cue helper here
            // passes 0 for both.
            cueSheet.setFadeInTime(fadeInTime);
            cueSheet.setFadeOutTime(fadeOutTime);
            cueSheet.playSe(cueName_, priority_);
        }

        /// <summary>停止する.</summary>
        /// <param name="cueSheet_"></param>
        /// <param name="cueName_ "></param>
        private void stop(string cueSheet_, string cueName_)
        {
            AppCueSheet cueSheet = MonoSingleton<AppCueSheetManager>.Instance.getCueSheet(cueSheet_);
            cueSheet.stop(cueName_, false);
        }
    }


    /// 登録.
    ///----------------------------------------------------------------------------------------

    /// <summary>ダウンロードのパスリスト取得.</summary>
    /// <returns>ダウンロードのパスリスト.</returns>
    public static string[] DownloadPaths()
    {
        List<string> listPath = new List<string>();

        // Copies into a new array, so callers can change the result without touching the static
        // list.
        listPath.AddRange(SEData.DownloadPaths);

        return listPath.ToArray();
    }

    /// <summary>登録.</summary>
    public void Regist()
    {
        // Each call creates a new SEData and adds the sheet again.
        m_seData = new SEData();
        m_seData.Regist();
    }

    /// <summary>削除.</summary>
    public void Remove()
    {
        m_seData.Remove();
    }
}
