/*
 * Builds per-pair character data from owned card numbers: createChara maps each card number to a
 * card master ID and a character ID, then createTalkData loads the talk master asset and stores
 * the first relation entry that contains both of the first two characters. Change(spotId) later
 * loads the area's spot talk asset and picks the talk line whose pairId matches that relation.
 * TalkData answers left/right queries by comparing m_charaIds[0] and [1] with the talk's request
 * character, giving talk text, motion clip names and face names.
 */
using System.Collections.Generic;

// キャラクターデータ保持
public class ArbeitDataChara {
  // トークデータ
  public class TalkData {
    // 表情
    private enum FaceType {
      Face_Base = 1,
      Face_Base2,
      Face_Close,
      Face_Smile,
      Face_Smile2,
      Face_Surprise,
      Face_Confusion,
      Face_Pain,
      Face_Anger,
      Face_Cry,
    };

    /// <summary>
    /// Null until SetTalkData runs; every Start/End getter reads it, so Change must have found a
    /// matching entry before they are used.
    /// </summary>
    private ArbeitTalkSpotData m_currentTalkData;
    /// <summary>
    /// Stays null when no relation entry contains both characters; PairId reads it directly, so
    /// callers check IsExsitRelationData first, as initTalkData does.
    /// </summary>
    private ArbeitTalkRelationData m_currentRelationData;
    /// <summary>
    /// The same array as ArbeitDataChara's; index 0 is the left character and index 1 the right, so
    /// at least two entries are needed.
    /// </summary>
    private int[] m_charaIds;

    /// <summary>
    /// The motion number is zero-padded to three digits, e.g. "7" parses to 7 and gives
    /// Act_601_Arbeit_Speak_007.
    /// </summary>
    private readonly string MotionClip = "Act_601_Arbeit_Speak_{0:000}";

    // コンストラクタ
    public TalkData( int[] charaIds_ ) {
      m_charaIds = charaIds_;
    }

    public int PairId {
      get {
        return m_currentRelationData.pairId;
      }
    }

    // トークリクエストキャラクターID
    public int StartRequestCharaId {
      get {
        return m_currentTalkData.startRequestCharaId;
      }
    }

    // トークレスポンスキャラクターID
    public int EndRequestCharaId {
      get {
        return m_currentTalkData.endRequestCharaId;
      }
    }

    // トークデータを入れる
    public void SetTalkData( ArbeitTalkSpotData talkData_ ) {
      m_currentTalkData = talkData_;
    }
    // トークデータを入れる
    public void SetRelationData( ArbeitTalkRelationData relationData_ ) {
      m_currentRelationData = relationData_;
    }

    // トークデータの関係性の情報があるか
    public bool IsExsitRelationData() {
      return ( m_currentRelationData != null );
    }

    // 再生順序　左キャラクターが先に喋るか
    public bool IsOrderStartFirstLeft() {
      // True when the left character opens the start talk; otherwise the right character speaks
      // first.
      if( m_charaIds[0] == StartRequestCharaId ) {
        return true;
      }
      return false;
    }
    // 再生順序　左キャラクターが先に喋るか
    public bool IsOrderEndFirstLeft() {
      if( m_charaIds[0] == EndRequestCharaId ) {
        return true;
      }
      return false;
    }

    // 左キャラクターのトーク
    public string StartLeftTalk {
      get {
        return getTalkStart( m_charaIds[0] );
      }
    }
    // 右キャラクターのトーク
    public string StartRightTalk {
      get {
        return getTalkStart( m_charaIds[1] );
      }
    }
    // 左キャラクターのトーク
    public string EndLeftTalk {
      get {
        return getTalkEnd( m_charaIds[0] );
      }
    }
    // 右キャラクターのトーク
    public string EndRightTalk {
      get {
        return getTalkEnd( m_charaIds[1] );
      }
    }
    // 左キャラクターのモーション
    public string StartLeftAct {
      get {
        return getMotionStart( m_charaIds[0] );
      }
    }
    // 右キャラクターのモーション
    public string StartRightAct {
      get {
        return getMotionStart( m_charaIds[1] );
      }
    }
    // 左キャラクターのモーション
    public string EndLeftAct {
      get {
        return getMotionEnd( m_charaIds[0] );
      }
    }
    // 右キャラクターのモーション
    public string EndRightAct {
      get {
        return getMotionEnd( m_charaIds[1] );
      }
    }
    // 左キャラクターの表情
    public string StartLeftFace {
      get {
        return getMotionFaceStart( m_charaIds[0] );
      }
    }
    // 右キャラクターの表情
    public string StartRightFace {
      get {
        return getMotionFaceStart( m_charaIds[1] );
      }
    }
    // 左キャラクターの表情
    public string EndLeftFace {
      get {
        return getMotionFaceEnd( m_charaIds[0] );
      }
    }
    // 右キャラクターの表情
    public string EndRightFace {
      get {
        return getMotionFaceEnd( m_charaIds[1] );
      }
    }

    // スタートトーク
    private string getTalkStart( int charaId_ ) {
      // The requester gets the request line; any other ID, including one not in the talk data,
      // gets the response line.
      if( m_currentTalkData.startRequestCharaId == charaId_ ) {
        return m_currentTalkData.startTalkRequest;
      }
      return m_currentTalkData.startTalkResponse;
    }
    // スタートモーション
    private string getMotionStart( int charaId_ ) {
      string clipName = string.Empty;
      if( m_currentTalkData.startRequestCharaId == charaId_ ) {
        // int.Parse needs the motion field to be an integer string; unlike the face lookup there
        // is no fallback value.
        clipName = string.Format( MotionClip, int.Parse( m_currentTalkData.startMotionRequest ) );
      } else {
        clipName = string.Format( MotionClip, int.Parse( m_currentTalkData.startMotionResponse ) );
      }
      return clipName;
    }
    // スタート表情
    private string getMotionFaceStart( int charaId_ ) {
      string faceClip = string.Empty;
      if( m_currentTalkData.startRequestCharaId == charaId_ ) {
        faceClip = getFaceMotion( m_currentTalkData.startMotionFaceRequest );
      } else {
        faceClip = getFaceMotion( m_currentTalkData.startMotionFaceResponse );
      }
      return faceClip;
    }

    // エンドトーク
    private string getTalkEnd( int charaId_ ) {
      if( m_currentTalkData.endRequestCharaId == charaId_ ) {
        return m_currentTalkData.endTalkRequest;
      }
      return m_currentTalkData.endTalkResponse;
    }
    // エンドモーション
    private string getMotionEnd( int charaId_ ) {
      string clipName = string.Empty;
      if( m_currentTalkData.endRequestCharaId == charaId_ ) {
        clipName = string.Format( MotionClip, int.Parse( m_currentTalkData.endMotionRequest ) );
      } else {
        clipName = string.Format( MotionClip, int.Parse( m_currentTalkData.endMotionResponse ) );
      }
      return clipName;
    }
    // エンド表情
    private string getMotionFaceEnd( int charaId_ ) {
      string faceClip = string.Empty;
      if( m_currentTalkData.endRequestCharaId == charaId_ ) {
        faceClip = getFaceMotion( m_currentTalkData.endMotionFaceRequest );
      } else {
        faceClip = getFaceMotion( m_currentTalkData.endMotionFaceResponse );
      }
      return faceClip;
    }

    // デフォルト表情
    public string GetFaceDefault() {
      // "1" maps to Face_Base, the first enum value.
      return getFaceMotion( "1" );
    }

    // 表情情報取得
    private string getFaceMotion( string motionNo_ ) {
      FaceType type;
      int num;
      if( int.TryParse( motionNo_, out num ) ) {
        // ToObject does not check the range, so a number outside 1..10 gives an undefined
        // FaceType, for which GetName returns null.
        type = (FaceType)( System.Enum.ToObject( typeof( FaceType ), num ) );
      }
      else {
        // Non-numeric input, including empty or null, falls back to Face_Base.
        type = FaceType.Face_Base;
      }
      // Returns the member name itself, e.g. "4" gives "Face_Smile".
      return System.Enum.GetName( typeof( FaceType ), type );
    }
  };
  private string m_tagName;
  private int[] m_charaIds;
  private int[] m_cardIds;
  private int m_areaId;
  private TalkData m_talkData;

  // コンストラクタ
  public ArbeitDataChara( long[] cardNums_, int areaId_, string tagName_ ) {
    m_areaId = areaId_;
    m_tagName = tagName_;
    // The ID arrays are filled before the talk data is made, because TalkData captures m_charaIds
    // in its constructor.
    create( cardNums_ );
  }

  // キャラクターID
  public int[] CharaIds {
    get {
      return m_charaIds;
    }
  }
  // カードマスターID
  public int[] CardIds {
    get {
      return m_cardIds;
    }
  }
  // トークデータ
  public TalkData Talk {
    get {
      return m_talkData;
    }
  }

  // パス取得
  public List<string> DownloadPaths() {
    List<string> filePaths = new List<string>();
    // Each card adds its SD character path and a slot path numbered from 1 (i + 1), then one
    // shared prefab follows the loop; two cards give five paths.
    int max = m_cardIds.Length;
    for( int i = 0; i < max; i++ ) {
      filePaths.Add( SysPath.GetSdChr( m_cardIds[i] ) );
      filePaths.Add( AppSceneArbeit.Path.GetSdChr( i + 1 ) );// キャラクター01～を付けている
    }
    filePaths.Add( "Prefab/3D/ArbeitMain/Obj/Arbeit_SdChr01.prefab" );
    return filePaths;
  }

  // 変更
  public void Change( int spotId_ ) {
    // Must run before Talk's text, motion or face properties are read, since they all use the spot
    // talk entry chosen here.
    initTalkData( spotId_ );
  }

  // 作成
  private void create( long[] cardNums_ ) {
    createChara( cardNums_ );
    // トーク周り
    createTalkData();
  }
  //--------------------------------------------------
  // キャラクター
  //--------------------------------------------------
  private void createChara( long[] cardNums_ ) {
    // The card-number count sets the size of both ID arrays, which stay index-aligned.
    int max = cardNums_.Length;
    m_cardIds = new int[max];
    m_charaIds = new int[max];

    // ゲームキャラデータの情報受け取る
    for( int i = 0; i < max; i++ ) {
      // The user card number resolves to a card master ID, and that master record supplies the
      // character ID.
      int cardId = SysUser.GetCardObject( cardNums_[i] ).card_id;
      var masterData = SysMaster.GetCardObject( cardId );
      m_cardIds[i] = cardId;
      m_charaIds[i] = masterData.chara_id;
    }
  }

  //--------------------------------------------------
  // トーク
  //--------------------------------------------------
  private void createTalkData() {
    // 会話データオブジェクトの作成
    m_talkData = new TalkData( m_charaIds );
    // 関係データがあるか
    var rawData = AppResourceManager.Load<ArbeitTalkMasterDataScriptableObject>( "ScriptableObject/Arbeit/Talk/talk_master.asset", m_tagName );
    for( int i = 0; i < rawData.relationList.Length; i++ ) {
      // Either column may hold either character: an entry with left 5 and right 3 matches IDs [3,
      // 5]. The loop stops at the first match.
      if( rawData.relationList[i].charaLeftId == m_charaIds[0] || rawData.relationList[i].charaRightId == m_charaIds[0] ) {
        if( rawData.relationList[i].charaLeftId == m_charaIds[1] || rawData.relationList[i].charaRightId == m_charaIds[1] ) {
          // 相性良し！
          m_talkData.SetRelationData( rawData.relationList[i] );
          break;
        }
      }
    }
  }

  // トークデータの初期化
  private void initTalkData( int spotId_ ) {
    // 会話データがスポットのデータにあるか？
    var rawData = AppResourceManager.Load<ArbeitSpotTalkDataScriptableObject>( AppSceneArbeit.Path.GetTalkArea( m_areaId ), m_tagName );
    int max = rawData.talkList.Length;
    ArbeitTalkSpotList talkData = null;
    for( int i = 0; i < max; i++ ) {
      // The spot is expected to have a talk list in the area asset; the first list with a matching
      // spotId is used.
      if( rawData.talkList[i].spotId == spotId_ ) {
        talkData = rawData.talkList[i];
        break;
      }
    }

    // 値をセットする
    max = talkData.dataList.Length;
    for( int i = 0; i < max; i++ ) {
      // With no relation nothing is selected and any earlier talk data stays; otherwise the first
      // entry whose pairId equals the relation's pairId is taken.
      if( m_talkData.IsExsitRelationData() && m_talkData.PairId == talkData.dataList[i].pairId ) {
        m_talkData.SetTalkData( talkData.dataList[i] );
        break;
      }
    }
  }
};
