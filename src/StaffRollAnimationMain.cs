/*
 * Plays staff roll animations on cue as the roll advances. setting copies the asset's animation
 * and intro cue lists into m_data and builds each listed prefab, registering those that carry a
 * StaffRollAnimationScript by prefabNo. Every frame lateUpdate plays due cues: intro cues by
 * elapsed seconds until IntroTime, then scroll cues by the pixel position derived from the music's
 * progress. Each cue is removed once handled, so it fires at most once.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// アニメーションを使用するスタッフロールの挙動
/// </summary>
public class StaffRollAnimationMain : StaffRollMain
{
    /// <summary>
    /// These serialized fields are handed to StaffRollMain through the Data and Last overrides,
    /// whose setters ignore assignment.
    /// </summary>
    [SerializeField]
    private AnimationScrollData m_data;

    [SerializeField]
    private LastData m_last;


    /// <summary>
    /// StaffRollDataの変更
    /// </summary>
    protected override StaffRollMain.ScrollData Data { get { return m_data; } set { } }

    /// <summary>
    /// LastDataの変更
    /// </summary>
    protected override StaffRollMain.LastData Last { get { return m_last; } set { } }


    /// <summary>
    /// 初期設定
    /// </summary>
    protected override void setting()
    {
        // The base setup runs first, then the cue lists and prefab instances are built from the
        // asset.
        base.setting();
        this.setAnimationAssetData();
        this.setPrefabAssetData();
        this.setIntroAssetData();
    }

    /// <summary>
    /// 毎回呼ばれる処理
    /// </summary>
    protected override void lateUpdate()
    {
        // アニメーションの更新
        this.animUpdate();
    }

    /// <summary>
    /// アニメーションの再生開始位置をチェック
    /// </summary>
    private void animUpdate()
    {
        // Before IntroTime only intro cues are checked; from IntroTime on only scroll cues are.
        // Intro cues still pending at that point are no longer played.
        if(this.TotalTime < this.IntroTime)
        {
            this.animUpdateForIntros();
        }
        else
        {
            this.animUpdateForAnims();
        }
    }

    /// <summary>
    /// アニメーションの再生開始位置をチェック
    /// </summary>
    private void animUpdateForAnims()
    {
        // 現在位置取得
        float scrollTime = (this.TotalTime - this.IntroTime) / (this.MusicTime - this.IntroTime);
        // For TotalTime 30, IntroTime 10 and MusicTime 110, scrollTime is 20/100 = 0.2. With a
        // widget length of 5000 that gives 1000 px, so every cue with startPixel up to 1000 plays.
        float currentPixel = scrollTime * Data.GetWidgetLength();
        int length = m_data.assets.Count;
        if(length < 1)
        {
            return;
        }

        // i advances only past cues that are not yet due. A removed cue's slot is filled by the
        // next one, which is checked at the same index.
        for (int i = 0; i < length;)
        {
            StaffRollAnimationData data = m_data.assets[i];
            if(data.startPixel > currentPixel)
            {
                ++i;
                continue;
            }
            StaffRollAnimationScript script;
            // animIdx counts from 1: animIdx 1 plays anims[0]. A cue whose prefabNo was never
            // registered is removed without playing.
            if(m_data.anims.TryGetValue(data.prefabNo, out script) && script.anims.Length >= data.animIdx)
            {
                AnimatorHelper.Get(script.anims[data.animIdx - 1]).Play(data.clipName, null, null);
            }           
            m_data.assets.RemoveAt(i);
            length = m_data.assets.Count;
        }
    }
    
    /// <summary>
    /// アニメーションの再生開始位置をチェック
    /// </summary>
    private void animUpdateForIntros()
    {
        int length = m_data.intros.Count;
        if(length < 1)
        {
            return;
        }

        for (int i = 0; i < length;)
        {
            StaffRollIntroData data = m_data.intros[i];
            // startTime is in seconds and is compared with TotalTime, not with a pixel position.
            if (data.startTime > this.TotalTime)
            {
                ++i;
                continue;
            }
            StaffRollAnimationScript script;
            if (m_data.anims.TryGetValue(data.prefabNo, out script) && script.anims.Length >= data.animIdx)
            {
                AnimatorHelper.Get(script.anims[data.animIdx - 1]).Play(data.clipName, null, null);
            }
            m_data.intros.RemoveAt(i);
            length = m_data.intros.Count;
        }
    }

    /// <summary>
    /// アニメーションの再生タイミングデータ
    /// </summary>
    private void setAnimationAssetData()
    {
        // Each of the three setters loads the asset again by the scene's path and tag.
        StaffRollDataScriptableObject asset = AppResourceManager.Load<StaffRollDataScriptableObject>(AppSceneStaffRoll.Instance.GetPathAsset(), AppSceneStaffRoll.TagName);
        StaffRollAnimationData[] array = asset.animationList;
        int bgmListNum = array.Length;
        m_data.assets = new List<StaffRollAnimationData>();
        for (int i = 0; i < bgmListNum; ++i)
        {
            m_data.assets.Add(array[i]);
        }
    }

    /// <summary>
    /// アニメーションを含むプレハブをLoad
    /// </summary>
    private void setPrefabAssetData()
    {
        StaffRollDataScriptableObject asset = AppResourceManager.Load<StaffRollDataScriptableObject>(AppSceneStaffRoll.Instance.GetPathAsset(), AppSceneStaffRoll.TagName);
        StaffRollPrefabData[] array = asset.prefabList;
        int bgmListNum = array.Length;
        m_data.anims = new Dictionary<int, StaffRollAnimationScript>();
        for (int i = 0; i < bgmListNum; ++i)
        {
            StaffRollPrefabData data = array[i];
            // Each prefab is created under the object that GameObject.Find returns for targetPath.
            GameObject obj = AppUIManager.CreateInstance(data.resourcePath, GameObject.Find(data.targetPath), AppSceneStaffRoll.TagName);
            StaffRollAnimationScript script = obj.GetComponent<StaffRollAnimationScript>();
            if(script != null)
            {
                // Dictionary.Add throws if two prefabs that both carry a StaffRollAnimationScript
                // share a prefabNo.
                m_data.anims.Add(data.prefabNo, script);                
            }
        }
    }

    /// <summary>
    /// アニメーションの再生タイミングデータ（前奏）
    /// </summary>
    private void setIntroAssetData()
    {
        StaffRollDataScriptableObject asset = AppResourceManager.Load<StaffRollDataScriptableObject>(AppSceneStaffRoll.Instance.GetPathAsset(), AppSceneStaffRoll.TagName);
        StaffRollIntroData[] array = asset.introList;
        int bgmListNum = array.Length;
        m_data.intros = new List<StaffRollIntroData>();
        for (int i = 0; i < bgmListNum; ++i)
        {
            m_data.intros.Add(array[i]);
        }
    }

    /// <summary>
    /// スクロールデータ
    /// </summary>
    [System.Serializable]
    public class AnimationScrollData : StaffRollMain.ScrollData
    {
        /// <summary>
        /// Hidden from the inspector because setting fills these at runtime.
        /// </summary>
        [HideInInspector]
        public Dictionary<int, StaffRollAnimationScript> anims;
        [HideInInspector]
        public List<StaffRollAnimationData> assets;
        [HideInInspector]
        public List<StaffRollIntroData> intros;
    }
}
