/*
 * Holds the animators of one staff roll prefab; Get returns one by index, or null past the end.
 */
using UnityEngine;
/// <summary>
/// アニメーション用スクリプト
/// </summary>
public class StaffRollAnimationScript : MonoBehaviour
{
    public Animator[] anims;

    public Animator Get(int index_)
    {
        if (this.anims.Length <= index_)
        {
            return null;
        }
        return this.anims[index_];
    }
}
