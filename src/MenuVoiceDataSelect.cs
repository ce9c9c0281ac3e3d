/*
 * Builds the character picker of the voice menu: characters of chara_type 1, grouped by team_type,
 * each with a count of the user's voices still flagged new. Create builds this data once. It first
 * groups the user's voices by character through the shared voice set, then fills Select. Update
 * refreshes one character's stored user voice records from SysUser and recounts its new voices;
 * Create must run before it.
 */
using System.Collections.Generic;
using UnityEngine;
using Comm.Core.Api.GenericObjects.Master.MChara;
using Comm.Core.Api.GenericObjects.Master.MVoice;
using Comm.Core.Api.GenericObjects.Master.MVoicePackage;
using Comm.Core.Api.GenericObjects.User.UVoice;

//============================================================
// #安定化
// NOTE:ボイス選択リスト
//============================================================

public class MenuVoiceDataSelect : MenuVoiceDataBase {

	public enum TeamType {
		Spring = 1,
		Summer = 2,
		Autumn = 3,
		Winter = 4,
	}

	public class ItemData {
		public int charaId;
		public Texture texture;
		public int newNum;
	}

	public class VoiceData {

		public MVoiceObject mVoice;
		public UVoiceObject uVoice;

		public VoiceData( MVoiceObject mVoice_, UVoiceObject uVoice_ ) {
			mVoice = mVoice_;
			uVoice = uVoice_;
		}
	}

	public static readonly string PathItem = "Prefab/UI/Menu/Menu_Voice_Item_Chr.prefab";
	/// <summary>
	/// Takes a character id padded to three digits, so id 7 gives StoryPanel02_007.png.
	/// </summary>
	public const string PathPanel = "Img/StoryPanel02/StoryPanel02_{0:000}.png";

	/// <summary>
	/// Lists a panel image for every chara_type 1 character, followed by the item prefab path.
	/// </summary>
	public static string[] Paths() {
		List<string> list = new List<string>();
		var charaList = SysMaster.Instance.m_chara;
		int len = charaList.Length;
		for( int i = 0; i < len; i++ ) {
			var chara = charaList[ i ];
			if( chara.chara_type != 1 ) {
				continue;
			}
			list.Add( string.Format( PathPanel, chara.chara_id ) );
		}
		list.Add( PathItem );
		return list.ToArray();
	}

	/// <summary>
	/// m_select maps team type, then character id, to an item; m_voice maps character id to that
	/// character's user voices.
	/// </summary>
	private Dictionary<int, Dictionary<int, ItemData>> m_select;
	private Dictionary<int, List<VoiceData>> m_voice;

	public Dictionary<int, Dictionary<int, ItemData>> Select {
		get {
			return m_select;
		}
	}

	//============================================================
	// #安定化
	// NOTE:初期化設定
	//============================================================

	public MenuVoiceDataSelect( MonoBehaviour mono_, string tagName_ ) : base( tagName_ ) {
	}

	public void Create( System.Action finish_ = null ) {
		// Later calls skip the rebuild, so the data stays as first built until Update refreshes a
		// character.
		if( m_select == null ) {
			create();
		}
		if( finish_ != null ) {
			finish_();
		}
	}

	public void Update( int charaId_ ) {
		MCharaObject mChara = SysMaster.GetCharaObject( charaId_ );
		update( charaId_ );
		createCharaSelectData( m_select, mChara );
	}

	private void create() {
		createCharaVoice();
		createCharaSelect();
	}

	private void update( int charaId_ ) {
		updateUVoice( charaId_ );
	}

	private void updateUVoice( int charaId_ ) {
		List<VoiceData> list;
		// Characters with no voice entries are skipped. Only the existing entries are refreshed;
		// none are added.
		if( m_voice.TryGetValue( charaId_, out list ) == false ) {
			return;
		}

		int len = list.Count;
		for( int i = 0; i < len; i++ ) {
			VoiceData vd = list[ i ];
			vd.uVoice = SysUser.GetVoiceObject( vd.uVoice.voice_id );
		}
	}

	private void createCharaVoice() {
		m_voice = new Dictionary<int, List<VoiceData>>();
		UVoiceObject[] uVoices = GetUVoice();
		int len = uVoices.Length;
		for( int i = 0; i < len; i++ ) {
			UVoiceObject uVoice = uVoices[ i ];
			// User voices missing from the shared voice set come back null and are left out.
			MVoiceObject mVoice = getMVoiceTarget( uVoice.voice_id );
			if( mVoice == null ) {
				continue;
			}
			List<VoiceData> vc;
			if( m_voice.TryGetValue( mVoice.chara_id, out vc ) == false ) {
				m_voice.Add( mVoice.chara_id, vc = new List<VoiceData>() );
			}
			vc.Add( new VoiceData( mVoice, uVoice ) );
		}
	}

	private void createCharaSelect() {
		m_select = new Dictionary<int, Dictionary<int, ItemData>>();
		var charaList = SysMaster.Instance.m_chara;
		int len = charaList.Length;
		for( int i = 0; i < len; i++ ) {
			MCharaObject mChara = charaList[ i ];
			if( mChara.chara_type != 1 ) {
				continue;
			}
			createCharaSelectData( m_select, mChara );
		}
	}

	private void createCharaSelectData( Dictionary<int, Dictionary<int, ItemData>> teamList_, MCharaObject chara_ ) {

		int charaId = chara_.chara_id;
		int teamType = chara_.team_type;

		Dictionary<int, ItemData> teamList;
		// Existing team and character entries are reused, so Update keeps the same ItemData object
		// and only recounts newNum.
		if( teamList_.TryGetValue( teamType, out teamList ) == false ) {
			teamList_.Add( teamType, teamList = new Dictionary<int, ItemData>() );
		}

		ItemData charaData;
		if( teamList.TryGetValue( charaId, out charaData ) == false ) {
			teamList.Add( charaId, charaData = new ItemData() );
			charaData.charaId = charaId;
		}

		setNotPlayVoice( charaData );
	}

	private void setNotPlayVoice( ItemData item_ ) {

		int charaId = item_.charaId;

		// Reset before counting so repeated calls do not add up.
		item_.newNum = 0;
		List<VoiceData> voiceList;
		if( m_voice.TryGetValue( charaId, out voiceList ) == false ) {
			return;
		}

		int len = voiceList.Count;
		for( int i = 0; i < len; i++ ) {
			VoiceData  vd= voiceList[i];
			if( vd.uVoice.new_flag > 0 ) {
				item_.newNum++;
			}
		}
	}

	/// <summary>
	/// Linear search of the shared voice set by voice id; returns null when the id is absent.
	/// </summary>
	private MVoiceObject getMVoiceTarget( int voiceId_ ) {
		MVoiceObject[] voices = GetMVoiceTarget();
		int len = voices.Length;
		for( int i = 0; i < len; i++ ) {
			MVoiceObject mVoice = voices[ i ];
			if( mVoice.voice_id == voiceId_ ) {
				return mVoice;
			}
		}
		return null;
	}
}
