/*
 * Holds the serializable button and label wrappers that story panels set up in the inspector, plus
 * a MonoBehaviour that shows itself and plays a named animation. Button attaches a click handler
 * to its collider's GameObject. ButtonLabel and ButtonSprite build on Button and add a text setter
 * or a sprite setter. Label pairs a GameObject that can be switched on and off with its text.
 */
using System;
using UnityEngine;

/// <summary>
/// Story按钮基类.
/// </summary>
public class StoryBtnBase : MonoBehaviour
{
    [SerializeField] private Animator m_animator = null;

    
    /// <summary>
    /// Label
    /// </summary>
    [Serializable]
    public class ButtonLabel : Button
    {
        [SerializeField] private UILabel m_label = null;

        /// <summary>
        /// Set Label
        /// </summary>
        public void SetLabel(string label)
        {
            m_label.text = label;
        }
    }

    /// <summary>
    /// Sprite
    /// </summary>
    [Serializable]
    public class ButtonSprite : Button
    {
        [SerializeField] private UISprite m_sprite = null;

        /// <summary>
        /// Set Sprite Name
        /// </summary>
        public void SetSprite(string spriteName)
        {
            m_sprite.spriteName = spriteName;
        }
    }

    /// <summary>
    /// Button
    /// </summary>
    [Serializable]
    public class Button
    {
        [SerializeField] private BoxCollider m_collider = null;

        /// <summary>
        /// Set action
        /// </summary>
        public void SetDelegate(Action action)
        {
            // Each call adds another handler instead of replacing the old one, so calling it twice
            // runs the action twice per click. A null action is checked at click time and then
            // does nothing.
            AppClickSoundEventClick.Get(m_collider.gameObject).onClick += delegate (GameObject go)
            {
                if(action != null) action();
            };
        }
    }

    /// <summary>
    /// Label
    /// </summary>
    [Serializable]
    public class Label
    {
        [SerializeField] private GameObject m_gameobject = null;
        [SerializeField] private UILabel m_label = null;

        /// <summary>
        /// SetActive
        /// </summary>
        public void SetActive(bool enable)
        {
            m_gameobject.SetActive(enable);
        }

        /// <summary>
        /// Set Label
        /// </summary>
        public void SetLabel(string label)
        {
            m_label.text = label;
        }
    }
    
    /// <summary>
    /// SetActive
    /// </summary>
    public virtual void SetActive(bool enable)
    {
        gameObject.SetActive(enable);
    }

    /// <summary>
    /// Play
    /// </summary>
    public virtual void Play(string animeName, GameObjectDelegate finishDel = null, GameObjectDelegate updateDel = null)
    {
        // The object is switched on first because an Animator on an inactive GameObject does not
        // run.
        gameObject.SetActive(true);
        // The wrapper lets finishDel be null: the helper always gets a delegate, and that delegate
        // does nothing when no callback was given.
        GameObjectDelegate callObjDel = (go) =>
        {
            // Call
            if(finishDel != null) finishDel(go);
        };
        AnimatorHelper.Get(m_animator).Stop();
        AnimatorHelper.Get(m_animator).Play(animeName, callObjDel, updateDel);
    }
}
