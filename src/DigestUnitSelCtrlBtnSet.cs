/*
 * Controls the start button, the retire button, the five boost buttons and the projected-point
 * readout on a unit-selection screen, and sends the request that starts or abandons a play in one
 * of three modes: etude, event outing, or digest performance. OnAwake has to run first. It picks
 * the mode and stores that mode's start and retire actions and text ids in a BranchVariable, then
 * wires every button. The chosen boost lives in the shared scene data as PlayInfo.SelectedBoostNo,
 * and it drives the SP cost label, the point preview and the value sent to the server. Each
 * request callback either moves to the next screen or shows a dialog, and retire results end in
 * retireNextScene.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;
using PrideRia;
using Comm.Core.Api.GenericObjects.User.UDeckPerformance;
using Comm.Core.Api.GenericObjects.User.UEventOutingSpot;
using Comm.Core.Api.GenericObjects.Master.MProgramLessonSpot;
using Comm.Core.Api.Performance.Start.Response;

/// <summary>
/// Component placed on the selection screen. Most of its state lives in
/// AppScene&lt;AppSceneDigest&gt;.Instance.data, which it both reads and writes, and it calls back
/// into DigestUnitSelMain for changed units, adlib labels and the out animation.
/// </summary>
public class DigestUnitSelCtrlBtnSet : CommonAnimatorObject
{
	[SerializeField]
	CtrlBoostBtn m_ctrlBoostBtn;
	[SerializeField]
	CtrlMybePt m_ctrlMybePt;
	[SerializeField]
	ButtonStart m_btnStart;
	[SerializeField]
	Button m_btnRetire;

    /// <summary>
    /// Holds the error or caution dialog created most recently. Each close handler calls Out on
    /// this field at click time, so it acts on whichever dialog was stored here last.
    /// </summary>
    UIDialogSimple m_appDialogError;
    /// <summary>
    /// Assigned in OnAwake and used by the start paths (GetChangeUnit), the retire paths (OnOut)
    /// and etude boost clicks (SetPtLabelAdlib). None of these work before OnAwake has run.
    /// </summary>
    DigestUnitSelMain m_digestUnitSelMain;

    /// <summary>
    /// This property and the two below read the latest stored response from the data store each
    /// time they are accessed. The code reads them only inside the matching Start callback, after
    /// the status has come back OK.
    /// </summary>
    public Comm.Core.Api.Performance.Start.Response.Root PerformanceStart
    {
        get { return Comm.ApiCommManager.Instance.DataStoreReader.PerformanceStart; }
    }
    public Comm.Core.Api.Etude.Start.Response.Root EtudeStart
    {
        get { return Comm.ApiCommManager.Instance.DataStoreReader.EtudeStart; }
    }
    public Comm.Core.Api.Outing.Start.Response.Root OutingStart
    {
        get { return Comm.ApiCommManager.Instance.DataStoreReader.OutingStart; }
    }

    /// <summary>
    /// Built once in OnAwake. Every start and retire goes through its delegates, so the mode chosen
    /// there stays fixed even if the mode flags change later.
    /// </summary>
    BranchVariable m_branchVariable;
    UIDialogSimple m_dialogStartAct;

    /// <summary>
    /// Chooses one of three mode setups, wires the buttons and sets their first visual state. It
    /// must be called before any other member of this class is used, because m_branchVariable and
    /// m_digestUnitSelMain are set only here.
    /// </summary>
    public void OnAwake(DigestUnitSelMain digestUnitSelMain)
	{
        m_branchVariable = new BranchVariable();
        // True when BasicInfo.level equals 1. In each branch below it picks the alternate retire
        // dialog text id.
        bool isFinalLevel = (AppScene<AppSceneDigest>.Instance.data.BasicInfo.level) == 1;

        // The etude check comes before the outing check, so when EtudeFlag and EventOutingFlag are
        // both set, the etude setup wins.
        if (DigestUnitSelUtil.EtudeFlag)
        {
            m_branchVariable.m_apiStart = apiEtude;
            m_branchVariable.m_apiRetire = apiEtudeRetire;
            m_branchVariable.m_needPoint = AppScene<AppSceneDigest>.Instance.data.Etude.Point.need;
            m_branchVariable.m_maxPoint = AppScene<AppSceneDigest>.Instance.data.Etude.Point.max;
            // With the given points fixed at 0, ViewMaybePt's total in etude mode is just the
            // projected points, compared against both the need and the max thresholds.
            m_branchVariable.m_gavePoint = 0;
            m_branchVariable.m_buttonStart = FixedStringAppStringDigestUnitSel.ID.Dg_BtlStart;
            m_branchVariable.m_buttonRetire = FixedStringAppStringDigestUnitSel.ID.Dg_BtlRetire;
            m_branchVariable.m_dialogRetireTitle = FixedStringAppStringDigestUnitSel.ID.Dg_Dialog_Title08;
            m_branchVariable.m_dialogRetire = !isFinalLevel ? FixedStringAppStringDigestUnitSel.ID.Dg_Dialog_Text08 : FixedStringAppStringDigestUnitSel.ID.Dg_Dialog_isFinalLevelText08;

        }
        else if (DigestUnitSelUtil.EventOutingFlag)
        {
            // Outing start goes through checkStartAct first, which may show a confirmation before
            // apiOuting runs. Retire uses the outing request, which also sends the spot id.
            m_branchVariable.m_apiStart = checkStartAct;
            m_branchVariable.m_apiRetire = apiOutingRetire;
            m_branchVariable.m_needPoint = AppScene<AppSceneDigest>.Instance.data.Digest.Point.need;
            // A max of 0 is never compared against outside etude mode, because only the etude
            // branch of ViewMaybePt reads m_maxPoint.
            m_branchVariable.m_maxPoint = 0;
            m_branchVariable.m_gavePoint = AppScene<AppSceneDigest>.Instance.data.Digest.Point.gave;
            m_branchVariable.m_buttonStart = FixedStringAppStringDigestUnitSel.ID.Dg_ActStart;
            m_branchVariable.m_buttonRetire = FixedStringAppStringDigestUnitSel.ID.Dg_ActRetire;
            m_branchVariable.m_dialogRetireTitle = FixedStringAppStringDigestUnitSel.ID.Dg_Dialog_Title11;
            m_branchVariable.m_dialogRetire = !isFinalLevel ? FixedStringAppStringDigestUnitSel.ID.Dg_Dialog_Text11 : FixedStringAppStringDigestUnitSel.ID.Dg_Dialog_isFinalLevelText11;
        }
        else
        {
            // Fallback digest performance mode, used when neither the etude flag nor the outing
            // flag is set.
            m_branchVariable.m_apiStart = apiDigest;
            m_branchVariable.m_apiRetire = apiDigestRetire;
            m_branchVariable.m_needPoint = AppScene<AppSceneDigest>.Instance.data.Digest.Point.need;
            m_branchVariable.m_maxPoint = 0;
            m_branchVariable.m_gavePoint = AppScene<AppSceneDigest>.Instance.data.Digest.Point.gave;
            m_branchVariable.m_buttonStart = FixedStringAppStringDigestUnitSel.ID.DigestStart;
            m_branchVariable.m_buttonRetire = FixedStringAppStringDigestUnitSel.ID.Dg_Retire;
            m_branchVariable.m_dialogRetireTitle = FixedStringAppStringDigestUnitSel.ID.Dg_Dialog_Title06;
            m_branchVariable.m_dialogRetire = !isFinalLevel ? FixedStringAppStringDigestUnitSel.ID.Dg_Dialog_Text06 : FixedStringAppStringDigestUnitSel.ID.Dg_Dialog_isFinalLevelText06;
        }

		SetActive (true);

        m_digestUnitSelMain = digestUnitSelMain;

        // Setting SelectedBoostNo to 1 before the call below means setBtnBoostClickAction sees no
        // change and takes its short path. It highlights boost 1, writes the "-1" SP label and
        // plays the start button's In, without the Out/In point animation and without calling
        // ViewMaybePt.
        AppScene<AppSceneDigest>.Instance.data.PlayInfo.SelectedBoostNo = 1;

        m_ctrlMybePt.m_label.text = Sys.GetFixedString(m_ctrlMybePt.m_label, string.Empty);

        setBtnBoostClickAction(m_ctrlBoostBtn.m_boost01.m_sprite, 1);

        // The start button only calls onPressStart, which applies the deck and SP checks before
        // any request is made.
        m_btnStart.SetDelegate(onPressStart);

        // Each boost button passes its own sprite and its number, 1 to 5. That number becomes
        // SelectedBoostNo and the SP cost.
        m_ctrlBoostBtn.m_boost01.SetDelegate(() => 
        {
            setBtnBoostClickAction(m_ctrlBoostBtn.m_boost01.m_sprite, 1);
        });

        m_ctrlBoostBtn.m_boost02.SetDelegate(() => 
        {
            setBtnBoostClickAction(m_ctrlBoostBtn.m_boost02.m_sprite, 2);
        });

        m_ctrlBoostBtn.m_boost03.SetDelegate(() => 
        {
            setBtnBoostClickAction(m_ctrlBoostBtn.m_boost03.m_sprite, 3);
        });

        m_ctrlBoostBtn.m_boost04.SetDelegate(() => 
        {
            setBtnBoostClickAction(m_ctrlBoostBtn.m_boost04.m_sprite, 4);
        });

        m_ctrlBoostBtn.m_boost05.SetDelegate(() => 
        {
            setBtnBoostClickAction(m_ctrlBoostBtn.m_boost05.m_sprite, 5);
        });

        // All start and boost colors begin On. SetStartBtn later overwrites the start button's two
        // colors according to isDeckSet, and a boost change sets the separate m_color.
        m_btnStart.m_colorL.ApplyColorIndex = (int)BtnColorIndex.On;
        m_btnStart.m_colorS.ApplyColorIndex = (int)BtnColorIndex.On;
        m_ctrlBoostBtn.m_boost01.m_colorL.ApplyColorIndex = (int)BtnColorIndex.On;
        m_ctrlBoostBtn.m_boost01.m_colorS.ApplyColorIndex = (int)BtnColorIndex.On;
        m_ctrlBoostBtn.m_boost02.m_colorL.ApplyColorIndex = (int)BtnColorIndex.On;
        m_ctrlBoostBtn.m_boost02.m_colorS.ApplyColorIndex = (int)BtnColorIndex.On;
        m_ctrlBoostBtn.m_boost03.m_colorL.ApplyColorIndex = (int)BtnColorIndex.On;
        m_ctrlBoostBtn.m_boost03.m_colorS.ApplyColorIndex = (int)BtnColorIndex.On;
        m_ctrlBoostBtn.m_boost04.m_colorL.ApplyColorIndex = (int)BtnColorIndex.On;
        m_ctrlBoostBtn.m_boost04.m_colorS.ApplyColorIndex = (int)BtnColorIndex.On;
        m_ctrlBoostBtn.m_boost05.m_colorL.ApplyColorIndex = (int)BtnColorIndex.On;
        m_ctrlBoostBtn.m_boost05.m_colorS.ApplyColorIndex = (int)BtnColorIndex.On;

		// Event mode shows the second text control and may show retire. When Digest.BasicInfo.type
		// is 99, the retire button's active state is left as it already was.
		if (DigestUnitSelUtil.EventFlag) {
			m_ctrlMybePt.m_ctrl01.SetActive (false);
			m_ctrlMybePt.m_ctrl02.SetActive (true);

            if (AppScene<AppSceneDigest>.Instance.data.Digest.BasicInfo.type != 99)
            {
                m_btnRetire.SetActive(true);
            }
		} else {
			m_ctrlMybePt.m_ctrl01.SetActive (true);
			m_ctrlMybePt.m_ctrl02.SetActive (false);
			m_btnRetire.SetActive (false);
		}

        // Button texts come from the ids chosen per mode above.
        m_btnStart.m_label.text = SysString.GetDigestUnitSel(m_branchVariable.m_buttonStart);
        m_btnRetire.m_label.text = SysString.GetDigestUnitSel(m_branchVariable.m_buttonRetire);

        // The title and text are resolved once here and captured by the retire lambda.
        // checkStartAct resolves the same ids again for its own cancel path.
        string m_title = SysString.GetDigestUnitSel(m_branchVariable.m_dialogRetireTitle);
        string m_text = SysString.GetDigestUnitSel(m_branchVariable.m_dialogRetire);

		// Retire gets a handler only in event mode. It opens InEventStop with the mode's retire
		// request as the action to run.
		if (DigestUnitSelUtil.EventFlag)
		{
            m_btnRetire.SetDelegate(() => {
                MonoSingleton<DigestUnitSelDialogManager>.Instance.InEventStop(m_title, m_text, m_branchVariable.m_apiRetire);

			});
		}
	}

    /// <summary>
    /// Stops whatever the point panel is playing and plays "Out", then invokes OnOut through the
    /// animation's completion callback. OnOut is called directly, so it must not be null.
    /// </summary>
    public void MaybePtOut(Action OnOut)
    {
        AnimatorHelper.Get(m_ctrlMybePt.m_animator).Stop();
        AnimatorHelper.Get(m_ctrlMybePt.m_animator).Play("Out", (go) =>
        {
            OnOut();
        }, null
        );
    }

    /// <summary>
    /// Stops the point panel's current animation before playing "In", so a pending Out does not
    /// finish over it. No completion callback is passed.
    /// </summary>
    private void inMaybePt()
    {
        AnimatorHelper.Get(m_ctrlMybePt.m_animator).Stop();
        AnimatorHelper.Get(m_ctrlMybePt.m_animator).Play("In", null, null);
    }

    /// <summary>
    /// The point number goes into the shared label, and the description goes into whichever text
    /// control OnAwake activated: the second in event mode, the first otherwise.
    /// </summary>
    private void setPtLabel(string labelPt, string label)
    {
        m_ctrlMybePt.m_label.text = Sys.GetFixedString(m_ctrlMybePt.m_label, labelPt);
        if (DigestUnitSelUtil.EventFlag)
        {
            m_ctrlMybePt.m_ctrl02.SetLabel(label);
        }
        else
        {
            m_ctrlMybePt.m_ctrl01.SetLabel(label);
        }
    }

	/// <summary>
	/// Handles a boost selection. The pressed button is highlighted. When the number differs from
	/// the stored one, it is saved and the start button and point panel animate out and back in
	/// with refreshed SP and point text. Example: boost 1 stored and boost 3 pressed, so
	/// SelectedBoostNo becomes 3, the label becomes "-3", the color turns Off, and ViewMaybePt
	/// redraws for the current deck.
	/// </summary>
	private void setBtnBoostClickAction(UISprite sprite, int btnNo)
	{
		// All five buttons are reset to the unselected sprite before the pressed one is set, so
		// exactly one ends up highlighted.
		m_ctrlBoostBtn.m_boost01.m_sprite.spriteName = "Dg_BtnBoost_0";
		m_ctrlBoostBtn.m_boost02.m_sprite.spriteName = "Dg_BtnBoost_0";
		m_ctrlBoostBtn.m_boost03.m_sprite.spriteName = "Dg_BtnBoost_0";
		m_ctrlBoostBtn.m_boost04.m_sprite.spriteName = "Dg_BtnBoost_0";
		m_ctrlBoostBtn.m_boost05.m_sprite.spriteName = "Dg_BtnBoost_0";
		sprite.spriteName = "Dg_BtnBoost_1";

        // Only a real change triggers the animation. Pressing the already selected boost skips the
        // Out/In sequence and the point refresh.
        if (AppScene<AppSceneDigest>.Instance.data.PlayInfo.SelectedBoostNo != btnNo)
        {
            AppScene<AppSceneDigest>.Instance.data.PlayInfo.SelectedBoostNo = btnNo;

            // The label and the point refresh run inside the MaybePtOut callback, so the new
            // values appear only after the Out animation has finished.
            m_btnStart.m_animator.Play("Out");
            MaybePtOut(() =>
            {
                m_btnStart.m_animator.Play("In");
                inMaybePt();

                // The SP label shows minus the boost number, which is the same amount isEnoughSp
                // requires: boost 4 needs at least 4 SP.
                if (btnNo == 1)
                {
                    m_btnStart.m_labelSp.text = Sys.GetFixedString(m_btnStart.m_labelSp, SysString.Sp, "-1");
                }
                if (btnNo == 2)
                {
                    m_btnStart.m_labelSp.text = Sys.GetFixedString(m_btnStart.m_labelSp, SysString.Sp, "-2");
                }
                if (btnNo == 3)
                {
                    m_btnStart.m_labelSp.text = Sys.GetFixedString(m_btnStart.m_labelSp, SysString.Sp, "-3");
                }
                if (btnNo == 4)
                {
                    m_btnStart.m_labelSp.text = Sys.GetFixedString(m_btnStart.m_labelSp, SysString.Sp, "-4");
                }
                if (btnNo == 5)
                {
                    m_btnStart.m_labelSp.text = Sys.GetFixedString(m_btnStart.m_labelSp, SysString.Sp, "-5");
                }

                // m_color is set On first and then switched to Off for any boost above 1, so only
                // boost 1 shows the On color.
                m_btnStart.m_color.ApplyColorIndex = (int)BtnColorIndex.On;
                if (btnNo > 1)
                {
                    m_btnStart.m_color.ApplyColorIndex = (int)BtnColorIndex.Off;
                }

                // The deck is taken from PlayInfo.SelectedDeckNo. ViewMaybePt reads the new boost
                // number itself from PlayInfo.
                ViewMaybePt(AppScene<AppSceneDigest>.Instance.data.PlayInfo.SelectedDeckNo);
            });
        }
        else
        {
            // With no change, only boost 1 refreshes its label and plays In. This is the path
            // OnAwake's first call takes.
            if (AppScene<AppSceneDigest>.Instance.data.PlayInfo.SelectedBoostNo == 1)
            {
                m_btnStart.m_labelSp.text = Sys.GetFixedString(m_btnStart.m_labelSp, SysString.Sp, "-1");

                m_btnStart.m_animator.Play("In");
            }
        }

        // In etude mode the adlib label is updated on every click, changed or not, and right away
        // rather than after the animation.
        if (DigestUnitSelUtil.EtudeFlag)
        {
            m_digestUnitSelMain.SetPtLabelAdlib(btnNo);
        }
	}

	/// <summary>
	/// Does nothing unless all five deck slots and the guest are set. When SP is short, the recover
	/// dialog opens with apiStart as its follow-up action. Otherwise the mode's start request runs
	/// at once.
	/// </summary>
	private void onPressStart()
	{
		if (!isDeckSet) {
			return;
		}

        if (!isEnoughSp)
        {
            MonoSingleton<DigestUnitSelDialogManager>.Instance.InRecoverSP(AppScene<AppSceneDigest>.Instance.data.PlayInfo.SelectedBoostNo, AppSceneDigest.InSubTutorialSPDialog, apiStart);
            return;
        }
        apiStart();
	}

    /// <summary>
    /// Checks SP a second time because it also runs as the recover dialog's follow-up. If SP is
    /// still below the boost number, nothing is sent.
    /// </summary>
    private void apiStart()
    {
        if (isEnoughSp)
        {
            m_branchVariable.m_apiStart();
        }
    }

	/// <summary>
	/// Enables the start collider and sets its two colors from isDeckSet, so a partial deck leaves
	/// the button unclickable and shown Off.
	/// </summary>
	public void SetStartBtn() {
        m_btnStart.m_collider.enabled = isDeckSet;

        m_btnStart.m_colorL.ApplyColorIndex
            = isDeckSet ? (int)BtnColorIndex.On : (int)BtnColorIndex.Off;
        m_btnStart.m_colorS.ApplyColorIndex
            = isDeckSet ? (int)BtnColorIndex.On : (int)BtnColorIndex.Off;
	}

	/// <summary>
	/// Shows the projected points for deck unit_no at the current boost, and a text that says
	/// whether the threshold is reached. The label number is the projected points alone, while the
	/// threshold test also adds the points already given.
	/// </summary>
	public void ViewMaybePt(int unit_no)
	{
        var exUnitInfo = AppScene<AppSceneDigest>.Instance.data.DeckInfo[unit_no];
        // satisfyPoint is indexed by the boost number itself, so it must hold entries up to index
        // 5.
        var point = exUnitInfo.satisfyPoint[AppScene<AppSceneDigest>.Instance.data.PlayInfo.SelectedBoostNo];
        var maybeMax = new ProtectionSorceryDouble(point).Summon();
        // The cast to long truncates any fractional part of the value returned by Summon.
        var nowMaybePt = (long)maybeMax;

        // Example in digest mode: with need 100, gave 40 and projected 70, the total is 110, which
        // is at least 100, so Dg_GetText01 is chosen while the label still shows 70.
        long totalPt = nowMaybePt + m_branchVariable.m_gavePoint;

        FixedStringAppStringDigestUnitSel.ID textId;
        // Etude has three tiers, with max tested before need. Example: need 100 and max 200, so
        // 250 gives GetText03, 150 gives GetText04 and 80 gives GetText05.
        if (DigestUnitSelUtil.EtudeFlag)
        {
            if (totalPt >= m_branchVariable.m_maxPoint)
            {
                textId = FixedStringAppStringDigestUnitSel.ID.Dg_GetText03;
            }
            else
            {
                if (totalPt >= m_branchVariable.m_needPoint)
                {
                    textId = FixedStringAppStringDigestUnitSel.ID.Dg_GetText04;
                }
                else
                {
                    textId = FixedStringAppStringDigestUnitSel.ID.Dg_GetText05;
                }

            }
        }
        else
        {
            // Modes other than etude have two tiers, reached or not reached against m_needPoint.
            if (totalPt >= m_branchVariable.m_needPoint)
            {
                textId = FixedStringAppStringDigestUnitSel.ID.Dg_GetText01;
            }
            else
            {
                textId = FixedStringAppStringDigestUnitSel.ID.Dg_GetText02;
            }
        }

        setPtLabel(maybeMax.ToString(), SysString.GetDigestUnitSel(textId));

        inMaybePt();
	}

    /// <summary>
    /// Sends the etude retire request for this program and id. OK queues the screen exit on the
    /// scene, time-over shows a caution dialog that still leaves through retireNextScene(true), and
    /// any other status opens the network error dialog.
    /// </summary>
    private void apiEtudeRetire()
    {


        SysRequestEtude.Retire(AppScene<AppSceneDigest>.Instance.data.BasicInfo.programId, AppScene<AppSceneDigest>.Instance.data.BasicInfo.id,
            (Comm.Api.enStatusCode statusCode) =>
            {
                switch (statusCode)
                {
                    case Comm.Api.enStatusCode.OK:
                        {
                            // Input is turned back on before the exit is queued. The time-over
                            // path instead turns it off while the dialog is shown.
                            AppUICollider.On();

                            // The exit is handed to the scene's delegate queue. Inside it,
                            // DigestUnitSelMain plays its out transition, and only when that
                            // completes does retireNextScene pick the next screen.
                            AppScene<AppSceneDigest>.Instance.AddDelegate(() =>
                            {
                                m_digestUnitSelMain.OnOut(() =>
                                {
                                    retireNextScene();
                                });
                            });

                            break;
                        }
                    case Comm.Api.enStatusCode.TimeOver:
                        {
                            AppUICollider.Off();

                            m_appDialogError = UIDialogManager.CreateSimple_Mi(
                                UIDialog.Icon.Caution,
                                SysString.GetDialog(FixedStringAppStringDialog.ID.Di_Dialog_Digest_Title02),
                                SysString.GetDialog(FixedStringAppStringDialog.ID.Di_Dialog_Digest_Text02),
                                SysString.Close,
                                (GameObject go) =>
                                {
                                    // Closing the dialog first plays its Out, then calls
                                    // retireNextScene with isTimeOver true, which rules out the
                                    // lesson resume route.
                                    m_appDialogError.Out((GameObject obj_3) =>
                                    {
                                        retireNextScene(true);
                                    }, null);
                                },
                                App.UI.Fore,
                                "Digest");

                            m_appDialogError.In(null, null);

                            break;
                        }
                    default:
                        {
                            // Any status other than OK and TimeOver goes to the shared network
                            // error dialog, and no screen change happens here.
                            DialogNetworkError.OpenTop(statusCode);

                            break;
                        }
                }
            }
            );

    }

    /// <summary>
    /// Same flow as the etude retire, but it uses the performance retire request and the
    /// Title01/Text01 time-over strings.
    /// </summary>
    private void apiDigestRetire()
    {


        SysRequestPerformance.Retire(AppScene<AppSceneDigest>.Instance.data.BasicInfo.programId, AppScene<AppSceneDigest>.Instance.data.BasicInfo.id,
            (Comm.Api.enStatusCode statusCode) =>
            {
                switch (statusCode)
                {
                    case Comm.Api.enStatusCode.OK:
                        {
                            AppUICollider.On();

                            AppScene<AppSceneDigest>.Instance.AddDelegate(() =>
                            {
                                m_digestUnitSelMain.OnOut(() =>
                                {
                                    retireNextScene();
                                });
                            });

                            break;
                        }
                    case Comm.Api.enStatusCode.TimeOver:
                        {
                            AppUICollider.Off();

                            m_appDialogError = UIDialogManager.CreateSimple_Mi(
                                UIDialog.Icon.Caution,
                                SysString.GetDialog(FixedStringAppStringDialog.ID.Di_Dialog_Digest_Title01),
                                SysString.GetDialog(FixedStringAppStringDialog.ID.Di_Dialog_Digest_Text01),
                                SysString.Close,
                                (GameObject go) =>
                                {
                                    m_appDialogError.Out((GameObject obj_3) =>
                                    {
                                        retireNextScene(true);
                                    }, null);
                                },
                                App.UI.Fore,
                                "Digest");

                            m_appDialogError.In(null, null);

                            break;
                        }
                    default:
                        {
                            DialogNetworkError.OpenTop(statusCode);

                            break;
                        }
                }
            }
            );

    }

    /// <summary>
    /// Same flow as the other retire methods, but it also sends the current outing spot id and uses
    /// the Title03/Text03 time-over strings.
    /// </summary>
    private void apiOutingRetire()
    {


        SysRequestOuting.Retire(AppScene<AppSceneDigest>.Instance.data.BasicInfo.programId
            , AppScene<AppSceneDigest>.Instance.data.BasicInfo.id
            , AppScene<AppSceneDigest>.Instance.data.Digest.OutingInfo.spot_id,
            (Comm.Api.enStatusCode statusCode) =>
            {
                switch (statusCode)
                {
                    case Comm.Api.enStatusCode.OK:
                        {
                            AppUICollider.On();

                            AppScene<AppSceneDigest>.Instance.AddDelegate(() =>
                            {
                                m_digestUnitSelMain.OnOut(() =>
                                {
                                    retireNextScene();
                                });
                            });

                            break;
                        }
                    case Comm.Api.enStatusCode.TimeOver:
                        {
                            AppUICollider.Off();

                            m_appDialogError = UIDialogManager.CreateSimple_Mi(
                                UIDialog.Icon.Caution,
                                SysString.GetDialog(FixedStringAppStringDialog.ID.Di_Dialog_Digest_Title03),
                                SysString.GetDialog(FixedStringAppStringDialog.ID.Di_Dialog_Digest_Text03),
                                SysString.Close,
                                (GameObject go) =>
                                {
                                    m_appDialogError.Out((GameObject obj_3) =>
                                    {
                                        retireNextScene(true);
                                    }, null);
                                },
                                App.UI.Fore,
                                "Digest");

                            m_appDialogError.In(null, null);

                            break;
                        }
                    default:
                        {
                            DialogNetworkError.OpenTop(statusCode);

                            break;
                        }
                }
            }
            );

    }

    /// <summary>
    /// Chooses the screen to open after a retire. It starts at Acting_Main, switches to the outing
    /// map in outing mode, and in event mode without a time-over switches to resuming a lesson when
    /// the saved continue data matches this program.
    /// </summary>
    private void retireNextScene(bool isTimeOver = false)
    {
        // Acting_Main is the base choice. The outing check below and the lesson check after it can
        // each replace it, and the later check wins.
        AppScreen.ScreenType type = AppScreen.ScreenType.Acting_Main;
		if (DigestUnitSelUtil.EventOutingFlag) {
			type = AppScreen.ScreenType.Acting_OutingMap;
		}

        //イベントの面談断念は前の部分を飛ばして直接ストーリーに戻る
		if(isTimeOver == false && DigestUnitSelUtil.EventFlag)
		{
			// Every level of this nesting guards a null reference or an empty HasValue, so the
			// Lesson_Game case can safely read program_id.Value and lesson_id.Value.
			if (SysUser.Instance.u_continue != null)
			{
				if (SysUser.Instance.u_continue.continue_main != null)
				{					
					if (SysUser.Instance.u_continue.continue_main.program_id.HasValue == true)
					{
						if (SysUser.Instance.u_continue.continue_main.lesson_id.HasValue == true)
						{
							//ストーリーから入った場合で
							if (AppScene<AppSceneDigest>.Instance.data.BasicInfo.programId == SysUser.Instance.u_continue.continue_main.program_id)
							{
								type = AppScreen.ScreenType.Acting_Lesson_Game;
							}
						}
					}
				}
			}
		}

        // Only three types can be chosen above. The outing map case also acts as the default and
        // needs the event id and the spot id.
        switch (type)
        {
			case AppScreen.ScreenType.Acting_OutingMap:
			default:
				{
					var event_id = AppScene<AppSceneDigest>.Instance.data.EventInfo.eventId;
					int spot_id = AppScene<AppSceneDigest>.Instance.data.Digest.OutingInfo.spot_id;
					AppSceneOutingMap.Next (event_id, spot_id);
					break;
				}
            // The main screen gets only program_id.
            case AppScreen.ScreenType.Acting_Main:
                {
                    KeyValuePair<string, object>[] values = new KeyValuePair<string, object>[1];

                    values[0] = new KeyValuePair<string, object>("program_id", AppScene<AppSceneDigest>.Instance.data.BasicInfo.programId);

                    AppSceneManager.Next(type, values);
                    break;
                }
            // The lesson screen opens only after the resume request returns OK. Any other status
            // shows the network error dialog and stays on this screen.
            case AppScreen.ScreenType.Acting_Lesson_Game:
                {
                    //--- 本来はHTTPリクエスト
                    SysRequestLesson.Resume(SysUser.Instance.u_continue.continue_main.program_id.Value, SysUser.Instance.u_continue.continue_main.lesson_id.Value,
                        (Comm.Api.enStatusCode statusCode) =>
                        {
                            switch (statusCode)
                            {
                                case Comm.Api.enStatusCode.OK:
                                    {
                                        {
                                            // The lesson screen gets the continue program and
                                            // lesson ids plus a lessonReturnFlag set to true.
                                            KeyValuePair<string, object>[] values = new KeyValuePair<string, object>[3];

                                            values[0] = new KeyValuePair<string, object>("program_id", SysUser.Instance.u_continue.continue_main.program_id.Value);
                                            values[1] = new KeyValuePair<string, object>("lesson_id", SysUser.Instance.u_continue.continue_main.lesson_id.Value);
                                            values[2] = new KeyValuePair<string, object>("lessonReturnFlag", true);

                                            AppSceneManager.Next(type, values);
                                        }
                                        break;
                                    }
                                default:
                                    {
                                        DialogNetworkError.OpenTop(statusCode);
                                        break;
                                    }
                            }
                        }
                       );

                    break;
                }
        }
    }

    /// <summary>
    /// Starts an etude play. It gathers the changed units and the guest info, rolls the lead and
    /// guest adlib chances, picks the point value that matches the roll, writes it back into the
    /// deck data and sends it with the start request. The callback then goes to the etude game, the
    /// title screen or an error dialog.
    /// </summary>
    private void apiEtude()
    {
        DigestData.GuestInfo _guestPlyerInfo = MonoSingleton<DigestUnitSelDataManager>.Instance
                            .GetGuestPlayerInfo(AppScene<AppSceneDigest>.Instance.data.PlayInfo.GuestPlayerId);
        List<int> changeUnitNoList = m_digestUnitSelMain.GetChangeUnit();

        // GetChangeUnit returns 1-based unit numbers, and each one is turned into the user's deck
        // entry at that number minus one. Example: {2, 5} takes entries 1 and 4.
        int changeCount = changeUnitNoList.Count;
        UDeckPerformanceObject[] changeUnitArray = new UDeckPerformanceObject[changeCount];

        if (changeCount > 0)
        {
            for (int n = 0; n < changeCount; n++)
            {
                changeUnitArray[n] = SysUser.Instance.u_deck_performance[changeUnitNoList[n] - 1];
            }
        }

        //--- アドリブフラグの判定
        AppScene<AppSceneDigest>.Instance.data.Etude.EventInfo.adlibLead
            = DetectFromPercent(AppScene<AppSceneDigest>.Instance.data.Etude.DeckPoint[AppScene<AppSceneDigest>.Instance.data.PlayInfo.SelectedDeckNo].adlibRateLead);
        // The guest roll is independent of the lead roll. Both results are stored on
        // Etude.EventInfo, which travels with the data object passed as digestInfo.
        AppScene<AppSceneDigest>.Instance.data.Etude.EventInfo.adlibGuest
            = DetectFromPercent(AppScene<AppSceneDigest>.Instance.data.Etude.DeckPoint[AppScene<AppSceneDigest>.Instance.data.PlayInfo.SelectedDeckNo].adlibRateGuest);

		// Four outcomes choose the point table: both adlibs take pointFull, lead only takes
		// pointLead, guest only takes pointGuest, and neither takes pointDefault. All are indexed
		// by the current boost.
		long sat;
        if (AppScene<AppSceneDigest>.Instance.data.Etude.EventInfo.adlibLead && AppScene<AppSceneDigest>.Instance.data.Etude.EventInfo.adlibGuest)
        {
			sat = AppScene<AppSceneDigest>.Instance.data.Etude.DeckPoint [AppScene<AppSceneDigest>.Instance.data.PlayInfo.SelectedDeckNo].pointFull [AppScene<AppSceneDigest>.Instance.data.PlayInfo.SelectedBoostNo];
        }
        else if (AppScene<AppSceneDigest>.Instance.data.Etude.EventInfo.adlibLead)
        {
			sat = AppScene<AppSceneDigest>.Instance.data.Etude.DeckPoint [AppScene<AppSceneDigest>.Instance.data.PlayInfo.SelectedDeckNo].pointLead [AppScene<AppSceneDigest>.Instance.data.PlayInfo.SelectedBoostNo];
        }
        else if (AppScene<AppSceneDigest>.Instance.data.Etude.EventInfo.adlibGuest)
        {
			sat = AppScene<AppSceneDigest>.Instance.data.Etude.DeckPoint [AppScene<AppSceneDigest>.Instance.data.PlayInfo.SelectedDeckNo].pointGuest [AppScene<AppSceneDigest>.Instance.data.PlayInfo.SelectedBoostNo];
        }
        else//何もアドリブしなかったとき
        {
			sat = AppScene<AppSceneDigest>.Instance.data.Etude.DeckPoint [AppScene<AppSceneDigest>.Instance.data.PlayInfo.SelectedDeckNo].pointDefault [AppScene<AppSceneDigest>.Instance.data.PlayInfo.SelectedBoostNo];
        }

        //発生した印象値をアドリブも含めて保存
		AppScene<AppSceneDigest>.Instance.data.DeckInfo[AppScene<AppSceneDigest>.Instance.data.PlayInfo.SelectedDeckNo].satisfyPoint[AppScene<AppSceneDigest>.Instance.data.PlayInfo.SelectedBoostNo] = sat;

        //--- サーバ通信
        SysRequestEtude.Start(
            AppScene<AppSceneDigest>.Instance.data.BasicInfo.programId,
            AppScene<AppSceneDigest>.Instance.data.BasicInfo.id,
            AppScene<AppSceneDigest>.Instance.data.PlayInfo.SelectedBoostNo,
            sat,
            AppScene<AppSceneDigest>.Instance.data.PlayInfo.SelectedDeckNo,
            changeUnitArray,
            AppScene<AppSceneDigest>.Instance.data.PlayInfo.GuestPlayerId,
            _guestPlyerInfo.cardId,
            (Comm.Api.enStatusCode statusCode) =>
                {
                    // The callback reads EtudeStart, which is the stored response of this request.
                    switch (statusCode)
                    {
                        case Comm.Api.enStatusCode.OK:
                            {
                                // When the response's injustice_flag is 1, the play does not
                                // start. A caution dialog appears and closing it returns to
                                // Title_Top.
                                if (EtudeStart.body.injustice_flag == 1)
                                {
                                    AppUICollider.Off();

                                    string title = PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.DigestUnitSel, 2693);
                                    string text = PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.DigestUnitSel, 2695);

                                    m_appDialogError = UIDialogManager.CreateSimple_Mi(
                                        UIDialog.Icon.Caution,
                                        title,
                                        text,
                                        SysString.Close,
                                        (GameObject go) =>
                                        {
                                            m_appDialogError.Out((GameObject go_) =>
                                            {
                                                AppSceneManager.Next(AppScreen.ScreenType.Title_Top);
                                            }, null);
                                        },
                                        App.UI.Fore,
                                        "Digest");

                                    m_appDialogError.In(null, null);
                                }
                                else
                                {
                                    // A normal start opens the etude game, passing the guest info
                                    // and the whole scene data object.
                                    KeyValuePair<string, object>[] values = new KeyValuePair<string, object>[2];

                                    values[0] = new KeyValuePair<string, object>("guestPlayerInfo", _guestPlyerInfo);
                                    values[1] = new KeyValuePair<string, object>("digestInfo", AppScene<AppSceneDigest>.Instance.data);

                                    AppSceneManager.Next(AppScreen.ScreenType.Acting_Etude_Game, values);
                                }
                                break;
                            }
                        // NotEnoughItem shows an error whose close goes to Acting_Main with no
                        // program_id. Time-over, below, passes program_id.
                        case Comm.Api.enStatusCode.NotEnoughItem:
                            {
                                AppUICollider.Off();

                                string text = PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.D_Error, 2538);

                                m_appDialogError = UIDialogManager.CreateError(text, () =>
                                {
                                    AppSceneManager.Next(AppScreen.ScreenType.Acting_Main);
                                }, App.UI.Fore, "Digest");

                                m_appDialogError.In(null, null);

                                break;
                            }
                        // On time-over, closing the dialog turns input on and returns to the main
                        // acting screen for this program.
                        case Comm.Api.enStatusCode.TimeOver:
                            {
                                AppUICollider.Off();

                                m_appDialogError = UIDialogManager.CreateSimple_Mi(
                                    UIDialog.Icon.Caution,
                                    SysString.GetDialog(FixedStringAppStringDialog.ID.Di_Dialog_Digest_Title02),
                                    SysString.GetDialog(FixedStringAppStringDialog.ID.Di_Dialog_Digest_Text02),
                                    SysString.Close,
                                    (GameObject go) =>
                                    {
                                        m_appDialogError.Out((GameObject go_) =>
                                        {
                                            AppUICollider.On();

                                            KeyValuePair<string, object>[] values = new KeyValuePair<string, object>[1];

                                            values[0] = new KeyValuePair<string, object>("program_id", AppScene<AppSceneDigest>.Instance.data.BasicInfo.programId);

                                            AppSceneManager.Next(AppScreen.ScreenType.Acting_Main, values);
                                        }, null);
                                    },
                                    App.UI.Fore,
                                    "Digest");

                                m_appDialogError.In(null, null);

                                break;
                            }
                        default:
                            {
                                DialogNetworkError.OpenTop(statusCode);

                                break;
                            }
                    }
                }
            );
    }

    /// <summary>
    /// Starts a digest performance. It sends the deck's stored points for the current boost, the
    /// changed units, an optional guest card id and the event-type link skill ids. An OK response
    /// fills the event reward fields before the game screen opens.
    /// </summary>
    private void apiDigest()
    {
        DigestData.GuestInfo _guestPlyerInfo = MonoSingleton<DigestUnitSelDataManager>.Instance.GetGuestPlayerInfo(AppScene<AppSceneDigest>.Instance.data.PlayInfo.GuestPlayerId);
        List<int> changeUnitNoList = m_digestUnitSelMain.GetChangeUnit();

        int changeCount = changeUnitNoList.Count;
        UDeckPerformanceObject[] changeUnitArray = new UDeckPerformanceObject[changeCount];

        if (changeCount > 0)
        {
            for (int n = 0; n < changeCount; n++)
            {
                changeUnitArray[n] = SysUser.Instance.u_deck_performance[changeUnitNoList[n] - 1];
            }
        }

        //--- リンクスキル（イベント固有）
        DigestData.Info info = AppScene<AppSceneDigest>.Instance.data;
        // Only link skills whose type is Event are collected. Their ids may be null, because the
        // list holds long?.
        List<long?> eventSkillLinklist = new List<long?>();
        int slCount = info.DeckInfo[info.PlayInfo.SelectedDeckNo].skillLinlList.Count;
        for (int n = 0; n < slCount; n++)
        {
            SysUser.SkillParamator sl = info.DeckInfo[info.PlayInfo.SelectedDeckNo].skillLinlList[n];
            if (sl.linkSkillType == SysUser.LinkSkillType.Event)
            {
                eventSkillLinklist.Add(sl.skillLinkId);
            }
        }

        // For camp members the guest character id is sent as null. Otherwise it is the selected
        // guest player id.
        uint? guestCharacterCardId = AppScene<AppSceneDigest>.Instance.data.PlayInfo.GuestPlayerId;
        if (AppScene<AppSceneDigest>.Instance.data.PlayInfo.IsCampMember())
        {
            guestCharacterCardId = null;
        }

        // When no event link skills exist, null is sent rather than an empty array.
        long?[] eventSkillLinkIds = null;
        if (eventSkillLinklist.Count > 0)
        {
            eventSkillLinkIds = eventSkillLinklist.ToArray();
        }

        //--- サーバ通信
        SysRequestPerformance.Start(
            info.BasicInfo.programId,
            info.BasicInfo.id,
            info.PlayInfo.SelectedBoostNo,
            info.DeckInfo[info.PlayInfo.SelectedDeckNo].satisfyPoint[info.PlayInfo.SelectedBoostNo],
            info.PlayInfo.SelectedDeckNo,
            changeUnitArray,
            guestCharacterCardId,
            _guestPlyerInfo.cardId,
            eventSkillLinkIds,
            (Comm.Api.enStatusCode statusCode) =>
            {
                switch (statusCode)
                {
                    case Comm.Api.enStatusCode.OK:
                        {
                            // Same injustice handling as etude, using the performance response.
                            if (PerformanceStart.body.injustice_flag == 1)
                            {
                                AppUICollider.Off();

                                string title = PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.DigestUnitSel, 2693);
                                string text = PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.DigestUnitSel, 2695);

                                m_appDialogError = UIDialogManager.CreateSimple_Mi(
                                    UIDialog.Icon.Caution,
                                    title,
                                    text,
                                    SysString.Close,
                                    (GameObject go) =>
                                    {
                                        m_appDialogError.Out((GameObject go_) =>
                                        {
                                            AppSceneManager.Next(AppScreen.ScreenType.Title_Top);
                                        }, null);
                                    },
                                    App.UI.Fore,
                                    "Digest");

                                m_appDialogError.In(null, null);
                            }
                            else
                            {
                                // The reward and the three optional bonuses are copied from the
                                // response. Each bonus stays null when the response field is null.
                                AppScene<AppSceneDigest>.Instance.data.EventInfo.eventReward = PerformanceStart.body.event_point_achievement;
                                AppScene<AppSceneDigest>.Instance.data.EventInfo.seasonCharBonus = (PerformanceStart.body.boost_event_point != null) ? (long)PerformanceStart.body.boost_event_point : (long?)null;
                                AppScene<AppSceneDigest>.Instance.data.EventInfo.boostSetPoint = (PerformanceStart.body.boost_set_event_point != null) ? (long)PerformanceStart.body.boost_set_event_point : (long?)null;
                                AppScene<AppSceneDigest>.Instance.data.EventInfo.eventLinkSkillPoint = (PerformanceStart.body.link_special_event_point != null) ? (long)PerformanceStart.body.link_special_event_point : (long?)null;

                                // The emergency flag is true only when performance_flag is 1. The
                                // program and performance ids are copied only when the flag is set
                                // and the event info is present, so otherwise the earlier values
                                // stay in place.
                                AppScene<AppSceneDigest>.Instance.data.Digest.EventInfo.emergencyOpenFlag = (PerformanceStart.body.performance_flag == 1);
                                if (AppScene<AppSceneDigest>.Instance.data.Digest.EventInfo.emergencyOpenFlag == true)
                                {
                                    if (PerformanceStart.body.performance_event_info != null)
                                    {
                                        AppScene<AppSceneDigest>.Instance.data.Digest.EventInfo.emergencyProgramId = PerformanceStart.body.performance_event_info.program_id;
                                        AppScene<AppSceneDigest>.Instance.data.Digest.EventInfo.emergencyPerformanceId = PerformanceStart.body.performance_event_info.performance_id;
                                    }
                                }

                                // The game screen gets the guest info, the scene data and the
                                // response's clear and first-clear values.
                                KeyValuePair<string, object>[] values = new KeyValuePair<string, object>[4];

                                values[0] = new KeyValuePair<string, object>("guestPlayerInfo", _guestPlyerInfo);
                                values[1] = new KeyValuePair<string, object>("digestInfo", AppScene<AppSceneDigest>.Instance.data);
                                values[2] = new KeyValuePair<string, object>("performanceClear", PerformanceStart.body.performance_clear);
                                values[3] = new KeyValuePair<string, object>("performanceFirstClear", PerformanceStart.body.performance_first_clear);

                                AppSceneManager.Next(AppScreen.ScreenType.Acting_Digest_Game, values);
                            }
                            break;
                        }
                    // Same not-enough-item and time-over handling as etude, using the
                    // Title01/Text01 strings.
                    case Comm.Api.enStatusCode.NotEnoughItem:
                        {
                            AppUICollider.Off();

                            string text = PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.D_Error, 2538);

                            m_appDialogError = UIDialogManager.CreateError(text, () =>
                            {
                                AppSceneManager.Next(AppScreen.ScreenType.Acting_Main);
                            }, App.UI.Fore, "Digest");

                            m_appDialogError.In(null, null);

                            break;
                        }
                    case Comm.Api.enStatusCode.TimeOver:
                        {
                            AppUICollider.Off();

                            m_appDialogError = UIDialogManager.CreateSimple_Mi(
                                UIDialog.Icon.Caution,
                                SysString.GetDialog(FixedStringAppStringDialog.ID.Di_Dialog_Digest_Title01),
                                SysString.GetDialog(FixedStringAppStringDialog.ID.Di_Dialog_Digest_Text01),
                                SysString.Close,
                                (GameObject go) =>
                                {
                                    m_appDialogError.Out((GameObject go_) =>
                                    {
                                        AppUICollider.On();

                                        KeyValuePair<string, object>[] values = new KeyValuePair<string, object>[1];

                                        values[0] = new KeyValuePair<string, object>("program_id", AppScene<AppSceneDigest>.Instance.data.BasicInfo.programId);

                                        AppSceneManager.Next(AppScreen.ScreenType.Acting_Main, values);
                                    }, null);
                                },
                                App.UI.Fore,
                                "Digest");

                            m_appDialogError.In(null, null);

                            break;
                        }
                    default:
                        {
                            DialogNetworkError.OpenTop(statusCode);

                            break;
                        }
                }
            }
            );
    }

	/// <summary>
	/// Decides whether an outing start needs confirmation. The selected spot not yet cleared, no
	/// uncleared spot left in the program, or a type 99 performance each start the outing at once.
	/// Otherwise InCheckStartAct is shown with the lowest uncleared spot, and it can either proceed
	/// or open the retire dialog.
	/// </summary>
	private void checkStartAct()
	{
        var event_id = AppScene<AppSceneDigest>.Instance.data.EventInfo.eventId;
		int spot_id = AppScene<AppSceneDigest>.Instance.data.Digest.OutingInfo.spot_id;
		var u_outing = SysUser.GetEventOutingSpotObject (event_id, spot_id);

		//もし選択したスポットがクリアしていなかったらストップ関係なし
		if (u_outing == null || u_outing.clear_flag == 0) {
			apiOuting ();
			return;
		}

		// The lowest-numbered uncleared spot of this program is looked up and passed to the
		// confirmation dialog.
		int? nonClear_spot_id = get_nonClear_spotId (event_id, AppScene<AppSceneDigest>.Instance.data.BasicInfo.programId);

		//全てクリアした場合
		if (nonClear_spot_id.HasValue == false) {
			apiOuting ();
			return;
		}

		bool isTutorial_performance = AppScene<AppSceneDigest>.Instance.data.Digest.BasicInfo.type == 99;
		if (isTutorial_performance == true) {
			apiOuting ();
			return;
		}

		// The cancel path opens the same retire confirmation as the retire button, and its action
		// is apiOutingRetire from the outing setup.
		System.Action checkStartActDialogCancel = () =>
			{       
				var cancelDialogTitle = SysString.GetDigestUnitSel(m_branchVariable.m_dialogRetireTitle);
				var cancelDialogText = SysString.GetDigestUnitSel(m_branchVariable.m_dialogRetire);
				MonoSingleton<DigestUnitSelDialogManager>.Instance.InEventStop(cancelDialogTitle, cancelDialogText, m_branchVariable.m_apiRetire);
			};

		MonoSingleton<DigestUnitSelDialogManager>.Instance.InCheckStartAct(event_id, spot_id, nonClear_spot_id.Value, checkStartActDialogCancel, apiOuting);
	}

	/// <summary>
	/// Returns the smallest spot_id among the program's lesson spots that the user has no record
	/// for or has not cleared, or null when there is none or the list is empty. Example: spots 3,
	/// 1, 2 with only 1 cleared return 2.
	/// </summary>
	private int? get_nonClear_spotId(int event_id, int program_id)
	{
		int? ret = null;
		List<MProgramLessonSpotObject> mPlsoArray = SysMaster.GetProgramLessonSpotObjectList (program_id);
		int mPlsoLength = mPlsoArray.Count;
		for (int n = 0; n < mPlsoLength; n++) {
			var mPlso = mPlsoArray [n];
			int s_id = mPlso.spot_id;
			var u_os = SysUser.GetEventOutingSpotObject (event_id, s_id);

			if (u_os == null || u_os.clear_flag == 0) {
				// The first uncleared spot is kept, and later ones replace it only when their id
				// is smaller.
				if (ret.HasValue == false || ret.Value > s_id) {
					ret = s_id;
				}
			}
		}

		return ret;
	}
    /// <summary>
    /// Starts an event outing. It sends the spot, the boost, the stored points, the changed units,
    /// the guest ids and the event link skills. On OK it records whether this play just cleared the
    /// spot and opens a new one, copies the reward fields and an optional emergency outing, stores
    /// a per-spot save key and opens the outing screen.
    /// </summary>
    private void apiOuting()
    {
        DigestData.GuestInfo guestData = MonoSingleton<DigestUnitSelDataManager>.Instance.GetGuestPlayerInfo(AppScene<AppSceneDigest>.Instance.data.PlayInfo.GuestPlayerId);
        List<int> changeUnitNoList = m_digestUnitSelMain.GetChangeUnit();

        var changeCount = changeUnitNoList.Count;
        UDeckPerformanceObject[] changeUnitArray = new UDeckPerformanceObject[changeCount];

        for (int n = 0; n < changeCount; n++ )
		{
            int ce_no = changeUnitNoList[n];
            changeUnitArray[n] = SysUser.Instance.u_deck_performance[ce_no - 1];
		}

        //--- リンクスキル（イベント固有）
		var data = AppScene<AppSceneDigest>.Instance.data;
		List<long?> eventSkillLinklist = new List<long?>();
		// changeCount is reused here for the link skill count. The changed-unit array has already
		// been filled.
		changeCount = data.DeckInfo[data.PlayInfo.SelectedDeckNo].skillLinlList.Count;
		for (int n = 0; n < changeCount; n++) {
			SysUser.SkillParamator sl = data.DeckInfo[data.PlayInfo.SelectedDeckNo].skillLinlList[n];
			if (sl.linkSkillType == SysUser.LinkSkillType.Event) {
				eventSkillLinklist.Add (sl.skillLinkId);
			}
		}

		long?[] eventSkillLinkIds = null;
		if (eventSkillLinklist.Count > 0) {
			eventSkillLinkIds = eventSkillLinklist.ToArray ();
		}

        // The guest player id is sent as is; unlike apiDigest, there is no camp-member check that
        // clears it.
        uint guestCharacterCardId = AppScene<AppSceneDigest>.Instance.data.PlayInfo.GuestPlayerId;

		int spot_id = data.Digest.OutingInfo.spot_id;

        //親密度演出で進んだので
        var u_outing = SysUser.GetEventOutingSpotObject(data.EventInfo.eventId, spot_id);
        // The spot's clear flag is captured before the request, so the callback can tell whether
        // this play cleared it. A spot with no record counts as 0.
        int isClear = 0;
        if(u_outing != null)
        {
            isClear = u_outing.clear_flag;
        }

        //--- サーバ通信
		SysRequestOuting.Start(
			data.BasicInfo.programId,
			data.BasicInfo.id,
			data.Digest.OutingInfo.spot_id,
			data.PlayInfo.SelectedBoostNo,
			data.DeckInfo[data.PlayInfo.SelectedDeckNo].satisfyPoint[data.PlayInfo.SelectedBoostNo],
			data.PlayInfo.SelectedDeckNo,
			changeUnitArray,
			guestCharacterCardId,
			guestData.cardId,
			eventSkillLinkIds,
            
			(Comm.Api.enStatusCode statusCode) => {
				switch (statusCode) {
				case Comm.Api.enStatusCode.OK:
					{
						if (OutingStart.body.injustice_flag == 1)
						{
							AppUICollider.Off();
							MonoSingleton<DigestUnitSelDialogManager>.Instance.InError_OutingStart();
						}
						else
						{
                            // The spot record is read again after the response to get its updated
                            // event points.
                            var newUdata = SysUser.GetEventOutingSpotObject(data.EventInfo.eventId, spot_id);
                            AppScene<AppSceneDigest>.Instance.data.EventInfo.eventPointAfter = newUdata.event_point;

                            //親密度演出で進んだ結果クリアなら
                            u_outing = SysUser.GetEventOutingSpotObject(data.EventInfo.eventId, spot_id);
                            var nonClear_spot_id = get_nonClear_spotId(data.EventInfo.eventId, AppScene<AppSceneDigest>.Instance.data.BasicInfo.programId);

                            // A new spot is flagged only on a transition. Example: the spot was 0
                            // before and 1 after, and another uncleared spot still exists, so the
                            // flag is true. If every spot is now cleared, the flag is false.
                            bool isNewOutingSpot = (isClear == 0 && u_outing.clear_flag == 1 && nonClear_spot_id.HasValue == true) ? true : false;

                            AppScene<AppSceneDigest>.Instance.data.Digest.OutingInfo.isNewOutingSpot = isNewOutingSpot;//NEWマークフラグ

							AppScene<AppSceneDigest>.Instance.data.Digest.OutingInfo.outing_id = data.BasicInfo.id;
							AppScene<AppSceneDigest>.Instance.data.EventInfo.eventReward = OutingStart.body.event_point_achievement;
							AppScene<AppSceneDigest>.Instance.data.EventInfo.seasonCharBonus = (OutingStart.body.boost_event_point != null) ? (long)OutingStart.body.boost_event_point : (long?)null;
							AppScene<AppSceneDigest>.Instance.data.EventInfo.boostSetPoint = (OutingStart.body.boost_set_event_point != null) ? (long)OutingStart.body.boost_set_event_point : (long?)null;
							AppScene<AppSceneDigest>.Instance.data.EventInfo.eventLinkSkillPoint = (OutingStart.body.link_special_event_point != null) ? (long)OutingStart.body.link_special_event_point : (long?)null;

							AppScene<AppSceneDigest>.Instance.data.Digest.OutingInfo.outingInfoDigest.emergencyOpenFlag = (OutingStart.body.outing_flag == 1);
							if (AppScene<AppSceneDigest>.Instance.data.Digest.OutingInfo.outingInfoDigest.emergencyOpenFlag == true) {
								if (OutingStart.body.outing_event_info != null) {
									AppScene<AppSceneDigest>.Instance.data.Digest.OutingInfo.outingInfoDigest.emergencyProgramId = OutingStart.body.outing_event_info.program_id;
									AppScene<AppSceneDigest>.Instance.data.Digest.OutingInfo.outingInfoDigest.emergencyOutingId = OutingStart.body.outing_event_info.outing_id;
									AppScene<AppSceneDigest>.Instance.data.Digest.OutingInfo.outingInfoDigest.emergencySpotId = OutingStart.body.outing_event_info.spot_id;
								}
							}

                            // The key combines the event id and the spot id, so each spot gets its
                            // own saved entry, set to 1 after a successful start.
                            string key = (string.Format("Key_Deigest_CheckActStart_event{0}_spot{1}" , data.EventInfo.eventId,spot_id));

                            AppSaveDataManager.SetInt(key, 1);

							// The outing screen gets the scene data, the guest info and the
							// response's clear and first-clear values.
							AppSceneOutingMain.Next (AppScene<AppSceneDigest>.Instance.data, guestData, OutingStart.body.outing_clear, OutingStart.body.outing_first_clear);
						}
						break;
					}
				// Both not-enough-item and time-over return to the outing map for the same event
				// and spot.
				case Comm.Api.enStatusCode.NotEnoughItem:
					{
						AppUICollider.Off ();

						m_appDialogError = UIDialogManager.CreateError (
							SysString.GetD_Error (FixedStringAppStringD_Error.ID.Error_021),
							delegate() {
                                AppSceneOutingMap.Next(data.EventInfo.eventId, spot_id);
                            },
							App.UI.Fore, "Digest");

						m_appDialogError.In (null, null);
						break;	
					}
				case Comm.Api.enStatusCode.TimeOver:
					{
						AppUICollider.Off ();

						m_appDialogError = UIDialogManager.CreateSimple_Mi (
							UIDialog.Icon.Caution,
							SysString.GetDialog (FixedStringAppStringDialog.ID.Di_Dialog_Digest_Title03),
							SysString.GetDialog (FixedStringAppStringDialog.ID.Di_Dialog_Digest_Text03),
							SysString.Close,
							(GameObject go) => {
								m_appDialogError.Out ((GameObject go_) => {
									AppUICollider.On ();

                                    AppSceneOutingMap.Next(data.EventInfo.eventId, spot_id);
								}, null);
							},
							App.UI.Fore,
							"Digest");

						m_appDialogError.In (null, null);

						break;
					}
				default: 
					{
						DialogNetworkError.OpenTop (statusCode);

						break; 
					}
				}
			}
		);
    }

    /// <summary>
    /// パーセントを元に対象を選定
    /// </summary>
    /// <returns><c>true</c>, if from percent was detected, <c>false</c> otherwise.</returns>
    /// <param name="percent">Percent.</param>
    public static bool DetectFromPercent(double percent)
	{
		// Get number of digits after decimal point
		char c = '.';
		// Returns true with probability percent/100. The number of decimal digits in the
		// invariant-culture text sets the integer scale. Example: 12.5 has one digit, so the scale
		// is 10, the range is 0 to 999 and the cutoff is 125, giving 12.5%. A value of 30 has no
		// '.', so the range is 0 to 99 with a cutoff of 30.
		int decimalCount = 0;
		// Invariant culture ensures '.' is the separator regardless of device locale. A value
		// printed in exponent form, such as 1E-05, contains no '.', so its cutoff becomes 0 and
		// the result is false.
		string percentText = percent.ToString(CultureInfo.InvariantCulture);
		if(percentText.IndexOf(c) > 0)
			decimalCount = percentText.Split(c)[1].Length;

		// 10 to the "number of digits after decimal" power
		int pow_result = (int)Mathf.Pow(10, decimalCount);

		// Straight up calculating the percentage
		int sp_result = 100 * pow_result;

		// Calculating the decimal percentage
		int apct = (int)(pow_result * percent);

		// Random.Range with int arguments excludes the upper bound, so values 0 to sp_result-1 are
		// drawn. A percent of 0 always gives false and 100 always gives true.
		return (UnityEngine.Random.Range(0, sp_result) < apct);
	}
	

    /// <summary>
    /// True only when all five card slots of the selected deck have values and PlayInfo.IsGuest()
    /// is true. It gates both the start press and the start button's enabled state.
    /// </summary>
    private static bool isDeckSet
    {
        get
        {            
            UDeckPerformanceObject deckInfoObj = AppScene<AppSceneDigest>.Instance.data.DeckInfo[AppScene<AppSceneDigest>.Instance.data.PlayInfo.SelectedDeckNo].deckInfo;

            if (!deckInfoObj.card_no_1.HasValue) {
                return false;
            }
            if (!deckInfoObj.card_no_2.HasValue) {
                return false;
            }
            if (!deckInfoObj.card_no_3.HasValue) {
                return false;
            }
            if (!deckInfoObj.card_no_4.HasValue) {
                return false;
            }
            if (!deckInfoObj.card_no_5.HasValue) {
                return false;
            }

            // A full deck is not enough on its own: without the guest condition, start stays
            // disabled.
            if (!AppScene<AppSceneDigest>.Instance.data.PlayInfo.IsGuest()) {
                return false;
            }

            return true;
        }
    }

    /// <summary>
    /// The SP cost equals the boost number, so boost 1 needs 1 SP and boost 5 needs 5, matching the
    /// "-N" label.
    /// </summary>
    private bool isEnoughSp
    {
        get
        {
            return AppUser.Sp >= AppScene<AppSceneDigest>.Instance.data.PlayInfo.SelectedBoostNo;
        }
    }

    /// <summary>
    /// Per-mode setup filled by OnAwake: the start and retire actions, point thresholds, and the
    /// text ids for the buttons and the retire dialog.
    /// </summary>
    public class BranchVariable
    {
        public Action m_apiStart;
        public Action m_apiRetire;
        /// <summary>
        /// m_needPoint is used by every mode. m_gavePoint is added to projected points and is 0 in
        /// etude. m_maxPoint is read only in etude.
        /// </summary>
        public uint m_needPoint;
        public uint m_gavePoint;
        public uint m_maxPoint;
        public FixedStringAppStringDigestUnitSel.ID m_dialogRetireTitle;
        public FixedStringAppStringDigestUnitSel.ID m_dialogRetire;
        public FixedStringAppStringDigestUnitSel.ID m_buttonStart;
        public FixedStringAppStringDigestUnitSel.ID m_buttonRetire;
    }

    /// <summary>
    /// The five boost buttons. Numbering 01 to 05 matches SelectedBoostNo values 1 to 5.
    /// </summary>
    [Serializable]
    public class CtrlBoostBtn
    {
        [SerializeField]
        public BoostBtn m_boost01;
        [SerializeField]
        public BoostBtn m_boost02;
        [SerializeField]
        public BoostBtn m_boost03;
        [SerializeField]
        public BoostBtn m_boost04;
        [SerializeField]
        public BoostBtn m_boost05;

        [Serializable]
        public class BoostBtn
        {
            [SerializeField]
            public GameObject m_boost;
            [SerializeField]
            public UISprite m_sprite;
            [SerializeField]
            public UILabelColorContainerMaster m_colorL;
            [SerializeField]
            public WidgetColorContainerMaster m_colorS;

            /// <summary>
            /// Adds a click handler on m_boost with +=, so each call adds another handler. A null
            /// action is ignored when clicked.
            /// </summary>
            public void SetDelegate(Action action)
            {
                AppClickSoundEventClick.Get(m_boost).onClick +=
                    (GameObject go) =>
                    {
                        if (action != null)
                        {
                            action();
                        }
                    };
            }
        }
    }

    //--- adlibPtLabelは使わない
    [Serializable]
    public class CtrlMybePt
    {
        [SerializeField]
        public CtrlText m_ctrl01;
        [SerializeField]
        public CtrlText m_ctrl02;

        [SerializeField]
        public Animator m_animator;
        [SerializeField]
        public UILabel m_label;

        /// <summary>
        /// One text variant of the point panel. OnAwake shows one of the two variants, and
        /// setPtLabel writes to the matching one.
        /// </summary>
        [Serializable]
        public class CtrlText
        {
            [SerializeField]
            public GameObject m_ctrl;
            [SerializeField]
            public UILabel m_label;

            public void SetLabel(string label)
            {
                m_label.text = label;
            }

            public void SetActive(bool enable)
            {
                m_ctrl.SetActive(enable);
            }
        }
    }

    /// <summary>
    /// The start button adds an animator for the Out/In switch on boost change, the SP cost label,
    /// and three color containers. m_color follows the boost, while m_colorL and m_colorS follow
    /// the deck check.
    /// </summary>
    [Serializable]
    public class ButtonStart : Button
    {
        [SerializeField]
        public Animator m_animator;
        [SerializeField]
        public UILabel m_labelSp;
        [SerializeField]
        public UILabelColorContainer m_color;
        [SerializeField]
        public UILabelColorContainerMaster m_colorL;
        [SerializeField]
        public WidgetColorContainerMaster m_colorS;
    }

    /// <summary>
    /// Basic button: clicks come from the collider's GameObject, and showing or hiding the button
    /// toggles that same GameObject.
    /// </summary>
    [Serializable]
    public class Button
    {
        [SerializeField]
        public BoxCollider m_collider;
        [SerializeField]
        public UILabel m_label;

        /// <summary>
        /// Adds a handler with +=, so repeated calls stack. A null action is ignored when clicked.
        /// </summary>
        public void SetDelegate(Action action)
        {
            AppClickSoundEventClick.Get(m_collider.gameObject).onClick +=
                (GameObject go) =>
                {
                    if (action != null)
                    {
                        action();
                    }
                };
        }

        public void SetLabel(string label)
        {
            m_label.text = label;
        }

        public void SetActive(bool enable)
        {
            m_collider.gameObject.SetActive(enable);
        }
    }

    /// <summary>
    /// Default enum values make On 0 and Off 1, and these are cast to int for ApplyColorIndex.
    /// </summary>
    enum BtnColorIndex
    {
        On,
        Off,
    }
}
