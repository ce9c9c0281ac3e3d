/*
 * Reference-counted visibility for a shared object. On increments the count and activates the
 * GameObject. Off subtracts count, clamping at 0, and deactivates when the count reaches 0.
 * ForceOff resets the count outright. Example: On, On, Off keeps the object active with count 1,
 * then Off(5) gives 0 and hides it.
 */
using UnityEngine;

public class SmartPointerObject : MonoBehaviour
{
    int m_count;

    public bool IsOn
    {
        get
        {
            return m_count > 0;
        }
    }

    public int Count
    {
        get
        {
            return m_count;
        }
    }

    public virtual void On()
    {
        m_count++;
        if (gameObject.activeSelf == false)
        {
            gameObject.SetActive(true);
        }
    }

    public virtual void Off(int count = 1)
    {
        if (m_count >= count)
        {
            m_count -= count;
        }
        else
        {
            m_count = 0;
        }

        // Off with the count already at 0 still deactivates the object.
        if (m_count == 0)
        {
            if (gameObject.activeSelf)
            {
                gameObject.SetActive(false);
            }
        }
    }

    public virtual void ForceOff()
    {
        m_count = 0;
        if (gameObject.activeSelf)
        {
            gameObject.SetActive(false);
        }
    }
}
