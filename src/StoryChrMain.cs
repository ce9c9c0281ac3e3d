/*
 * Controls one story character sprite: body texture, face sprite taken from an atlas, grey-out
 * tint with depth, fades, jump animation and emotion icons. Init stores the path, loads the
 * texture, selects face 1 when a face atlas path is given, places the character, records its
 * default z and clears the grey-out. SetGreyedOut is called from talk, jump, emotion and tween
 * code. It refuses to grey out while an emotion, the animator or a tween is playing. Emotion
 * objects are created once per emotion number and reused through m_emoMains.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// キャラ制御クラス.
/// </summary>
public class StoryChrMain : MonoBehaviour
{
    private const string Path_StoryMain = "Prefab/3D/StoryMain/";
    /// <summary>
    /// Two-digit emotion name, for example 3 becomes "Story_Emo03"; it is also the prefab name
    /// under Path_StoryMain.
    /// </summary>
    private const string Path_Emotion = "Story_Emo{0:D2}";

    [SerializeField]
    private Transform m_linkEmo;

    [SerializeField]
    private SpriteDecal m_spriteDecal;

    /// <summary>
    /// キャラクターの色変更用途として使用.
    /// </summary>
    [SerializeField]
    private SpriteRenderer m_spriteRenderer;

    [SerializeField]
    private Animator m_anime;

    private string m_path;
    private bool m_isGreyedOut;
    private StoryEmoMain m_currentEmo;
    private List<StoryEmoMain> m_emoMains = new List<StoryEmoMain>();

    /// <summary>
    /// SpriteDecalを返却する.
    /// </summary>
    public SpriteDecal spriteDecal
    {
        get { return m_spriteDecal; }
    }

    /// <summary>
    /// SpriteRendererを返却する.
    /// </summary>
	public SpriteRenderer spriteRenderer
	{
		get { return m_spriteRenderer; }
	}

    /// <summary>
    /// Zが戻らないのでとりあえず格納.
    /// </summary>
    public float default_z
    {
        get;
        set;
    }

    /// <summary>
    /// 動いているかどうか確認.
    /// </summary>
    private bool isMove
    {
        // True if any of the current emotion, the animator or a tween on this object is playing; a
        // missing source counts as not playing.
        get
        {
            var ret = false;
            if (m_currentEmo != null)
            {
                ret = ret || m_currentEmo.IsPlay;
            }
            if (m_anime != null)
            {
                ret = ret || AnimatorHelper.Get(m_anime).IsPlay;
            }
            var tween = this.GetComponent<StoryTweenPlayer>();
            if(tween)
            {
                ret = ret || tween.isPlaying;
            }
            return ret;
        }
    }

    /// <summary>
    /// キャラを生成.
    /// </summary>
    /// <param name="path">Path.</param>
    public void Init(string path, string path_face, Vector3 pos)
    {
        m_path = path;

        SetTexture();
        // Without a face atlas path the atlas is cleared, and SetFace must not be called because
        // it reads the atlas.
        if (!path_face.IsNullOrWhiteSpace())
        {
            var prefab = AppResourceManager.Load<GameObject>(path_face, "StoryMain");
            m_spriteDecal.Atlas = prefab.GetComponent<UIAtlas>();
            SetFace(1);
        }
        else
        {
            m_spriteDecal.Atlas = null;
        }

        transform.localPosition = pos;
        // default_z is the depth base that SetGreyedOut uses for both states.
        default_z = pos.z;

        SetGreyedOut(false, true);
    }

    /// <summary>
    /// テクスチャ開放.
    /// </summary>
    public void Release()
    {
    }

    /// <summary>
    /// キャラクター用のテクスチャデータを指定.
    /// </summary>
    public void SetTexture()
    {
        // Loading is skipped when no path is set or a texture is already assigned, so the texture
        // is loaded once per character.
        if (m_path.IsNullOrWhiteSpace())
        {
            StoryEngine.Log("パスが設定されていません.", "red", null);
            return;
        }

        if (m_spriteDecal.Texture != null)
        {
            StoryEngine.Log("テクスチャーが設定済です.", "red", null);
            return;
        }

        StoryEngine.Log("load texture : " + this.gameObject.name);
        m_spriteDecal.Texture = AppResourceManager.Load<Texture>(m_path, "StoryMain");
    }

    public void SetFace(int face_no)
    {
        // Builds the face name from the first sprite in the atlas: its last two characters are
        // dropped and the two-digit face number is appended. For example, "face_01" with 5 gives
        // "face_05". The atlas needs at least one sprite whose name has two or more characters.
        string face_name = this.m_spriteDecal.Atlas.spriteList[0].name;
        int face_len = this.m_spriteDecal.Atlas.spriteList[0].name.Length;
        string spriteName = face_name.Substring(0, face_len - 2);
        string no = string.Format("{0:00}", face_no);
        m_spriteDecal.SpriteName = spriteName + no;
    }

	public void FadeIn(string waitType, float fadeTime)
	{
		MonoSingleton<StoryEngine>.Instance.fadeManager.Fade(waitType, StoryFadePlayer.FadeType.FadeIn, m_spriteRenderer, fadeTime, null);
	}

    public void FadeOut(string waitType, float fadeTime)
    {
        // After the fade out finishes, the character is released and deactivated.
        MonoSingleton<StoryEngine>.Instance.fadeManager.Fade(waitType, StoryFadePlayer.FadeType.FadeOut, this.m_spriteRenderer, fadeTime, delegate()
        {
            this.Release();
            gameObject.SetActive(false);
        });
    }

	public void SetGreyedOut(bool isGreyedOut, bool isSave = true)
	{
        // 移動しているときは上書きしない.
        if(isGreyedOut && this.isMove)
        {
            return;
        }

        // With isSave false only the colour changes; the stored state and the z position stay as
        // they were.
        if (isSave)
		{
			m_isGreyedOut = isGreyedOut;
		}
		Color greyedOutColor = isGreyedOut ? Color.gray : Color.white;
        // Greyed characters sit at default_z and active ones at a hundredth of it. Example: a
        // default_z of 50 gives 50 when greyed and 0.5 when not.
        var z = isGreyedOut ? this.default_z : this.default_z / 100;
        // The current alpha is kept so that a running fade is not overwritten by the tint.
        var alpha = this.m_spriteRenderer.color.a;
        this.m_spriteRenderer.color = new Color(greyedOutColor.r, greyedOutColor.g, greyedOutColor.b, alpha);
        if (isSave)
        {
            var pos = this.transform.localPosition;
            pos.z = z;
            this.transform.localPosition = pos;
        }
    }

	public void LoadGreyedOut()
	{
		// Reapplies the stored state, saving it again and moving z, still subject to the moving
		// check.
		SetGreyedOut(m_isGreyedOut);
	}

	public void PlayJump(string waitType, string animeName)
	{
		SetGreyedOut(false, true);
		// Runs when the jump animation completes and returns the animator to the "ChrAct_Off"
		// state.
		System.Action action = () =>
		{
			m_anime.Play("ChrAct_Off");
		};
		MonoSingleton<StoryEngine>.Instance.animationManager.Play(waitType, m_anime, animeName, action);
	}

	public void PlayEmotion(string waitType, int emotion_no, bool isRight, bool isReverse)
	{
		StoryEmoMain storyEmo = null;
		string name = string.Format(Path_Emotion, emotion_no);

		int storyEmoMainCount = m_emoMains.Count;
		// Shows the emotion with the requested name and hides every other cached emotion, so only
		// one is visible at a time.
		for (var i = 0; i < storyEmoMainCount; i++)
		{
			StoryEmoMain mainStoryEmo = m_emoMains[i];
			if (mainStoryEmo.gameObject.name == name)
			{
				storyEmo = mainStoryEmo;
				mainStoryEmo.gameObject.SetActive(true);
			}
			else
			{
				mainStoryEmo.gameObject.SetActive(false);
			}
		}

		if (storyEmo == null)
		{
			// On first use of an emotion number, creates it from the prefab, for example
			// "Prefab/3D/StoryMain/Story_Emo03", under m_linkEmo and caches it.
			GameObject storyEmoObj = AppUIManager.CreateInstance(Path_StoryMain + name, m_linkEmo.gameObject, "StoryMain");
			storyEmoObj.name = name;
			storyEmo = storyEmoObj.GetComponent<StoryEmoMain>();
			storyEmo.Init(emotion_no);
			m_emoMains.Add(storyEmo);
		}

		// Tracked so isMove can block greying while this emotion plays.
		m_currentEmo = storyEmo;

		storyEmo.SetPosition(isRight, isReverse);
		SetGreyedOut(false, true);
		storyEmo.Play(waitType, storyEmo.Off);
	}

	public void StopEmotion()
	{
		// Stops every cached emotion, not only the current one.
		int storyEmoMainCount = m_emoMains.Count;
		for (var i = 0; i < storyEmoMainCount; i++)
		{
			StoryEmoMain mainStoryEmo = m_emoMains[i];
			mainStoryEmo.Stop();
		}
	}
}
