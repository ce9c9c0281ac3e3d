/*
 * Creates a movie player for the configured path and target object on start, plays it, and logs a
 * message when playback ends.
 */
using UnityEngine;

/// <summary>
/// 動画再生サンプルクラス
/// </summary>
public class MovieSample01 : MonoBehaviour
{
	public string	moviePath;
	public GameObject targetObj;

	private AppMoviePlayer m_player;

	private void Start()
	{
		m_player = MonoSingleton<AppMovieManager>.Instance.CreatePlayer( moviePath, targetObj);

		m_player.Play(() =>
		{
			Debug.Log("play End!!");
		});
	}

	private void OnDestroy()
	{
		m_player = null;
	}
}
