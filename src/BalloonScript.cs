/// <summary>
/// Holds public references to a balloon's game objects and to its animator, label and sprite
/// components, with no behavior of its own.
/// </summary>
public class BalloonScript : UnityEngine.MonoBehaviour
{
    public UnityEngine.GameObject ctrlPosObj;
    public UnityEngine.GameObject ctrlBalloonObj;
    public UnityEngine.GameObject ctrlBalloonLabelObj;
    public UnityEngine.GameObject ctrlBalloonBaseObj;

    public UnityEngine.Animator ctrlBalloonAnimator;
    public UILabel ctrlBalloonUILabel;
    public UISprite ctrlBalloonBaseUISprite;
}
