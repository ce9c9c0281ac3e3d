using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Looks up song lyric lines by words id from one or more loaded tables.
/// </summary>
public class FluxSongWordsManager : MonoBehaviour
{

    private Dictionary<int, FluxSongWordsScriptableData> m_wordsData;

    /// <summary>
    /// dispose
    /// </summary>
    public void Dispose()
    {

        if (m_wordsData != null)
        {
            m_wordsData.Clear();
            m_wordsData = null;
        }
    }

    /// <summary>
    /// setting frame information from scriptable object
    /// </summary>
    /// <param name="resourceData_">Resource data.</param>
    /// <typeparam name="T">The 1st type parameter.</typeparam>
    public void AddFluxSongWordsFromScriptableObject<T>(ScriptableObject resourceData_) where T : FluxSongWordsScriptableObject
    {
        addFluxSongWords<T>(resourceData_);
    }

    /// <summary>
    /// setting window setup information from resouce path
    /// </summary>
    /// <param name="resourcePath_">Resource path.</param>
    /// <typeparam name="T">The 1st type parameter.</typeparam>
    public void AddFluxSongWordsFromPath<T>(string resourcePath_, string tagName_) where T : FluxSongWordsScriptableObject
    {

        T rd = AppResourceManager.Load<T>(resourcePath_, tagName_);

        if (rd != null)
        {
            addFluxSongWords<T>(rd);
        }
    }

    /// <summary>
    /// Adds the flux song words.
    /// </summary>
    /// <param name="resourceData_">Resource data.</param>
    /// <typeparam name="T">The 1st type parameter.</typeparam>
    void addFluxSongWords<T>(ScriptableObject resourceData_) where T : FluxSongWordsScriptableObject
    {

        T rd = resourceData_ as T;

        if (m_wordsData == null)
        {
            m_wordsData = new Dictionary<int, FluxSongWordsScriptableData>();
        }

        for (int i = 0; i < rd.dataList.Length; i++)
        {

            int wordsId = rd.dataList[i].wordsId;

            FluxSongWordsScriptableData checkData = null;

            // The first entry for an id wins; later tables cannot replace it.
            if (!m_wordsData.TryGetValue(wordsId, out checkData))
            {

                m_wordsData.Add(wordsId, rd.dataList[i]);

            }
        }
    }

    /// <summary>
    /// get Words 
    /// </summary>
    /// <returns>Balloon Words.</returns>
    /// <param name="wordsId_">words Id.</param>
    public string GetWords(int wordsId_)
    {

        string words = string.Empty;

        // Returns an empty string both when nothing is loaded and when the id is unknown, so
        // callers cannot tell the two apart.
        if (m_wordsData == null)
        {
            return words;
        }

        FluxSongWordsScriptableData data = null;

        if (m_wordsData.TryGetValue(wordsId_, out data))
        {
            words = data.words;
        }

        return words;
    }

}
