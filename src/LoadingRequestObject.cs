/*
 * Runs at most one LoadingRequest at a time, stepping it from Update through m_procLoad. It also
 * exposes a second procedure, Proc, that subclasses can drive in the same frame.
 */
using System.Collections;
using UnityEngine;

public class LoadingRequestObject : MonoBehaviour
{
    LoadingRequest m_request;
    Procedure m_procLoad = new Procedure();
    Procedure m_proc = new Procedure();
    protected Procedure Proc
    {
        get
        {
            return m_proc;
        }
    }
    void Update()
    {
        m_procLoad.Update();
        m_proc.Update();
    }

    public void LoadRequest(LoadingRequest request)
    {
        // Replaces any running request. The old one is no longer updated.
        m_request = request;
        m_procLoad.Func = requestProc;
    }
    public void LoadRequest(IEnumerator enumerator)
    {
        LoadRequest(new LoadingRequest(enumerator));
    }

    void requestProc()
    {
        // When the request reports that it has finished, it has already switched its loading
        // indicator off, so the slot is simply cleared.
        if (m_request != null && m_request.Update() == false)
        {
            m_request = null;
            m_procLoad.Func = null;
        }
    }
}
