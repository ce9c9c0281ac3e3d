using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 劇団員トップ.
/// </summary>
public class MemberTop : MemberCommonBase
{
	#region 定義

	/// <summary>
	/// ポップ.
	/// </summary>
	[Serializable]
	class CtrlPop
	{
		/// <summary>
		/// ポップオブジェクト.
		/// </summary>
		[Header("オブジェクト")]
		[SerializeField]
		GameObject m_ctrlPopInfo = null;

		/// <summary>
		/// ポップラベル.
		/// </summary>
		[Header("ラベル")]
		[SerializeField]
		UILabel m_labelInfo = null;

		/// <summary>
		/// 表示ポップリスト.
		/// </summary>
		List<string> m_popString;

		/// <summary>
		/// インデックス.
		/// </summary>
		int m_count = 0;

		/// <summary>
		/// 初期化.
		/// </summary>
		public void Init()
		{
			popInit();
		}

		/// <summary>
		/// 初期化.
		/// </summary>
		private void popInit()
		{
			m_ctrlPopInfo.SetActive(false);
			// 初期化が複数回あるので、明示的に初期化して対応
			m_popString = new List<string>();
			// データが取れていれば
			if(SysMaster.Instance.m_campaign != null)
			{
				// キャンペーンの数だけ
				foreach(Comm.Core.Api.GenericObjects.Master.MCampaign.MCampaignObject data in SysMaster.Instance.m_campaign)
				{
					// 対象のキャンペーンのみにする
					if(data.campaign_target == 1)
					{
						// Campaigns with no name id are skipped, so the pop can stay hidden even
						// if target campaigns exist.
						if(data.campaign_name_id != null)
						{
							// 表示用のリストに入れる
							m_popString.Add(SysString.GetCommon(data.campaign_name_id.Value));
						}
					}
				}
			}
			
			popStringSet();
		}

		/// <summary>
		/// 表示文字列変更.
		/// </summary>
		void popStringSet()
		{
			int num = m_popString.Count;
			// With no strings the pop stays inactive. popInit deactivated it beforehand.
			if(0 != num)
			{
				m_ctrlPopInfo.SetActive(true);
				
				// 1つだけの場合
				if(num == 1)
				{
					// アニメーションを再生する
					AnimatorHelper.Get(m_labelInfo.gameObject).Play("On", null, null);
				}
				// それ以外の場合
				else
				{
					// アニメーションを再生する
					AnimatorHelper.Get(m_labelInfo.gameObject).Play("Loop", null, null);
					// アニメーションに処理をつける
					m_labelInfo.gameObject.GetComponent<AnimationEventHelper>().Event = popStringLoop;
				}
				// 表示文字列変更
				m_labelInfo.text = m_popString[0];
			}
		}

		/// <summary>
		/// ポップの文字列をループさせる.
		/// </summary>
		void popStringLoop(int num)
		{
			// インデックスを進める
			m_count++;
			
			// The index wraps to the start, e.g. with 3 strings it shows 0,1,2,0. m_count is not
			// reset by popInit, but this wrap keeps it in range.
			int totalnum = m_popString.Count;
			
			// 総数になったら
			if(totalnum <= m_count)
			{
				// インデックス初期化
				m_count = 0;
			}

			// 表示文字を変える
			m_labelInfo.text = m_popString[m_count];
		}
	}

	/// <summary>
	/// ボタングループ.
	/// </summary>
	[Serializable]
	class ButtonGorup
	{
		/// <summary>
		/// ユニットボタン.
		/// </summary>
		[Header("ユニット編成")]
		[SerializeField]
		ButtonBase m_btnUnit = null;

		/// <summary>
		/// 自主練ボタン.
		/// </summary>
		[Header("自主練")]
		[SerializeField]
		ButtonBase m_btnLevelUp = null;

		/// <summary>
		/// 特訓ボタン.
		/// </summary>
		[Header("特訓")]
		[SerializeField]
		ButtonBase m_btnParamUp = null;

		/// <summary>
		/// 開花ボタン.
		/// </summary>
		[Header("開花")]
		[SerializeField]
		ButtonBase m_btnEvolution = null;
		
		/// <summary>
		/// 劇団員一覧ボタン.
		/// </summary>
		[Header("劇団員一覧")]
		[SerializeField]
		ButtonBase m_btnList = null;
		
		/// <summary>
		/// 退団ボタン.
		/// </summary>
		[Header("退団")]
		[SerializeField]
		ButtonBase m_btnSale = null;
		
		/// <summary>
		/// 控室ボタン.
		/// </summary>
		[Header("控室")]
		[SerializeField]
		ButtonBase m_btnStorage = null;
		
		/// <summary>
		/// ヘルプボタン.
		/// </summary>
		[Header("ヘルプ")]
		[SerializeField]
		ButtonBase m_btnHelp = null;

		/// <summary>
		/// アクティブなボタンの登録.
		/// </summary>
		/// <param name="unitDel_">ユニット編成移動.</param>
		/// <param name="levelUpDel_">自主練強化メイン処理移動.</param>
		/// <param name="paramUpDel_">特訓強化へ移動.</param>
		/// <param name="evolutionDel_">開花進化へ移動.</param>
		/// <param name="listDel_">所持一覧へ移動.</param>
		/// <param name="saleDel_">退団へ移動.</param>
		/// <param name="storageDel_">倉庫画面へ移動.</param>
		/// <param name="helpDel_">ヘルプメイン処理.</param>
		public void Awake(Action unitDel_, Action levelUpDel_, Action paramUpDel_, Action evolutionDel_, Action listDel_, Action saleDel_, Action storageDel_, Action helpDel_)
		{
			m_btnUnit.Set(unitDel_);
			m_btnLevelUp.Set(levelUpDel_);
			m_btnParamUp.Set(paramUpDel_);
			m_btnEvolution.Set(evolutionDel_);
			m_btnList.Set(listDel_);
			m_btnSale.Set(saleDel_);
			m_btnStorage.Set(storageDel_);
			m_btnHelp.Set(helpDel_);
		}
	}

	/// <summary>
	/// アニメーショングループ.
	/// </summary>
	[Serializable]
	class AnimatorGroup
	{
		/// <summary>
		/// 左側.
		/// </summary>
		[Header("Ctrl_L")]
		[SerializeField]
		MemberCommonBase.AnimatorObject m_ctrlL;

		/// <summary>
		/// 右側.
		/// </summary>
		[Header("Ctrl_R")]
		[SerializeField]
		MemberCommonBase.AnimatorObject m_ctrlR;

		/// <summary>
		/// 全体のアニメーションIN.
		/// </summary>
		/// <param name="finishDel_">終了通知デリゲート.</param>
		public void AnimInAll(Action finishDel_ = null)
		{

			// The coin header enters together with the panels. AnimOutAll hides it again.
			MonoSingleton<StaticMenu>.Instance.HeaderIn(AppScreen.HeaderType.Coin, null, null);

			m_ctrlL.In(null);
			m_ctrlR.In(()=>
			{
				if(finishDel_ != null)
				{
					finishDel_();
				}
			});
		}
		
		/// <summary>
		/// 全体のアニメーションOUT.
		/// </summary>
		/// <param name="finishDel_">終了通知デリゲート.</param>
		public void AnimOutAll(Action finishDel_ = null)
		{
			MonoSingleton<StaticMenu>.Instance.HeaderOff(null, null);

			AppUICollider.On();
			m_ctrlL.Out(null);
			m_ctrlR.Out(()=>
			{
				if(finishDel_ != null)
				{
					finishDel_();
				}
			});
		}
	}
	#endregion

	#region フィールド

	// UIクラス用

	/// <summary>
	/// ポップインフォメーション.
	/// </summary>
	[Header("期間限定POP")]
	public GameObject ctrlPopInfo = null;

	/// <summary>
	/// ポップラベル.
	/// </summary>
	public UILabel labelInfo = null;

	// 本体

	/// <summary>
	/// ボタングループ.
	/// </summary>
	[Header("ボタングループ")]
	[SerializeField]
	ButtonGorup m_buttonGroup;
	
	/// <summary>
	/// アニメーショングループ.
	/// </summary>
	[Header("アニメーショングループ")]
	[SerializeField]
	AnimatorGroup m_animatorGroup;

	/// <summary>
	/// ポップ.
	/// </summary>
	[Header("ポップ")]
	[SerializeField]
	CtrlPop m_ctrlPop;

	#endregion

	#region 内部処理
	
	/// <summary>
	/// Awake.
	/// </summary>
	void Awake()
	{
		m_buttonGroup.Awake(onUnit, onLevelUp, onParamUp, onEvolution, onList, onSale, onStorage, onHelp);
	}
	
	/// <summary>
	/// 初期化.
	/// </summary>
	public void Init()
	{
		m_ctrlPop.Init();
		staticMenuSet(MonoSingleton<StaticMenu>.Instance);
		
		m_animatorGroup.AnimInAll(inAnimFinishDel);
	}

	/// <summary>
	/// 戻るボタンの処理.
	/// </summary>
	void back()
	{
		// 劇団員TOPでTOPへ戻った場合は規定値で遷移するので、特別遷移方法は無し.
		m_animatorGroup.AnimOutAll(()=>
        {
        });
	}

	/// <summary>
	/// 静的なメニュー部分のセッティング.
	/// </summary>
	/// <param name="statucMenu_">Static menu_.</param>
	void staticMenuSet(StaticMenu statucMenu_)
	{
		statucMenu_.SetTitleBarText(SysString.GetMember(FixedStringAppStringMember.ID.Mb_Title01), SysString.GetMember(FixedStringAppStringMember.ID.Mb_Title01_FlowText01), SysString.GetMember(FixedStringAppStringMember.ID.Mb_Title01_FlowText02), SysString.GetMember(FixedStringAppStringMember.ID.Mb_Title01_FlowText03));
		statucMenu_.SetBeginDelegate(()=>
		                   {
			// 劇団員TOPでTOPへ戻った場合は規定値で遷移するので、特別遷移方法は無し.
			m_animatorGroup.AnimOutAll(()=>
			                           {
				outAnimFinishDel();
				statucMenu_.Finish(); // 最優先
			});
		});
		statucMenu_.SetPageTop(()=>
		                      {
			// 劇団員TOPでTOPへ戻った場合は規定値で遷移するので、特別遷移方法は無し.
		});
		// This clears delegates added with AddDelegate. The top screen registers none, unlike
		// storage, which adds back.
		statucMenu_.ClearDelegate();
	}
	
	#region アニメーションイベント

	/// <summary>
	/// 入場演出完了通知.
	/// </summary>
	void inAnimFinishDel()
	{
		AppUICollider.Off();
		// NOTE:ここはコールバックいらないかも.
		if(SysRequestTutorial.IsSub(TutorialSubDef.ScreenType.Member_Top) == true)
		{
			// The sub tutorial opens only after the entry animation has unblocked input.
			AppScene<AppSceneMember>.Instance.m_tutorialSubMemberTop.In(()=>
		        {
				}, true);
		}
	}
	
	/// <summary>
	/// 退場演出完了通知.
	/// </summary>
	void outAnimFinishDel()
	{
		release();
		this.gameObject.SetActive(false);
	}
	
	/// <summary>
	/// 解放処理.
	/// </summary>
	void release()
	{
	}
	#endregion

	/// <summary>
	/// ユニット編成押下時.
	/// </summary>
	void onUnit()
	{
		onCommon(()=>
		{
			AppScene<AppSceneMember>.Instance.JumpScene(AppSceneMember.Jump.Unit);
		});
	}

	/// <summary>
	/// 自主練押下時.
	/// </summary>
	void onLevelUp()
	{
		onCommon(()=>
		{
			AppScene<AppSceneMember>.Instance.listType = AppSceneMember.ListType.LevelUp;
			AppScene<AppSceneMember>.Instance.JumpScene(AppSceneMember.Jump.List);
		});
	}

	/// <summary>
	/// 特訓強化押下時.
	/// </summary>
	void onParamUp()
	{
		onCommon(()=>
		{
			AppScene<AppSceneMember>.Instance.JumpScene(AppSceneMember.Jump.ParamUp);
		});
	}

	/// <summary>
	/// 開花進化押下時.
	/// </summary>
	void onEvolution()
	{
		onCommon(()=>
		{
			AppScene<AppSceneMember>.Instance.listType = AppSceneMember.ListType.Evolution;
			AppScene<AppSceneMember>.Instance.JumpScene(AppSceneMember.Jump.List);
		});
	}

	/// <summary>
	/// 所持一覧押下時.
	/// </summary>
	void onList()
	{
		onCommon(()=>
		{
			AppScene<AppSceneMember>.Instance.JumpScene(AppSceneMember.Jump.TabList);
		});
	}

	/// <summary>
	/// 退団押下時.
	/// </summary>
	void onSale()
	{
		onCommon(()=>
		{
			AppScene<AppSceneMember>.Instance.JumpScene(AppSceneMember.Jump.Sale);
		});
	}

	/// <summary>
	/// 控室押下時.
	/// </summary>
	void onStorage()
	{
		onCommon(()=>
		{
			AppScene<AppSceneMember>.Instance.JumpScene(AppSceneMember.Jump.Storage);
		});
	}

	/// <summary>
	/// ヘルプ押下時.
	/// </summary>
	void onHelp()
	{
		MonoSingleton<MemberDialogManager>.Instance.MemberTopHelpDialogOpen();
	}

	/// <summary>
	/// 共通.
	/// </summary>
	/// <param name="finishDel_">退場終了時処理.</param>
	void onCommon(Action finishDel_)
	{
		// 劇団員TOPでTOPへ戻った場合は規定値で遷移するので、特別遷移方法は無し
		// アニメーション.finishDel.
		m_animatorGroup.AnimOutAll(() =>
		{
			outAnimFinishDel();
			// The jump runs after this screen is deactivated, so the next screen starts with the
			// top hidden.
			finishDel_();
		});
	}
	#endregion
}
