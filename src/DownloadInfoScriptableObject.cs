/*
 * Asset data loaded from AssetPath: a list of entries holding charaId, variationId, cueId and
 * text, plus a separate list of strings.
 */
using System.Collections.Generic;
using UnityEngine;

public class DownloadInfoScriptableObject : ScriptableObject
{
    public const string AssetPath = "ScriptableObject/Download/DownloadInfo.asset";

    [System.Serializable]
    public class Data
    {
        public int charaId = 0;
        public int variationId = 0;
        public int cueId = 0;
        public string text = null;
    }

    public List<Data> datas = null;

    public List<string> texts = null;
}
