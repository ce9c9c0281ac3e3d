/*
 * Holds the body label that UIDialogSimple.Text reads and writes.
 */
using UnityEngine;

public class UIDialogText : MonoBehaviour
{
    [Header("ラベル")]
    public UILabel label;
}
