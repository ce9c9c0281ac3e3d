/*
 * Loads assets out of asset bundles for the parent manager in three ways: at once (Load), over
 * several frames through Unity's async request (LoadAsync), or deferred to a later Update
 * (LoadQueue). A load that finds nothing already cached opens the bundle and, recursively, its
 * dependencies, and closes them again afterwards. A loaded object is kept on its bundle, has its
 * shaders looked up again by name, and is mapped back to the bundle in m_objects so Release can
 * find it. Pending jobs sit in two linked lists that only advance when Update is called each
 * frame. The abort and release methods cancel jobs either by tag or all at once.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

//------------------------------------------------------------------------------
//アセットバンドル管理
public class AppAssetBundleManager
{
    //------------------------------------------------------------------------------
    //ジョブキュー
    private const int AsyncCountMax = 3;    //非同期読み込みの同時数
    /// <summary>
    /// Only jobs still pending after their update count toward these limits; a job that finishes is
    /// removed, and the next one in line gets a turn in the same frame.
    /// </summary>
    private const int QueueCountMax = 2;    //分割読み込みの同時数

    AppAssetManager m_parent;
    /// <summary>
    /// Milliseconds that the synchronous load blocks the calling thread, through Thread.Sleep,
    /// after reading an asset.
    /// </summary>
    int m_sleepTime = 8;//ms
    /// <summary>
    /// Maps each loaded object back to the bundle it came from; addObject fills it, and the bundle
    /// empties its own entry through the subObject callback.
    /// </summary>
    Dictionary<Object, AppAssetBundle> m_objects = new Dictionary<Object, AppAssetBundle>();
    /// <summary>
    /// Async jobs, advanced from the head in the order they were added; LoadAsync appends at the
    /// tail.
    /// </summary>
    LinkedList<AppAssetJob.Job> m_asyncs = new LinkedList<AppAssetJob.Job>();
    /// <summary>
    /// Deferred jobs, advanced from the head in the order they were added; LoadQueue appends at the
    /// tail.
    /// </summary>
    LinkedList<AppAssetJob.Job> m_queues = new LinkedList<AppAssetJob.Job>();

    //------------------------------------------------------------------------------
    public AppAssetBundleManager(AppAssetManager parent)
    {
        m_parent = parent;
    }

    //------------------------------------------------------------------------------
    public void Update()
    {
        // Async jobs are polled before queued jobs on every frame.
        updateAsync();
        updateQueue();
    }

    //------------------------------------------------------------------------------
    void updateAsync()
    {
        int count = 0;
        // Next is saved before the node may be removed. Example with A, B, C, D and E where A
        // finishes now: A is removed, B, C and D are updated and stay pending, count reaches 3,
        // and E waits for a later frame.
        for (LinkedListNode<AppAssetJob.Job> node = m_asyncs.First; node != null; )
        {
            LinkedListNode<AppAssetJob.Job> next = node.Next;
            AppAssetJob.Job job = node.Value;
            job.Update();
            if (job.IsDone)
            {
                m_asyncs.Remove(node);
            }
            else if (++count >= AsyncCountMax)
            {
                break;
            }
            node = next;
        }
    }

    //------------------------------------------------------------------------------
    void updateQueue()
    {
        int count = 0;
        // Same walk and limit as updateAsync; here job.Update is where a queued job performs its
        // synchronous load and calls the caller's callback.
        for (LinkedListNode<AppAssetJob.Job> node = m_queues.First; node != null; )
        {
            LinkedListNode<AppAssetJob.Job> next = node.Next;
            AppAssetJob.Job job = node.Value;
            job.Update();
            if (job.IsDone)
            {
                m_queues.Remove(node);
            }
            else if (++count >= QueueCountMax)
            {
                break;
            }
            node = next;
        }
    }

    //------------------------------------------------------------------------------
    //指定したアセットバンドルをダウンロード
    public AppResourceManager.Request Download(string tagName, AppAssetBundle asset, System.Action<string> finishDel)
    {
        // Dependencies are requested first, recursively and without callbacks, so every child
        // request exists before the parent's own; the caller's finishDel goes only to the top
        // asset's download.
        List<AppResourceManager.Request> childList = null;
        if (asset.Dependencies != null)
        {
            childList = new List<AppResourceManager.Request>();
            for (int i = 0, max = asset.Dependencies.Length; i < max; ++i)
            {
                AppResourceManager.Request request = Download(tagName, asset.Dependencies[i], null);
                childList.Add(request);
            }
        }

        AppResourceManager.Request request2 = asset.Download(tagName, finishDel);
        if (childList != null)
        {
            // The dependency requests hang under the returned request, so the caller holds one
            // request for the whole tree.
            request2.AddChild(childList);
        }

        return request2;
    }

    //------------------------------------------------------------------------------
    //指定したアセットバンドルを開放
    public void Open(string tagName, AppAssetBundle asset, bool isDependencies)
    {
        // Opens depth-first: each dependency, flagged true, before the asset itself, which gets
        // the caller's flag. For A depending on B depending on C the order is C, B, A.
        if (asset.Dependencies != null)
        {
            for (int i = 0, max = asset.Dependencies.Length; i < max; ++i)
            {
                Open(tagName, asset.Dependencies[i], true);
            }
        }
        asset.Open(tagName, isDependencies);
    }

    //------------------------------------------------------------------------------
    public void Close(string tagName, AppAssetBundle asset, bool isDependencies)
    {
        // Closes in the reverse of Open's order: the asset first, then its dependencies, so for A,
        // B and C the order is A, B, C.
        asset.Close(tagName, isDependencies);
        if (asset.Dependencies != null)
        {
            for (int i = 0, max = asset.Dependencies.Length; i < max; ++i)
            {
                Close(tagName, asset.Dependencies[i], true);
            }
        }
    }

    //------------------------------------------------------------------------------
    //リストに追加
    void addObject(AppAssetBundle asset)
    {
        // The indexer overwrites any entry already keyed by the same object; the callback lets the
        // bundle drop its own entry later.
        m_objects[asset.Obj] = asset;
        asset.SubObjectDel = subObject;
    }

    //------------------------------------------------------------------------------
    //リンクを解除
    void subObject(AppAssetBundle asset)
    {
        // Called by the bundle through SubObjectDel; removing a key that is absent does nothing.
        m_objects.Remove(asset.Obj);
    }

    //------------------------------------------------------------------------------
    //アセットを読み込み
    public T Load<T>(string tagName, AppAssetBundle asset) where T : Object
    {
        // The as cast yields null when the loaded object is not a T, instead of throwing.
        return load(tagName, asset) as T;
    }

    Object load(string tagName, AppAssetBundle asset)
    {
        // A null tag is logged together with the current screen name, for context.
        if (tagName == null)
        {
            AppScreen.ScreenType screen = AppSceneManager.CurrentScreen;
            string screenName = System.Enum.GetName(typeof(AppScreen.ScreenType), screen);
            App.LogFatal("Load:" + asset.Name + " tagName null / AppSceneManager.CurrentScreen = " + screenName);

        }
        // An object the bundle already holds is returned through GetObj without opening the bundle
        // again.
        if (asset.Obj != null)
        {
            return asset.GetObj(tagName);
        }

        // The bundle and its dependencies must be open while Load reads from it; they are closed
        // again below once the object is stored.
        Open(tagName, asset, false);

        Object obj = asset.Load();
        // The shader fix-up runs only on a fresh load; for a Shader asset the stored object
        // becomes whatever resetShader returns.
        asset.Obj = resetShader(obj);
        // Only a non-null object is registered, so Release cannot find a load that produced
        // nothing.
        if (asset.Obj != null)
        {
            addObject(asset);
        }

        // Blocks the calling thread for m_sleepTime ms, 8 by default, after every fresh load.
        System.Threading.Thread.Sleep(m_sleepTime);

        Close(tagName, asset, false);

        // タグ情報更新
        return asset.GetObj(tagName);
    }

    //------------------------------------------------------------------------------
    //アセットを非同期で読み込み
    public AppResourceManager.Request LoadAsync<T>(string tagName, AppAssetBundle asset, System.Action<T> del) where T : Object
    {
        if (tagName == null)
        {
            App.LogFatal("LoadAsync:" + asset.Name + " tagName null");
        }
        // For a cached asset the request is finished at once, and del is invoked synchronously
        // before this method returns.
        if (asset.Obj != null)
        {
            //既に読み込んだアセット使いまわし
            AppResourceManager.Request r = new AppResourceManager.Request(() => { });
            r.Finish();
            del(asset.GetObj(tagName) as T);
            return r;
        }

        //開放
        Open(tagName, asset, false);

        //リストに積む
        AppAssetJob.Async job = new AppAssetJob.Async(tagName, () =>
        {
            // Finish callback: it runs after the job has stored the object and closed the bundle,
            // so GetObj sees the loaded object.
            del(asset.GetObj(tagName) as T);
        },
        () =>
        {
            // Dispose callback: it runs on completion and on abort alike, so the Open above is
            // matched by a Close whether the job completes or is aborted.
            this.Close(tagName, asset, false);
        },
        asset.LoadAsync(),
        (obj) =>
        {
            // A null result is skipped, and an object that another load already stored is kept
            // rather than replaced.
            if (obj == null || asset.Obj != null)
            {
                return;
            }
            asset.Obj = resetShader(obj);
            addObject(asset);
        });
        // Nothing further happens until Update advances the job.
        m_asyncs.AddLast(job);
        return job.Request;
    }

    //------------------------------------------------------------------------------
    //アセットを分割で読み込み
    public AppResourceManager.Request LoadQueue<T>(string tagName, AppAssetBundle asset, System.Action<T> del) where T : Object
    {
        if (tagName == null)
        {
            App.LogFatal("LoadQueue:" + asset.Name + " tagName == null");
        }

        if (asset.Obj != null)
        {
            //既に読み込んだアセット使いまわし
            AppResourceManager.Request r = new AppResourceManager.Request(() => { });
            r.Finish();
            del(asset.GetObj(tagName) as T);
            return r;
        }

        // There is no Open here, because the deferred load opens and closes the bundle itself when
        // the job is updated; an aborted job never loads and never calls del.
        AppAssetJob.Queue job = new AppAssetJob.Queue(tagName,
        () =>
        {
            del(this.load(tagName, asset) as T);
        });
        m_queues.AddLast(job);
        return job.Request;
    }

    //------------------------------------------------------------------------------
    //読み込み中止
    public void AbortAll()
    {
        // Each job finishes its request without calling its callback, and async jobs close their
        // bundles through dispose; both lists are then cleared in one step.
        for (LinkedListNode<AppAssetJob.Job> node = m_asyncs.First; node != null; )
        {
            LinkedListNode<AppAssetJob.Job> next = node.Next;
            AppAssetJob.Job job = node.Value;
            job.Abort();
            node = next;
        }
        m_asyncs.Clear();

        for (LinkedListNode<AppAssetJob.Job> node = m_queues.First; node != null; )
        {
            LinkedListNode<AppAssetJob.Job> next = node.Next;
            AppAssetJob.Job job = node.Value;
            job.Abort();
            node = next;
        }
        m_queues.Clear();
    }

    //------------------------------------------------------------------------------
    //アセットをアンロード
    public void Unload()
    {
        // Only bundles whose object was registered by addObject are unloaded here.
        foreach (KeyValuePair<Object, AppAssetBundle> item in m_objects)
        {
            AppAssetBundle asset = item.Value;
            asset.Unload();
        }
    }

    //------------------------------------------------------------------------------
    //全拘束解除
    public void ReleaseAll()
    {
        // Jobs are aborted first, so async jobs close their bundles before every bundle known to
        // the parent manager is released.
        AbortAll();

        foreach (KeyValuePair<string, AppAssetBundle> item in m_parent.Bundles)
        {
            AppAssetBundle asset = item.Value;
            asset.Release();
        }
    }

    //------------------------------------------------------------------------------
    //タグ名を指定して拘束解除
    public void ReleaseTags(string tagName)
    {
        // Only jobs whose tag equals tagName are aborted; each one that the abort completes is
        // removed from its list.
        for (LinkedListNode<AppAssetJob.Job> node = m_asyncs.First; node != null;)
        {
            LinkedListNode<AppAssetJob.Job> next = node.Next;
            AppAssetJob.Job job = node.Value;
            job.Abort(tagName);
            if (job.IsDone)
            {
                m_asyncs.Remove(node);
            }
            node = next;
        }

        for (LinkedListNode<AppAssetJob.Job> node = m_queues.First; node != null;)
        {
            LinkedListNode<AppAssetJob.Job> next = node.Next;
            AppAssetJob.Job job = node.Value;
            job.Abort(tagName);
            if (job.IsDone)
            {
                m_queues.Remove(node);
            }
            node = next;
        }

        // Then every bundle of the parent manager drops its hold for this tag, whether or not a
        // job used it.
        foreach (KeyValuePair<string, AppAssetBundle> item in m_parent.Bundles)
        {
            AppAssetBundle asset = item.Value;
            asset.ReleaseTag(tagName);
        }
    }

    //------------------------------------------------------------------------------
    //リンク解除
    public void Release(Object obj,string tagName)
    {
        AppAssetBundle asset;
        // Objects that were not registered by addObject are ignored.
        if (!m_objects.TryGetValue(obj, out asset))
        {
            return;
        }

        asset.ReleaseObject(tagName);
    }

    //------------------------------------------------------------------------------
    //Materialシェーダー再読み込み notgcでCloneを復活させようとするのでクローンをしない
    Object resetShader(Object obj)
    {
        // Each shader is replaced by the one Shader.Find returns for the same name, and when Find
        // returns null the original stays; materials are changed on the loaded asset itself.
        GameObject game_object = obj as GameObject;
        if (game_object != null)
        {
            // Renderer materials are read from sharedMaterials, so the change reaches the shared
            // Material objects.
            game_object.SetComponentsInChildren(true, delegate (Renderer renderer)
            {
                if (renderer != null && renderer.sharedMaterials != null)
                {
                    Material[] mats = renderer.sharedMaterials;
                    foreach (Material mat in mats)
                    {
                        if (mat != null && mat.shader != null)
                        {
                            Shader shader = Shader.Find(mat.shader.name);
                            if (shader != null)
                            {
                                mat.shader = shader;
                            }
                        }
                    }
                }

                return true;
            });

            // UITexture, UITextureAlphaTransition and UIAtlas each hold their own material
            // reference, so each gets its own pass.
            game_object.SetComponentsInChildren(true, delegate (UITexture tex)
            {
                if (tex != null && tex.material != null && tex.material.shader != null)
                {
                    Shader shader = Shader.Find(tex.material.shader.name);
                    if (shader != null)
                    {
                        tex.material.shader = shader;
                    }
                }

                return true;
            });

            game_object.SetComponentsInChildren(true, delegate (UITextureAlphaTransition tex)
            {
                if (tex != null && tex.material != null && tex.material.shader != null)
                {
                    Shader shader = Shader.Find(tex.material.shader.name);
                    if (shader != null)
                    {
                        tex.material.shader = shader;
                    }
                }

                return true;
            });

            game_object.SetComponentsInChildren(true, delegate (UIAtlas atlas)
            {
                if (atlas != null && atlas.spriteMaterial != null && atlas.spriteMaterial.shader != null)
                {
                    Shader shader = Shader.Find(atlas.spriteMaterial.shader.name);
                    if (shader != null)
                    {
                        atlas.spriteMaterial.shader = shader;
                    }
                }

                return true;
            });

            return obj;
        }

        // For a Shader asset, the shader found under the same name is returned in place of the
        // loaded one.
        Shader shader2 = obj as Shader;
        if (shader2 != null)
        {
            Shader shader = Shader.Find(shader2.name);
            if (shader != null)
            {
                shader2 = shader;
            }

            return shader2;
        }

        // A Material is changed in place; any other object type is returned unchanged.
        Material mat2 = obj as Material;
        if (mat2 != null && mat2.shader != null)
        {
            Shader shader = Shader.Find(mat2.shader.name);
            if (shader != null)
            {
                mat2.shader = shader;
            }
            return obj;
        }

        return obj;
    }
}
