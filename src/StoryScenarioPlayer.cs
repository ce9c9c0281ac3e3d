/*
 * Runs a scenario as a per-frame state machine over commands grouped by label. StartScenario
 * builds the label-to-command lists from the loaded scenario data, initialises history, jumps to
 * "StartLabel" and sets doCommand as the step. Update forwards each frame to m_proc.Update, and
 * whichever handler sits in m_proc.FuncUpdate decides the step. doCommand executes the command at
 * the current label and line, advances the line and switches to waitCommand. waitCommand polls
 * Wait until it returns 0, then either ends on the clear command or goes back to doCommand, saving
 * history along the way. OnBack and EndCommand redirect the same loop.
 */
using System.Collections.Generic;
using UnityEngine;

public class StoryScenarioPlayer : MonoBehaviour
{
    private Procedure m_proc = new Procedure();

    /// <summary>
    /// Each label owns the commands that follow it in the data; m_scenarioLine indexes into that
    /// label's list.
    /// </summary>
    private Dictionary<string, List<StoryCommandBase>> m_commandDictionary = new Dictionary<string, List<StoryCommandBase>>();
    private StoryCommandBase m_endCommand;
    private StoryCommandBase m_currentCommand;
    private bool m_historyFlag;
    private bool m_isBack;
    private int m_scenarioLine;
    private string m_currentScenarioLabel;
    private System.Action onEnd;
    public bool isAuto;
    private int m_debugCount;

    public string scenarioLabel
    {
        get { return m_currentScenarioLabel; }
    }

    public int scenarioLine
    {
        get { return m_scenarioLine; }
    }

    public bool isPlayingScenario
    {
        get;
        set;
    }

    public void StartScenario(System.Action onEnd, bool isAuto)
    {
        StoryEngine.Log("①シナリオ開始.");
        this.onEnd = onEnd;
        this.m_scenarioLine = 0;
        this.isPlayingScenario = true;
        this.isAuto = isAuto;

        createCommand();

        MonoSingleton<StoryEngine>.Instance.historyManager.Init();
        JumpScenarioLabel("StartLabel");

        m_proc.FuncUpdate = doCommand;
    }

    public void JumpScenarioLabel(string scenarioLabel)
    {
        StoryEngine.Log("ジャンプ : " + scenarioLabel);
        m_currentScenarioLabel = scenarioLabel;
        // A jump restarts at the first entry of the target label's list.
        m_scenarioLine = 0;
    }

    public void OnBack(string scenarioLabel, int scenarioLine)
    {
        this.m_historyFlag = false;
        this.isAuto = false;
        this.m_isBack = true;
        this.m_currentScenarioLabel = scenarioLabel;
        this.m_scenarioLine = scenarioLine;
        // The label must exist and the line must be in range, or the indexers throw.
        var list = m_commandDictionary[m_currentScenarioLabel];
        this.m_currentCommand = list[m_scenarioLine];
        StoryEngine.Log("戻る実行 : " + scenarioLine + " / " + m_currentCommand.ToString());
        // Waiting on the target first resets m_historyFlag handling: when Wait returns 0,
        // waitCommand calls doCommand, which executes this same entry because the line was not
        // advanced, with m_isBack set.
        m_proc.FuncUpdate = waitCommand;
    }

    public void EndCommand()
    {
        StoryEngine.Log("シナリオ終了へスキップ");
        // Requires that createCommand found a clear command. Running it directly lets waitCommand
        // see IsClearCommand and end the scenario.
        this.m_currentCommand = this.m_endCommand;
        this.m_currentCommand.DoCommand();
        m_proc.FuncUpdate = waitCommand;
    }

    public void EndScenario()
    {
        m_proc.Func = null;
        if (this.onEnd != null)
        {
            this.onEnd();
        }
        this.isPlayingScenario = false;
    }

    void Update()
    {
        m_proc.Update();
    }

    /// <summary>
    /// シナリオコマンド作成.
    /// </summary>
    private void createCommand()
    {
        StoryEngine.Log("②コマンド作成");
        // Cleared so that a restarted scenario does not keep old lists; a label repeated within
        // the data makes Add throw.
        m_commandDictionary.Clear();

        StoryScenarioDataList list = MonoSingleton<StoryEngine>.Instance.dataLoader.scenarioDatas;

        App.AssertFatal(list.mScenarioDataList != null, "Scenario data is missing");

        int max = list.mScenarioDataList.Count;
        for (int i = 0; i < max; i++)
        {
            StoryScenarioData data = list.mScenarioDataList[i];
            StoryCommandBase com = StoryCreateCommand.CreateCommand(data);
            if(com == null)
            {
                continue;
            }

            string scenarioLabel = com.GetScenarioLabel();
            // A command carrying a label opens a new list, and unlabelled commands join the most
            // recent one. The first created command must therefore carry a label.
            if (scenarioLabel.IsNullOrWhiteSpace() == false)
            {
                m_currentScenarioLabel = scenarioLabel;
                m_commandDictionary.Add(m_currentScenarioLabel, new List<StoryCommandBase>());
            }

            var list2 = m_commandDictionary[m_currentScenarioLabel];
            list2.Add(com);

            var isClaer = com.IsClearCommand();
            if (isClaer)
            {
                // If several clear commands exist, the last one becomes the skip target.
                m_endCommand = com;
            }
        }
        MonoSingleton<StoryEngine>.Instance.historyManager.SaveCommands(m_commandDictionary);
    }

    /// <summary>
    /// コマンド実行関数.
    /// シナリオラベルごとにコマンドリストがある.
    /// mScenarioLineはシナリオラベル内のコマンドインデックスの番号.
    /// </summary>
    private void doCommand()
    {
        if (m_commandDictionary.ContainsKey(m_currentScenarioLabel))
        {
            var list = m_commandDictionary[m_currentScenarioLabel];
            // The line must stay inside the label's list; this check only catches a null entry.
            this.m_currentCommand = list[m_scenarioLine];
            if (this.m_currentCommand == null)
            {
                App.LogFatal("コマンドが見つかりません : " + m_scenarioLine);
                return;
            }
        }
        else
        {
            App.LogFatal("シナリオラベルが存在しません : " + m_currentScenarioLabel);
            return;
        }
        StoryEngine.Log("★コマンド実行 : " + m_currentCommand + " (" + m_currentScenarioLabel + "/" + m_scenarioLine + ")", "red", null);
        // Only the first command run after OnBack, and only a StoryCommandLimeOn, receives the
        // back flag; the flag is cleared right after.
        if (m_isBack && m_currentCommand is StoryCommandLimeOn)
        {
            StoryCommandLimeOn com = (StoryCommandLimeOn)m_currentCommand;
            com.DoCommand(m_isBack);
        }
        else
        {
            m_currentCommand.DoCommand();
        }
        m_isBack = false;
        // The line advances after DoCommand returns, so the next doCommand reads the following
        // entry.
        m_scenarioLine++;
        m_debugCount = 0;
        m_proc.FuncUpdate = waitCommand;
    }

    /// <summary>
    /// コマンドの終了を待つ.
    /// </summary>
    private void waitCommand()
    {
        // Logs only on the first poll of each command, because doCommand resets the counter.
        if (m_debugCount == 0)
        {
            m_debugCount++;
            StoryEngine.Log("★コマンド終了待機中...");
        }
        var ret = this.m_currentCommand.Wait();
        // A nonzero result means the command is still running, so polling continues next frame.
        if (ret != 0)
        {
            return;
        }
        StoryEngine.Log("★コマンド終了 NoWaitがリターン");
        var isClaer = this.m_currentCommand.IsClearCommand();
        if (isClaer)
        {
            m_proc.FuncUpdate = EndScenario;
            return;
        }
        // m_historyFlag starts false and OnBack clears it, so the first completed command after a
        // back jump is not written to history.
        if (!m_historyFlag)
        {
            m_historyFlag = true;
            m_proc.FuncUpdate = doCommand;
            return;
        }
        if (this.m_currentCommand.IsHistory())
        {
            // Stores the finished command together with its voice for later back navigation.
            MonoSingleton<StoryEngine>.Instance.historyManager.saveHistory(this.m_currentCommand, this.m_currentCommand.GetVoice());

            StoryEngine.Log("★現在の状態を履歴に登録します.");
        }
        m_proc.FuncUpdate = doCommand;
    }
}
