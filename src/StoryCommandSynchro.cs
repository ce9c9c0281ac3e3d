/*
 * Shows a line of dialogue in step with its voice. DoCommand sends the row's text to the text
 * manager, un-greys every character named in mArg3 to mArg6, and starts the voice if one is set.
 * Wait holds while the text manager or the row's page-control sounds are busy. In auto mode it
 * then waits on voice players retagged "Wait" and counts out the auto delay. In manual mode it
 * stops the voice players and finishes.
 */
using System;
using System.Collections.Generic;

public class StoryCommandSynchro : StoryCommandBase {
    /// <summary>
    /// Auto-mode delay once text and sounds are done; DoCommand sets it to 1.5 when a voice plays
    /// and 2.0 when none does.
    /// </summary>
    private float m_autoWaitTime = 1.5f;
    private bool m_isSoundAuto;

    /// <summary>
    /// Starts empty, so Wait has a list to loop over even when no voice was played; it is replaced
    /// by the players that SoundPlay returns.
    /// </summary>
    private List<StorySoundPlayer> m_soundPlayerList;
    private float m_waitdeltaTime;

    public StoryCommandSynchro(StoryScenarioData data) : base(data) {
        this.m_soundPlayerList = new List<StorySoundPlayer>();
    }

    public override sbyte Wait() {

        // Text manager states 2 and 1 are passed straight through, before any sound or auto check.
        if (this.m_engine.textManager.IsWaitTextCommand == 2) {
            return 2;
        }

        if (this.m_engine.textManager.IsWaitTextCommand == 1) {
            return 1;
        }

        if (this.m_engine.soundManager.IsWaitSoundCommand(this.m_dataScenario.mPageCtrl) == 1) {
            return 1;
        }

        if (this.m_engine.scenarioPlayer.isAuto) {
            this.m_isSoundAuto = true;
            int count = this.m_soundPlayerList.Count;
            for (int i = 0; i < count; ++i) {
                // The players are retagged with the same "Wait" key that the next check asks
                // about.
                this.m_soundPlayerList[i].setWaitType("Wait");
            }

            if (this.m_engine.soundManager.IsWaitSoundCommand("Wait") == 1) {
                return 1;
            }

            // Example: with a voice the limit is 1.5. If each frame adds 0.5, calls one and two
            // (0.5, 1.0) return 1, and call three (1.5) is no longer below the limit, so it
            // returns 0.
            if (this.m_dataScenario.mText != string.Empty) {
                this.m_waitdeltaTime += AppTime.deltaTime;
                if (this.m_waitdeltaTime < this.m_autoWaitTime) {
                    return 1;
                } else {
                    return 0;
                }
            } else {
                return 0;
            }
        } else {

            // Outside auto mode the voice is stopped as soon as the text and page sounds are no
            // longer waiting.
            int count = this.m_soundPlayerList.Count;
            for (int i = 0; i < count; ++i) {
                this.m_soundPlayerList[i].soundStop();
            }

            return 0;
        }
    }

    public override string GetVoice() {
        // The voice is reported only when the story scene's sound-download flag is non-zero.
        if (AppScene<AppSceneStoryMain>.Instance.isStorySoundDL == 0) {
            return string.Empty;
        } else {
            return this.m_dataScenario.mVoice;
        }
    }

    public override bool IsHistory() {
        if (this.m_dataScenario.mText != string.Empty) {
            return true;
        }

        return false;
    }

    public override void DoCommand() {
        // アプリの時間設定を0にする。アニメの時間+Scaleの分待つ為

        this.m_waitdeltaTime = 0f;

        // メッセージ出力処理
        if (this.m_dataScenario.mText != string.Empty) {

            // 会話中
            this.m_engine.textManager.SendText(this.m_dataScenario);

            // Each of mArg3 to mArg6 may hold a comma-separated list of character names. Every
            // name is resolved, and entries that resolve to null fail the Unity object check below
            // and are skipped.
            List<StoryChrMain> _chrList = new List<StoryChrMain>();
            Action<string> GetChr = str => {
                var _strs = str.Split(new[] { ','});
                for (int i=0; i<_strs.Length; ++i) {
                    _chrList.Add(m_engine.GetCharactor(_strs[i]));
                }
            };

            // キャラクターを全員明るくする
            if (this.m_dataScenario.mArg3 != string.Empty) {
                GetChr(this.m_dataScenario.mArg3);
            }
            if (this.m_dataScenario.mArg4 != string.Empty) {
                GetChr(this.m_dataScenario.mArg4);
            }
            if (this.m_dataScenario.mArg5 != string.Empty) {
                GetChr(this.m_dataScenario.mArg5);
            }
            if (this.m_dataScenario.mArg6 != string.Empty) {
                GetChr(this.m_dataScenario.mArg6);
            }
            for (int i = 0; i < _chrList.Count; ++i) {
                if (_chrList[i]) {
                    _chrList[i].SetGreyedOut(false, true);
                }
            }

            // ボイスを再生する
            if (this.m_dataScenario.mVoice != string.Empty) {
                this.m_autoWaitTime = 1.5f;
                this.m_soundPlayerList = this.m_engine.soundManager.SoundPlay(this.m_dataScenario, "voice", false);
                this.m_engine.storyUIManager.windowVoiceOn();
            } else {
                this.m_autoWaitTime = 2.0f;
                this.m_engine.storyUIManager.windowVoiceOff();
            }
        }
    }
}
