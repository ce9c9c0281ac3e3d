/*
 * Holds the achievement-reward dialog for the chance flow, created under the resource tag it loads
 * with. It also lists the one prefab that dialog needs, so the main screen can add it to its
 * combined download list.
 */
using System.Collections.Generic;

public class EtudeChanceDialogManager {

    // 祝言実績.
    private EtudeChanceDialogAchivement m_achivement;
    // リソースロード.
    private readonly string m_tagName;

    /// <summary>
    /// コンストラクタ.
    /// </summary>
    /// <param name="tagName_">タグ.</param>
    public EtudeChanceDialogManager( string tagName_ ) {
        m_tagName = tagName_;
        m_achivement = new EtudeChanceDialogAchivement( m_tagName );
    }

    /// <summary>
    /// 達成報酬を読み込む.
    /// </summary>
    public EtudeChanceDialogAchivement Achivement {
        get { return m_achivement; }
    }

    /// <summary>
    /// ダウンロードリソースのパスを取得する.
    /// </summary>
    /// <returns>ダウンロードリソースのパス</returns>
    public static string[] DownloadPaths() {
        var ret = new List<string>();
        ret.Add( "Prefab/UI/Event/DialogContS_NextReward.prefab" );
        return ret.ToArray();
    }
}
