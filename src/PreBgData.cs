/*
 * Serializable holder for one background file path.
 */
using UnityEngine;

[System.Serializable]
public class PreBgData {

    //ファイル配置パス
    public string bgFilePath;
}
