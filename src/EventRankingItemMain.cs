/*
 * Fills one row of an event ranking list from an EventRankingData record. Set creates a card icon
 * under the link anchor on its first call, then fills the basic panel (name, rank, profile, title
 * textures, frame) and the ranking panel (point title, rank, points). The point title and unit
 * suffix come from static fields that SetEventName fills, so it must run before Set for the rows
 * to show them, and all rows share those values.
 */
using PrideRia;
using UnityEngine;

public class EventRankingItemMain : MonoBehaviour
{
    [System.Serializable]
    public class UI
    {
        [System.Serializable]
        public class BasicInfo
        {
            private const int ProfileWordMax = 20;
            private const string ProfileWordOver = "…";

            public GameObject linkIcon;
            public UITexture titleMain;
            public UITexture titleSub;
            public UILabel name;
            public UILabel rankName;
            public UILabel rankNum;
            public UILabel profile;
            public UISprite frameBase;

            public void SetName( string name_ )
            {
                name.text = name_;
            }

            public void SetRank(int rank_)
            {
                rankNum.text = rank_.ToString();
            }

            public void SetProfile( string profile_ )
            {
                string work =  profile_;
                // A profile over 20 characters keeps its first 19 and gets the ellipsis, so a
                // 25-character profile shows 19 characters plus "…", 20 in total.
                if( work.Length > ProfileWordMax )
                {
                    work = work.Substring( 0, 19 ).ToString() + ProfileWordOver;
                }
                profile.text = work;
            }

            public void SetTitleMain( Texture texture_)
            {
                titleMain.mainTexture = texture_;
            }

            public void SetTitleSub( Texture texture_)
            {
                titleSub.mainTexture = texture_;
            }

            public void SetBase( bool myself_ )
            {
                // The viewing player's own row gets a different plate sprite from the other rows.
                if( false == myself_ )
                {
                    frameBase.spriteName = "Plate06";
                }
                else
                {
                    frameBase.spriteName = "Plate06_01";
                }
            }
        };

        [System.Serializable]
        public class RankingInfo
        {
            public UILabel pointTitle;
            public UILabel point;
            public UILabel rankNum;
            public UILabel rankUnit;
            public UISprite crown;
            public WidgetColorContainerMaster color;
            public void SetPoint(long point_)
            {
                Sys.GetFixedString( point );
                // The "#,0" format adds group separators, so 1234567 shows as "1,234,567" followed
                // by the unit name.
                point.text = point_.ToString("#,0") + EventRankingItemMain.m_unitName;
            }

            public void SetTitle()
            {
                Sys.GetFixedString( pointTitle );
                pointTitle.text = EventRankingItemMain.m_pointName;
            }

            public void SetRank( uint ranking_ = 0 )
            {
                uint rank = ranking_;
                // The shown number is capped, so a rank of 12000000 displays as "9,999,999".
                if( 9999999 < rank )
                {
                    rank = 9999999;
                }
                rankNum.text = rank.ToString("#,0");

                // Ranks 0 to 3 use the raw rank as the colour index and show the crown; this
                // includes the default 0. Higher ranks use index 0 with no crown.
                if (ranking_ <= 3)
                {
                    color.ApplyColorIndex = (int)ranking_;
                    crown.enabled = true;
                }
                else
                {
                    color.ApplyColorIndex = 0;
                    crown.enabled = false;
                }
            }
        }

        public BasicInfo basic;
        public RankingInfo ranking;
    };

    [SerializeField]
    private UI m_ui;

    /// <summary>
    /// The icon is made once per instance and reused on later Set calls.
    /// </summary>
    private UICardIcon m_icon;
    /// <summary>
    /// These are static, so every row uses the values from the last SetEventName call.
    /// </summary>
    private static string m_unitName;
    private static string m_pointName;

    public static void SetEventName( int eventId_ )
    {
        // The point title comes from the ranking scene's string data; the unit name comes from the
        // event's unit name id.
        var uiEvent = SysMaster.GetEventObjectPassEventId( eventId_ );
        m_pointName = AppScene<AppSceneEventRanking>.Instance.StringData.GetUnitTitle();
        m_unitName  = SysString.GetEventUnitName( uiEvent.unit_name_id );
    }

    public void Set( EventRankingData data_, string tagName_)
    {
        if( null == m_icon )
        {
            var prefab = AppResourceManager.Load<GameObject>( "Prefab/UI/CardIcon/CardIcon.prefab", tagName_ );
            var ins = NGUITools.AddChild( m_ui.basic.linkIcon, prefab );
            m_icon = ins.GetComponent<UICardIcon>();
        }

        m_icon.SetTexture( data_.favorite.leader.id, true, tagName_ );

        m_ui.basic.SetName(     data_.name );
        m_ui.basic.SetRank(     data_.rank );
        m_ui.basic.SetProfile(  data_.profile );
        m_ui.basic.SetTitleMain(AppResourceManager.Load<Texture>( data_.title.PathMain, tagName_ ) );

        // An empty sub path sets the sub texture to null, so a reused row does not keep an earlier
        // entry's texture.
        if( 0 < data_.title.PathSub.Length )
        {
            m_ui.basic.SetTitleSub( AppResourceManager.Load<Texture>( data_.title.PathSub, tagName_ ) );
        }
        else
        {
            m_ui.basic.SetTitleSub( null );
        }
        m_ui.basic.SetBase( data_.myself );

        m_ui.ranking.SetTitle();
        m_ui.ranking.SetRank(   data_.ranking );
        m_ui.ranking.SetPoint(  data_.point  );

    }

    public void Remove()
    {
    }
}
