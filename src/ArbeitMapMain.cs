/*
 * Scrolls an area map by rotating one parent object about Z, with spots placed 30° apart on it and
 * only the current spot and its two neighbours shown. CreateAreaMap must run first: it builds the
 * spots over several frames, then the environment and audience. Drags rotate the parent directly,
 * flicks arm FlickData, which MoveUpdate turns into per-frame rotation, and SetSpotJump plays a
 * scripted multi-phase spin toward a chosen spot. Every path ends in areaScrollMoveUpdate, which
 * reads the angle back, switches the current spot at 15° and re-centres at 30°, sharing m_spot,
 * m_spotPrev and m_eulerAngle with the layout helpers.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;

public class ArbeitMapMain : MonoBehaviour 
{
	/// <summary>
	/// Serialized bundle of scene references; linkArea is the rotating parent of every spot, so its
	/// Z angle is the map's scroll position.
	/// </summary>
	[Serializable]
	public class UI : AnimatorObject
	{
		public ArbeitMapMainCharactor charactor;
		public ArbeitMapMainAudience audience;
		public GameObject linkArea;
		public GameObject linkObj;

		public float EulerAngle
		{
			get
			{
				// Unity reports this in [0,360), so a rotation of -10° reads back as 350;
				// rotationAngle turns it back into a signed angle.
				return linkArea.transform.localEulerAngles.z;
			}
		}
		public void MoveAdd(float add_)
		{
			// Builds a fresh world rotation about Z from the current angle plus add_, dropping any
			// X or Y tilt; adding 5 at 350 gives 355, which reads back the same as -5.
			linkArea.transform.rotation = 
				Quaternion.AngleAxis(
					linkArea.transform.localEulerAngles.z + add_,
					Vector3.forward
				);
		}
		public void MoveSet(float angle_)
		{
			linkArea.transform.rotation = 
				Quaternion.AngleAxis(
					angle_,
					Vector3.forward
				);
		}
	}
	
	/// <summary>
	/// Wraps an Animator and fetches its AnimatorHelper lazily on first use of Anime.
	/// </summary>
	[Serializable]
	public class AnimatorObject
	{
		[SerializeField]
		private Animator m_anime;
		private AnimatorHelper m_animeHelper;
		private Action m_finishDel;
		public AnimatorHelper Anime
		{ 
			get
			{
				if(m_animeHelper == null)
				{
					m_animeHelper = AnimatorHelper.Get(m_anime);
				}
				return m_animeHelper;
			}
		}
		public void In(Action finishDel = null)
		{
			// The callback lives in one field and is read only when the animation finishes, so
			// calling In, Out or On again before then changes which callback the earlier
			// animation's completion runs.
			m_finishDel = finishDel;
			Anime.Play("Map_In", _ => onFinish());
		}
		public void Out(Action finishDel = null)
		{
			m_finishDel = finishDel;
			Anime.Play("Map_Out", _ => onFinish());
		}
		public void On(Action finishDel = null)
		{
			m_finishDel = finishDel;
			Anime.Play("Map_On", _ => onFinish());
		}
		private void onFinish()
		{
			if(m_finishDel != null)
			{
				m_finishDel();
			}
		}
	}

	/// <summary>
	/// Holds the decaying rotation left after a flick: SetMove arms it for MoveTime seconds, and
	/// each Update yields the angle to add that frame, shrinking linearly to zero as the remaining
	/// time runs out.
	/// </summary>
	public class FlickData
	{
		private float m_amountMoveAngle = 0;
		private float m_addForce = 0;
		private float m_amountTime = 0;
		public float accelTime = 0;
		private readonly float MoveTime = 2;
		public float AddForce
		{
			get
			{
				return m_addForce;
			}
		}
		public void Init()
		{
			m_amountMoveAngle = 0;
			m_amountTime = 0;
			accelTime = 0;
			m_addForce = 0;
		}
		/// <summary>
		/// Clears the pending motion so IsMove turns false, but keeps accelTime and the last
		/// AddForce.
		/// </summary>
		public void Stop()
		{
			m_amountMoveAngle = 0;
			m_amountTime = 0;
		}
		public void Update(float delta_)
		{
			m_amountTime -= delta_;
			// The per-frame step is accelTime·angle·remaining·delta·2; summed over 2 seconds it
			// totals about 4·accelTime·angle, so a 30° flick with accelTime 1.5 scrolls about 180°
			// (first frame at 60 fps: 1.5·30·1.98·0.0167·2 ≈ 3°).
			m_addForce = 
				(accelTime * (m_amountMoveAngle * m_amountTime * delta_ * 2));
		}
		public void SetMove(float moveAngle_)
		{
			m_amountMoveAngle = moveAngle_;
			m_amountTime = MoveTime;
		}
		public bool IsMove()
		{
			// A zero angle means no motion even with time left, which is what a flick in a
			// direction other than left or right produces.
			return  (m_amountTime > 0 && m_amountMoveAngle != 0);
		}
	}

	[SerializeField]
	private UI m_ui;
	
	public GameObject LinkObj
	{
		get{ return m_ui.linkObj; }
	}
	public ArbeitMapMainAudience Audience
	{
		get{ return m_ui.audience; }
	}
	public ArbeitMapMainCharactor Charactor
	{
		get{ return m_ui.charactor; }
	}

	private const int DispMap = 3;
	/// <summary>
	/// Angular gap between neighbouring spots on the ring, and also the angle at which the scroll
	/// is folded back and the current spot re-centred.
	/// </summary>
	private const float IntervalAreaAngle = 30.0f;

	private GameObject[] m_spotObjList = null;
	private ArbeitMapAreaEnvMain m_env = null;
	private ArbeitMapAreaMain[] m_areaList = null;

	private FlickData m_flick = null;
	
	private int m_spot = 0;//現在のスポット番号
	private int m_spotPrev = 0;//過去のスポット番号
	private int m_spotCount = 0;//スポット数
	/// <summary>
	/// Drag distance that equals one IntervalAreaAngle step.
	/// </summary>
	private float m_intervalAreaLength = 0;
	/// <summary>
	/// Last link-area angle seen by areaScrollMoveUpdate, used to skip calls where the map has not
	/// turned.
	/// </summary>
	private float m_eulerAngle = 0;
	private float m_moveAngle = 0;

	/// <summary>
	/// Signed link-area angle in (-180,180] as of the last change seen by areaScrollMoveUpdate;
	/// jumpScrollAnimation starts from it.
	/// </summary>
	public float CurrentAreaAngle
	{
		get;
		private set;
	}
	// スポット番号取得
	// 引数で受け取ったポイントへジャンプさせるために必要
	// 1スタートなので注意
	public int SpotId
	{
		get{ return m_spot + 1;}
	}
	// 移動角度取得
	public float MoveAngle
	{
		get{ return m_moveAngle; }
	}
	public float AddForce
	{
		get{ return m_flick.AddForce; }
	}
	// ズームイン開始
	// 地域に入る
	public void ZoomIn(Action finish_ = null)
	{
		m_ui.In(finish_);
	}
	// ズームアウト開始
	// 他の地域から出ていく
	public void ZoomOut(Action finish_ = null)
	{
		m_ui.Out(finish_);
	}
	// エリアマップ生成
	public IEnumerator CreateAreaMap(
		int areaId_, int spotCount_, float displayWidth, string tagName_)
	{
		// 地図スポット生成
		m_areaList = new ArbeitMapAreaMain[spotCount_];
		m_spotObjList = new GameObject[spotCount_];

		// m_flick and both arrays exist before the first yield, but the spot objects fill in one
		// per frame, so methods that index m_spotObjList find null entries until the loop ends.
		m_flick = new FlickData();
		m_flick.Init();
		
		// For example, a width of 640 gives 960, so a drag of 96 turns the map 3°.
		m_intervalAreaLength = displayWidth * 1.5f;
		m_eulerAngle = 0;
		m_moveAngle = 0;
		m_spot = 0;
		m_spotPrev = 0;
		m_spotCount = spotCount_;

		int dispCnt = 0;
		// Spots 0 and 1 start at 0° and -30°, the last spot at +30°, and the rest are hidden,
		// which matches the layout areaScrollReset(0, 0) builds; with only two spots, the last one
		// is placed by the first branch instead.
		int foreDispCnt = 2;//角度プラスの分表示
		int maxIdx = spotCount_ - 1;

		for(int i = 0; i < spotCount_; i++)
		{
			m_spotObjList[i] = AppUIManager.CreateInstance(
				AppSceneArbeit.Path.GetAreaSpot(areaId_, (i+1)), m_ui.linkArea, tagName_);
			m_areaList[i] = m_spotObjList[i].GetComponent<ArbeitMapAreaMain>();

			// 最初からリンク
			if(dispCnt < foreDispCnt)
			{
				m_spotObjList[i].transform.rotation = 
					Quaternion.AngleAxis(
						IntervalAreaAngle * i * -1.0f,
						Vector3.forward
					);

				dispCnt++;
			}

			// 最後のエリアリセット
			else if(i == maxIdx)
			{
				m_spotObjList[i].transform.rotation = 
					Quaternion.AngleAxis(
						IntervalAreaAngle,
						Vector3.forward
					);
			}
			else
			{
				m_spotObjList[i].SetActive(false);
			}
			yield return null;
		}
		// 環境生成
		GameObject envObj = AppUIManager.CreateInstance(
			AppSceneArbeit.Path.GetAreaEnv(areaId_), m_ui.linkArea, tagName_);
		// m_env is needed by cloudMove, which every areaScrollReset calls.
		m_env = envObj.GetComponent<ArbeitMapAreaEnvMain>();	

		// 観客生成
		m_ui.audience.Create(AppSceneArbeit.Path.GetAreaAudience(areaId_), tagName_);

		yield break;
	}
	// スポットのジャンプ
	public void SetSpotJump(int spotId_, Action result_ = null)
	{
		m_moveAngle = 0;
		m_ui.charactor.SpotJump();
		// 移動のタッチ処理を停止
		m_flick.Stop();
		// スポットインデックスを指定
		int destSpot = spotId_ - 1;
		StartCoroutine(jumpAnimation(destSpot, result_));
	}
	public bool IsCurrentSpot(int spotId_)
	{ 
		bool ret = false;
		if(spotId_ == SpotId)
		{
			ret = true;
		}
		return ret;
	}
	// スポットがフリック状態か確認
	public bool IsFlick()
	{
		bool ret = true;
		if(m_flick.IsMove() == false)
		{
			ret = false;
		}
		return ret;
	}
	// スポットジャンプアニメーション
	private IEnumerator jumpAnimation(int destSpot_,
	                                 Action result_)
	{
		// The scroll and the character jump run together, and the result callback waits for both:
		// the scroll coroutine is awaited first, then the jump flag is polled each frame.
		yield return 0;
		bool jumpFlg = false;

		// キャラクタージャンプ
		m_ui.charactor.Jump(()=>
		                    {
			jumpFlg = true;
		});
		// 地図移動
		yield return StartCoroutine(jumpScrollAnimation(destSpot_));

		while(jumpFlg == false)
		{
			yield return new WaitForEndOfFrame();
		}

		m_ui.charactor.Base();
		// A rotation of 0 puts the destination at 0° with its neighbours at ±30° and the link area
		// at 0°.
		areaScrollReset(destSpot_, 0);
		// Equal indices let the next 15° crossing in areaScrollMoveUpdate count as a fresh
		// advance.
		m_spot = m_spotPrev = destSpot_;

		CurrentAreaAngle = 0;

		if(result_ != null)
		{
			result_();
		}
	}
	private IEnumerator jumpScrollAnimation(int destSpot_)
	{ 
		yield return false;

		// 15.0で戻すため角度調整
		float angleHalf = 15.0f;
		// Offsets beyond ±15 belong to the neighbour that is already current, so they are
		// re-expressed relative to it: 20 becomes -10, and -20 becomes 10.
		float currentAreaAngle = CurrentAreaAngle;
		if(CurrentAreaAngle > angleHalf)
		{
			currentAreaAngle = 
				CurrentAreaAngle - IntervalAreaAngle;
		}
		else if(CurrentAreaAngle < -angleHalf)
		{
			currentAreaAngle = 
				IntervalAreaAngle + CurrentAreaAngle;
		}

		// エリア差を求める
		int areaDiff = 0;
		// 次のエリアが現在地以降
		if(destSpot_ >= m_spot)
		{
			// 差
			areaDiff = Mathf.Abs(m_spot - destSpot_);
		}
		else// 手前のエリア
		{
			// 16 - 3 + (1 + 1)
			areaDiff = (m_spotCount - SpotId)+ (destSpot_ + 1);
		}
		m_ui.charactor.DirRight = true;
		m_ui.charactor.Control();//左

		// 移動させる最終的な角度
		float backDistance = 0.7f;
		// One full lap plus the forward distance, minus the current offset, plus a 0.7° overshoot
		// that the last phase takes back; for 16 spots, areaDiff 15 and offset -10: 480 + 450 + 10
		// + 0.7 = 940.7°.
		float finalDestAngle
			= (IntervalAreaAngle * m_spotCount)
				+ (areaDiff * IntervalAreaAngle)
				+ (currentAreaAngle * -1)
				+ backDistance;

		// 8割の距離を移動
		float destAngle = finalDestAngle * 0.8f;
		float moveAngle = 0;
		float prevAngle = 0;

		float animeTime = 0.25f;
		float currentTime = 0;
		// 角度切り替え角度になるまで移動
		float overAngle = angleHalf - 3;
		if(overAngle < 0)
		{
			overAngle = 1;
		}
		while(destAngle > moveAngle)
		{
			currentTime
				= Mathf.Min(currentTime + AppTime.deltaTime, animeTime);
			moveAngle 
				= Mathf.Lerp(0, destAngle, (currentTime / animeTime));

			// 次の角度と前回の角度差
			float diff = moveAngle - prevAngle;
			// この更新で回転する角度
			if(diff >= overAngle)
			{
				float nextAngle = diff;
				float oppDiff = overAngle;
				while(oppDiff == overAngle)
				{
					if(nextAngle < overAngle)
					{
						oppDiff = nextAngle;
					}

					nextAngle -= oppDiff;
					m_ui.MoveAdd(oppDiff);
					prevAngle += oppDiff;

					areaScrollMoveUpdate();
				}
			}
			// 通常移動
			else
			{
				m_ui.MoveAdd(diff);
				prevAngle = moveAngle;

				areaScrollMoveUpdate();
			}
			yield return false;
		}

		// 最終的に間に合ってないので再度移動
		destAngle = finalDestAngle - destAngle;
		moveAngle = 0;
		prevAngle = 0;
		animeTime = 0.45f;
		currentTime = 0;
		
		// 移動
		while(destAngle > moveAngle)
		{
			currentTime
				= Mathf.Min(currentTime + AppTime.deltaTime, animeTime);
			moveAngle 
				= destAngle * Mathf.Sin((currentTime / (animeTime * 2)) * Mathf.PI);
			
			m_ui.MoveAdd(moveAngle - prevAngle);
			prevAngle = moveAngle;

			areaScrollMoveUpdate();

			yield return false;
		}

		// 最後は行き過ぎた分を戻す
		destAngle = backDistance;
		moveAngle = 0;
		prevAngle = 0;
		animeTime = 0.1f;
		currentTime = 0;
		while(destAngle > moveAngle)
		{
			currentTime
				= Mathf.Min(currentTime + AppTime.deltaTime, animeTime);
			moveAngle 
				= destAngle * Mathf.Sin((currentTime / (animeTime * 2)) * Mathf.PI);
			
			m_ui.MoveAdd((moveAngle - prevAngle) * -1);
			prevAngle = moveAngle;

			areaScrollMoveUpdate();

			yield return false;
		}

		yield return true;
	}
	public void SetInGamePrevMove(Action act_)
	{
		m_ui.charactor.SetInGamePrevMove(act_);	
	}
	public void InGamePrevUpdate()
	{
		float delta = AppTime.deltaTime;
		m_ui.charactor.InGamePrevUpdate(delta);
	}
	public void MobIn(System.Action act_ = null)
	{
		// The Mob and Mark calls act on the 0-based current index m_spot unless given an explicit
		// index.
		m_areaList[m_spot].Mob.In(act_);
	}
	public void MobOut(System.Action act_ = null)
	{
		m_areaList[m_spot].Mob.Out(act_);
	}
	public void MarkIn()
	{
		m_areaList[m_spot].Mark.In();
	}
	public void MarkOut()
	{
		m_areaList[m_spot].Mark.Out();
	}
	public void MarkOn()
	{
		m_areaList[m_spot].Mark.On();
	}
	public void MarkOn(int spot_)
	{
		m_areaList[spot_].Mark.On();
	}
	public void MarkOff()
	{
		m_areaList[m_spot].Mark.Off();
	}
	public void MarkOff(int spot_)
	{
		m_areaList[spot_].Mark.Off();
	}
	public void MarkOnOff(bool[] dispFlgs_)
	{
		// A flag array whose length differs from the spot count is ignored entirely.
		if(m_spotCount != dispFlgs_.Length)
		{
			return;
		}
		for(int i = 0; i < m_spotCount; i++)
		{
			bool dispFlg = dispFlgs_[i];
			if(dispFlg)
			{
				MarkOn(i);
			}
			else
			{
				MarkOff(i);
			}
		}	
	}
	public void SetSelectPrevMove(Action act_)
	{
		m_ui.charactor.SetSelectPrevMove(act_);
	}
	public void SelectPrevUpdate()
	{
		float delta = AppTime.deltaTime;
		m_ui.charactor.SelectPrevUpdate(delta);
	}
	public void SpotSelectOnPressDown(
		TouchManager.TouchData touchData_, GameObject target_)
	{
		// A touch stops a running flick at once.
		m_flick.Stop();
		return;
	}
	public void SpotSelectOnDrag(
		TouchManager.TouchData touchData_, GameObject target_, Vector2 delta_)
	{
		// ジャンプ中処理無し
		if(m_ui.charactor.JumpState == true)
		{
			return;
		}
		// 移動方向
		float rate;
		float moveAngle = 0;
		// 左ドラッグ(右へ)
		switch (touchData_.swipe.dir) 
		{
			case TouchManager.SwipeDir.Left:
				rate = (delta_.x / m_intervalAreaLength) * -1;
				moveAngle = rate * IntervalAreaAngle;	
				m_ui.charactor.DirRight = true;
				break;
			case TouchManager.SwipeDir.Right:
				rate = (delta_.x / m_intervalAreaLength) * -1;
				moveAngle = rate * IntervalAreaAngle;	
				m_ui.charactor.DirRight = false;
				break;
		}
		// 移動
		m_moveAngle = moveAngle;
		// The rotation applies immediately; the spot switch happens when MoveUpdate next runs
		// areaScrollMoveUpdate.
		m_ui.MoveAdd(moveAngle);
		
		//タッチ動かす
		m_ui.charactor.Walk();
	}
	public void SpotSelectOnFlick(
		TouchManager.TouchData touchData_, GameObject target_)
	{
		// ジャンプ中処理無し
		if(m_ui.charactor.JumpState == true)
		{
			return;
		}
		// 移動方向
		float rate;
		float moveAngle = 0;
		// 左ドラッグ(右へ)
		switch (touchData_.swipe.dir) 
		{
			case TouchManager.SwipeDir.Left:
				rate = (touchData_.swipe.length / m_intervalAreaLength);
				moveAngle = rate * IntervalAreaAngle;	
				m_ui.charactor.DirRight = true;
				break;
			case TouchManager.SwipeDir.Right:
				rate = (touchData_.swipe.length / m_intervalAreaLength);
				moveAngle = rate * IntervalAreaAngle * -1;	
				m_ui.charactor.DirRight = false;
				break;
		}
		// 移動
		m_moveAngle = moveAngle;
		m_flick.SetMove(moveAngle);

		// 1.0を基準に画面押下時間を足す
		m_flick.accelTime = 
			Mathf.Clamp(((1.0f - touchData_.swipe.time) * 0.72f) + 1.0f, 0, 2);

		m_ui.charactor.Run();
	}
	public void MoveUpdate()
	{
		// フリック移動
		if(m_flick.IsMove() == true)
		{
			// フリック更新
			float delta = AppTime.deltaTime;
			// Only a live flick adds rotation; the scroll check below still runs every call, so it
			// also picks up drag rotation.
			m_flick.Update(delta);
			// フリックの移動量を移動
			m_ui.MoveAdd(m_flick.AddForce);
		}
		// ジャンプアニメーションに移動加算
		m_ui.charactor.Control();

		areaScrollMoveUpdate();

		// 待機アニメーションカウント
		m_ui.charactor.WaitUpdate(AppTime.deltaTime);
	}

	/// <summary>
	/// 350 becomes -10, while 180 stays 180.
	/// </summary>
	private float rotationAngle(float angle_)
	{
		float angle = angle_;
		// 180度から左に行くにつれ回転角度はマイナスに減っていくので360引いて修正
		if(angle > 180)
		{ 
			angle -= 360;
		}

		return angle;
	}
	// 地域の地図スクロールアップデート
	// 回転の上書きで地図の位置を動かしている
	// ここで自動、手動にかかわらず回転を検知し移動部分の制御を行う
	private void areaScrollMoveUpdate()
	{		
		// 値が変わらなければ処理しない
		if(m_eulerAngle == m_ui.EulerAngle)
		{
			return;
		}

		// Two thresholds drive the ring: crossing ±15° makes a neighbour current and re-lays the
		// spots through areaScrollMove, and dropping back under 15° with m_spot ≠ m_spotPrev
		// restores the earlier spot; reaching ±30° commits by re-centring m_spot with
		// areaScrollReset and folding the angle.
		m_eulerAngle = m_ui.EulerAngle;
		float rotation = rotationAngle(m_eulerAngle);

		// マップの回転角度を取得
		CurrentAreaAngle = rotation;

		// 回転角を30度で分ける
		int idxMove = (int)(rotation / IntervalAreaAngle);

		// 30度で回転している
		if(Mathf.Abs(idxMove) > 0)
		{
			// m_spot was already advanced at 15°, so it is the spot re-centred here, and making
			// m_spotPrev equal lets the next crossing register.
			m_spotPrev = m_spot;
			areaScrollReset(m_spot, rotation);
		}
		else
		{
			// 15度で回転している
			int idxWall = (int)(rotation / 15);
			int dirWall = Mathf.Abs(idxWall);

			// 15度
			if(dirWall > 0 && m_spot == m_spotPrev)
			{
				// 1エリアのスポット数を基準に回転方向に割り当て
				// (ex.添字マイナスはプラス,16マイナス17は1となる添字)
				if(idxWall > 0)
				{
					// 16 gives idxWall 1 and advances, -16 gives -1 and steps back, 14 gives 0;
					// with 16 spots, index 15 wraps to 0 and index 0 wraps back to 15.
					m_spot += 1;
					m_spot %= m_spotCount; 
				}
				else
				{
					m_spot -= 1;
					if(m_spot < 0)
					{
						m_spot = m_spotCount - 1;
					}
				}
				// Runs once per crossing, because afterwards m_spot differs from m_spotPrev until
				// a reset or a return.
				areaScrollMove(m_spot, rotation);
			}
			else if(dirWall < 1 && m_spot != m_spotPrev)
			{
				areaScrollMove(m_spotPrev, rotation);
				m_spot = m_spotPrev;
			}
		}
	}
	// 地図移動更新
	private void areaScrollReset(int spotIdx_, float rotation_)
	{
		//0度でエリアリセット
		m_ui.MoveSet(0);
		
		//スポットで指定した地点を最前面へ
		m_spotObjList[spotIdx_].transform.rotation = 
			Quaternion.AngleAxis(0.0f, Vector3.forward);

		// 地域環境移動
		cloudMove(rotation_);

		// 表示物リスト
		List<int> dispObjList = new List<int>();
		// The link area was just set to identity, so the world angles given to spots equal their
		// offsets inside it: the current spot at 0°, index+1 at -30° and index-1 at +30°.
		dispObjList.Add(spotIdx_);
		
		// ローテーション 30度毎かつ60度以下なので１週で配置先は " idx + (idx + 1) " になる
		// ex. 
		//	0 	-30 	 30
		// 1,16	/ 2,17	/  3,f18
		int maxCount = 1;
		for(int i = 1; i <= maxCount; ++i)
		{
			//-30 計算
			nextReset(spotIdx_, i, dispObjList);
			//30 計算
			prevReset(spotIdx_, i, dispObjList);
		}

		// 表示物でリストにないのは非表示
		for(int i = 0; i < m_spotCount; ++i)
		{
			// Every spot outside the three is hidden, and the link angle is then restored folded
			// by % 30, so 34 becomes 4 and -37 becomes -7, leaving each spot's on-screen angle
			// unchanged.
			if(dispObjList.Contains(i) == false)
			{
				m_spotObjList[i].SetActive(false);
			}
		}

		// 回転角度調整
		// 角度計算結果が30以下にした後の差分xを移動
		// 60度が1Rだから"30"は反映する必要なし
		m_ui.MoveSet(rotation_ % IntervalAreaAngle);
	}
	// 地図移動更新
	private void areaScrollMove(int spotIdx_, float rotation_)
	{
		//0度でエリア移動
		m_ui.MoveSet(0);

		// 表示物リスト
		List<int> dispObjList = new List<int>();
		// Lays out three spots like areaScrollReset, but the angle here is under 30, so
		// MoveSet(rotation % 30) gives back the same angle and only the spots placed around the
		// new current one change.
		dispObjList.Add(spotIdx_);

		// 表示は3つまで
		int maxCount = 1;
		for(int i = 1; i <= maxCount; ++i)
		{
			// 真ん中以降の表示物取得
			nextArea(spotIdx_, i, rotation_, dispObjList);
		}	
				// 表示物でリストにないのは非表示
		for(int i = 0; i < m_spotCount; ++i)
		{
			if(dispObjList.Contains(i) == false)
			{
				m_spotObjList[i].SetActive(false);
			}
		}
		// 回転角度調整
		// 角度計算結果が30以下にした後の差分xを移動
		// 60度が1Rだから"30"は反映する必要なし
		m_ui.MoveSet(rotation_ % IntervalAreaAngle);
	}

	/// <summary>
	/// Positive full steps give +30; anything else, including the 0 passed after a jump, gives -30.
	/// </summary>
	private void cloudMove(float rotation_)
	{
		// プラスだったら30、それ以外は-30
		int rate = (int)(rotation_ / IntervalAreaAngle);
		if(rate > 0)
		{
			m_env.Cloud.Update(IntervalAreaAngle);
		}
		else
		{
			m_env.Cloud.Update(-30);
		}
	}	

	/// <summary>
	/// addIdx wraps with modulo, while subIdx adds the count once, so it holds only for prev_ up to
	/// m_spotCount; every caller passes 1.
	/// </summary>
	private int addIdx(int spotIdx_, int next_)
	{
		int	ret = spotIdx_ + next_;
		// ex. 16 + 2 >= 16 ? 2
		if(ret >= m_spotCount)
		{
			ret %= m_spotCount;
		}
		return ret;
	}
	private int subIdx(int spotIdx_, int prev_)
	{
		int	ret = spotIdx_ - prev_;
		// ex. 0 - 2 < 0 ? 16 + ( 0 - 2 )
		if(ret < 0)
		{
			ret = m_spotCount + ret;
		}
		return ret;
	}

	// スポット移動
	private void nextArea(
		int spotIdx_, int next_, float rotation_, List<int> idxList_)
	{
		// At 16°, dir -1 and rate 2 put the new current spot at -30°, the next at -60° and the old
		// one at 0°, seen at -14, -44 and 16 with the link at 16; at -16°, dir 1 and rate 2 give
		// +30, +60 and 0; on a return at 14°, dir 1 and rate 1 give 0, +30 and -30.
		float rangeStart = 15;
		int dir = 
			(rotation_ >= rangeStart 
			 || (rotation_ < 0 && rotation_ > -rangeStart)) ? -1 : 1;
		int rate = (Mathf.Abs(rotation_) < rangeStart) ? 1 : 2;
		int objIdx = 0;
		int resetIdx = 0;
		if(dir < 0)
		{
			// 進む先（角度引く）
			objIdx = addIdx(spotIdx_, next_);
			// リセットするスポット番号（現在スポット）
			resetIdx = subIdx(spotIdx_, next_);
		}
		else
		{
			// 進む先（角度プラス）
			objIdx = subIdx(spotIdx_, next_);
			// リセットするスポット番号（現在スポット）
			resetIdx = addIdx(spotIdx_, next_);
		}
		
		// スポット取得
		GameObject objNext = m_spotObjList[objIdx];
		GameObject objCurrent = m_spotObjList[spotIdx_];
		GameObject objPrev = m_spotObjList[resetIdx];
		
		// 有効化
		if(objNext.activeInHierarchy == false)
		{
			objNext.SetActive(true);
		}

		//ここでスポットを順番に回転
		objNext.transform.rotation = 
			Quaternion.AngleAxis(
				IntervalAreaAngle * dir * next_ * rate,
				Vector3.forward
			);
		objCurrent.transform.rotation = 
			Quaternion.AngleAxis(
				IntervalAreaAngle * dir * next_ * (rate - 1),
				Vector3.forward
			);
		objPrev.transform.rotation = 
			Quaternion.AngleAxis(
				IntervalAreaAngle * dir * next_ * (rate - 2),
				Vector3.forward
			);

		// 使っているリストスポットのリストに表示中のインデックスを追加
		idxList_.Add(resetIdx);
		idxList_.Add(objIdx);
	}
	// スポットリセット
	// 左から右に引っ張るときの挙動
	private void nextReset(int spotIdx_, int next_, List<int> idxList_)
	{
		// 次のスポットインデックス
		int objIdx = addIdx(spotIdx_, next_);

		// スポット取得
		GameObject objNext = m_spotObjList[objIdx];
		
		// 有効化
		if(objNext.activeInHierarchy == false)
		{
			// Reactivated because an earlier layout may have hidden it.
			objNext.SetActive(true);
		}
		
		// 戻る
		objNext.transform.rotation = 
			Quaternion.AngleAxis(
				-30.0f * next_,
				Vector3.forward
			);

		// 使っているリストスポットのリストに表示中のインデックスを追加
		idxList_.Add(objIdx);
	}
	// スポットリセット
	// 右から左に引っ張るときの挙動
	private void prevReset(int spotIdx_, int prev_, List<int> idxList_)
	{
		// 前のスポットインデックス
		int objIdx = subIdx(spotIdx_, prev_);
		
		// スポット取得
		GameObject objPrev = m_spotObjList[objIdx];
		
		// 有効化
		if(objPrev.activeInHierarchy == false)
		{
			objPrev.SetActive(true);
		}
		
		// 進む
		objPrev.transform.rotation = 
			Quaternion.AngleAxis(
				IntervalAreaAngle * prev_,
				Vector3.forward
			);

		// 使っているリストスポットのリストに表示中のインデックスを追加
		idxList_.Add(objIdx);
	}
}
