using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// エチュード本番の進行 (AppSceneEtudeMain の Init/UpdateStart から)。
/// パネルを作って初期化し、演出を順に流して結果を出し、活動メインへ戻る
/// </summary>
public class EtudeMainManager : MonoBehaviour
{
	/// <summary>
	/// AppSceneEtudeMain から受け取る情報
	/// </summary>
	public class InnerEtudeMainManager
	{
		/// <summary>
		/// 初回クリア報酬の簡易型
		/// </summary>
		public class ItemInfo
		{
			public int itemType;
			public int num;
			public int? id;
		}

		public int m_programId;
		public Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject m_eventReward;
		public int? m_eventPointNameId;
		public int? m_unitNameId;
		public DigestData.GuestInfo m_guestInfo;
		public bool m_tippingFlag;
		public GameObject m_etudeSequence;
		public string m_imgBgpath;
		public AppCueSheet m_appCueSheet;
		public string m_appCueName;
		public float m_appCueSheetVolume;
		public ItemInfo[] m_getFirstItemList;
		public AppCueSheet m_appCueSheetSe;
		public EtudeChanceManager m_etudeChanceManager;
		public AppCueSheet m_appCueSheetEtudeChance;
	}

	InnerEtudeMainManager m_inner;
	EtudeMain m_etudeMain;
	EtudeMainResult m_etudeMainResult;
	EtudeMainFlux m_etudeMainFlux;

	public IEnumerator OnInit(InnerEtudeMainManager inner, EtudeMain.InnerEtudeMain innerEtudeMain, EtudeMainResult.InnerEtudeMainResult innerResult,
		EtudeLinkSkill.InnerEtudeLinkSkill[] innerLinkSkills, EtudeMainFlux.InnerEtudeMainFlux innerFlux, EtudeMainAll.InnerEtudeMainAll innerAll)
	{
		m_inner = inner;
		m_etudeMain = AppUIManager.CreateInstancePanel(AppSceneEtudeMain.Path_EtudeMain, AppSceneEtudeMain.TagName).GetComponent<EtudeMain>();
		yield return StartCoroutine(m_etudeMain.OnInit(innerEtudeMain));
		m_etudeMainResult = AppUIManager.CreateInstancePanel(AppSceneEtudeMain.Path_EtudeMain_Result, AppSceneEtudeMain.TagName).GetComponent<EtudeMainResult>();
		yield return StartCoroutine(m_etudeMainResult.OnInit(innerResult));
		EtudeMainAll all = AppUIManager.CreateInstance(AppSceneEtudeMain.Path_All, App.UI.D3D, AppSceneEtudeMain.TagName).GetComponent<EtudeMainAll>();
		yield return StartCoroutine(all.OnInit(innerAll));
		if (innerLinkSkills != null) {
			foreach (var innerLinkSkill in innerLinkSkills) {
				EtudeLinkSkill linkSkill = AppUIManager.CreateInstancePanel(AppSceneEtudeMain.Path_LinkSkill, AppSceneEtudeMain.TagName).GetComponent<EtudeLinkSkill>();
				yield return StartCoroutine(linkSkill.OnInit(innerLinkSkill));
			}
		}
		m_etudeMainFlux = inner.m_etudeSequence.AddComponent<EtudeMainFlux>();
		yield return StartCoroutine(m_etudeMainFlux.OnInit(innerFlux));
	}

	public void OnStart()
	{
		StartCoroutine(play());
	}

	IEnumerator play()
	{
		if (m_inner.m_appCueSheet != null && m_inner.m_appCueName != null) {
			m_inner.m_appCueSheet.playBgmFlux(m_inner.m_appCueName, m_inner.m_appCueSheetVolume);
		}
		bool wait = true;
		m_etudeMain.In(go => wait = false);
		while (wait) yield return null;
		yield return StartCoroutine(m_etudeMainFlux.Play010AllIn());
		yield return StartCoroutine(m_etudeMainFlux.Play020EnmIn());
		yield return StartCoroutine(m_etudeMainFlux.Play021EnmEtude());
		yield return StartCoroutine(m_etudeMainFlux.Play022EnmOut());
		yield return StartCoroutine(m_etudeMainFlux.Play030MyIn());
		yield return StartCoroutine(m_etudeMainFlux.Play031MyWait());
		yield return StartCoroutine(m_etudeMainFlux.Play031MyEtude());
		yield return StartCoroutine(m_etudeMainFlux.Play032MyOut());
		yield return StartCoroutine(m_etudeMainFlux.Play040EnmReact());
		yield return StartCoroutine(m_etudeMainFlux.Play050Result());
		m_etudeMainResult.In(() => {
			AppSceneManager.Next(AppScreen.ScreenType.Acting_Main, new KeyValuePair<string, object>("program_id", m_inner.m_programId));
		});
	}
}
