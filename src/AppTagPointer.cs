/*
 * Tracks uses as a list of tag names, with duplicates allowed. The callback given to the
 * constructor runs when a removal or clear leaves the list empty, and IsUse reports whether any
 * tag remains.
 */
using System;
using System.Collections.Generic;

public class AppTagPointer
{
    private Action m_finishDel;
    private LinkedList<string> m_tags = new LinkedList<string>();

    public AppTagPointer(Action finishDel)
    {
        m_finishDel = finishDel;
    }

    public bool IsUse
    { get { return m_tags.Count > 0; } }

    public void Add(string tagName)
    {
        m_tags.AddLast(tagName);
    }

    /// <summary>
    /// Removes only the first matching tag. The callback runs whenever the list ends up empty, even
    /// if nothing matched. The only early exit is a null tag on an empty list.
    /// </summary>
    public void Sub(string tagName)
    {
        if(tagName == null && m_tags.Count == 0)
        {
            return;
        }

        LinkedListNode<string> now = m_tags.First;
        while(now != null)
        {
            LinkedListNode<string> next = now.Next;
            string val = now.Value;
            if (val == tagName)
            {
                m_tags.Remove(now);
                break;
            }
            now = next;
        }
        if(m_tags.Count == 0 && m_finishDel != null)
        {
            m_finishDel();
        }
    }

    /// <summary>
    /// Always runs the callback, even if the list was already empty.
    /// </summary>
    public void Clear()
    {
        m_tags.Clear();
        if (m_finishDel != null)
        {
            m_finishDel();
        }
    }

    /// <summary>
    /// Removes every copy of tagName, so a tag added three times goes in one call. The callback
    /// follows the same rule as in Sub.
    /// </summary>
    public void Clear(string tagName)
    {
        if (tagName == null && m_tags.Count == 0)
        {
            return;
        }

        LinkedListNode<string> now = m_tags.First;
        while (now != null)
        {
            LinkedListNode<string> next = now.Next;
            string val = now.Value;
            if (val == tagName)
            {
                m_tags.Remove(now);
            }
            now = next;
        }
        if (m_tags.Count == 0 && m_finishDel != null)
        {
            m_finishDel();
        }
    }
}
