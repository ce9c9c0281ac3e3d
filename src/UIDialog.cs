/*
 * Base class for dialogs that open and close by animation. In and Out switch AppUICollider on, set
 * IsCollider, and play the window's "In" or "Out" clip. When the clip finishes, they switch the
 * collider off, run the caller's delegate and then FinishIn or FinishOut. IsActive becomes true as
 * soon as In starts, but false only once Out's clip ends; at that point Out also disables the back
 * collider and hides the object. On and Off play their clips without touching the collider or
 * IsActive.
 */
using UnityEngine;
using System;

public class UIDialog : MonoBehaviour
{
  #region Enum

  public enum Button
  {
    L_Mi,
    L_Mi_Mi,
    L_Mi_Po,
    L_Mi_Ne,
    L_Ne_Po,
    L_Po,
    S_Mi,
    S_Mi_Mi,
    S_Mi_Mi_Mi,
    S_Mi_Mi_Po,
    S_Mi_Ne,
    S_Mi_Ne_Po,
    S_Mi_Po,
    S_Mi_Po_Po,
    S_Ne_Po,
    S_Po,
  }

  public enum Window
  {
    Large,
    Middle,
    Small,
    Wide,
    Error,
  }

  public enum ButtonLabel
  {
    Ok,
    Cancel,
    Yes,
    No,
    Close,
    Use,
  }

  public enum Icon
  {
    Caution,
    Edit,
    Info,
    Reward,
    None,
  }

  public enum ParameterType
  {
    Scout,
    EventVote,
  }

  #endregion Enum

  [Header("ウィンドウ")]
  public UIDialogWindow window;
  [Header("タイトル")]
  public UIDialogTitle title;
  [Header("UI")]
  public GameObject ui;
  [Header("ボタン")]
  public UIDialogButton button;

  public Action FinishIn;
  public Action FinishOut;

  /// <summary>
  /// Calls GetComponent on every read, so a GameObject without an AppTag makes this throw.
  /// </summary>
  public string TagName { get { return GetComponent<AppTag>().Tag; } }

  public bool IsActive { get; set; }

  public bool IsCollider { get; set; }

  public virtual void In( GameObjectDelegate finishDel = null, GameObjectDelegate updateDel = null )
  {
    IsActive = true;

    AppUICollider.On();
    IsCollider = true;

    var onFinishDel = new GameObjectDelegate( ( GameObject go ) =>
    {
      AppUICollider.Off();

      IsCollider = false;

      if( finishDel != null )
      {
        finishDel( go );
      }
      if( FinishIn != null )
      {
        FinishIn();
      }
    } );

    gameObject.SetActive( true );

    window.backCollider.enabled = true;
    enableFilter( false );

    AnimatorHelper.Get( window.anime ).Stop();
    AnimatorHelper.Get( window.anime ).Play( "In", onFinishDel, updateDel );
  }

  public virtual void Out( GameObjectDelegate finishDel = null, GameObjectDelegate updateDel = null )
  {
    AppUICollider.On();
    IsCollider = true;

    var onFinishDel = new GameObjectDelegate( ( GameObject go ) =>
    {
      IsActive = false;

      AppUICollider.Off();

      IsCollider = false;

      window.backCollider.enabled = false;

      // The object is hidden only after the Out clip has played, and any tutorial filter hidden by
      // In is shown again.
      gameObject.SetActive( false );
      enableFilter( true );

      if( finishDel != null )
      {
        finishDel( go );
      }
      if( FinishOut != null )
      {
        FinishOut();
      }
    } );

    AnimatorHelper.Get( window.anime ).Stop();
    AnimatorHelper.Get( window.anime ).Play( "Out", onFinishDel, updateDel );
  }

  public virtual void On( GameObjectDelegate finishDel = null )
  {
    gameObject.SetActive( true );

    AnimatorHelper.Get( window.anime ).Play( "On", finishDel, null );
  }

  /// <summary>
  /// Unlike Out, the caller's delegate runs before the object is hidden.
  /// </summary>
  public virtual void Off( GameObjectDelegate finishDel = null )
  {
    var onFinishDel = new GameObjectDelegate( ( GameObject go ) =>
    {
      if( finishDel != null )
      {
        finishDel( go );
      }

      gameObject.SetActive( false );
    } );

    AnimatorHelper.Get( window.anime ).Play( "Off", onFinishDel, null );
  }

  /// <summary>
  /// Does nothing unless a TutorialMainManager exists, reports IsFilter, and the window has a
  /// filter object.
  /// </summary>
  void enableFilter( bool enable )
  {
    if( MonoSingleton<TutorialMainManager>.Instance != null )
    {
      if( MonoSingleton<TutorialMainManager>.Instance.IsFilter == true )
      {
        if( window.filter != null )
        {
          window.filter.SetActive( enable );
        }
      }
    }
  }

  public void SetTitleIcon( Icon icon )
  {
    title.SetIcon( icon );
  }

  public void SetTitleText( string text )
  {
    title.SetText( text );
  }
}
