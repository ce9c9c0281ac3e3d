using System;
using UnityEngine;

/// <summary>
/// <para>オブジェクトに埋め込まれるデータクラス</para>
/// </summary>
public class StaffRollDataScriptableObject : ScriptableObject
{
    /// <summary>
    /// ラベルデータリスト
    /// </summary>
    public StaffRollLabelData[] labelList;
    /// <summary>
    /// BGMデータリスト
    /// </summary>
    public StaffRollBGMData[] bgmList;
    /// <summary>
    /// アニメーションデータリスト
    /// </summary>
    public StaffRollAnimationData[] animationList;
    /// <summary>
    /// アニメーション用プレハブデータリスト
    /// </summary>
    public StaffRollPrefabData[] prefabList;
    /// <summary>
    /// 始めのアニメーションデータリスト
    /// </summary>
    public StaffRollIntroData[] introList;

    /// <summary>
    /// ラベルデータ追加
    /// </summary>
    /// <param name="data_">追加したいデータ</param>
    public void Add(StaffRollLabelData data_)
    {
        // Needs Clear first, because an empty array would make length - 1 out of range.
        if (this.labelList == null)
        {
            return;
        }
        int length = this.labelList.Length;
        // Clear leaves a single null slot that the first Add fills in; later Adds grow the array
        // by one each.
        if (this.labelList[length - 1] != null)
        {
            Array.Resize(ref this.labelList, length + 1);
            this.labelList[length] = data_;
        } else
        {
            this.labelList[length - 1] = data_;
        }
    }

    /// <summary>
    /// BGMデータ追加
    /// </summary>
    /// <param name="data_">追加したいデータ</param>
    public void Add(StaffRollBGMData data_)
    {
        if (this.bgmList == null)
        {
            return;
        }
        int length = this.bgmList.Length;
        if (this.bgmList[length - 1] != null)
        {
            Array.Resize(ref this.bgmList, length + 1);
            this.bgmList[length] = data_;
        }
        else
        {
            this.bgmList[length - 1] = data_;
        }
    }

    /// <summary>
    /// アニメーションデータ追加
    /// </summary>
    /// <param name="data_">追加したいデータ</param>
    public void Add(StaffRollAnimationData data_)
    {
        if (this.animationList == null)
        {
            return;
        }
        int length = this.animationList.Length;
        if (this.animationList[length - 1] != null)
        {
            Array.Resize(ref this.animationList, length + 1);
            this.animationList[length] = data_;
        }
        else
        {
            this.animationList[length - 1] = data_;
        }
    }
    
    /// <summary>
    /// アニメーション用プレハブデータ追加
    /// </summary>
    /// <param name="data_">追加したいデータ</param>
    public void Add(StaffRollPrefabData data_)
    {
        if (this.prefabList == null)
        {
            return;
        }
        int length = this.prefabList.Length;
        if (this.prefabList[length - 1] != null)
        {
            Array.Resize(ref this.prefabList, length + 1);
            this.prefabList[length] = data_;
        }
        else
        {
            this.prefabList[length - 1] = data_;
        }
    }

    /// <summary>
    /// 始めのアニメーションデータ追加
    /// </summary>
    /// <param name="data_">追加したいデータ</param>
    public void Add(StaffRollIntroData data_)
    {
        if (this.introList == null)
        {
            return;
        }
        int length = this.introList.Length;
        if (this.introList[length - 1] != null)
        {
            Array.Resize(ref this.introList, length + 1);
            this.introList[length] = data_;
        }
        else
        {
            this.introList[length - 1] = data_;
        }
    }

    /// <summary>
    /// データ初期化
    /// </summary>
    public void Clear()
    {
        // Each list starts with one null slot, which the first Add then fills.
        this.labelList = new StaffRollLabelData[1];
        this.bgmList = new StaffRollBGMData[1];
        this.animationList = new StaffRollAnimationData[1];
        this.prefabList = new StaffRollPrefabData[1];
        this.introList = new StaffRollIntroData[1];
    }
}

/// <summary>
/// 表示部分データ
/// </summary>
[Serializable]
public class StaffRollLabelData
{
    /// <summary>
    /// 表示文字列
    /// </summary>
    public string body;
}

/// <summary>
/// BGMデータ
/// </summary>
[Serializable]
public class StaffRollBGMData
{
    /// <summary>
    /// 再生パス
    /// </summary>
    public string path;

    /// <summary>
    /// BGMキュー名
    /// </summary>
    public string cueName;

    /// <summary>
    /// ストリーミング再生有無
    /// </summary>
    public bool streaming;

    /// <summary>
    /// タイトルが移動する時間
    /// </summary>
    public float titleScrollTime;

    /// <summary>
    /// 前奏中に施工する時間
    /// </summary>
    public float introTime;

    /// <summary>
    /// BGMが終わってからスタッフロールが終了する時間
    /// </summary>
    public float aidleTime;
}

/// <summary>
/// アニメーション用データ
/// </summary>
[Serializable]
public class StaffRollAnimationData
{
    /// <summary>
    /// 開始座標（px)
    /// </summary>
    public float startPixel;

    /// <summary>
    /// プレハブNo
    /// </summary>
    public int prefabNo;

    /// <summary>
    /// 何番目のアニメーションか
    /// </summary>
    public int animIdx;

    /// <summary>
    /// アニメーションクリップの名前
    /// </summary>
    public string clipName;
}

/// <summary>
/// アニメーション用プレハブデータ
/// </summary>
[Serializable]
public class StaffRollPrefabData
{
    /// <summary>
    /// プレハブNo
    /// </summary>
    public int prefabNo;

    /// <summary>
    /// アタッチ先のパス
    /// </summary>
    public string targetPath;

    /// <summary>
    /// リソースのパス
    /// </summary>
    public string resourcePath;
}

/// <summary>
/// 始めのアニメーション用データ
/// </summary>
[Serializable]
public class StaffRollIntroData
{
    /// <summary>
    /// 開始座標(s)
    /// </summary>
    public float startTime;

    /// <summary>
    /// プレハブNo
    /// </summary>
    public int prefabNo;

    /// <summary>
    /// 何番目のアニメーションか
    /// </summary>
    public int animIdx;

    /// <summary>
    /// アニメーションクリップの名前
    /// </summary>
    public string clipName;
}
