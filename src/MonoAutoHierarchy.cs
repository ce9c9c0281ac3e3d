/*
 * Base for components that fill their serialized references by walking their own hierarchy,
 * typically from Reset in the editor. setHierarchy finds one component of type T, either the first
 * found or by exact or partial name. setHierarchyArray collects every one in two passes: count,
 * then fill. Update also drives m_procedure for subclasses.
 */
using System;
using UnityEngine;

public abstract class MonoAutoHierarchy : MonoBehaviour
{
    protected Procedure m_procedure = new Procedure();
    protected virtual void Reset()
    {
    }

    protected void Update()
    {
        if (m_procedure != null)
        {
            m_procedure.Update();
        }
    }

    protected void setHierarchy<T>(out T value)
        where T : Component
    {
        setHierarchy(transform, out value);
    }
    protected void setHierarchy<T>(out T value, string name, bool isMatch = true)
        where T : Component
    {
        setHierarchy(transform, out value, name, isMatch);
    }

    protected void setHierarchy<T>(Transform trans, out T value)
        where T : Component
    {
        T findComponent = null;
        // The callback stores the component and returns false, which the named overload below uses
        // to signal that a match was found.
        Func<T, bool> OnFindComponent = _T =>
        {
            findComponent = _T;
            return false;
        };

        trans.gameObject.SetComponentsInChildren<T>(true, OnFindComponent);

        value = findComponent;
    }
    protected void setHierarchy<T>(Transform trans, out T value, string name, bool isMatch = true)
        where T : Component
    {
        T findComponent = null;
        Func<T, bool> OnFindComponent = _T =>
        {
            // With isMatch true the GameObject name must equal name, otherwise it only has to
            // contain it. Example: "Ctrl_Pop2" matches "Ctrl_Pop" only when isMatch is false.
            bool ret = (isMatch) ? _T.gameObject.name == name : _T.name.Contains(name);
            if (ret)
            {
                findComponent = _T;
                return false;
            }
            return true;
        };

        trans.gameObject.SetComponentsInChildren<T>(true, OnFindComponent);

        value = findComponent;
    }
    protected void setHierarchy<T>(string parentName, out T value, string name, bool isMatch = true)
        where T : Component
    {
        // Transform.Find searches children by name or by a slash-separated path relative to this
        // transform.
        Transform trans = transform.Find(parentName);

        if (trans != null)
        {
            setHierarchy(trans, out value, name, isMatch);
        }
        else
        {
            value = null;
        }
    }

    protected void setHierarchyArray<T>(out T[] valueArray)
        where T : Component
    {
        setHierarchyArray(transform, out valueArray);
    }
    protected void setHierarchyArray<T>(string parentName, out T[] valueArray)
        where T : Component
    {
        GameObject go = gameObject.FindGameObject(parentName);

        if (go != null)
        {
            setHierarchyArray(go.transform, out valueArray);
        }
        else
        {
            valueArray = null;
        }
    }
    protected void setHierarchyArray<T>(Transform trans, out T[] valueArray)
        where T : Component
    {
        int count = 0;

        // First pass only counts, so the array can be sized exactly before the second pass fills
        // it in the same order.
        Func<T, bool> OnCountComponent = (button) =>
        {
            count++;
            return true;
        };

        trans.gameObject.SetComponentsInChildren<T>(true, OnCountComponent);

        // No matches gives an empty array rather than null.
        T[] tempArray = new T[count];
        count = 0;

        Func<T, bool> OnFindComponent = (button) =>
        {
            tempArray[count] = button;
            count++;
            return true;
        };

        trans.gameObject.SetComponentsInChildren<T>(true, OnFindComponent);

        valueArray = tempArray;
    }

    public void SetActive(bool enable)
    {
        // Toggles the whole GameObject, not just this component.
        base.gameObject.SetActive(enable);
    }
}
