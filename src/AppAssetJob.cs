/*
 * Defines the jobs that AppAssetBundleManager keeps in its lists. A Job owns an
 * AppResourceManager.Request, and while that request exists the job is pending. Finishing clears
 * the request and runs the dispose callback once, then runs the finish callback once unless the
 * job was aborted. Async polls a Unity AssetBundleRequest on each Update, copying its progress and
 * handing the first loaded asset to a callback before it finishes. Queue keeps the default update
 * and finishes on its first Update.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

//------------------------------------------------------------------------------
//非同期読み込みの情報
public class AppAssetJob
{
    public abstract class Job : System.IDisposable
    {
        AppResourceManager.Request m_request;
        string m_tagName;
        System.Action m_finishDel;
        System.Action m_disposeDel;

        public Job(string  tagName, System.Action finishDel,System.Action disposeDel)
        {
            m_tagName = tagName;
            m_finishDel = finishDel;
            m_disposeDel = disposeDel;

            // The request receives this job's Abort as its callback.
            m_request = new AppResourceManager.Request(Abort);
        }
        /// <summary>
        /// This overload leaves the dispose callback null, so Dispose does nothing for these jobs.
        /// </summary>
        public Job(string tagName, System.Action finishDel)
        {
            m_tagName = tagName;
            m_finishDel = finishDel;

            m_request = new AppResourceManager.Request(Abort);
        }

        public AppResourceManager.Request Request
        {
            get
            {
                return m_request;
            }
        }
        public bool IsDone
        {
            get
            {
                // A null request is the only sign of completion; finish clears it.
                return m_request == null;
            }
        }
        public float Progress
        {
            get
            {
                //読み込み完了後はリクエストが無い為1.0fを返してあげる
                return m_request != null ? m_request.progress : 1.0f;
            }
            set
            {
                if (m_request != null)
                {
                    m_request.progress = value;
                }
            }
        }
        public void Dispose()
        {
            if (m_disposeDel != null)
            {
                m_disposeDel();
                // Clearing the delegate after the call makes Dispose run its callback at most
                // once.
                m_disposeDel = null;
            }
        }
        protected void finish(bool isAbort = false)
        {
            // A second finish, such as an Abort after completion, returns here and runs no
            // callback again.
            if (m_request == null)
            {
                return;
            }
            // The request is finished and cleared before either callback runs, so IsDone is
            // already true inside them.
            m_request.Finish();
            m_request = null;
            Dispose();

            if (!isAbort)
            {
                // The delegate is cleared before it is invoked, so it fires at most once.
                System.Action del = m_finishDel;
                m_finishDel = null;
                del();
            }
        }
        public void Abort()
        {
            if (IsDone)
            {
                return;
            }

            //中断した場合はコールバック呼び出しを行わず中断を行う
            finish(true);
        }
        public void Abort(string tagName)
        {
            // The comparison uses string equality, so a null tag matches only jobs whose tag is
            // null.
            if (m_tagName == tagName)
            {
                Abort();
            }
        }

        public void Update()
        {
            if (IsDone)
            {
                return;
            }
            update();
        }
        /// <summary>
        /// By default a job completes on its first Update; Queue relies on this to run its finish
        /// callback.
        /// </summary>
        protected virtual void update()
        {
            finish(false);
        }
    }

    //------------------------------------------------------------------------------
    public class Async : Job
    {
        AssetBundleRequest m_bundleRequest;
        System.Action<Object> m_objDel;

        public Async(string tagName, System.Action finishDel, System.Action disposeDel, AssetBundleRequest bundleRequest, System.Action<Object> objDel) : base(tagName, finishDel, disposeDel)
        {
            m_bundleRequest = bundleRequest;
            m_objDel = objDel;
        }

        protected override void update()
        {
            // When the request is done, the first asset of allAssets, or null if there is none,
            // goes to m_objDel before finish, so it is stored before the finish callback reads it;
            // otherwise only the progress is copied.
            if (m_bundleRequest.isDone)
            {
                Progress = 1.0f;

                Object[] assets = m_bundleRequest.allAssets;
                m_objDel(assets != null && assets.Length > 0 ? assets[0] : null);
                finish();
            }
            else
            {
                Progress = m_bundleRequest.progress;
            }
        }
    }

    //------------------------------------------------------------------------------
    public class Queue : Job
    {
        public Queue(string tagName, System.Action finishDel) : base(tagName, finishDel)
        {
        }
    }
}
