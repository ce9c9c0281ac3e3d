/*
 * Keeps a list of movie player components, creates or reuses them on target objects, and drives
 * their per-frame updates from its own Update, because each player's Unity lifecycle callbacks are
 * overridden empty. CreatePlayer runs a player's awake, path setup and start in that order and
 * registers it once. RemovePlayer unregisters a player and tears it down. RemovePlayerAll and
 * destruction walk the list from the end so that each removal leaves the indices not yet visited
 * unchanged.
 */
using UnityEngine;
using System.Collections.Generic;
using static AppAsset;
using System;
using MsgPack.Serialization;
/// <summary>
/// Application Movie Manager
/// </summary>
public class AppMovieManager : MonoSingleton<AppMovieManager>
{

    protected override void onAwake()
    {
        // The list is created here, and Update and CreatePlayer rely on it already existing.
        m_playerList = new List<AppMoviePlayer>();
    }

    List<AppMoviePlayer> m_playerList;
    void Update()
    {
        var _l = m_playerList.Count;
        for (int i = 0; i < _l; i++)
        {
            // Players do nothing in Unity's Update, so this call is what advances each movie every
            // frame.
            m_playerList[i].onUpdate();
        }
    }


    /// <summary>
    /// Create movie player
    /// <summary>
    /// <param name="file_">file name</param>
    /// <param name="targetObject_">CriMana_player</param>
    public AppMoviePlayer CreatePlayer(string file_, GameObject targetObject_)
    {
        AppMoviePlayer _a = targetObject_.GetComponent<AppMoviePlayer>();
        if (_a == null)
        {
            _a = targetObject_.AddComponent<AppMoviePlayer>();
        }
        // Runs again on a reused component, resetting volume, loop and path before the new path is
        // set.
        _a.onAwake();
        // ファイル名修正
        var _f = System.IO.Path.GetFileNameWithoutExtension(file_) + ".usm";
        // For example, "intro.mp4" becomes "intro.usm", giving PathPrivate +
        // "resource/movie/intro.usm".
        var _path = AppAssetManager.PathPrivate + "resource/movie/" + _f;
        _a.SetMoviePath(_path);
        _a.onStart();
        // The Contains check keeps a reused component from being listed twice.
        if (!m_playerList.Contains(_a)) m_playerList.Add(_a);
        return _a;
    }

    protected override void onDestroy()
    {
        playerAll((idx_) =>
        {
            RemovePlayer(m_playerList[idx_]);
        });
    }

    public void RemovePlayer(AppMoviePlayer player_)
    {
        m_playerList.Remove(player_);
        player_.onDestroy();
        player_ = null;
    }

    public void RemovePlayerAll()
    {
        playerAll((idx_) =>
        {
            RemovePlayer(m_playerList[idx_]);
        });
    }

    void playerAll(Action<int> action_)
    {
        var _l = m_playerList.Count;
        // Going from the last index down to 0 keeps RemovePlayer's Remove from shifting entries
        // still to be visited.
        for (int i = _l - 1; i >= 0; i--)
        {
            action_(i);
        }
    }

    string m_platformDir = "android/";
}
