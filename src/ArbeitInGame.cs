/*
 * Runs one arbeit in-game round for an area. The constructor builds the data, the timer, the
 * tap-item handler and a coin/item tally, and sends tap hits to hitCallBack. Ready switches to a
 * spot, then resets the timer, tally and effects and turns on the current Flux flow. TimeUpdate is
 * called with each frame delta to move time forward, set up tap items for the current time, play
 * countdown sounds and update the tap items.
 */
using System.Collections;
using UnityEngine;

public class ArbeitInGame
{
    //管理タグ
    private string m_tagName ;

    //インゲーム用データ
    private int m_areaId;
    private int m_spotId;
    /// <summary>
    /// Built from m_data in create, so the data object has to be created first.
    /// </summary>
    private ArbeitInGameTime m_time;
    private ArbeitInGameData m_data;
    
    //タッチアイテム
    private ArbeitInGameTapItem m_tapItems;

    //ゲット数
    private InGameGet m_get;
    public class InGameGet
    {
        public int coin ;
        public int item ;
        
        public void Reset()
        {
            coin = 0;
            item = 0;
        }
    }

    //get
    public InGameGet Get { get { return m_get; } }
    public ArbeitInGameTime Time { get { return m_time; } }

    public ArbeitInGame( int areaId_ , GameObject tapItemLink_ , GameObject fluxLink_ , GameObject fluxItemLink_ , string tagName_ )
    {
        //エリアとスポットと関連づくクラス
        m_areaId = areaId_;

        m_tagName = tagName_;

        create( tapItemLink_ , fluxLink_ , fluxItemLink_ );
    }

    private void create( GameObject itemLink_ , GameObject fluxLink_ , GameObject fluxItemLink_ )
    {
        //works
        m_data = new ArbeitInGameData( m_areaId , fluxLink_ , fluxItemLink_ , m_tagName );

        //time
        m_time = new ArbeitInGameTime( m_data );

        m_tapItems = new ArbeitInGameTapItem( itemLink_ , m_tagName );
        
        m_get = new InGameGet();

        // Sends every tap hit reported by the tap-item handler to hitCallBack below.
        m_tapItems.hitCallBack = new ArbeitTouchScript.VoidHitDelegate( hitCallBack );
    }

    //スポット切り替え→開始準備
    public IEnumerator Ready( int spotId_, System.Action result_ ) {

        // Runs the spot change inside this coroutine; only after its loading ends does ready() run
        // and result_ get called.
        IEnumerator load = change( spotId_ );
        while( load.MoveNext() ) yield return load.Current;

        ready();

        result_();
    }

    //該当のループ終了
    public void End()
    {
        m_data.End();
    }

    //タッチアイテムのみ終了
    public void EndTapItems()
    {
        m_tapItems.End();
    }

    public void Reset()
    {
        m_data.Flux.Reset();
    }

    //変更処理
    private IEnumerator change( int spotId_ )
    {
        //変更するスポット
        m_spotId = spotId_;

        IEnumerator load = m_data.Change( m_spotId );
        while( load.MoveNext() ) yield return load.Current;

    }

    //開始準備
    private void ready()
    {
        m_time.Init();
        m_get.Reset();
        m_tapItems.Effect.Init();

        m_data.Ready();

        // Shows the Flux manager's current flow, so its sequence id and start, show and end
        // sequences must already be set.
        MonoSingleton<ArbeitFluxManager>.Instance.CurrentActive(true);
    }

    //終了処理のようなデストロイ
    public void Destroy()
    {

    }
    
    //当たったアイテム毎の効果
    private void hitCallBack( GameObject target , int coin , int itemCount )
    {
        // Copies the local position before the target is deactivated below.
        Vector3 tapPosition = new Vector3( target.transform.localPosition.x, target.transform.localPosition.y, target.transform.localPosition.z );
        
        //引数で影響
        if( coin > 0 )
        {            
            m_get.coin += coin;
            var luta = m_tapItems.Effect.CoinEffect( tapPosition );
            luta.SetLifeTime( 1.0f );
            luta.Run( null );
            MonoSingleton<ArbeitSoundManager>.Instance.SE.PlayGetCoin();
        }else if( itemCount > 0 )
        {
            m_get.item += itemCount;
            var luta = m_tapItems.Effect.ItemEffect( tapPosition );
            luta.SetLifeTime( 1.0f );
            luta.Run( null );
            MonoSingleton<ArbeitSoundManager>.Instance.SE.PlayGetItem();
        }

        //該当オブジェクトを非表示
        target.SetActive( false );
    }

    public void TimeUpdate( float delta_)
    {

        m_time.Update( delta_ );

        //タッチイベントにセッティング
        m_tapItems.Setting( m_data.SheetData.TargetSpot( m_time.CurrentTime) ,
            () => { MonoSingleton<ArbeitSoundManager>.Instance.SE.PlayPopHeart(); } );
        
        // During the countdown, the countdown voice plays once when it starts, and the countdown
        // sound plays until the timer reports the end.
        if( m_time.IsCountDownMoment )
        {
            //カウントダウン開始
            if( m_time.IsCountDownStart )
            {
                MonoSingleton<ArbeitSoundManager>.Instance.Voice.PlayCountDown();
            }

            //カウントダウンSE
            if( !m_time.IsEnd )
            {
                MonoSingleton<ArbeitSoundManager>.Instance.SE.PlayCountDown();
            }
        }

        //タッチアイテム処理
        m_tapItems.Update( delta_ );
    } 
}
