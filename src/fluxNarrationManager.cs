/*
 * Looks up narration text by integer id and writes it into one shared NarrationScript's text
 * component. Data loaded through AddFromScriptableObject or AddFromPath is merged into one
 * dictionary, where the first entry for an id wins. SetNarrationObj must run before GetScript,
 * since lookups return null until the script is cached. GetScript fills in the text, applies the
 * font size and hooks a one-shot mesh-update callback that forwards to the caller's action.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class FluxNarrationManager : MonoBehaviour
{

    private Dictionary<int, FluxNarrationScriptableData> m_data;
    private GameObject m_obj;
    private NarrationScript m_script;

    public void Dispose()
    {
        if (m_data != null)
        {
            m_data.Clear();
            m_data = null;
        }
    }

    public void SetNarrationObj(GameObject targetObj_)
    {
        m_obj = targetObj_;
        // The component is cached once here; every later GetScript call reuses and overwrites this
        // same script.
        m_script = m_obj.GetComponent<NarrationScript>();
        m_script.NarrationLabelFxText.autoUpdate = false;
    }

    public NarrationScript GetScript(Flux.FNarrationData narrationData_,System.Action result_ = null)
    {
        // The font size is applied only when a script comes back. The value is copied as given,
        // with no fallback for zero.
        var script = getScript(narrationData_.m_narrationId, result_);
        if (script != null)
        {
            script.NarrationLabelFxText.fontSize = narrationData_.m_fontSize;
        }

        return script;
    }

    public void Reset(NarrationScript script_)
    {
        if (script_ != null)
        {
            script_.NarrationLabelFxText.SetText(string.Empty);
        }
    }

    public void AddFromScriptableObject<T>(ScriptableObject resourceData_) where T : FluxNarrationScriptableObject
    {
        T rd = resourceData_ as T;

        if (m_data == null)
        {
            m_data = new Dictionary<int, FluxNarrationScriptableData>();
        }

        for (int i = 0; i < rd.dataList.Length; i++)
        {
            FluxNarrationScriptableData data = rd.dataList[i];
            // Duplicate ids are skipped, so data loaded later cannot replace an entry that is
            // already stored.
            if (!m_data.ContainsKey(data.narrationId))
            {
                m_data.Add(data.narrationId, data);
            }
        }
    }

    public void AddFromPath<T>(string resourcePath_, string tagName_) where T : FluxNarrationScriptableObject
    {
        T rd = AppResourceManager.Load<T>(resourcePath_, tagName_);

        if (rd == null)
        {
            return;
        }

        if (m_data == null)
        {
            m_data = new Dictionary<int, FluxNarrationScriptableData>();
        }

        for (int i = 0; i < rd.dataList.Length; i++)
        {
            FluxNarrationScriptableData data = rd.dataList[i];
            if (!m_data.ContainsKey(data.narrationId))
            {
                m_data.Add(data.narrationId, data);
            }
        }
    }

    NarrationScript getScript(int narrationId_, System.Action result_ = null)
    {
        string text = string.Empty;

        if (m_script == null)
        {
            return null;
        }

        if (m_data == null)
        {
            return null;
        }

        // An unknown id leaves text empty, so the label is cleared instead of keeping the previous
        // narration.
        if (m_data.ContainsKey(narrationId_))
        {
            text = m_data[narrationId_].body;
        }

        m_script.NarrationLabelFxText.SetText(text);
        // The handler removes itself before calling result_, so the caller's action runs at most
        // once per GetScript call. A later GetScript replaces a handler that has not fired yet.
        m_script.NarrationLabelFxText.OnMeshUpdateCall = () =>
        {
            m_script.NarrationLabelFxText.OnMeshUpdateCall = null;
            if (result_ != null)
            {
                result_();
            }
        };

        return m_script;
    }
}
