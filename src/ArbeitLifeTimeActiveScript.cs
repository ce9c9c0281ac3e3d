/*
 * Counts game time in a coroutine until a set lifetime is passed, then runs an optional callback
 * and deactivates this object.
 */
using UnityEngine;
using System.Collections;
using System;

public class ArbeitLifeTimeActiveScript : MonoBehaviour
{

    private    float   m_lifeTime;            // active time
    private    float   m_currentTime;        // 経過時間

    //------------------------------------------------------------
    //  コンストラクタ
    //------------------------------------------------------------
    public ArbeitLifeTimeActiveScript()
    {
     }

	public void SetLifeTime(float lifeTime_)
	{
		m_lifeTime = lifeTime_;
	}

	//------------------------------------------------------------
	//  動作開始
	//------------------------------------------------------------
	public 		void 		Run(Action finish_ = null)
	{
        m_currentTime = 0.0f;

        StartCoroutine(timeUpdate(finish_));
	}

    private    IEnumerator    timeUpdate(Action finish_)
    {
        // Waits one frame before counting starts.
        yield return 0;

        // The loop ends only once elapsed time exceeds the lifetime: with lifetime 0.5 and 0.2 per
        // frame, the count goes 0.2, 0.4, 0.6, then stops.
        while (m_currentTime <= m_lifeTime)
        {
            m_currentTime	+=	AppTime.deltaTime;
            yield return null;
        }

        // 終了時の処理があれば
        if(finish_ != null)
        {
            finish_();
        }


        // Runs after the callback, so the callback still sees the object active.
        this.gameObject.SetActive(false);
    }
}
