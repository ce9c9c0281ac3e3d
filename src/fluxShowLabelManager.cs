/*
 * Hands out pooled label objects per label id, fills in their text, font size and dimensions from
 * two id-keyed tables, and attaches them to a caller-given parent. Layout info (prefab path,
 * default font size, width, height) and text entries are loaded separately through the AddInfo and
 * AddData methods. GetObject reuses an inactive pooled object or instantiates a new one, then
 * configures it. Remove deactivates an object and moves it back under this component, so a later
 * GetObject can reuse it. Dispose clears both tables and the pool lists.
 */
using UnityEngine;
using System.Collections.Generic;

public class FluxShowLabelManager : MonoBehaviour
{

    /// <summary>
    /// Layout info keyed by label id. Dictionary.Add throws on a repeated id, so each info entry
    /// must be loaded only once.
    /// </summary>
    private Dictionary<int, FluxShowLabelInfoLabel> m_labelInfo;
    /// <summary>
    /// Text keyed by text id. The first entry for an id wins, and later duplicates are skipped.
    /// </summary>
    private Dictionary<int, FluxShowLabelData> m_textData;

    /// <summary>
    /// Tag passed when creating label instances. It is replaced by the tag of whichever path-based
    /// load first creates its table.
    /// </summary>
    private string m_tagName = "Flux";

    /// <summary>
    /// One list per label id holding every object ever created for that id. An inactive object in a
    /// list counts as free.
    /// </summary>
    private Dictionary<int, List<ShowLabelScript>> m_labelPoolList = new Dictionary<int, List<ShowLabelScript>>(); // ラベルのオブジェクトをプールで管理していく

    /// <summary>
    /// dispose
    /// </summary>
    public void Dispose()
    {

        if (m_labelInfo != null)
        {
            m_labelInfo.Clear();
            m_labelInfo = null;
        }

        if (m_textData != null)
        {
            m_textData.Clear();
            m_textData = null;
        }

        removeLabelObjectPoolList();

        m_labelPoolList = null;
    }

    /// <summary>
    /// setting frame information from scriptable object
    /// </summary>
    /// <param name="resourceData_">Resource data.</param>
    /// <typeparam name="T">The 1st type parameter.</typeparam>
    public void AddInfoFromScriptableObject<T>(ScriptableObject resourceData_) where T : FluxShowLabelInfoScriptableObject
    {
        T rd = resourceData_ as T;

        if (m_labelInfo == null)
        {
            m_labelInfo = new Dictionary<int, FluxShowLabelInfoLabel>();
        }

        for (int i = 0; i < rd.labelList.Length; i++)
        {
            m_labelInfo.Add(rd.labelList[i].id, rd.labelList[i]);
        }

    }

    /// <summary>
    /// setting window setup information from resouce path
    /// </summary>
    /// <param name="resourcePath_">Resource path.</param>
    /// <param name="tagName_">tag name.</param>        
    /// <typeparam name="T">The 1st type parameter.</typeparam>
    public void AddInfoFromPath<T>(string resourcePath_, string tagName_) where T : FluxShowLabelInfoScriptableObject
    {

        T rd = AppResourceManager.Load<T>(resourcePath_, tagName_);

        // A failed load leaves both tables untouched.
        if (rd != null)
        {

            if (m_labelInfo == null)
            {
                // The tag is taken only when this call creates the table, so later loads with
                // other tags do not change it.
                m_tagName = tagName_;
                m_labelInfo = new Dictionary<int, FluxShowLabelInfoLabel>();
            }

            for (int i = 0; i < rd.labelList.Length; i++)
            {
                m_labelInfo.Add(rd.labelList[i].id, rd.labelList[i]);
            }
        }
    }

    /// <summary>
    /// setting frame information from scriptable object
    /// </summary>
    /// <param name="resourceData_">Resource data.</param>
    /// <typeparam name="T">The 1st type parameter.</typeparam>
    public void AddDataFromScriptableObject<T>(ScriptableObject resourceData_) where T : FluxShowLabelDataScriptableObject
    {
        T rd = resourceData_ as T;

        if (m_textData == null)
        {
            m_textData = new Dictionary<int, FluxShowLabelData>();
        }

        for (int i = 0; i < rd.dataList.Length; i++)
        {
            FluxShowLabelData data = rd.dataList[i];
            if (!m_textData.ContainsKey(data.id))
            {
                m_textData.Add(data.id, data);
            }
        }

    }

    /// <summary>
    /// setting window setup information from resouce path
    /// </summary>
    /// <param name="resourcePath_">Resource path.</param>
    /// <param name="tagName_">tag name.</param>        
    /// <typeparam name="T">The 1st type parameter.</typeparam>
    public void AddDataFromPath<T>(string resourcePath_, string tagName_) where T : FluxShowLabelDataScriptableObject
    {

        T rd = AppResourceManager.Load<T>(resourcePath_, tagName_);

        if (rd != null)
        {

            if (m_textData == null)
            {
                m_tagName = tagName_;
                m_textData = new Dictionary<int, FluxShowLabelData>();
            }

            for (int i = 0; i < rd.dataList.Length; i++)
            {
                FluxShowLabelData data = rd.dataList[i];
                if (!m_textData.ContainsKey(data.id))
                {
                    m_textData.Add(data.id, data);
                }
            }
        }
    }

    /// <summary>
    /// Gets the object.
    /// </summary>
    /// <returns>The object.</returns>
    /// <param name="fData_">Flux data.</param>
    /// <param name="parent_">Parent object.</param>
    public GameObject GetObject(Flux.FShowLabelData fData_, GameObject parent_)
    {
        ShowLabelScript showLabel = getScript(fData_.m_labelId);

        GameObject obj = null;

        if (showLabel != null)
        {
            obj = showLabel.gameObject;
            // The label is parented first, then given the parent's world position and rotation and
            // a unit local scale. This way it lands on the parent wherever it sat in the pool.
            obj.transform.parent = parent_.transform;
            obj.transform.position = parent_.transform.position;
            obj.transform.rotation = parent_.transform.rotation;
            obj.transform.localScale = Vector3.one;

            string text = getText(fData_.m_textId);
            showLabel.label.text = text;

            // Per-call values override the info defaults only when greater than zero. For example,
            // m_fontSize 0 with an info fontSize of 24 gives 24, while m_fontSize 30 gives 30.
            // Width and height follow the same rule.
            FluxShowLabelInfoLabel label = getLabelData(fData_.m_labelId);

            if (fData_.m_fontSize > 0)
            {
                showLabel.label.fontSize = fData_.m_fontSize;
            }
            else
            {
                showLabel.label.fontSize = label.fontSize;
            }

            if (fData_.m_width > 0)
            {
                showLabel.widget.width = fData_.m_width;
            }
            else
            {
                showLabel.widget.width = label.width;
            }

            if (fData_.m_height > 0)
            {
                showLabel.widget.height = fData_.m_height;
            }
            else
            {
                showLabel.widget.height = label.height;
            }
        }

        return obj;
    }

    /// <summary>
    /// Gets the text.
    /// </summary>
    /// <returns>The text.</returns>
    /// <param name="textId_">Text id.</param>
    string getText(int textId_)
    {
        if (m_textData == null)
        {
            return string.Empty;
        }

        string text = string.Empty;

        // An unknown text id, or no text data at all, yields an empty label instead of an error.
        if (m_textData.ContainsKey(textId_))
        {
            text = m_textData[textId_].text;
        }

        return text;
    }

    /// <summary>
    /// Gets the script.
    /// </summary>
    /// <returns>The script.</returns>
    /// <param name="labelId_">label id.</param>
    ShowLabelScript getScript(int labelId_)
    {

        ShowLabelScript showLabelScript = null;

        List<ShowLabelScript> list = null;
        // The first request for an id creates its empty pool list, so the lookup below always has
        // a list.
        if (!m_labelPoolList.TryGetValue(labelId_, out list))
        {
            list = new List<ShowLabelScript>();
            m_labelPoolList.Add(labelId_, list);
        }

        int count = list.Count;

        for (int i = 0; i < count; i++)
        {
            // The first inactive object is reused. Remove is what makes an object inactive again.
            if (!list[i].gameObject.activeSelf)
            {
                list[i].gameObject.transform.parent = gameObject.transform;
                list[i].gameObject.SetActive(true);
                showLabelScript = list[i];
                break;
            }
        }

        // This sets the layer on this manager's own object on every call, not on the pooled label.
        gameObject.layer = LayerMask.NameToLayer("Main");

        if (showLabelScript == null)
        {
            // A new instance is created only when no free one exists. Layout info for labelId_
            // must already be loaded, because indexing the table with a missing id throws.
            GameObject labelObj = AppUIManager.CreateInstance(m_labelInfo[labelId_].filePath, gameObject, m_tagName);
            showLabelScript = labelObj.GetComponent<ShowLabelScript>();
            // The new object is added to the pool, so it can be found again after Remove
            // deactivates it.
            list.Add(showLabelScript);
        }

        return showLabelScript;
    }

    /// <summary>
    /// Gets the label data.
    /// </summary>
    /// <returns>The label data.</returns>
    /// <param name="labelId_">Label identifier.</param>
    FluxShowLabelInfoLabel getLabelData(int labelId_)
    {
        if (m_labelInfo == null)
        {
            return null;
        }

        FluxShowLabelInfoLabel info = null;
        // Returns null for an unknown id, or before any info has been loaded.
        m_labelInfo.TryGetValue(labelId_, out info);
        return info;
    }

    /// <summary>
    /// Remove the specified labelObj_.
    /// </summary>
    /// <param name="labelObj_">Label object.</param>
    public void Remove(GameObject labelObj_)
    {
        removeLabelObject(labelObj_);
    }

    /// <summary>
    /// label objectを削除してオブジェクトプーリングに返却する
    /// </summary>
    /// <param name='labelObj_'>
    /// Label object.
    /// </param>
    void removeLabelObject(GameObject labelObj_)
    {
        if (labelObj_ == null)
        {
            return;
        }

        // Moving the label back under this component detaches it from the parent given to
        // GetObject. Deactivating it marks it as free, and it stays in its pool list.
        labelObj_.transform.parent = gameObject.transform;
        labelObj_.SetActive(false);
    }

    /// <summary>
    /// label object保持配列を削除する
    /// </summary>
    void removeLabelObjectPoolList()
    {

        if (m_labelPoolList != null)
        {

            List<int> keys = new List<int>(m_labelPoolList.Keys);

            int count = keys.Count;

            for (int i = 0; i < count; i++)
            {
                // Only the references are dropped; no label object is destroyed here.
                m_labelPoolList[keys[i]].Clear();
            }

            m_labelPoolList.Clear();
        }

    }

}
