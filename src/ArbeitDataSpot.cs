/*
 * Builds and holds the spot table for one work area: create keeps this area's master spots keyed
 * by spot ID, with name, unlock state from player rank, drop items and an enable time taken from
 * the user's spot records. The query methods derive open counts, remaining cool time and readiness
 * from such a table, and DataUpdate refreshes one spot's time. DownloadPaths is a coroutine that
 * collects background, spot, reward icon and sequence/prefab paths and hands the full list to a
 * callback once the area asset download has finished.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Comm.Core.Api.GenericObjects.Master.MWorkspot;
using Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot;
using Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfo;
using Comm.Core.Api.GenericObjects.User.UStatus;
using Comm.Core.Api.GenericObjects.User.UWorkspot;
using PrideRia;

// スポットデータ保持
public class ArbeitDataSpot {
  // スポットのデータ
  public class SpotData {
    public int spotId;
    public string spotName;
    public bool openFlg;
    public DateTime enableTime;
    public ItemEventInfoObject[] dropItemList;
  };

  private Dictionary<int, SpotData> m_spotDataList;
  private int m_areaId;
  private string m_tagName;
  /// <summary>
  /// Half-width in degrees of the display window; IsDispRange derives its ranges from it.
  /// </summary>
  private readonly float m_dispRangeHalfAngle = 7.5f;

  // スポットデータリスト
  public Dictionary<int, SpotData> SpotList {
    get {
      return m_spotDataList;
    }
  }

  // コンストラクタ
  public ArbeitDataSpot( int areaId_, string tagName_ ) {
    m_areaId = areaId_;
    m_tagName = tagName_;
    create();
  }

  // パス取得
  public IEnumerator DownloadPaths( Action<List<string>> result_ ) {
    List<string> all = spotPaths();
    List<string> reward = rewardPaths();
    // Yields one frame after the synchronous path lists are built and before the asset download
    // starts.
    yield return null;
    all.AddRange( reward );
    var load = assetPaths( ( list_ ) => {
      all.AddRange( list_ );
      result_( all );
      return;
    } );
    // Steps the inner coroutine by hand, so this one ends only after the download callback has
    // added its paths and called result_.
    while( load.MoveNext() ) {// おしり待ちする
      yield return load.Current;
    }
  }

  // データアップデート　オーバーライドの直前に更新させる意図
  public void DataUpdate( int spotId_ ) {
    SpotData data;
    // スポット開放時間取得
    if( m_spotDataList.TryGetValue( spotId_, out data ) ) {
      // Only the enable time is refreshed; the open flag and drop items keep their construction
      // values. Unknown spot IDs are ignored.
      data.enableTime = GetSpotEnableTime( spotId_ );
    }
  }

  // スポット開放フラグ取得
  public bool[] GetSpotOpenFlgs() {
    // Reads the manager singleton's spot table, not this instance's; flags follow that
    // dictionary's key enumeration order, not sorted spot IDs.
    List<int> keyList = new List<int>( MonoSingleton<ArbeitDataManager>.Instance.Spot.SpotList.Keys );
    int max = keyList.Count;
    bool[] flgList = new bool[max];
    for( int i = 0; i < max; i++ ) {
      int idx = keyList[i];
      flgList[i] = MonoSingleton<ArbeitDataManager>.Instance.Spot.SpotList[idx].openFlg;
    }
    return flgList;
  }

  // 解放されているスポット数取得
  public int OpenCnt() {
    int cnt = 0;
    // Counts open spots in the manager singleton's table, the same source as GetSpotOpenFlgs.
    List<int> keyList = new List<int>( MonoSingleton<ArbeitDataManager>.Instance.Spot.SpotList.Keys );
    int max = keyList.Count;
    for( int i = 0; i < max; i++ ) {
      int idx = keyList[i];
      if( MonoSingleton<ArbeitDataManager>.Instance.Spot.SpotList[idx].openFlg == true ) {
        cnt++;
      }
    }
    return cnt;
  }

  // スポット開放時間取得
  public DateTime GetSpotEnableTime( int spotId_ ) {
    UWorkspotObject[] workspotArray = SysUser.Instance.u_workspot;
    int max = workspotArray.Length;
    for( int i = 0; i < max; i++ ) {
      UWorkspotObject rawData = workspotArray[i];
      // Only a user record matching both this area and the spot counts; the first such record
      // decides.
      if( rawData.workarea_id != m_areaId ) {
        continue;
      }
      if( rawData.workspot_id != spotId_ ) {
        continue;
      }
      // An empty or null limited_date, or no matching record at all, gives the current time, so
      // GetRemainTime then yields zero.
      if( rawData.limited_date == null || rawData.limited_date.Length < 1 ) {
        return AppUser.Date;
      }
      return SysRequest.StringToDate( rawData.limited_date );
    }
    return AppUser.Date;
  }

  // 指定スポットはオープンしているか
  public bool IsSpotOpen( int spotId_ ) {
    bool rt = false;
    SpotData data = GetSpotData( spotId_ );
    if( data != null ) {
      rt = data.openFlg;
    }
    return rt;
  }

  // 指定スポットはハンドリング受付しているか
  public bool IsEnable( int spotId_ ) {
    bool rt = false;
    // Ready only when the remaining time is zero, i.e. the enable time is not later than now; the
    // time comes from the manager singleton's table.
    var spotTime = MonoSingleton<ArbeitDataManager>.Instance.Spot.GetRemainTime( spotId_ );
    if( spotTime == TimeSpan.Zero ) {
      rt = true;
    }
    return rt;
  }

  // 指定範囲内に表示するか
  public bool IsDispRange( float currentAngle_ ) {
    bool flg = false;
    // With 7.5 as the half angle: true for -7.5..7.5, and for 22.5 and above or -22.5 and below;
    // angles strictly between 7.5 and 22.5 on either side give false. && binds tighter than ||.
    if( currentAngle_ <= m_dispRangeHalfAngle && currentAngle_ >= m_dispRangeHalfAngle * -1 ||
        currentAngle_ >= m_dispRangeHalfAngle * 3 || currentAngle_ <= m_dispRangeHalfAngle * 3 * -1 ) {
      flg = true;
    }
    return flg;
  }

  // 残り有効時間
  public TimeSpan GetRemainTime( int spotId_ ) {
    DateTime now = AppUser.Date;
    SpotData data = GetSpotData( spotId_ );
    // A future enable time gives the difference, e.g. enable at 12:10 with now 12:04 gives 6
    // minutes; now or earlier gives zero. The spot ID must exist in the table.
    if( data.enableTime.CompareTo( now ) >= 0 ) {
      return data.enableTime - now;
    }
    return TimeSpan.Zero;
  }

  // スポットデータ取得
  public SpotData GetSpotData( int spotId_ ) {
    SpotData data;
    if( m_spotDataList.TryGetValue( spotId_, out data ) == false ) {
      data = null;
    }
    return data;
  }
  public SpotData GetSpotDataForIdx( int idx_ ) {
    // Index follows the dictionary's key enumeration order; an index at or past the count returns
    // null.
    List<int> keyList = new List<int>( m_spotDataList.Keys );
    if( keyList.Count <= idx_ ) {
      return null;
    }
    int key = keyList[idx_];
    return GetSpotData( key );
  }

  // 作成
  private void create() {
    m_spotDataList = new Dictionary<int, SpotData>();
    MWorkspotObject[] spotArray = SysMaster.Instance.m_workspot;
    UStatusObject user = SysUser.Instance.u_status;
    int max = spotArray.Length;
    for( int i = 0; i < max; i++ ) {
      MWorkspotObject rawData = spotArray[i];
      // Only this area's spots are kept; spot IDs must be unique within the area, because
      // Dictionary.Add throws on a duplicate key.
      if( rawData.workarea_id != m_areaId ) {
        continue;
      }
      SpotData data = new SpotData();
      data.spotId = rawData.workspot_id;
      data.spotName = FixedStringManager.Instance.GetString( FixedStringAppCategory.ID.D_ArbeitSpot, rawData.workspot_name_id );
      data.enableTime = GetSpotEnableTime( data.spotId );
      // Open once the player's rank reaches the spot's open rank, e.g. rank 10 with open rank 10
      // is open.
      data.openFlg = ( user.player_rank >= rawData.spot_open_rank );
      data.dropItemList = rawData.random_reward_item.item_event_info;
      m_spotDataList.Add( data.spotId, data );
    }
  }

  // 指定エリアのスポットの配列を作る
  private MWorkspotObject[] getSpotList( int areaId_ ) {
    List<MWorkspotObject> spotList = new List<MWorkspotObject>();
    MWorkspotObject[] spotArray = SysMaster.Instance.m_workspot;
    int max = spotArray.Length;
    for( int i = 0; i < max; i++ ) {
      if( spotArray[i].workarea_id == areaId_ ) {
        spotList.Add( spotArray[i] );
      }
    }
    return spotList.ToArray();
  }

  // エリア内のプレハブのパスを全取得する
  private IEnumerator assetPaths( Action<List<string>> result_ ) {
    var list = new List<string>();
    // Set inside the download callback; the polling loop at the end waits on it.
    bool done = false;

    string path = AppSceneArbeit.Path.GetArea( m_areaId );
    // シーケンス類
    AppResourceManager.Download( path, m_tagName, ( resourcePath ) => {
      var rawData = AppResourceManager.Load<ArbeitDataScriptableObject>( resourcePath, m_tagName );
      int max = rawData.fluxRateList.Length;
      // シークエンス
      for( int i = 0; i < max; i++ ) {
        ArbeitFluxSequenceRateData[] rateDataList = rawData.fluxRateList[i].rateData;
        int subMax = rateDataList.Length;
        for( int j = 0; j < subMax; j++ ) {
          // 最小値以下のものは読み込まない
          if( rateDataList[j].rate < 1 ) {
            continue;
          }
          // ファイルパス作成
          int sequenceId = rateDataList[j].sequenceId;
          list.Add( AppSceneArbeit.Path.GetSeqAct01( sequenceId ) );
          list.Add( AppSceneArbeit.Path.GetSeqAct02( sequenceId ) );
          list.Add( AppSceneArbeit.Path.GetSeqAct03( sequenceId ) );
        }
      }
      // 動線に出力するオブジェクト
      max = rawData.fluxPathList.Length;
      for( int i = 0; i < max; i++ ) {
        ArbeitFluxPathData pathData = rawData.fluxPathList[i];
        int subMax = pathData.dataList.Length;
        for( int j = 0; j < subMax; j++ ) {
          // prefabExt appends .prefab only when the path does not already contain it.
          list.Add( prefabExt( pathData.dataList[j].resourcePath ) );
        }
      }
      // パス登録
      done = true;
      result_( list );
      return;
    } );
    // Polls until the download callback has run.
    while( !done ) {
      yield return false;
    }
  }

  // スポットのパスを取得する
  private List<string> spotPaths() {
    // エリアの背景類
    List<string> filePaths = new List<string>();
    filePaths.Add( AppSceneArbeit.Path.GetTalkArea( m_areaId ) );
    filePaths.Add( AppSceneArbeit.Path.GetAreaEnv( m_areaId ) );
    filePaths.Add( AppSceneArbeit.Path.GetAreaAudience( m_areaId ) );
    // エリア内スポットリスト
    MWorkspotObject[] spotArray = getSpotList( m_areaId );
    int max = spotArray.Length;
    for( int i = 0; i < max; i++ ) {
      MWorkspotObject spotData = spotArray[i];
      filePaths.Add( AppSceneArbeit.Path.GetAreaSpot( spotData.workarea_id, spotData.workspot_id ) );
    }
    return filePaths;
  }

  // 報酬ダイアログのパスを取得する
  private List<string> rewardPaths() {
    List<string> filePaths = new List<string>();
    // The coin icon is added once, whatever the spot rewards are.
    filePaths.Add( SysPath.GetIcon( 1, null ) );// コイン
    // エリア内スポットリスト
    MWorkspotObject[] spotArray = getSpotList( m_areaId );
    int max = spotArray.Length;
    for( int i = 0; i < max; i++ ) {
      MWorkspotObject spotData = spotArray[i];
      // ボーナスアイコン
      ItemEventInfoRootObject itemRoot = spotData.random_reward_item;
      ItemEventInfoObject[] itemTable = itemRoot.item_event_info;
      int subMax = itemRoot.item_event_info.Length;
      for( int j = 0; j < subMax; j++ ) {
        // One path per reward entry, so the same icon can appear more than once in the list.
        filePaths.Add( SysPath.GetIcon( itemTable[j].type, itemTable[j].option_id ) );
      }
    }
    return filePaths;
  }

  // prefabの拡張子を付ける
  private string prefabExt( string path ) {
    // Contains is used, so ".prefab" anywhere in the path counts, not only at the end.
    if( path.Contains( ".prefab" ) == false ) {
      return path + ".prefab";
    }
    return path;
  }
};
