using UnityEngine;

/// <summary>
/// 選択肢の表示制御クラス.
/// </summary>
public class StoryChoiceMain : MonoBehaviour
{
    /// <summary>
    /// 選択肢用のオブジェクト.
    /// </summary>
    public GameObject choies;
    /// <summary>
    /// 選択肢用の文言ラベル.
    /// </summary>
    public UILabel choiesUILabel;
}
