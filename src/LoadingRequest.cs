/*
 * Turns an IEnumerator into a loading job driven one step per Update call. The global loading
 * indicator is switched on when the job is constructed. It is switched off when the enumerator
 * runs out or the job is disposed, and nowloading keeps the AppLoading.On and Off calls paired for
 * this instance. Update returns true while the job is still running.
 */
using System.Collections;
using UnityEngine;

public class LoadingRequest : System.IDisposable
{
    IEnumerator m_enumerator;
    bool m_nowloading;
    /// <summary>
    /// The procedure's FuncUpdate is set to loadProc. Its Func becoming null is what signals
    /// completion.
    /// </summary>
    Procedure m_proc = new Procedure();

    public LoadingRequest(IEnumerator enumerator)
    {
        nowloading(true);
        m_enumerator = enumerator;
        m_proc.FuncUpdate = loadProc;
    }

    public void Dispose()
    {
        nowloading(false);
        onDispose();
    }

    protected virtual void onDispose()
    {
    }

    public bool Update()
    {
        m_proc.Update();
        // Returns false once loadProc has set Func to null.
        return m_proc.Func != null;
    }

    void nowloading(bool ret)
    {
        // Acts only on a change of state. Dispose after the job has already finished therefore
        // does not call AppLoading.Off a second time.
        if (!m_nowloading && ret)
        {
            AppLoading.On();
            m_nowloading = true;
        }
        else if (m_nowloading && !ret)
        {
            AppLoading.Off();
            m_nowloading = false;
        }
    }
    void loadProc()
    {
        if (m_enumerator != null)
        {
            // The while loop with an immediate return advances one step per call. For an
            // enumerator yielding twice, successive calls give true, true, then (MoveNext false)
            // indicator off and false.
            while (m_enumerator.MoveNext())
            {
                return;
            }
            m_enumerator = null;
        }

        nowloading(false);
        m_proc.Func = null;
    }
}
