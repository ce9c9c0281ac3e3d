/*
 * Provides static factory methods that build dialogs by adapting their arguments to a small set of
 * unqualified creation routines and returning whatever those routines yield. Every button-based
 * overload ends at create<UIDialog> or create<UIDialogSimple> with thirteen arguments, where the
 * button slots come in left, center, right order. A variant that does not use a slot passes null
 * for both that slot's label and its delegate. Overloads that take UIDialog.ButtonLabel values
 * first turn each one into a string through GetButtonLabel, so the string and enum versions reach
 * the same call. The CreateSimple shorthands fix the window and the button layout, and
 * CreateSimple sets the body text on the returned instance.
 */
using System.Collections.Generic;
using UnityEngine;
using static App;

/// <summary>
/// Has no fields, so it holds no state; every member is static and works only by forwarding or
/// reshaping its arguments.
/// </summary>
public class UIDialogManager : UIDialogManagerBase
{

	//ダイアログ生成
	public static UIDialog Create( UIDialog.Window winSize, UIDialog.Icon iconType, string titleText, string uiPath
	                              , UIDialog.Button buttonType, string btnLeftStr, GameObjectDelegate pressLeftDelegete
	                              																				, string btnCenterStr, GameObjectDelegate pressCenterDelegete
	                              																				, string btnRightStr, GameObjectDelegate pressRightDelegete
	                              , App.UI ui, string tagName )
	{
		// All three slots pass through untouched, so any null label or delegate the caller gives
		// reaches create<UIDialog> exactly as given.
		return create<UIDialog>(winSize, iconType, titleText, uiPath, buttonType, btnLeftStr, pressLeftDelegete, btnCenterStr, pressCenterDelegete, btnRightStr, pressRightDelegete, ui, tagName );
	}

	//ダイアログ生成(ダイアログのラベル指定)
	public static UIDialog Create( UIDialog.Window winSize, UIDialog.Icon iconType, string titleText, string uiPath
	                              , UIDialog.Button buttonType, UIDialog.ButtonLabel btnLeftLabel, GameObjectDelegate pressLeftDelegete
	                              																								, UIDialog.ButtonLabel btnCenterLabel, GameObjectDelegate pressCenterDelegete
	                              																								, UIDialog.ButtonLabel btnRightLabel, GameObjectDelegate pressRightDelegete
	                              , App.UI ui, string tagName )
	{
		// Each enum label is converted with GetButtonLabel before the call, so this overload and
		// the string overload above make the same call for equivalent labels.
		return create<UIDialog>(winSize, iconType, titleText, uiPath, buttonType, GetButtonLabel(btnLeftLabel), pressLeftDelegete, GetButtonLabel(btnCenterLabel), pressCenterDelegete, GetButtonLabel(btnRightLabel), pressRightDelegete, ui, tagName );
	}

	//ボタン左右バージョン
	public static UIDialog Create( UIDialog.Window winSize, UIDialog.Icon iconType, string titleText, string uiPath
	                              , UIDialog.Button buttonType, string btnLeftStr, GameObjectDelegate pressLeftDelegete
	                              																				, string btnRightStr, GameObjectDelegate pressRightDelegete
	                              , App.UI ui, string tagName )
	{
		// The center slot gets a null label and a null delegate, so only left and right are
		// filled; buttonType is forwarded as given and is not checked against the filled slots.
		return create<UIDialog>(winSize, iconType, titleText, uiPath, buttonType, btnLeftStr, pressLeftDelegete, null, null, btnRightStr, pressRightDelegete, ui, tagName );
	}

	//ボタン左右バージョン(ダイアログのラベル指定)
	public static UIDialog Create( UIDialog.Window winSize, UIDialog.Icon iconType, string titleText, string uiPath
	                              , UIDialog.Button buttonType, UIDialog.ButtonLabel btnLeftLabel, GameObjectDelegate pressLeftDelegete
	                              																								, UIDialog.ButtonLabel btnRightLabel, GameObjectDelegate pressRightDelegete
	                              , App.UI ui, string tagName )
	{
		// This is the enum-label form of the left/right overload: GetButtonLabel resolves the left
		// and right labels, and the center slot stays null.
		return create<UIDialog>(winSize, iconType, titleText, uiPath, buttonType, GetButtonLabel(btnLeftLabel), pressLeftDelegete, null, null, GetButtonLabel(btnRightLabel), pressRightDelegete, ui, tagName );
	}

	//ボタン中央バージョン
	public static UIDialog Create( UIDialog.Window winSize, UIDialog.Icon iconType, string titleText, string uiPath
								   , UIDialog.Button buttonType, string btnCenterStr, GameObjectDelegate pressCenterDelegete
								   , App.UI ui, string tagName )
	{
		// The left and right slots are nulled, so only the center label and its delegate are
		// forwarded.
		return create<UIDialog>(winSize, iconType, titleText, uiPath, buttonType, null, null, btnCenterStr, pressCenterDelegete, null, null, ui, tagName );
	}
	
	//ダイアログ生成(名前付き引数版: yes だけなら中央ボタン、no もあれば yes が左で no が右)
	public static UIDialog Create( UIDialog.Window window_, UIDialog.Icon icon_, string title_, string path_, UIDialog.Button buttonType_
	                              , string labelYes_, GameObjectDelegate yes_, App.UI layer_, string tagName_
	                              , string labelNo_ = null, GameObjectDelegate no_ = null )
	{
		// Whether no_ is null decides the layout, not labelNo_. With no_ null, the yes pair goes
		// to the center slot and labelNo_ is dropped even if it is set. Example: labelYes_="OK",
		// yes_=f and no_=null give create(..., null, null, "OK", f, null, null, ...).
		if( no_ == null ) {
			return create<UIDialog>(window_, icon_, title_, path_, buttonType_, null, null, labelYes_, yes_, null, null, layer_, tagName_ );
		}
		// This runs only when no_ is non-null: yes goes to the left slot, no goes to the right
		// slot and the center stays empty; labelNo_ may still be null here and is forwarded as it
		// is.
		return create<UIDialog>(window_, icon_, title_, path_, buttonType_, labelYes_, yes_, null, null, labelNo_, no_, layer_, tagName_ );
	}

	//ボタン中央バージョン(ダイアログのラベル指定)
	public static UIDialog Create( UIDialog.Window winSize, UIDialog.Icon iconType, string titleText, string uiPath
	                              , UIDialog.Button buttonType, UIDialog.ButtonLabel btnCenterLabel, GameObjectDelegate pressCenterDelegete
	                              , App.UI ui, string tagName )
	{
		// This is the enum-label center overload: only the center label is resolved through
		// GetButtonLabel, and both side slots stay null.
		return create<UIDialog>(winSize, iconType, titleText, uiPath, buttonType, null, null, GetButtonLabel(btnCenterLabel), pressCenterDelegete, null, null, ui, tagName );
	}
	
	//ダイアログ生成(Simple)=========================================================================
	//全タイプに対応
	public static UIDialogSimple CreateSimple( UIDialog.Window winSize, UIDialog.Icon iconType, string titleText, string uiText
											  , UIDialog.Button buttonType, string btnLeftStr, GameObjectDelegate pressLeftDelegete
				                              																, string btnCenterStr, GameObjectDelegate pressCenterDelegete
				                              																, string btnRightStr, GameObjectDelegate pressRightDelegete
				                              , App.UI ui, string tagName )
	{
		// Unlike Create, the caller gives body text instead of a UI path; the path sent to
		// create<UIDialogSimple> comes from getUITextPath(winSize), so the window size alone picks
		// it.
		UIDialogSimple dialog = null;
		
		dialog = create<UIDialogSimple>(winSize, iconType, titleText, getUITextPath(winSize), buttonType, btnLeftStr, pressLeftDelegete, btnCenterStr, pressCenterDelegete, btnRightStr, pressRightDelegete, ui, tagName );
		
		// The text is assigned only after creation, so it goes onto the instance returned above;
		// if create<UIDialogSimple> returned null, this line would throw a NullReferenceException.
		dialog.Text = uiText;
		
		return dialog;
	}

	/// <summary>
	/// This shorthand fixes Window.Small and Button.S_Mi_Po, puts the first label and delegate in
	/// the left slot and the second in the right, and leaves the center empty.
	/// </summary>
	public static UIDialogSimple CreateSimple_Mi_Po( UIDialog.Icon iconType, string titleText, string uiText
	                                                , string btnLeftStr, GameObjectDelegate pressLeftDelegete
	                                                , string btnRightStr, GameObjectDelegate pressRightDelegete
	                                                , App.UI ui, string tagName )
	{
		return CreateSimple(UIDialog.Window.Small, iconType, titleText, uiText
		                    , UIDialog.Button.S_Mi_Po, btnLeftStr, pressLeftDelegete
		                    										, null, null
		                    										, btnRightStr, pressRightDelegete
		                    , ui, tagName );
	}

	/// <summary>
	/// The slot mapping is the same as CreateSimple_Mi_Po, but the button layout is L_Mi_Po; the
	/// window stays Small.
	/// </summary>
	public static UIDialogSimple CreateSimple_LMi_LPo( UIDialog.Icon iconType, string titleText, string uiText
	                                                  , string btnLeftStr, GameObjectDelegate pressLeftDelegete
	                                                  , string btnRightStr, GameObjectDelegate pressRightDelegete
	                                                  , App.UI ui, string tagName )
	{
		return CreateSimple(UIDialog.Window.Small, iconType, titleText, uiText
		                    , UIDialog.Button.L_Mi_Po, btnLeftStr, pressLeftDelegete
		                    										 , null, null
		                    										 , btnRightStr, pressRightDelegete
		                    , ui, tagName );
	}

	/// <summary>
	/// This is the enum form of CreateSimple_Mi_Po: both labels are resolved through GetButtonLabel
	/// before the S_Mi_Po call.
	/// </summary>
	public static UIDialogSimple CreateSimple_Mi_Po( UIDialog.Icon iconType, string titleText, string uiText
	                                                , UIDialog.ButtonLabel btnLeftLabel, GameObjectDelegate pressLeftDelegete
	                                                , UIDialog.ButtonLabel btnRightLabel, GameObjectDelegate pressRightDelegete
	                                                , App.UI ui, string tagName )
	{
		return CreateSimple(UIDialog.Window.Small, iconType, titleText, uiText
		                    , UIDialog.Button.S_Mi_Po, GetButtonLabel(btnLeftLabel), pressLeftDelegete
		                    										, null, null
		                    										, GetButtonLabel(btnRightLabel), pressRightDelegete
		                    , ui, tagName );
	}

	/// <summary>
	/// The labels are fixed: Cancel goes on the left with pressLeftDelegete and Ok on the right
	/// with pressRightDelegete, in the S_Mi_Po layout.
	/// </summary>
	public static UIDialogSimple CreateSimple_CancelOK( UIDialog.Icon iconType, string titleText, string uiText
	                                                    , GameObjectDelegate pressLeftDelegete
	                                                    , GameObjectDelegate pressRightDelegete
														, App.UI ui, string tagName )
	{
		return CreateSimple(UIDialog.Window.Small, iconType, titleText, uiText
		                    , UIDialog.Button.S_Mi_Po, GetButtonLabel(UIDialog.ButtonLabel.Cancel), pressLeftDelegete
		                    										, null, null
		                    										, GetButtonLabel(UIDialog.ButtonLabel.Ok), pressRightDelegete
		                    , ui, tagName );
	}

	/// <summary>
	/// This is a two-button shorthand in the S_Ne_Po layout, with the first pair on the left, the
	/// second on the right and nothing in the center.
	/// </summary>
	public static UIDialogSimple CreateSimple_Ne_Po( UIDialog.Icon iconType, string titleText, string uiText
	                                                , string btnLeftStr, GameObjectDelegate pressLeftDelegete
	                                                , string btnRightStr, GameObjectDelegate pressRightDelegete
	                                                , App.UI ui, string tagName )
	{
		return CreateSimple(UIDialog.Window.Small, iconType, titleText, uiText
		                    , UIDialog.Button.S_Ne_Po, btnLeftStr, pressLeftDelegete
		                    										, null, null
		                    										, btnRightStr, pressRightDelegete
		                    , ui, tagName );
	}

	/// <summary>
	/// This is the enum form of CreateSimple_Ne_Po, with both labels resolved before the S_Ne_Po
	/// call.
	/// </summary>
	public static UIDialogSimple CreateSimple_Ne_Po( UIDialog.Icon iconType, string titleText, string uiText
	                                                , UIDialog.ButtonLabel btnLeftLabel, GameObjectDelegate pressLeftDelegete
	                                                , UIDialog.ButtonLabel btnRightLabel, GameObjectDelegate pressRightDelegete
	                                                , App.UI ui, string tagName )
	{
		return CreateSimple(UIDialog.Window.Small, iconType, titleText, uiText
		                    , UIDialog.Button.S_Ne_Po, GetButtonLabel(btnLeftLabel), pressLeftDelegete
		                    										, null, null
		                    										, GetButtonLabel(btnRightLabel), pressRightDelegete
		                    , ui, tagName );
	}

	/// <summary>
	/// No goes on the left and Yes on the right in the S_Ne_Po layout, so the first delegate
	/// answers No and the second answers Yes.
	/// </summary>
	public static UIDialogSimple CreateSimple_NoYes( UIDialog.Icon iconType, string titleText, string uiText
													, GameObjectDelegate pressLeftDelegete
													, GameObjectDelegate pressRightDelegete
													, App.UI ui, string tagName )
	{
		return CreateSimple(UIDialog.Window.Small, iconType, titleText, uiText
		                    , UIDialog.Button.S_Ne_Po, GetButtonLabel(UIDialog.ButtonLabel.No), pressLeftDelegete
		                    										, null, null
		                    										, GetButtonLabel(UIDialog.ButtonLabel.Yes), pressRightDelegete
		                    , ui, tagName );
	}

	/// <summary>
	/// This gives a single center button in the S_Mi layout; the left and right slots are null.
	/// </summary>
	public static UIDialogSimple CreateSimple_Mi( UIDialog.Icon iconType, string titleText, string uiText
	                                             , string btnCenterStr, GameObjectDelegate pressCenterDelegete
	                                             , App.UI ui, string tagName )
	{
		return CreateSimple(UIDialog.Window.Small, iconType, titleText, uiText
		                    , UIDialog.Button.S_Mi, null, null
		                    , btnCenterStr, pressCenterDelegete
		                    , null, null
		                    , ui, tagName );
	}

	/// <summary>
	/// This matches CreateSimple_Mi but uses the L_Mi button layout; the window is still Small.
	/// </summary>
	public static UIDialogSimple CreateSimple_LMi( UIDialog.Icon iconType, string titleText, string uiText
												  , string btnCenterStr, GameObjectDelegate pressCenterDelegete
												  , App.UI ui, string tagName )
	{
		return CreateSimple(UIDialog.Window.Small, iconType, titleText, uiText
		                    , UIDialog.Button.L_Mi, null, null
		                    , btnCenterStr, pressCenterDelegete
		                    , null, null
		                    , ui, tagName );
	}

	/// <summary>
	/// This is the enum form of CreateSimple_Mi, and its resolved label goes to the center slot.
	/// </summary>
	public static UIDialogSimple CreateSimple_Mi( UIDialog.Icon iconType, string titleText, string uiText
	                                             , UIDialog.ButtonLabel btnCenterLabel, GameObjectDelegate pressCenterDelegete
	                                             , App.UI ui, string tagName )
	{
		return CreateSimple(UIDialog.Window.Small, iconType, titleText, uiText
		                    , UIDialog.Button.S_Mi, null, null
		                    , GetButtonLabel(btnCenterLabel), pressCenterDelegete
		                    , null, null
		                    , ui, tagName );
	}

	/// <summary>
	/// A fixed Cancel label is put in the center slot of the S_Mi layout.
	/// </summary>
	public static UIDialogSimple CreateSimple_Cancel( UIDialog.Icon iconType, string titleText, string uiText
	                                                 , GameObjectDelegate pressCenterDelegete
	                                                 , App.UI ui, string tagName )
	{
		return CreateSimple(UIDialog.Window.Small, iconType, titleText, uiText
		                    , UIDialog.Button.S_Mi, null, null
		                    , GetButtonLabel(UIDialog.ButtonLabel.Cancel), pressCenterDelegete
		                    , null, null
		                    , ui, tagName );
	}

	/// <summary>
	/// A fixed Close label is put in the center slot of the S_Mi layout.
	/// </summary>
	public static UIDialogSimple CreateSimple_Close( UIDialog.Icon iconType, string titleText, string uiText
	                                                , GameObjectDelegate pressCenterDelegete
	                                                , App.UI ui, string tagName )
	{
		return CreateSimple(UIDialog.Window.Small, iconType, titleText, uiText
		                    , UIDialog.Button.S_Mi, null, null
		                    , GetButtonLabel(UIDialog.ButtonLabel.Close), pressCenterDelegete
		                    , null, null
		                    , ui, tagName );
	}

	public static UIDialogSimple CreateSimple_Po( UIDialog.Icon iconType, string titleText, string text
	                                             , string btnCenterStr, GameObjectDelegate pressCenterDelegete
	                                             , App.UI ui, string tagName )
	{
		// This gives a single center button in the S_Po layout; the parameter named text is passed
		// as the body text.
		return CreateSimple(UIDialog.Window.Small, iconType, titleText, text
		                    , UIDialog.Button.S_Po, null, null
		                    , btnCenterStr, pressCenterDelegete
		                    , null, null
		                    , ui, tagName );
	}
	
	public static UIDialogSimple CreateSimple_Po( UIDialog.Icon iconType, string titleText, string uiText
	                                             , UIDialog.ButtonLabel btnCenterLabel, GameObjectDelegate pressCenterDelegete
	                                             , App.UI ui, string tagName )
	{
		// This is the enum form of CreateSimple_Po, with the label resolved before the center-slot
		// call.
		return CreateSimple(UIDialog.Window.Small, iconType, titleText, uiText
		                    , UIDialog.Button.S_Po, null, null
		                    , GetButtonLabel(btnCenterLabel), pressCenterDelegete
		                    , null, null
		                    , ui, tagName );
	}

	public static UIDialogSimple CreateSimple_Ok( UIDialog.Icon iconType, string titleText, string uiText
	                                             , GameObjectDelegate pressCenterDelegete
	                                             , App.UI ui, string tagName )
	{
		// A fixed Ok label is put in the center slot of the S_Po layout.
		return CreateSimple(UIDialog.Window.Small, iconType, titleText, uiText
		                    , UIDialog.Button.S_Po, null, null
		                    , GetButtonLabel(UIDialog.ButtonLabel.Ok), pressCenterDelegete
		                    , null, null
		                    , ui, tagName );
	}

	/// <summary>
	/// This is the only shorthand that fills all three slots, in the S_Mi_Po_Po layout, in left,
	/// center, right order.
	/// </summary>
	public static UIDialogSimple CreateSimple_Mi_Po_Po( UIDialog.Icon iconType, string titleText, string uiText
	                                                   , string btnLeftStr, GameObjectDelegate pressLeftDelegete
	                                                   , string btnCenterStr, GameObjectDelegate pressCenterDelegete
	                                                   , string btnRightStr, GameObjectDelegate pressRightDelegete
	                                                   , App.UI ui, string tagName )
	{
		return CreateSimple(UIDialog.Window.Small, iconType, titleText, uiText
		                    , UIDialog.Button.S_Mi_Po_Po, btnLeftStr, pressLeftDelegete
		                    										, btnCenterStr, pressCenterDelegete
		                    										, btnRightStr, pressRightDelegete
		                    , ui, tagName );
	}

	//ダイアログ生成(Buy)
	public static UIDialogBuy CreateBuy( System.Action finishDel, App.UI ui, string tagName )
	{
		// This and the per-dialog factories after it forward their arguments unchanged to a
		// matching lowercase routine, and none of them adapts or checks a value.
		return createBuy(finishDel, ui, tagName);
	}
	
	//ダイアログ生成(RecoverLP)
	public static UIDialogRecoverLP CreateRecoverLP( System.Action finishDel, App.UI ui, string tagName )
	{
		return createRecoverLP(finishDel, ui, tagName);
	}
	
	//ダイアログ生成(RecoverSP)
	public static UIDialogRecoverSP CreateRecoverSP( System.Action finishDel, App.UI ui, string tagName )
	{
		return createRecoverSP(finishDel, ui, tagName);
	}

	//ダイアログ生成(GetEXP)
	public static UIDialogGetEXP CreateGetEXP( System.Action finishDel, App.UI ui, string tagName )
	{
		return createGetEXP(finishDel, ui, tagName);
	}
	
	//ダイアログ生成(Result LP SP)
	public static UIDialogLPResult CreateResultLpSp( System.Action finishDel, App.UI ui, string tagName )
	{
		return createResultLpSp(finishDel, ui, tagName);
	}

	//ダイアログ生成(Result EXP)
	public static UIDialogEXPResult CreateResultEXP( System.Action finishDel, App.UI ui, string tagName )
	{
		return createResultEXP(finishDel, ui, tagName);
	}

	//ダイアログ生成(SelectActor)
	public static UIDialogSelectActor CreateSelectActor( System.Action<long> selectCardDel, System.Action animeFinishDel, App.UI ui, string tagName )
	{
		// Here the selection callback takes a long, while CreateSelectActorPerformance below takes
		// an int.
		return createSelectActor(selectCardDel, animeFinishDel, ui, tagName);
	}
	
	//ダイアログ生成(CompareActor)
	public static UIDialogCompareActor CreateCompareActor( System.Action<long> selectCardDel, System.Action animeFinishDel, App.UI ui, string tagName )
	{
		return createCompareActor(selectCardDel, animeFinishDel, ui, tagName);
	}

	// ダイアログ生成(SelectActorArbeit)
	public static UIDialogSelectActorArbeit CreateSelectActorArbeit( System.Action<long> selectCardDel, System.Action animeFinishDel, App.UI ui, string tagName )
	{
		return createSelectActorArbeit(selectCardDel, animeFinishDel, ui, tagName);
	}
	
	// ダイアログ生成(SelectActorPerformance)
	public static UIDialogSelectActorPerformance CreateSelectActorPerformance( System.Action<int> selectCardDel, System.Action animeFinishDel, App.UI ui, string tagName )
	{
		// The selection callback here is typed Action<int>, unlike the Action<long> used by the
		// other actor selectors.
		return createSelectActorPerformance(selectCardDel, animeFinishDel, ui, tagName);
	}

	//ダイアログ生成（カードソート）
	public static UIDialogCardSort CreateCardSort(System.Action finishDel,System.Action<SortFilterCommon.SortType, SortFilterCommon.FilterData> sortFilterDel, App.UI ui, string tagName)
	{
		// sortFilterDel receives a sort type plus a FilterData, whereas CreateSort below passes a
		// FilterType instead.
		return createCardSort(finishDel,sortFilterDel, ui, tagName);
	}

	//ダイアログ生成（ソート）
	public static UIDialogSort CreateSort(System.Action finishDel, System.Action<SortFilterCommon.SortType,SortFilterCommon.FilterType> sortFilterDel, App.UI ui, string tagName)
	{
		return createSort(finishDel,sortFilterDel, ui, tagName);
	}
	
	//ダイアログ生成(CardDetail)
	public static UIDialogCardDetail CreateCardDetail( System.Action finishDel, App.UI ui, string tagName )
	{
		return createCardDetail(finishDel, ui, tagName);
	}

	//ダイアログ生成(Reward)
	public static UIDialogReward CreateReward(string titleText, int item_type, int num, int? option_id, System.Action finishDel, App.UI ui, string tagName )
	{
		// The reward values are forwarded as given; option_id is nullable, and a null passes
		// straight through.
		return createReward(titleText, item_type, num, option_id, finishDel, ui, tagName);
	}

	//ダイアログ生成(LinkSkill)
	public static UIDialogLinkSkill CreateLinkSkill( System.Action finishDel, App.UI ui, string tagName )
	{
		return createLinkSkill(finishDel, ui, tagName);
	}

	//ダイアログ生成(Belt)
	public static UIDialogBelt CreateBelt( App.UI ui, string tagName )
	{
		return createBelt(ui, tagName);
	}

	// ダイアログ生成(RankUp)
	public static UIDialogRankUp CreateRankUp( string tagName )
	{
		// This takes no App.UI layer, so only the tag reaches createRankUp.
		return createRankUp(tagName);
	}

	// ダイアログ生成(Support)
	public static UIDialogSupport CreateSupport(System.Action animeFinishDel, App.UI ui, string tagName)
	{
		return createSupport(animeFinishDel, ui, tagName);
	}

	// ダイアログ生成(Inquiry)
	public static UIDialogInquiry CreateInquiry(System.Action animeFinishDel, App.UI ui, string tagName)
	{
		return createInquiry(animeFinishDel, ui, tagName);
	}

	// ダイアログ生成(WebView)
	public static UIDialogWebView CreateWebViewParameter(System.Action animeFinishDel, UIDialog.ParameterType type, string url, int id, string tagName)
	{
		// This takes no App.UI layer, unlike most factories here, and it forwards the type, url
		// and id as they are.
		return createWebViewParameter(animeFinishDel, type, url, id, tagName);
	}

	// ダイアログ生成(WebView)
	public static UIDialogWebView CreateWebView(System.Action animeFinishDel, int webViewType, string tagName, string url = "")
	{
		// The argument order differs from CreateWebViewParameter: tagName comes before url, and
		// url is optional.
		return createWebView(animeFinishDel, webViewType, tagName, url);
	}
	
	//ダイアログ生成(ConfirmJewel)
	public static UIDialogConfirmJewel CreateConfirmJewel( App.UI ui, string tagName, System.Action outFinishDel = null )
	{
		// outFinishDel is optional and defaults to null, which is forwarded unchanged.
		return createConfirmJewel(ui, tagName, outFinishDel);
	}

	//ダイアログ生成(StopLesson)
	public static UIDialogStopLesson CreateStopLesson( GameObjectDelegate destructLesson, GameObjectDelegate resumeLesson, string tagName )
	{
		// Both callbacks are GameObjectDelegate rather than System.Action, and no UI layer is
		// taken.
		return createStopLesson(destructLesson, resumeLesson, tagName);
	}

	//ダイアログ生成(LessonPartner)
	public static UIDialogLessonPartner CreateLessonPartner(App.UI ui, string tagName, System.Action outFinishDel = null)
	{
		// outFinishDel is optional here as well; the layer and tag are forwarded first.
		return createLessonPartner(ui, tagName, outFinishDel);
	}

	public static UIDialogUIInput CreateInput_5words_Anything(System.Action<string> finishDel, App.UI ui, string tagName)
	{
		// This uses a fixed length of 5, Type.All and a one-line field; the named input variants
		// below differ only in length, input type and line mode.
		return createInputOneLine(5, UIDialogUIInput.Type.All, finishDel, ui, tagName);
	}

	public static UIDialogUIInput CreateInput_10words_Anything(System.Action<string> finishDel, App.UI ui, string tagName)
	{
		// This is the same as the 5-length variant, but with a length of 10.
		return createInputOneLine(10, UIDialogUIInput.Type.All, finishDel, ui, tagName);
	}

	public static UIDialogUIInput CreateInput_60words_Anything(System.Action<string> finishDel, App.UI ui, string tagName)
	{
		// The 60-length variant is the only input factory here that uses createInputMultiLine.
		return createInputMultiLine(60, UIDialogUIInput.Type.All, finishDel, ui, tagName);
	}

	public static UIDialogUIInput CreateInput_10words_Number(System.Action<string> finishDel, App.UI ui, string tagName)
	{
		// This uses the Integer input type with a fixed length of 10 on one line.
		return createInputOneLine(10, UIDialogUIInput.Type.Integer, finishDel, ui, tagName);
	}

	public static UIDialogUIInput CreateInput_oneLine_Alphanumeric(int length, System.Action<string> finishDel, App.UI ui, string tagName)
	{
		// The caller chooses the length, and the input type is fixed to Alphanumeric on one line.
		return createInputOneLine(length, UIDialogUIInput.Type.Alphanumeric, finishDel, ui, tagName);
	}

	public static UIDialogUIInput CreateInput_oneLine_Integer(int length, System.Action<string> finishDel, App.UI ui, string tagName)
	{
		// The caller chooses the length, and the input type is fixed to Integer on one line.
		return createInputOneLine(length, UIDialogUIInput.Type.Integer, finishDel, ui, tagName);
	}

	public static UIDialogSimple CreateError(string text, System.Action animeFinishDel, App.UI ui, string tagName)
	{
		// dialog starts as null and is assigned from CreateSimple_Mi. The close lambda captures
		// the variable, not its value, so by the time the button is pressed it refers to the
		// created dialog.
		UIDialogSimple dialog = null;
		// The Caution icon, the common Error title and the Btn_Close label come from SysString, so
		// only the body text changes from call to call.
		dialog = CreateSimple_Mi(UIDialog.Icon.Caution
		                         , SysString.GetCommon(FixedStringAppStringCmn.ID.Error)
		                         , text
		                         , SysString.GetCommon(FixedStringAppStringCmn.ID.Btn_Close)
								 , (GameObject go)=>
		                         {
			// Pressing Close starts dialog.Out, and animeFinishDel runs from Out's completion
			// callback, so the caller is told after that call completes rather than at the press.
			dialog.Out((GameObject fin)=>
			           {
				// animeFinishDel is optional, and a null one is skipped.
				if(animeFinishDel!= null) animeFinishDel();
			}, null);
		}
								 , ui, tagName
		                         );

		return dialog;
	}

	public static UIDialog CreateBirthDay(System.Action<TutorialBirthdayMain.Birthday> finishDel, App.UI ui, string tagName, System.Action cancel = null)
	{
		// This returns the UIDialog base type rather than a specific subclass; cancel is optional
		// and defaults to null.
		return createBirthDay(finishDel, ui, tagName, cancel);
	}

	//ダイアログ生成(ContM_ItemInfo)
	public static UIDialogContM_ItemInfo CreateDialogContM_ItemInfo(System.Action animeFinishDel, App.UI ui, string tagName)
	{
		// The animation-finish callback, the layer and the tag are forwarded unchanged.
		return createDialogContM_ItemInfo(animeFinishDel, ui, tagName);
	}

	//ダイアログ生成(TouchScreen)
	public static TouchScreen CreateTouchScreen(App.UI ui, string tagName)
	{
		// Unlike the other factories, this one builds the dialog itself: it instantiates the
		// prefab at a fixed path on the given layer and tag, then fetches its TouchScreen
		// component.
		string prefabPath = "Prefab/UI/Dialog/TouchScreen.prefab";
		GameObject go = AppUIManager.CreateInstance(prefabPath, ui, tagName);
		// GetComponent returns null if the instantiated object has no TouchScreen, and a null go
		// would throw here.
		return go.GetComponent<TouchScreen>();
	}

	//フィルター用ダイアログ生成
	public static UIDialogFilterScroll CreateFilterScroll(UIDialog.Window size, string titleString, UIDialogFilterScroll.State state, System.Action<List<System.Enum>> finishDel, App.UI ui, string tagName)
	{
		// finishDel receives the chosen values as a List of System.Enum; the size, title and state
		// are forwarded as given.
		return createFilterScroll(size, titleString, state, finishDel, ui, tagName);
	}

}
