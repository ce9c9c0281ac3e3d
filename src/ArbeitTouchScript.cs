using UnityEngine;
using System.Collections;

/// <summary>
/// アルバイトのタッチ処理クラス
/// </summary>
public class ArbeitTouchScript : TouchScript
{
	bool m_activeFlg;

	/// <summary>
	/// 仕事のシート情報
	/// </summary>
	ArbeitInGameData.SheetSpot.SheetData m_arbeitSheetData;

	/// <summary>
	/// ヒット時のコールバック
	/// </summary>
	public VoidHitDelegate hitCallBack;

	/// <summary>
	/// 現在の移動情報のコールバッック
	/// </summary>
	public VectorFloatDelegate currentPattern;

	//ターゲットのメインクラス
	ArbeitTargetMain m_targetScript;

	/// <summary>
	/// 初回の入力.
	/// </summary>
	bool m_firstPress;

	//秒数
	float m_time;
	//表示制限
	float m_limitHeight;

	//現在のY座標.
	float m_currentPosY;

	//Y座標増分.
	float m_addPosY;

	/// <summary>
	/// 各Delegate
	/// </summary>
	/// <param name="delta">Delta.</param>
	public delegate Vector3 VectorFloatDelegate(float delta);

	/// <summary>
	/// 各Delegate
	/// </summary>
	/// <param name="go">Go.</param>
	/// <param name="coin">Coin.</param>
	/// <param name="itemId">Item identifier.</param>
	public delegate void VoidHitDelegate(GameObject go, int coin, int itemId);

	/// <summary>
	/// 初期化.
	/// </summary>
	void Start()
	{
	}

	/// <summary>
	/// 初期化前処理
	/// </summary>
	public void Init()
	{
		m_arbeitSheetData = null;
		m_activeFlg = true;
		hitCallBack = null;
		m_firstPress = false;
		m_time = 0f;
		m_currentPosY = 0f;
		m_addPosY = 0f;
		m_limitHeight = 0f;
	}

	/// <summary>
	/// 速度などのセット.
	/// </summary>
	/// <param name="data_">Data.</param>
	public void SetWorkerData(ArbeitInGameData.SheetSpot.SheetData data_, float limitHeight_)
	{
		m_arbeitSheetData = data_;
		gameObject.transform.localScale = new Vector3(m_arbeitSheetData.detailData.scale, m_arbeitSheetData.detailData.scale, gameObject.transform.localScale.z);
		BoxCollider col = gameObject.GetComponent<BoxCollider>();
		// The limit is raised by the scaled collider height. For example, a limit of 400 with
		// size.y 100 and scale 0.5 gives 450. The object needs a BoxCollider.
		m_limitHeight = limitHeight_ + ((col.size.y * m_arbeitSheetData.detailData.scale) * 1f);

		if(m_targetScript == null)
		{
			m_targetScript = gameObject.GetComponent<ArbeitTargetMain>();
		}

		m_targetScript.SetSpriteName(m_arbeitSheetData.detailData.colorId);

		//速度パターンの設定の際は、currentPatternにそれぞれ設定.
		switch(m_arbeitSheetData.detailData.patternId)
		{
			// Any other patternId leaves currentPattern unchanged, and TimeUpdate calls it without
			// a null check.
			case 1:
				currentPattern = getSimplePosition;
				break;
			case 2:
				currentPattern = getSineCurvePosition;
				break;
			case 3:
				currentPattern = getSimpleHarmonicPosition;
				break;
		}
	}

	/// <summary>
	/// 基本の上昇 
	/// </summary>
	/// <returns>The simple position.</returns>
	/// <param name="delta_">Delta.</param>
	Vector3 getSimplePosition(float delta_)
	{
		// The position comes from total elapsed time rather than summed deltas.
		m_currentPosY = (m_arbeitSheetData.pos.y + (m_time * m_arbeitSheetData.speed));
		Vector3 pos = new Vector3(m_arbeitSheetData.pos.x, m_currentPosY, 0f);
		return pos;
	}

	/// <summary>
	/// サインカーブ上昇
	/// </summary>
	/// <param name="delta_">Delta.</param>
	Vector3 getSineCurvePosition(float delta_)
	{
		m_currentPosY = (m_arbeitSheetData.pos.y + (m_time * m_arbeitSheetData.speed));
		Vector3 pos = new Vector3(m_arbeitSheetData.pos.x + getSineData(m_time), m_currentPosY, 0f);
		return pos;
	}

	/// <summary>
	/// 単振動.
	/// </summary>
	/// <returns>The simple harmonic position.</returns>
	/// <param name="delta_">Delta.</param>
	Vector3 getSimpleHarmonicPosition(float delta_)
	{
		// This sums once per call, so the rise depends on the frame count, not only on m_time. Abs
		// keeps each step non-negative, so the target never descends.
		m_addPosY += getSimpleHarmonicSpeed(m_time);
		m_currentPosY = m_arbeitSheetData.pos.y + m_addPosY;
		Vector3 pos = new Vector3(m_arbeitSheetData.pos.x, m_currentPosY, 0f);
		return pos;
	}

	/// <summary>
	/// サインカーブ値取得.
	/// </summary>
	/// <returns>The sine data.</returns>
	/// <param name="time_">Time.</param>
	float getSineData(float time_)
	{
		// This reduces to sin(PI*laps*t). With laps 1, one full cycle takes 2 seconds.
		return Mathf.Sin(Mathf.PI * m_arbeitSheetData.detailData.laps * 2f / 2f * time_) * m_arbeitSheetData.detailData.radius;
	}

	/// <summary>
	/// 単振動速度
	/// </summary>
	/// <returns>The simple harmonic speed.</returns>
	/// <param name="time_">Time.</param>
	float getSimpleHarmonicSpeed(float time_)
	{
		// Abs halves the period to 1/(2*laps) seconds.
		float speed = Mathf.Abs(m_arbeitSheetData.detailData.radius * Mathf.Cos(m_arbeitSheetData.detailData.laps * 2f * Mathf.PI * time_));
		return speed;
	}

	/// <summary>
	/// 各時間ごとの制御
	/// </summary>
	/// <param name="delta_">Delta.</param>
	public void TimeUpdate(float delta_)
	{
		if (isDestory() == true)
		{
			return;
		}

		// m_currentPosY holds the previous frame's position, so the target moves once more after
		// crossing the limit and is removed next frame.
		if (m_limitHeight > m_currentPosY)
		{
			m_time += delta_;

			gameObject.transform.localPosition = currentPattern(delta_);
		}
		else
		{
			LimitDelete();
		}
	}

	//制限を超えてしまった場合の破壊.
	public void LimitDelete()
	{
		// Clearing this makes TimeUpdate, input and scoring no-ops from now on.
		m_activeFlg = false;
		gameObject.SetActive(false);
	}

	/// <summary>
	/// 破棄されているか.
	/// </summary>
	/// <returns><c>true</c>, if destory was ised, <c>false</c> otherwise.</returns>
	bool isDestory()
	{
		bool flag = false;

		if (m_activeFlg == false)
		{
			flag = true;
		}
		return flag;
	}

	/// <summary>
	/// スコア加算.
	/// </summary>
	void addScore()
	{
		if (isDestory() == true)
		{
			return;
		}

		// The flag is cleared before the draw so a target scores only once, even if both a press
		// and a drag end reach it.
		m_activeFlg = false;

		int addCoin = 0;
		int addItem = 0;
		float coinRate = m_arbeitSheetData.detailData.coinRate;
		float itemRate = m_arbeitSheetData.detailData.itemRate;
		// The sum is the draw range. If it is zero or less, nothing is awarded, but the callback
		// still fires with zeros.
		float flooredRand = coinRate + itemRate;
		if (flooredRand > 0f)
		{
			// For example, coinRate 0.3 and itemRate 0.7 draw 0..99 and give coins below 30, which
			// is 30%.
			if (isRandHit(coinRate, flooredRand) == true)
			{
				addCoin = m_arbeitSheetData.detailData.coinNum;
			}
			else
			{
				addItem = m_arbeitSheetData.detailData.itemCount;
			}
		}

		if (hitCallBack != null)
		{
			hitCallBack(gameObject, addCoin, addItem);
		}
	}

	/// <summary>
	/// 倍率によるドロップ抽選.
	/// </summary>
	/// <returns><c>true</c>, if rand hit was ised, <c>false</c> otherwise.</returns>
	/// <param name="hitRate_">Hit rate.</param>
	/// <param name="maxRate_">Max rate.</param>
	bool isRandHit(float hitRate_, float maxRate_)
	{
		bool flag = false;
		// Rates are truncated to hundredths. Random.Range excludes the upper bound for ints.
		int intHitRate = (int)(hitRate_ * 100f);
		int intMaxRate = (int)(maxRate_ * 100f);
		int rand = Random.Range(0, intMaxRate);
		if (rand < intHitRate)
		{
			flag = true;
		}
		return flag;
	}

	/// <summary>
	/// 1フレーム分遅れさせて実行
	/// </summary>
	/// <param name="act_">Act.</param>
	IEnumerator Wait(System.Action act_)
	{
		yield return 0;
		act_();
	}

	/// <summary>
	/// タップ時の処理
	/// </summary>
	/// <param name="isDown">If set to <c>true</c> is down.</param>
	public void OnPress(bool isDown)
	{
		if (isDestory() == true)
		{
			return;
		}

		// Presses forwarded to onPress directly skip this, so only a target that got OnPress
		// forwards to others.
		m_firstPress = true;
		onPress(isDown);
	}

	/// <summary>
	/// TouchScript継承クラスのOnPress.
	/// </summary>
	/// <param name="isDown">If set to <c>true</c> is down.</param>
	public override void onPress(bool isDown)
	{
		// Flick types score only in OnDragEnd.
		if (isDown && type == TouchScriptTapType.Tap)
		{
			addScore();

			// Get the object that would be hit by a raycast there
			if (m_firstPress)
			{
				// The press is passed on to other TouchScripts under the touch point, excluding
				// this object.
				Ray ray = m_camera.ScreenPointToRay(m_currentTouchPos);
				int mask = m_camera.cullingMask & (int)m_uiCamera.eventReceiverMask;
				// A non-positive rangeDistance falls back to the camera's clip span.
				float rangeDistance = m_uiCamera.rangeDistance > 0f ? m_uiCamera.rangeDistance : (m_camera.farClipPlane - m_camera.nearClipPlane);

				RaycastHit[] hits = Physics.RaycastAll(ray, rangeDistance, mask);

				for (int i = 0; i < hits.Length; ++i)
				{
					if (object.ReferenceEquals(gameObject, hits[i].collider.gameObject))
						continue;

					GameObject deepestObject = hits[i].collider.gameObject;

					// Get a widget
					UIWidget widget = deepestObject.GetComponent<UIWidget>();

					if (widget != null)
					{
						// If it's not visible then we can't click on it
						if (!widget.isVisible) continue;

						// Check to see if the clicked area should be ignored
						if (widget.hitCheck != null && !widget.hitCheck(hits[0].point)) continue;
					}
					else
					{
						// Check the panel's alpha
						UIRect rect = NGUITools.FindInParents<UIRect>(deepestObject);
						// Nearly transparent panels do not receive the press.
						if (rect != null && rect.finalAlpha < 0.001f) continue;
					}

					TouchScript script = deepestObject.GetComponent<TouchScript>();

					// If the object that received the press doesn't have a delegate attached then it's not interested
					if (script != null)
						script.onPress(isDown);
				}
			}

		}
	}

	/// <summary>
	/// Ondragイベント.
	/// </summary>
	/// <param name="delta">Delta.</param>
	public void OnDrag(Vector2 delta)
	{
		if (isDestory() == true)
		{
			return;
		}

		// Only flick types accumulate drag movement.
		if (type != TouchScriptTapType.Tap)
		{
			// Add to the delta of this pinch event
			m_touchPoint += delta;
		}
	}

	/// <summary>
	/// Onドラック終了処理.
	/// </summary>
	public void OnDragEnd()
	{
		if (isDestory() == true)
			return;

		if (type != TouchScriptTapType.Tap)
		{
			float absX = Mathf.Abs(m_touchPoint.x);
			float absY = Mathf.Abs(m_touchPoint.y);

			// The dominant axis decides. A tie counts as vertical, and zero counts as right or up.
			if (absX - absY > 0f)
			{
				//Right
				if (m_touchPoint.x >= 0f && type == TouchScriptTapType.FlickRight)
				{
					addScore();
					return;
				}
				else if (m_touchPoint.x < 0f && type == TouchScriptTapType.FlickLeft)
				{
					addScore();
					return;
				}

			}
			else
			{
				if (m_touchPoint.y >= 0f && type == TouchScriptTapType.FlickUp)
				{
					addScore();
					return;
				}
				else if (m_touchPoint.y < 0f && type == TouchScriptTapType.FlickDown)
				{
					addScore();
					return;
				}
			}
		}
	}
}
