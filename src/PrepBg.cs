/*
 * Sets the preparation screen's background texture, chosen either from a program's type or from an
 * explicit path, and loads it through the resource manager under the given tag.
 */
using UnityEngine;

public class PrepBg : MonoBehaviour
{
    /// <summary>
    /// 背景テクスチャ
    /// </summary>
    public SpriteTexture preBg;

    /// <summary>
	/// 背景の設定
	/// </summary>
    public void SetBg(int programId_, string tagName_)
    {
        string path;
        var programObject = SysMaster.GetProgramObject(programId_);
        // An unknown program id and any program_type other than 2 or 3 both fall back to the
        // default background.
        if (programObject == null)
        {
            path = "Img/3D/Mypage/Prep_Bg.png";
        }
        else if (programObject.program_type == 3)
        {
            path = "Img/StoryBg01/StoryBg01_004_01.png";
        }
        else if (programObject.program_type == 2)
        {
            path = "Img/StoryBg01/StoryBg01_028_01.png";
        }
        else
        {
            path = "Img/3D/Mypage/Prep_Bg.png";
        }

        preBg.Texture = AppResourceManager.Load<Texture>(path, tagName_);
    }

    /// <summary>
	/// 背景の設定
	/// </summary>
    public void SetBg(string path_, string tagName_)
    {
        preBg.Texture = AppResourceManager.Load<Texture>(path_, tagName_);
    }
}
