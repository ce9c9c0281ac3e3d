/*
 * Plays, stops and polls story sounds looked up in the data loader's soundDatas table and resolved
 * to AppCueSheetManager cue sheets. Players live in StoryEngine's shared currentCueList. play adds
 * a player the first time a sheet and cue pair is requested and replays it on later requests, and
 * OnComplete, given to each new player, removes it from the list. The wait queries scan that list
 * so scenario commands can block until sounds finish or stop. AddCueSheet registers sheets not yet
 * known and records them so removeCueSheet can unregister them later.
 */
using UnityEngine;
using System.Collections.Generic;

public class StorySoundManager : MonoBehaviour
{
    /// <summary>
    /// When true, play returns an empty list without playing, unless the call is for history.
    /// </summary>
    public bool															soundSkipFlag;
    /// <summary>
    /// Cue sheet names this manager registered. removeCueSheet unregisters each non-empty name.
    /// </summary>
    private List<string>												m_cueSheets		= new List<string>();

    public void Init( StoryEngine storyEngine )
    {
    }

    //
    // サウンドコマンドの待機処理
    //
    public sbyte IsWaitSoundCommand( string waitType_ )
    {
        // Only the "Wait" type is checked. It returns 1 if any tracked player reports
        // IsSoundStatus, and any other type returns 0.
        if( waitType_ == "Wait" )
        {
            // Keys are copied into a list, so the loop indexes a snapshot of the dictionary.
            var 		keys    = new List<string>(MonoSingleton<StoryEngine>.Instance.currentCueList.Keys);
            for( int i = 0, max = keys.Count; i < max; i ++ )
            {
                if( MonoSingleton<StoryEngine>.Instance.currentCueList[keys[i]].IsSoundStatus() == true )
                {
                    return ( 1 );
                }
            }
        }
        return ( 0 );
    }


    //
    // 指定のサウンドの終了待ち処理
    //
    public sbyte IsWaitSoundOffCommand( string label_ )
    {
        // 指定のサウンドだけウエイト
        StorySoundData		data;

        // An unknown label returns 0. Otherwise it waits while a player matching both the cue name
        // and the sheet reports IsSoundOffStatus.
        if( MonoSingleton<StoryEngine>.Instance.dataLoader.soundDatas.TryGetValue( label_, out data ) )
        {
            var 		keys    = new List<string>(MonoSingleton<StoryEngine>.Instance.currentCueList.Keys);
            for( int i = 0, max = keys.Count; i < max; i ++ )
            {
                if( data.mCueName == MonoSingleton<StoryEngine>.Instance.currentCueList[keys[i]].cueName &&
                   data.mCueSheet == MonoSingleton<StoryEngine>.Instance.currentCueList[keys[i]].cueSheetName &&
                   MonoSingleton<StoryEngine>.Instance.currentCueList[keys[i]].IsSoundOffStatus() == true )
                {
                    return ( 1 );
                }
            }
        }
        return ( 0 );
    }


    //
    // 指定のキューシート全体の終了待ち処理
    //
    public sbyte IsWaitSoundAllOffCommand( string label_ )
    {

        StorySoundData		data;

        if( MonoSingleton<StoryEngine>.Instance.dataLoader.soundDatas.TryGetValue( label_, out data ) )
        {
            var 		keys    = new List<string>(MonoSingleton<StoryEngine>.Instance.currentCueList.Keys);
            for( int i = 0, max = keys.Count; i < max; i ++ )
            {
                // Matches on the sheet alone, so any cue from the same sheet keeps the wait going.
                if( data.mCueSheet == MonoSingleton<StoryEngine>.Instance.currentCueList[keys[i]].cueSheetName &&
                   MonoSingleton<StoryEngine>.Instance.currentCueList[keys[i]].IsSoundOffStatus() == true )
                {
                    return ( 1 );
                }
            }
        }
        return ( 0 );
    }

    //
    // 会話の中でしか使わないCueSheetを登録する
    // 会話終了時もしくは次の会話開始時に削除して解放する
    //
    public void AddCueSheet( Dictionary<string, StorySoundData> dictionary )
    {
        var keys = new List<string>(dictionary.Keys);
        for( int i = 0, max = keys.Count; i < max; i++ )
        {
            StorySoundData		soundData;
            soundData			= dictionary[keys[i]];
            string[]			names;
            // Example: mType "T" with sheet "Sound004_X_Y" gives "T/X/Sound004_X_Y", while sheet
            // "S_X" gives "T/S_X". A "Sound004" sheet needs a second underscore-separated part.
            names				= soundData.mCueSheet.Split( '_' );		// シーン名だけ抜きたい
            string				url;
            url					= string.Empty;


            if(   names[0] == "Sound004" )
            {
                url				= soundData.mType + "/" + names[1] + "/" + soundData.mCueSheet;
            }
            else
            {
                url				= soundData.mType + "/" + soundData.mCueSheet;
            }

            string newwork_path = soundData.mCueSheet;
            // Sheets already known to AppCueSheetManager are neither re-added nor recorded, so a
            // sheet repeated across entries registers once.
            if(MonoSingleton<AppCueSheetManager>.Instance.getCueSheet(newwork_path)==null){
                m_cueSheets.Add(newwork_path);
                MonoSingleton<AppCueSheetManager>.Instance.addCueSheetList( newwork_path, false, url );
            }
        }
    }

    //
    // SoundPlayメソッド
    //
    public List<StorySoundPlayer> SoundPlay(StoryScenarioData data, string type_, bool isHistory = false)
    {
        return( play( data, type_, 0.0f, isHistory ) );
    }

    //
    // BGM再生（指定位置まで飛ばして再生できる）
    //
    public List<StorySoundPlayer> SoundSeekPlay(StoryScenarioData data, string type_, float startSeconds_, bool isHistory = false)
    {
        return( play( data, type_, startSeconds_, isHistory ) );
    }


    //
    // SoundPlayの処理
    //
    private List<StorySoundPlayer> play( StoryScenarioData data, string soundType, float startSeconds, bool isHistory )
    {

        var stackplayer = new List<StorySoundPlayer>();

        if( isHistory == false && StoryEngine.Instance.soundManager.soundSkipFlag == true )
        {
            return ( stackplayer );
        }

        string path;

        // Voices read mVoice and other types read mArg1. Either may list several sound labels
        // separated by commas.
        path = ( soundType == "voice" ) ? data.mVoice : data.mArg1;

        var paths = path.Split(',');

        var i = data.mCommand == "Inste";
        // The "Inste" command plays one randomly chosen label; other commands play every listed
        // label.
        if (i)
        {
            string path2 = CommonUtil.GetRandom(paths);
            StorySoundPlayer player2 = playOne(path2, data, soundType, startSeconds);
            if (player2 != null)
            {
                // Labels that fail to resolve give null and are left out, so the returned list can
                // be empty.
                stackplayer.Add(player2);
            }
        }
        else
        {
            foreach (string path2 in paths)
            {
                StorySoundPlayer player2 = playOne(path2, data, soundType, startSeconds);
                if (player2 != null)
                {
                    stackplayer.Add(player2);
                }
            }
        }

        return ( stackplayer );
    }

    private StorySoundPlayer playOne( string path, StoryScenarioData data, string soundType, float startSeconds )
    {


        // An unknown label plays nothing.
        if (MonoSingleton<StoryEngine>.Instance.dataLoader.soundDatas.ContainsKey(path) == false )
        {
            return ( null );
        }

        StorySoundData		soundData;
        soundData			= MonoSingleton<StoryEngine>.Instance.dataLoader.soundDatas[path];
        AppCueSheet cuesheet		= MonoSingleton<AppCueSheetManager>.Instance.getCueSheet( soundData.mCueSheet );
        if( isError( path, soundData, cuesheet ) == true )
        {
            return ( null );
        }

        string					sheetId;
        // The lookup key is the sheet name, "_cue_" and the cue name. A player is built only when
        // that key is absent and is added under its own GetKey.
        sheetId					= cuesheet.name + "_cue_" + soundData.mCueName;

        if( MonoSingleton<StoryEngine>.Instance.currentCueList.ContainsKey( sheetId ) == false )
        {
            StorySoundPlayer		player;

            player					= new StorySoundPlayer( cuesheet, soundData.mCueName, soundType, data, OnComplete );

            MonoSingleton<StoryEngine>.Instance.currentCueList.Add( player.GetKey(), player );
        }

        StorySoundPlayer		soundPlayer;
        soundPlayer				= MonoSingleton<StoryEngine>.Instance.currentCueList[sheetId];
        // An existing player for the same cue is replayed from startSeconds rather than
        // duplicated.
        soundPlayer.SoundPlay(soundType, startSeconds);

        return ( soundPlayer );
    }

    private bool isError( string path, StorySoundData soundData, AppCueSheet cueSheet )
    {
        // Any of an empty sheet name, a cue sheet not found by AppCueSheetManager or an empty cue
        // name counts as an error.
        if( soundData.mCueSheet == string.Empty )
        {
            return ( true );
        }
        if( cueSheet == null )
        {
            return ( true );
        }
        if( soundData.mCueName.Length <= 0 )
        {
            return ( true );
        }
        return ( false );
    }

    //
    // 停止させる
    //
    public void SoundOff( StoryScenarioData scenarioData_ )
    {
        StorySoundData		soundData;


        // mArg1 names the sound label. An unknown label stops nothing.
        if( MonoSingleton<StoryEngine>.Instance.dataLoader.soundDatas.TryGetValue( scenarioData_.mArg1, out soundData ) )
        {
            AppCueSheet		cueSheet;
            cueSheet			= MonoSingleton<AppCueSheetManager>.Instance.getCueSheet( soundData.mCueSheet );
            off( cueSheet, soundData.mCueName );
        }
    }

    //
    // 音声停止させる
    //
    public void voiceOff( string label_ )
    {
        // Stops each comma-separated voice label; unknown labels are skipped.
        var				paths	= label_.Split(',');
        foreach (string path in paths)
        {
            StorySoundData soundData;
            if (MonoSingleton<StoryEngine>.Instance.dataLoader.soundDatas.TryGetValue(path, out soundData))
            {
                AppCueSheet cueSheet = MonoSingleton<AppCueSheetManager>.Instance.getCueSheet(soundData.mCueSheet);
                off(cueSheet, soundData.mCueName);
            }
        }
    }


    //
    // Cueシート全体を停止させる
    //
    public void SoundAllOff( StoryScenarioData scenarioData_ )
    {
        StorySoundData		soundData;


        if( MonoSingleton<StoryEngine>.Instance.dataLoader.soundDatas.TryGetValue( scenarioData_.mArg1, out soundData ) == true )
        {
            AppCueSheet		cueSheet;
            cueSheet			= MonoSingleton<AppCueSheetManager>.Instance.getCueSheet( soundData.mCueSheet );
            // Stops every cue on the sheet that holds the named sound.
            off( cueSheet );
        }
    }

    //
    // 再生完了時のイベント通知・サウンド再生保持リストから削除
    //
    public void OnComplete( StorySoundPlayer soundPlayer_ )
    {
        // The removal uses the same GetKey value the player was added under.
        if( StoryEngine.Instance != null )
        {
            StoryEngine.Instance.currentCueList.Remove( soundPlayer_.GetKey() );
        }
    }

    private void off( AppCueSheet cueSheet_, string cueName_ )
    {
        // A missing sheet or an empty cue name does nothing.
        if( cueSheet_ != null && cueName_ != string.Empty )
        {
            cueSheet_.stop( cueName_ );
        }
    }

    private void off( AppCueSheet cueSheet_ )
    {
        if( cueSheet_ != null )
        {
            cueSheet_.stop();
        }
    }

    //
    // 削除
    //
    public void removeCueSheet()
    {
        // Empty names are skipped.
        for( int i = 0, max = m_cueSheets.Count; i < max; i ++ )
        {
            if( m_cueSheets[i] != string.Empty )
            {
                MonoSingleton<AppCueSheetManager>.Instance.removeCueSheet( m_cueSheets[i] );
            }
        }
    }

    public void voiceAllOff()
    {
        var			keys			= new List<string>(MonoSingleton<StoryEngine>.Instance.currentCueList.Keys);
        for( int i = 0, max = keys.Count; i < max; i++ )
        {
            // Only players created with the "voice" type are force-stopped. The key list is a
            // snapshot taken before stopping.
            if( MonoSingleton<StoryEngine>.Instance.currentCueList[keys[i]].soundType == "voice" )
            {
                MonoSingleton<StoryEngine>.Instance.currentCueList[keys[i]].soundForceStop();
            }
        }
    }
}
