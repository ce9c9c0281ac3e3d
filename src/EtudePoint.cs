using System.Collections;

using UnityEngine;

/// <summary>
/// Shows a point total with a separate earned amount, drawn with digit sprites, and can animate the
/// earned amount counting into the total.
/// </summary>
public class EtudePoint : MonoBehaviour {

	//==============================================================
	// define

	/// <summary>
	/// NumPT.
	/// </summary>
	[System.Serializable]
	public class NumPt {

		/// <summary>
		/// m_table.
		/// </summary>
		[SerializeField]
		public UITable m_table;

		/// <summary>
		/// m_numList.
		/// </summary>
		[SerializeField]
		public UISprite[] m_numList;

		/// <summary>
		/// m_commaList.
		/// </summary>
		[SerializeField]
		public UISprite[] m_commaList;

		/// <summary>
		/// SetActiveComma and Num.
		/// </summary>
		/// <param name="index_">Index.</param>
		/// <param name="enable">If set to <c>true</c> enable.</param>
		public void SetActiveComma(int index_, bool enable) {
			// The index must be below the number of sprites set in the inspector.
			m_commaList[index_].gameObject.SetActive(enable);
		}

		/// <summary>
		/// SetActiveNum.
		/// </summary>
		/// <param name="index_">Index.</param>
		/// <param name="enable">If set to <c>true</c> enable.</param>
		public void SetActiveNum(int index_, bool enable) {
			m_numList[index_].gameObject.SetActive(enable);
		}

		/// <summary>
		/// SetSpriteName.
		/// </summary>
		/// <param name="index_">Index.</param>
		/// <param name="spriteName_">Sprite name.</param>
		public void SetSpriteName(int index_, string spriteName_) {
			m_numList[index_].spriteName = spriteName_;
		}

		/// <summary>
		/// Reposition.
		/// </summary>
		public void Reposition() {
			m_table.Reposition ();
		}

		/// <summary>
		/// SetActive.
		/// </summary>
		/// <param name="enable">If set to <c>true</c> enable.</param>
		public void SetActive(bool enable){
			m_table.gameObject.SetActive(enable);
		}
	}

	[System.Serializable]
	public class NumPlusPt : NumPt {

		/// <summary>
		/// m_colorContainer.
		/// </summary>
		[SerializeField]
		private PrideRia.WidgetColorContainerMaster m_colorContainer;

		/// <summary>
		/// SetColorContainer.
		/// </summary>
		/// <param name="index_">Color.</param>
		public void SetColorContainer(int index_){
			m_colorContainer.ApplyColorIndex = index_;
		}
	}

	//==============================================================
	// serialize variable

	[SerializeField]
	private NumPt m_numPt;

	[SerializeField]
	private NumPlusPt m_numPlusPt;

	//==============================================================
    // variable

	/// <summary>
	/// m_isPoingEffect.
	/// </summary>
	private bool m_isPointEffect;

	//==============================================================
	// get

	/// <summary>
	/// IsPointEffect.
	/// </summary>
	/// <value>The is point effect.</value>
	public bool IsPointEffect {
		get {
			return m_isPointEffect;
		}
	}

	//==============================================================
    // function

	/// <summary>
	/// OnInit.
	/// </summary>
    public IEnumerator OnInit() {
        yield return true;
    }

	/// <summary>
	/// SetNumPt.
	/// </summary>
	/// <param name="point">Point.</param>
	public void SetNumPt(long addPoint, long point) {
		setPointSprite(m_numPt, point);
		setPointSprite(m_numPlusPt, addPoint);
	}

	/// <summary>
	/// Sets the color container.
	/// </summary>
	/// <param name="index">Index.</param>
	public void SetColorContainer(int index) {
		m_numPlusPt.SetColorContainer(index);
	}

	/// <summary>
	/// SetPoint.
	/// </summary>
	/// <param name="getPoint">Get point.</param>
	/// <param name="nowPoint">Now point.</param>
	/// <param name="afterPoint">After point.</param>
	public void SetPoint(long getPoint, long nowPoint, long afterPoint) {
		// Equal values mean nothing was added, so the earned amount stays on show; otherwise the
		// transfer is complete and it reads 0.
		if (nowPoint == afterPoint) {
			setPointSprite(m_numPt, afterPoint);
			setPointSprite(m_numPlusPt, getPoint);
		} else {
			setPointSprite(m_numPt, afterPoint);
			setPointSprite(m_numPlusPt, 0);
		}

		m_numPlusPt.SetColorContainer(1);
	}

    /// <summary>
	/// ポイントエフェクト.
    /// </summary>
	public IEnumerator PointEffect(System.Action playSe, long getPoint, long nowPoint, long afterPoint) {

        m_isPointEffect = true;

        // Gives the panel time to appear before counting starts.
        yield return new WaitForSeconds(0.5f);

		if (nowPoint == afterPoint) {
			m_numPlusPt.SetColorContainer(1);
			m_isPointEffect = false;
			yield break;
		}

        float    _time        = 1.5f;
        float    _timeCurrent = 0.0f;

		int m_loopIndex = 0;

        while (true) {
			// Sound plays every other frame, so long counts do not stack too many sounds.
			if (m_loopIndex % 2 == 0) {
				playSe();
			}

			m_loopIndex++;

            // Clamping to 1.5 s makes the last frame reach the full amount. Example: 300 points at
            // 30 fps move about 7 per frame.
            _timeCurrent = Mathf.Min(_timeCurrent + AppTime.deltaTime, _time);

            // Counted as long; on the last frame the value is taken as getPoint itself.
            long  _updateValue = (_timeCurrent >= _time) ? getPoint : (long)Mathf.Lerp(0.0f, getPoint, (_timeCurrent / _time));
			long  _minus       = getPoint - _updateValue;
			long  _plus        = nowPoint + _updateValue;

			setPointSprite(m_numPt, _plus);
			setPointSprite(m_numPlusPt, _minus);

            if (_updateValue >= getPoint) {
				m_numPlusPt.SetColorContainer(1);
                break;
            }

            yield return false;
        }

        m_isPointEffect = false;
		yield return true;
	}

	/// <summary>
	/// setPointSprite.
	/// </summary>
	/// <param name="numPoint">Number point.</param>
	/// <param name="coin">Coin.</param>
	private void setPointSprite(NumPt numPoint, long coin) {
		// 桁数に分ける
		char[] tmpCoin = coin.ToString().ToCharArray();
		// A negative value puts a '-' first, which looks up the sprite "Num_Coin_-".
		int tmpCoinLength = tmpCoin.Length;

		int commaActive = 0;
		int commaSum = numPoint.m_commaList.Length;

		// カンマ処理
		if (tmpCoinLength >= 4) {
			commaActive = commaActive + 1;
		}
		if (tmpCoinLength >= 7) {
			commaActive = commaActive + 1;
		}
		if (tmpCoinLength >= 10) {
			commaActive = commaActive + 1;
		}

		for (int commaNum = 0; commaNum < commaSum; commaNum++) {
			if (commaNum < commaActive) {
				numPoint.SetActiveComma(commaNum, true);
			} else {
				numPoint.SetActiveComma(commaNum, false);
			}
		}

		int tmpCoinNum = 0;
		int numSum = numPoint.m_numList.Length - 1;

		// Fills from the top slot down with the leading digit first, so slot 0 holds the last
		// digit; digits beyond the number of slots have no sprite to fill.
		for (int num = numSum; num >= 0; num--) {

			// 桁数分のスプライトを表示
			if (num < tmpCoinLength) {
				numPoint.SetActiveNum((num), true);
				numPoint.SetSpriteName(num, "Num_Coin_" + tmpCoin[tmpCoinNum]);
				tmpCoinNum = tmpCoinNum + 1;
			} else {
				numPoint.SetActiveNum((num), false);
			}
        }

		// Reflows the table so hidden digits and commas leave no gaps.
		numPoint.Reposition();
	}
}
