/*
 * Holds inspector references to the parts of a dialog window: the title, UI and button parents,
 * the animator, the front and back colliders, and the filter.
 */
using UnityEngine;

public class UIDialogWindow : MonoBehaviour
{
    [Header("タイトルの親")]
    public GameObject linkTitle;
    [Header("UIの親")]
    public GameObject linkUI;
    [Header("ボタンの親")]
    public GameObject linkButton;
    [Header("アニメーション")]
    public Animator anime;
    [Header("フロントコライダー")]
    public BoxCollider frontCollider;
    [Header("バックコライダー")]
    public BoxCollider backCollider;
    [Header("フィルター")]
    public GameObject filter;
}
