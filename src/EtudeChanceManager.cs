using Comm.Core.Api.Etude.Start.Response;
using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// Entry point for the chance event; every public step does nothing unless the start response flags
/// the event as active.
/// </summary>
public class EtudeChanceManager {
    // メイン.
    public const string PathMain = "Prefab/UI/EtudeMain/EtudeMain_Chance.prefab";
    // てちよく.
    private EtudeChanceMain m_main;
    // サブ.
    private EtudeChanceTutorialSub m_sub;
    // イベントID.
    private int m_eventId;
    // リソース読み込みTag.
    private string m_tagName;

    /// <summary>
    /// コンストラクタ.
    /// </summary>
    /// <param name="eventId_">イベントID.</param>
    /// <param name="tagName_">リソース読み込みTag.</param>
    public EtudeChanceManager( int eventId_, string tagName_ ) {
        m_eventId = eventId_;
        m_tagName = tagName_;
        m_sub = new EtudeChanceTutorialSub( m_tagName );
    }

    /// <summary>
    /// 合戦のてちよくが始まっているかどうか.
    /// </summary>
    private Comm.Core.Api.Etude.Start.Response.Root EtudoStart {
        get { return Comm.ApiCommManager.Instance.DataStoreReader.EtudeStart; }
    }

    /// <summary>
    /// リソースをロードする.
    /// </summary>
    public void Download() {
        if( !IsTipping() ) {
            return;
        }
        download( PathMain );
        // The main prefab and every child resource share one tag so they load and unload together.
        SysDownload.Download( EtudeChanceMain.DownloadPaths(), m_tagName );
        m_sub.DownloadResource();
    }

    /// <summary>
    /// ダウンロードする.
    /// </summary>
    /// <param name="path_">パス</param>
    private void download( string path_ ) {
        AppResourceManager.Download( path_, m_tagName, null );
    }

    /// <summary>
    /// 文字列のロード.
    /// </summary>
    public IEnumerator LoadString() {
        if( !IsTipping() ) {
            yield break;
        }
        // Loads this class's category list, which differs from the one on EtudeChanceMain.
        IEnumerator stringLoad = SysString.LoadCategory( StringCategory );
        while( stringLoad.MoveNext() ) {
            yield return stringLoad.Current;
        }
        yield return true;
    }

    /// <summary>
    /// リソースのアンロードをする.
    /// </summary>
    public void UnLoad() {
        if( !IsTipping() ) {
            return;
        }
        SysString.UnloadCategory( StringCategory );
        // In creates the main view; if the event is active but In never ran,
        // m_main is still null here.
        if( m_main != null ) {
            m_main.Unload();
        }
    }

    /// <summary>
    /// てちよくしてるかどうか.
    /// </summary>
    /// <returns></returns>
    public bool IsTipping() {
        if( EtudoStart == null ) {
            return false;
        }
        // Any nonzero flag counts as active.
        if( EtudoStart.body.tipping_flag != 0 ) {
            return true;
        }
        return false;
    }

    /// <summary>
    /// てちよく始まります.
    /// </summary>
    /// <param name="finish_">終わたら.</param>
    public void In( Action finish_ ) {
        if( !IsTipping() ) {
            // When inactive the caller's flow still continues immediately.
            finish_();
            return;
        }

        // The main view is made once and reused by later calls to In.
        if( m_main == null ) {
            create();
        }
        m_main.In( m_eventId, m_sub, m_tagName, finish_ );
    }

    /// <summary>
    /// 生成します.
    /// </summary>
    private void create() {
        var ins = AppUIManager.CreateInstance( PathMain, App.UI.Main, m_tagName );
        m_main = ins.GetComponent<EtudeChanceMain>();
    }

    // カテゴリ.
    public static FixedStringAppCategory.ID[] StringCategory = {
        FixedStringAppCategory.ID.Dialog,
        FixedStringAppCategory.ID.Event,// 共通
        FixedStringAppCategory.ID.D_Event,// 互換系,
        FixedStringAppCategory.ID.EtudeMain,//互換系
    };
}
