/*
 * Transform tweens built on FTweenEvent<FTweenVector3>. Each subclass sets default endpoints in
 * SetDefaultValues and writes _tween.GetValue(t) to the owner's local transform in ApplyProperty.
 * Rotation reads the vector as Euler angles and restores the rotation saved at trigger when
 * stopped. Scale has no restore.
 */
using UnityEngine;

namespace Flux
{
#region Base

    /// <summary>
    /// A transform action.
    /// </summary>
    public abstract class FTransformEvent : FTweenEvent<FTweenVector3>
    {
    }

    #endregion


    #region Rotation

    /// <summary>
    /// Tween rotation between 2 values over time.
    /// </summary>
    [FEventAttribute("Transform/Tween Rotation")]
    public class FTweenRotationEvent : FTransformEvent
    {
        private Quaternion _startRotation;

        protected override void OnTrigger(float timeSinceTrigger)
        {
            // Saved so that OnStop can return the owner to its rotation from before this event.
            _startRotation = Owner.localRotation;
            base.OnTrigger(timeSinceTrigger);
        }

        protected override void SetDefaultValues()
        {
            // Goes from no rotation to 360 degrees around the local Y axis.
            _tween = new FTweenVector3(Vector3.zero, new Vector3(0, 360, 0));
        }

        protected override void ApplyProperty(float t)
        {
			// The vector is converted to a rotation only after GetValue. An end value of 360 on Y
			// therefore passes through intermediate angles, even though Euler(0, 360, 0) alone
			// matches Euler(0, 0, 0).
			Owner.localRotation = Quaternion.Euler(_tween.GetValue(t));
        }

        protected override void OnStop()
        {
            Owner.localRotation = _startRotation;
        }
    }

    #endregion

    #region Scale

    /// <summary>
    /// Tween scale between 2 values over time.
    /// </summary>
    [FEventAttribute("Transform/Tween Scale")]
    public class FTweenScaleEvent : FTransformEvent
    {
        protected override void SetDefaultValues()
        {
            // By default, scales up from zero to unit size.
            _tween = new FTweenVector3(Vector3.zero, Vector3.one);
        }

        protected override void ApplyProperty(float t)
        {
            Owner.localScale = _tween.GetValue(t);
        }
    }

    #endregion
}
