/*
 * A dialog shown as a belt that sizes its background sprite and panel from one entry of a
 * configured type array, then closes after a set display time or on a screen touch release.
 * Settings arrive through ReflectSettingParams, and SetForm and OnUpdate both read them, so they
 * need to be set first. Close moves the shared step to the closing animation, and ClosedEvent
 * fires once that animation finishes.
 */
using UnityEngine;

/// <summary>
/// 画面下部に縦一列に表示されたボタンがあるダイアログボックス
/// </summary>
namespace PrideRia {
	public class AdvancedDialogBelt : AdvancedDialogBase {
		[System.Serializable]
		public class DialogBeltType {
			public string	Brief;					// 説明文
			public int		BaseSpriteWidth;		// 元となるスプライトの幅
			public int		BaseSpriteHeight;		// 元となるスプライトの高さ
			public Rect		PanelRect;				// UIPanelの配置座標
		}
		public DialogBeltType[] DialogBeltKindAry;												// ダイアログボックスの種類リスト
		private DialogBeltSettingParams	m_dialogBeltSettingParam;								// AdvancedDialogBeltの設定パラメータリスト

		private float	m_beginTime;															// ダイアログ開始時間
		private bool	m_isClosed;																// ダイアログが閉じられたかどうかのフラグ

		public AdvancedDialogBelt() {
		}
		public override void OnAwake() {
			DialogType = enDialogType.Belt;
			m_beginTime = AppTime.time;
			m_isClosed = false;
		}

		public override void OnStart() {
		}

		public override void OnUpdate () {
			// After this dialog has asked to close, later frames skip both close checks.
			if(m_isClosed == true) return;
			// Elapsed time is counted from OnAwake. For example, a begin time of 10.0 with
			// DisplayTime 2.0 closes once the time passes 12.0. A dialog that is not the last one
			// keeps checking each frame until it becomes the last.
			if(m_dialogBeltSettingParam.IsAutoClose == true && AppTime.time - m_beginTime > m_dialogBeltSettingParam.DisplayTime) {			// 規定時間をオーバーしていた場合に閉じる
				// Only the most recently added dialog in the shared s_dialogList may close, so a
				// covered dialog stays open.
				if(s_dialogList[s_dialogList.Count - 1].gameObject == gameObject) {													// 最後に追加されたダイアログだったら
					Close();
					m_isClosed = true;
				}
			}
			if(m_dialogBeltSettingParam.IsTouchClose == true) {															// タッチして閉じる処理
				if(InputAssist.IsTouchReleaseScreen() == true) {																		// タッチしたら
					if(s_dialogList[s_dialogList.Count - 1].gameObject == gameObject) {													// 最後に追加されたダイアログだったら
						Close();
						m_isClosed = true;
					}
				}
			}
		}
			
		public override void OnExecOnOpenAnimStart() {
		}
		
		public override void OnExecOnOpenAnimStartNextFrame() {
		}
		
		public override void OnExecOnOpenAnimFinish() {
		}
		
		public override void OnExecOnCloseAnimStart() {
		}
		
		public override void OnExecOnCloseAnimStartNextFrame() {
		}
		
		public override void OnExecOnCloseAnimFinish() {
			if(m_dialogBeltSettingParam.ClosedEvent != null) {															// ダイアログが閉じられた時に処理するイベントが登録されていたら
				m_dialogBeltSettingParam.ClosedEvent();																	// イベントをファイア
			}
		}

		// 外部関数
		/// <summary>
		/// 背景形状情報の配置
		/// </summary>
		public override void SetForm() {
			UIPanel panel = BodyParent.GetComponent<UIPanel>();						// 生成されたダイアログのボディ親ゲームオブジェクトにアタッチされているパネルを取得
			int typeIndex = m_dialogBeltSettingParam.DialogBeltTypeIndex;
			// The index must lie in 0 to Length minus 1 of DialogBeltKindAry.
			Sys.Assert(0 <= typeIndex && typeIndex < DialogBeltKindAry.Length, "指定したダイアログボックスタイプは定義されていません");
			DialogBeltType dialogBeltKind = DialogBeltKindAry[typeIndex];
			BaseSprite.width = dialogBeltKind.BaseSpriteWidth;							// 背景スプライトの幅の設定
			BaseSprite.height = dialogBeltKind.BaseSpriteHeight;						// 背景スプライトの高さの設定
			panel.SetRect(dialogBeltKind.PanelRect.x, dialogBeltKind.PanelRect.y, dialogBeltKind.PanelRect.width, dialogBeltKind.PanelRect.height);		// パネルの幅、高さ、配置座標をダイアログボックスタイプパラメータの指定値に従って設定
		}

		/// <summary>
		/// ダイアログボックスのボディオブジェクトを設定
		/// </summary>
		public override void SetBody(GameObject bodyObj) {
			base.SetBody(bodyObj);
		}

		protected override void ReflectSettingParams(DialogBaseSettingParams settingParams) {
			base.ReflectSettingParams(settingParams);
			// The cast throws unless the caller passed DialogBeltSettingParams.
			m_dialogBeltSettingParam = (DialogBeltSettingParams)settingParams;
		}

		public override void Close() {
			// Steps after StartCloseDialogAnim are left unchanged, so calling Close again during
			// closing does not restart it.
			if(m_step <= enStep.StartCloseDialogAnim) m_step = enStep.StartCloseDialogAnim;			// ステップをStartCloseDialogAnim以前に配置されているものだったら、ステップを閉じるアニメーション開始にセット
		}

		/// <summary>
		/// AdvancedDialogBeltの設定パラメータリスト
		/// </summary>
		public class DialogBeltSettingParams : DialogBaseSettingParams {
			/// <summary>
			/// With the defaults, the dialog closes after 2 seconds or on touch, whichever comes
			/// first.
			/// </summary>
			public bool		IsAutoClose			= true;													// trueの場合、表示のDisplayTime秒が自動的に経過すると閉じる（デフォルトは、true）
			public bool		IsTouchClose		= true;													// trueの場合、タッチして閉じる
			public float	DisplayTime			= 2.0f;													// IsAutoClose = trueの場合、DisplayTime経過後に閉じる
			public int		DialogBeltTypeIndex;														// ダイアログボックスの種類（DialogBeltKindAryの要素指定）
			public DelegateMethodType.DelegateCallback_NoReturnArg0		ClosedEvent;					// ダイアログボックスが閉じられた際に処理したい処理がある場合に渡すイベント
		}
	}
}
