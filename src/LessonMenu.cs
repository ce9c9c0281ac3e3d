/*
 * Holds the lesson menu's buttons and count labels. Awake stores the first instance in the static
 * field and keeps it when later instances wake.
 */
using UnityEngine;

public class LessonMenu : MonoBehaviour
{
    public GameObject btnLog;
    public GameObject btnMission;
    
    public UILabel ctrlGetLabelItemNum;
    public UILabel ctrlGetLabelCardNum;

    #region LessonMenu Singleton

    public static LessonMenu instance = null;

    /// <summary>
    /// 初期化
    /// </summary>
    void Awake()
    {
        if (instance == null)
        {
            instance = this;
        }
    }

    #endregion
}
