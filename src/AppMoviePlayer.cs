/*
 * Wraps the movie material component so that its lifecycle runs only when called from outside: the
 * Unity Awake, Start, Update and OnDestroy overrides are empty, and onAwake, onStart, onUpdate and
 * onDestroy call the base versions instead. onStart looks for a Renderer or SpriteTexture to show
 * the movie on and keeps the renderer's current material for later restoring. When the movie
 * material becomes available or unavailable, the renderer switches between it and that saved
 * material. Play can take a callback that a coroutine runs once playback ends.
 */
using UnityEngine;
using System.Collections;
using System;
/// <summary>
/// Application movie player.
/// <summary>
public class AppMoviePlayer : CriManaMovieMaterial
{
    /// <summary>
    /// Holds the last value given to SetVolume, and is reset to 1 by onAwake.
    /// </summary>
    public float Volume { get; private set; }

    public void onAwake()
    {
        base.Awake();
        Volume = 1.0f;
        this.loop = false;
        // The movie does not start by itself; it starts only when Play calls player.Start.
        this.playOnStart = false;
        this.moviePath = string.Empty;
    }

    public void onStart()
    {
        base.Start();
        setMaterial();
        if (m_render == null)
        {
            m_render = this.gameObject.GetComponent<Renderer>();
        }
        // With neither a Renderer nor a SpriteTexture there is nothing to draw on, so the
        // component removes itself and skips saving a material.
        if (m_render == null && m_spriteTexture == null)
        {
            Destroy(this);
            return;
        }
        if (m_render != null)
        {
            // Saved so that onDestroy and OnMaterialAvailableChanged can put the renderer back to
            // its previous look.
            m_originalMaterial = m_render.material;
        }
    }

    /// <summary>
    /// Play movie 
    /// <summary>
    public void Play(Action result_ = null)
    {
        player.Start();
        if (result_ != null)
        {
            StartCoroutine(playEndCheck(result_));
        }
    }

    public void Pause()
    {
        // Checking the paused state first means Pause only calls Pause(true) when playing, and
        // Resume only calls Pause(false) when paused.
        if (!this.player.IsPaused())
        {
            this.player.Pause(true);
        }
    }

    public void Resume()
    {
        if (this.player.IsPaused())
        {
            this.player.Pause(false);
        }
    }

    /// <summary>
    /// Empty overrides keep Unity from running the base lifecycle automatically, so the on* methods
    /// control it.
    /// </summary>
    protected override void Awake() { }
    protected override void Start() { }
    protected override void Update() { }
    protected override void OnDestroy() { }

    public void onUpdate()
    {
        base.Update();
    }

    public void onDestroy()
    {
        if (m_render != null)
        {
            m_render.material = m_originalMaterial;
            // The renderer stays visible only when m_useOriginalMaterial is set, and is hidden
            // otherwise.
            if (!m_useOriginalMaterial)
            {
                m_render.enabled = false;
            }
        }
        m_originalMaterial = null;
        base.OnDestroy();
    }

    public bool IsPause()
    {
        if (this.player.IsPaused())
        {
            return true;
        }
        else
        {
            return false;
        }
    }
    /// <summary>
    /// Status
    /// </summary>
    public CriMana.Player.Status Status()
    {
        return this.player.status;
    }

    /// <summary>
    /// play loop
    /// </summary>
    public void SetLoop(bool switch_ = false)
    {
        this.player.Loop(switch_);
        // The player and the loop field are both updated so that they stay in step.
        this.loop = switch_;
    }

    /// <summary>
    /// Set volume
    /// </summary>
    /// <param name="volume_">value 0 ~ 1</param>
    public void SetVolume(float volume_)
    {
        this.player.SetVolume(volume_);
        Volume = volume_;
    }

    public void SetMoviePath(string moviePath_, CriMana.Player.SetMode setMode_ = CriMana.Player.SetMode.New)
    {
        this.moviePath = moviePath_;
        player.SetFile(null, this.moviePath, CriMana.Player.SetMode.New);
    }

    void setMaterial()
    {
        m_spriteTexture = this.gameObject.GetComponent<SpriteTexture>();
        // The movie material is copied to the SpriteTexture's renderer only when both exist.
        if (m_spriteTexture != null && this.material != null)
        {
            m_spriteTexture.Renderer.material = this.material;
        }
    }

    protected override void OnMaterialAvailableChanged()
    {
        if (m_render == null)
        {
            return;
        }

        // Available switches the renderer to the movie material and shows it; unavailable restores
        // the saved material.
        if (isMaterialAvailable)
        {
            m_render.material = this.material;
            m_render.enabled = true;
        }
        else
        {
            m_render.material = m_originalMaterial;
            if (!m_useOriginalMaterial)
            {
                m_render.enabled = false;
            }
        }
    }

    private IEnumerator playEndCheck(Action result_)
    {
        // Yields once before the first status check, then checks again at the end of each frame.
        yield return 0;
        while (true)
        {
            if (player == null)
            {
                break;
            }
            if (player.status == CriMana.Player.Status.PlayEnd)
            {
                break;
            }
            yield return new WaitForEndOfFrame();
        }
        // The callback runs once, after PlayEnd is reached or the player is gone.
        result_();
    }

    private Renderer m_render = null;
    private SpriteTexture m_spriteTexture;
    private Material m_originalMaterial;
    private bool m_useOriginalMaterial;
}
