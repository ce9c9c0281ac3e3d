/*
 * Shows the result panel. OnInit picks which of two info lines to show from the boost event point
 * and the over-act coefficient, and sets both point counters to their starting values. It also
 * prepares count-up coroutines and jump-to-end delegates in public fields. The caller runs
 * IEPointEffectTotal and IEPointEffectHave, polls IsPointEffectTotal and IsPointEffectHave, and
 * can call SetPointTotal or SetPointHave to show the final values at once. In plays the result
 * animation and passes the helper's finish callback on to the caller.
 */
using System.Collections;

using UnityEngine;

public class EtudeMainResult : MonoBehaviour {

	//==============================================================
	// define

	/// <summary>
	/// インナーEtudeMainResult.
	/// </summary>
    public class InnerEtudeMainResult {
		/// <summary>
		/// m_boostEventPoint.
		/// </summary>
		public long? m_boostEventPoint;

		/// <summary>
		/// m_overActCoefficient.
		/// </summary>
		public string m_overActCoefficient;

		/// <summary>
		/// m_getPoint.
		/// </summary>
		public long m_getPoint;

		/// <summary>
		/// m_currentPoint.
		/// </summary>
		public long m_currentPoint;

		/// <summary>
		/// m_remainingPoint.
		/// </summary>
		public long m_remainingPoint;

		/// <summary>
		/// m_afterPoint.
		/// </summary>
		public long m_afterPoint;

		/// <summary>
		/// m_unit_name_id.
		/// </summary>
		public int? m_unit_name_id;

		/// <summary>
		/// m_appCueSheetSe.
		/// </summary>
		public AppCueSheet m_appCueSheetSe;

		/// <summary>
		/// m_remainingPointAfter.
		/// </summary>
		public long m_remainingPointAfter;

    }

	//==============================================================
	// serialize variable

	/// <summary>
	/// m_ctrlResult.
	/// </summary>
	[SerializeField]
	private EtudeCtrlResult m_ctrlResult;

	/// <summary>
	/// m_ctrlInfo01.
	/// </summary>
	[SerializeField]
	private EtudeCtrlInfo m_ctrlInfo01;

	/// <summary>
	/// m_ctrlInfo02.
	/// </summary>
	[SerializeField]
	private EtudeCtrlInfo m_ctrlInfo02;

	/// <summary>
	/// m_pointTotal.
	/// </summary>
	[SerializeField]
	private EtudePoint m_pointTotal;

	/// <summary>
	/// m_pointHave.
	/// </summary>
	[SerializeField]
	private EtudePoint m_pointHave;

	//==============================================================
	// variable

	public System.Collections.IEnumerator IEPointEffectTotal;
	/// <summary>
	/// OnInit creates this but does not run it: calling PointEffect only builds the iterator.
	/// Nothing moves, and IsPointEffectHave stays false, until the caller starts it. It is null
	/// before OnInit.
	/// </summary>
	public System.Collections.IEnumerator IEPointEffectHave;
	/// <summary>
	/// Shows the end state directly. The main counter shows the after value. The plus counter shows
	/// getPoint when the current and after values are equal, and 0 otherwise.
	/// </summary>
	public System.Action SetPointTotal;
	public System.Action SetPointHave;

	/// <summary>
	/// m_innerEtudeMainResult.
	/// </summary>
	private InnerEtudeMainResult m_innerEtudeMainResult;

    /// <summary>
    /// 再生中のbgmデータ.
    /// </summary>
	private CriAtomExPlayback m_CriAtomExPlayback01;
	private CriAtomExPlayback m_CriAtomExPlayback02;

    //==============================================================
    // get

	/// <summary>
	/// IsPointEffectTotal.
	/// </summary>
	/// <value>The is point effect total.</value>
	public bool IsPointEffectTotal {
		get {
			// True from the first step of the total counter's PointEffect until its count-up ends.
			return m_pointTotal.IsPointEffect;
		}
	}

	/// <summary>
	/// IsPointEffectHave.
	/// </summary>
	/// <value>The is point effect have.</value>
	public bool IsPointEffectHave {
		get {
			return m_pointHave.IsPointEffect;
		}
	}

	//==============================================================
    // function

	/// <summary>
	/// OnInit.
	/// </summary>
	/// <param name="etudeMainResult">innerEtudeMainResult.</param>
	public IEnumerator OnInit(InnerEtudeMainResult innerEtudeMainResult) {

		// m_innerEtudeMainResult.
		m_innerEtudeMainResult = innerEtudeMainResult;

		// info
		string m_info01Text = null;
		string m_info02Text = null;

		// With both values present, the boost text goes to line one and the coefficient text to
		// line two. With only one, it goes to line one and line two is hidden; with neither, both
		// lines are hidden. A null boost compares as not greater than 0, so null and 0 are handled
		// alike.
		if (innerEtudeMainResult.m_boostEventPoint != null && innerEtudeMainResult.m_boostEventPoint > 0 && innerEtudeMainResult.m_overActCoefficient != null) {
			m_info01Text 	= string.Format(PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Cmn, 4406), innerEtudeMainResult.m_boostEventPoint, SysString.GetEventUnitName(innerEtudeMainResult.m_unit_name_id));
			m_info02Text	= string.Format(PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Cmn, 5673), innerEtudeMainResult.m_overActCoefficient);
		} else if (innerEtudeMainResult.m_boostEventPoint != null && innerEtudeMainResult.m_boostEventPoint > 0) { 
			m_info01Text 	= string.Format(PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Cmn, 4406), innerEtudeMainResult.m_boostEventPoint, SysString.GetEventUnitName(innerEtudeMainResult.m_unit_name_id));
		} else if (innerEtudeMainResult.m_overActCoefficient != null) {
			m_info01Text	= string.Format(PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Cmn, 5673), innerEtudeMainResult.m_overActCoefficient);
		} else {
			m_ctrlInfo01.SetActive(false);
			m_ctrlInfo02.SetActive(false);
		}

		if (m_info01Text != null) {
			m_ctrlInfo01.SetActive(true);
			m_ctrlInfo01.SetLabel(m_info01Text);
		} 

		if(m_info02Text != null) {
			m_ctrlInfo02.SetActive(true);
			m_ctrlInfo02.SetLabel(m_info02Text);
		}
		else {
			m_ctrlInfo02.SetActive(false);
		}

		// point
		m_pointTotal.SetNumPt(m_innerEtudeMainResult.m_getPoint, m_innerEtudeMainResult.m_currentPoint);
		// Before any effect, each main counter shows its starting value and each plus counter
		// shows getPoint.
		m_pointHave.SetNumPt(m_innerEtudeMainResult.m_getPoint, m_innerEtudeMainResult.m_remainingPoint);

		// effectPoint
		System.Action m_playSe01 = delegate() {
			m_innerEtudeMainResult.m_appCueSheetSe.playSe("se_Etude05", -10);
		};

		System.Action m_playSe02 = delegate() {
			m_innerEtudeMainResult.m_appCueSheetSe.playSe("se_Etude05", -10);
		};

		// The effect waits 0.5 s and stops if the start and after values are equal. Otherwise,
		// over 1.5 s, it counts the main counter up to start plus getPoint while the plus counter
		// drops to 0, playing the sound every other frame. For example, getPoint 300 and current
		// 1000 end at 1300 and 0.
		IEPointEffectTotal = m_pointTotal.PointEffect(m_playSe01, m_innerEtudeMainResult.m_getPoint, m_innerEtudeMainResult.m_currentPoint, m_innerEtudeMainResult.m_afterPoint);
		IEPointEffectHave = m_pointHave.PointEffect(m_playSe02, m_innerEtudeMainResult.m_getPoint, m_innerEtudeMainResult.m_remainingPoint, m_innerEtudeMainResult.m_remainingPointAfter);

		SetPointTotal = delegate() {
			m_pointTotal.SetPoint(m_innerEtudeMainResult.m_getPoint, m_innerEtudeMainResult.m_currentPoint, m_innerEtudeMainResult.m_afterPoint);
		};

		SetPointHave = delegate() {
			m_pointHave.SetPoint(m_innerEtudeMainResult.m_getPoint, m_innerEtudeMainResult.m_remainingPoint, m_innerEtudeMainResult.m_remainingPointAfter);
		};
			
		yield return true;
	}
	
	/// <summary>
	/// In.
	/// </summary>
	/// <param name="finishDel">Finish del.</param>
	public void In(System.Action finishDel) {

        // 全て終了したらインアニメーションを開始
		m_ctrlResult.In(delegate(GameObject go) {
            // The GameObject argument is dropped. finishDel must not be null, or this throws
            // NullReferenceException when the helper calls back.
            finishDel();
        });
	}
}
