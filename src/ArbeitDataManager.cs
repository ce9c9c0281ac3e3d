/*
 * Holds the arbeit data for one area. Create builds the spot, character and campaign objects from
 * the scene data, giving the spot and character objects the area id and the "Arbeit" tag.
 * DownloadPaths, DataUpdate and Change then pass work on to those objects, so Create has to run
 * before any of them.
 */
using System.Collections;
using System.Collections.Generic;

public class ArbeitDataManager : MonoSingleton<ArbeitDataManager> {
	private ArbeitDataChara m_chara;
	private ArbeitDataSpot m_spot;
	private ArbeitDataCampaign m_campaign;

	private int m_areaId;

	private string m_tagName = "Arbeit";

	public int AreaId { get { return m_areaId; } }
	public ArbeitDataChara Chara { get { return m_chara; } }
	public ArbeitDataSpot Spot { get { return m_spot; } }
	public ArbeitDataCampaign Campaign { get { return m_campaign; } }

	protected override void onAwake() {
	}

	/// <summary>
	/// Takes the character paths at once, then runs the spot coroutine inside this one and
	/// re-yields each of its steps, so a caller yielding on this waits for both; result_ gets
	/// character paths followed by spot paths.
	/// </summary>
	public IEnumerator DownloadPaths( System.Action<string[]> result_ )
	{
		List<string> paths = new List<string>();

		paths.AddRange(m_chara.DownloadPaths());

		IEnumerator load = m_spot.DownloadPaths( ( List<string> list_ ) => {
			paths.AddRange( list_ );
		} );
		while( load.MoveNext() ) yield return load.Current;

		result_( paths.ToArray() );
	}


	 
    //各データを初期化する
    public void Create( AppSceneArbeit.SceneData sceneData_ ) {

        //エリアと関連付き
        m_areaId = sceneData_.areaId;

        //スポット情報作成
        m_spot = new ArbeitDataSpot( m_areaId, m_tagName ); 

        //キャラクター情報作成
        m_chara = new ArbeitDataChara( sceneData_.cardNums, m_areaId, m_tagName );

        //キャンペーン情報作成
        m_campaign = new ArbeitDataCampaign();
		
    }

    public void DataUpdate(int spotId_)
    {
        m_spot.DataUpdate(spotId_);
    }

    //切り替え処理
    public void Change( int spotId_ ) {
        m_chara.Change( spotId_ );
    }
}
