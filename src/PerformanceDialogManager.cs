/*
 * Provides dialog helpers for the performance screens. DialogBase is a template whose In creates
 * its UIDialog once and then reuses it; subclasses supply creation and per-show setup, and
 * DialogSkip adds a start button whose handler receives a close function. EventRewardDialog turns
 * each event point achievement into a step and runs the steps one after another through ActTask,
 * then calls the finish callback. SuspendDialog shows a reusable OK dialog that closes itself and
 * then runs the latest OK callback.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Comm.Core.Api.GenericObjects.Master;
using Comm.Core.Api.GenericObjects.Others;

public class PerformanceDialogManager
{
    public PerformanceDialogManager()
    {
        m_skip = new DialogSkip();
    }

    public DialogSkip Skip
    {
        get
        {
            return m_skip;
        }
    }

    public abstract class DialogBase
    {
        /// <summary>
        /// Fluent setter. The stored delegate is read only when the dialog's finish handler fires,
        /// so it may be set after In.
        /// </summary>
        public virtual DialogBase FinishDel(Action del_ = null)
        {
            m_finishDel = del_;
            return this;
        }

        public virtual DialogBase InDel(Action del_ = null)
        {
            m_inDel = del_;
            return this;
        }

        /// <summary>
        /// The first call creates the dialog with a finish handler that plays Out and then calls
        /// the finish delegate. It hides the dialog and runs InitPrev then Init once. Every call
        /// runs Set and plays In, calling the in-delegate when In completes.
        /// </summary>
        public void In()
        {
            if (m_dialog == null)
            {
                m_dialog = Create(obj=>
                {
                    m_dialog.Out(obj_=>
                    {
                        if (m_finishDel != null) m_finishDel.Invoke();
                    });
                });
                m_dialog.gameObject.SetActive(false);
                InitPrev();
                Init(m_dialog);
            }
            Set(m_dialog);

            m_dialog.In(obj=>
                {
                    if (m_inDel != null) m_inDel.Invoke();
                });
        }
        /// <summary>
        /// Called once per instance and receives the handler that closes the dialog and raises the
        /// finish delegate.
        /// </summary>
        protected abstract UIDialog Create(GameObjectDelegate finish_);
        protected abstract void Init(UIDialog dialog);
        protected abstract void Set(UIDialog dialog);

        protected virtual void InitPrev()
        {
        }

        protected UIDialog m_dialog;
        private Action m_inDel;
        private Action m_finishDel;
    }

    public class EventRewardDialog
    {
        private AppScenePerformance.PerformanceEvent m_event;
        private string m_tagName;

        public EventRewardDialog(AppScenePerformance.PerformanceEvent eventData_, string tagName_)
        {
            m_event = eventData_;
            m_tagName = tagName_;
        }

        /// <summary>
        /// When there is nothing to show, no steps are added and finish_ runs at once.
        /// </summary>
        public void In(Action finish_)
        {
            ActTask task = new ActTask();
            task.Add(createTaskEvent());
            task.Exec(finish_);
        }

        /// <summary>
        /// Returns null, adding no steps, unless the program is an event and at least one point was
        /// earned. Otherwise it adds one step per achievement entry, each creating a reward dialog
        /// whose close calls that step's continuation.
        /// </summary>
        private List<Action<Action>> createTaskEvent()
        {
            if (m_event.IsEvent() == false) return null;
            if (m_event.GetPt < 1) return null;

            List<Action<Action>> actList = new List<Action<Action>>();
            if (m_event.IsAchievement() == true)
            {
                ItemEventInfoRoot.ItemEventInfoRootObject rootObj = m_event.GetAchievementList();
                if (rootObj != null)
                {
                    int num = rootObj.item_event_info.Length;
                    for (int i = 0; i < num; i++)
                    {
                        // Declared inside the loop so each closure captures its own entry. The
                        // point threshold is shown with group separators, e.g. 12345 as 12,345.
                        ItemEventInfoRoot.ItemEventInfo.ItemEventInfoObject info = rootObj.item_event_info[i];
                        actList.Add((Action finish_)=>
                        {
                            UIDialogEventPtReward ptDialog = UIDialogManagerEvent.CreateGetRewardEventPt(SysString.GetDialog(FixedStringAppStringDialog.ID.Di_Dialog_EventTitle02), finish_, App.UI.Front, m_tagName);
                            ptDialog.In(string.Format(SysString.GetEvent(FixedStringAppStringEvent.ID.Ev_InfoSet04), info.min_event_point.ToString("#,0")), info);
                        });
                    }
                }
            }
            return actList;
        }

        /// <summary>
        /// Runs actions that each take a continuation, in insertion order; each starts only when
        /// the previous one calls its continuation.
        /// </summary>
        public class ActTask
        {
            public ActTask()
            {
                m_list = new List<Action<Action>>();
            }

            public void Add(Action<Action> act_)
            {
                if (act_ == null) return;
                m_list.Add(act_);
            }

            /// <summary>
            /// Null or empty lists are ignored; entries are appended in order.
            /// </summary>
            public void Add(List<Action<Action>> act_)
            {
                if (act_ == null) return;
                if (act_.Count < 1) return;

                int num = act_.Count;
                for (int i = 0; i < num; i++)
                {
                    m_list.Add(act_[i]);
                }
            }

            //完了後、たまっているタスクを実行しきる
            public void Exec(Action finish_ = null)
            {
                // A null finish becomes a no-op so the chain always ends in something callable.
                // With no tasks, finish runs immediately.
                int num = m_list.Count;
                if(finish_ == null) finish_ = ()=>{};

                getAct(num - 1, finish_)();
            }

            /// <summary>
            /// Builds the chain back to front. With three tasks, getAct(2, f) makes A2 = task 2
            /// then f, getAct(1, A2) makes A1 = task 1 then A2, getAct(0, A1) makes A0, and
            /// getAct(-1, A0) returns A0, so task 0 runs first. Each lambda captures its own idx_.
            /// </summary>
            private Action getAct(int idx_, Action finish_)
            {
                if(idx_ >=0 && idx_ < m_list.Count)
                {
                    Action act = () =>
                        {
                            m_list[idx_].Invoke(finish_);
                        };
                    return getAct(idx_ - 1, act);
                }
                return finish_;
            }

            private List<Action<Action>> m_list;
        }
    }

    public class SuspendDialog
    {
        public SuspendDialog(string title_, string text_, string tagName_)
        {
            m_title = title_;
            m_text = text_;
            m_tagName = tagName_;
        }

        /// <summary>
        /// The dialog is created on the first call and reused. The OK handler reads m_okDel when
        /// pressed, so the callback from the most recent In is the one that runs.
        /// </summary>
        public void In(Action okDel_ = null)
        {
            m_okDel = okDel_;
            if (m_uiDialog == null)
            {
                m_uiDialog = UIDialogManager.CreateSimple_Ok(UIDialog.Icon.Info, m_title, m_text,
                    (go)=>
                    {
                        m_uiDialog.Out((obj)=>
                        {
                            if(m_okDel != null) m_okDel.Invoke();
                        });
                    },
                    App.UI.Front, m_tagName);
            }
            m_uiDialog.In();
        }

        private string m_tagName;
        private UIDialog m_uiDialog;
        private string m_title;
        private string m_text;
        private Action m_okDel;
    }

    public class DialogSkip : DialogBase
    {
        /// <summary>
        /// Wraps del_ as the start-button handler. It calls AppUICollider.On, then passes del_ a
        /// close function that plays the dialog's Out, calls AppUICollider.Off and runs the given
        /// callback. Must be called before the first In, because Create captures m_startDel only
        /// once.
        /// </summary>
        public DialogSkip StartDel(Action<Action<Action>> del_)
        {
            m_startDel = obj1=>
                {
                    AppUICollider.On();
                    del_.Invoke(out_ => m_dialog.Out(obj2 =>
                    {
                        AppUICollider.Off();
                        out_.Invoke();
                    }));
                };
            return this;
        }

        protected override UIDialog Create(GameObjectDelegate finishDel_)
        {
            // The cancel button gets the base finish handler and the start button the wrapped
            // start handler. The text comes from the string Set, which therefore must also precede
            // the first In.
            return UIDialogManager.CreateSimple_Ne_Po(UIDialog.Icon.Caution, m_title, m_body, m_btnCancel, finishDel_, m_btnStart, m_startDel, App.UI.Front, TagName);
        }

        protected override void Init(UIDialog dialog_)
        {
        }

        protected override void Set(UIDialog dialog)
        {
        }

        /// <summary>
        /// Fluent text setter, separate from the empty per-show Set(UIDialog) override; the values
        /// take effect only at creation.
        /// </summary>
        public DialogSkip Set(string title_, string body_, string startBtn_, string cancelBtn_)
        {
            m_title = title_;
            m_body = body_;
            m_btnStart = startBtn_;
            m_btnCancel = cancelBtn_;
            return this;
        }

        private string m_title;
        private string m_body;
        private string m_btnStart;
        private string m_btnCancel;
        private GameObjectDelegate m_startDel;
    }

    /// <summary>
    /// Tag for DialogSkip instances, separate from the performance scene's tag.
    /// </summary>
    private const string TagName = "PerformanceUnitSel";
    private UIDialog m_skipDialog;
    private DialogSkip m_skip;
}
