using UnityEngine;

/// <summary>
/// ラベルとコマンド連続処理クラス.
/// </summary>
public class StoryContinueMain : MonoBehaviour
{
    public Animator storyContinue;
}
