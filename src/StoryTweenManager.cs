/*
 * Keeps a list of running StoryTweenPlayer components so scenario commands can wait for them or
 * stop them. play builds tween data from scenario arguments, then registers the player and starts
 * it. The player's completion callback removes it from the list again. WaitAllTween returns 1
 * while a listed player is playing, and ForceStopAll ends and clears them all.
 */
using System.Collections.Generic;
using UnityEngine;

public class StoryTweenManager : MonoBehaviour
{
	private List< StoryTweenPlayer > m_currentTweens = new List< StoryTweenPlayer >();

	public sbyte WaitAllTween()
	{
		int playerNum = m_currentTweens.Count;
		for( int n = playerNum - 1; n >= 0; n-- )
		{
			StoryTweenPlayer player = m_currentTweens[ n ];

			// As the list is scanned backwards, players whose objects are inactive in the
			// hierarchy are removed from it.
			if( !player.gameObject.activeInHierarchy ) {
				m_currentTweens.Remove( player );
			}

			if( player.isPlaying )
			{
				return 1;
			}
		}
		
		return 0;
	}

	// 再生
	public	void	play( StoryScenarioData scenarioData_ , StoryTweenPlayer tweenPlayer )
	{
		StoryTweenData	data	=	new StoryTweenData(
			scenarioData_.mArg2,
			scenarioData_.mArg3,
			scenarioData_.mArg4,
			scenarioData_.mArg5 );
		tweenPlayer.Init( data, scenarioData_.mPageCtrl, OnComplete );
		
		m_currentTweens.Add( tweenPlayer );
		tweenPlayer.Play();
	}
	
	private void OnComplete( StoryTweenPlayer tweenPlayer )
    {
		m_currentTweens.Remove( tweenPlayer );
	}
	
	public StoryTweenPlayer Get( GameObject go )
	{
		StoryTweenPlayer player = go.GetComponent< StoryTweenPlayer >();
		if( player == null ) {
			player = go.AddComponent< StoryTweenPlayer >();
		}

		return player;
	}
	
	public void ForceStopAll()
	{
		int playerNum = m_currentTweens.Count;
		for( int n = playerNum - 1; n >= 0; n-- )
		{
			StoryTweenPlayer player = m_currentTweens[ n ];
			player.ForceEndTween();
		}
		
		m_currentTweens.Clear();
	}
}
