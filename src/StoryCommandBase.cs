/*
 * Turns one scenario row into a command object and sets the contract every command follows.
 * StoryCreateCommand cleans up the row's command string in getKey and maps it through a switch to
 * a concrete command class. Unknown keys give null. Each command keeps its row and reaches the
 * shared StoryEngine and StoryDataLoader singletons. Subclasses reset their timers in DoCommand
 * and add frame time in Wait, so they expect DoCommand before repeated Wait calls.
 */
using System.Collections.Generic;

public class StoryCreateCommand {
    private static Dictionary<string, int> dvm;

    // 新しいコマンドを作ったら一覧を更新しておく
    public static StoryCommandBase CreateCommand(StoryScenarioData data) {
        // getKey can return the raw command text, so any string not listed here falls to default
        // and gives null; this includes rows starting with "//".
        switch (getKey(data)) {
            default:
                return null;
            case "Title":
                return new StoryCommandTitle(data);
            case "TitleOff":
                return new StoryCommandTitleOff(data);
            case "Bg":
                return new StoryCommandBg(data);
            case "BgOff":
                return new StoryCommandBgOff(data);
            case "Text":
                return new StoryCommandText(data);
            case "Synchro":
                return new StoryCommandSynchro(data);
            case "Character":
                return new StoryCommandCharacter(data);
            case "CharacterOff":
                return new StoryCommandCharacterOff(data);
            case "Face":
                return new StoryCommandFace(data);
            case "FaceOff":
                return new StoryCommandFaceOff(data);
            case "Obj":
                return new StoryCommandObj(data);
            case "ObjOff":
                return new StoryCommandObjOff(data);
            case "Emotion":
                return new StoryCommandEmotion(data);
            case "EmotionOff":
                return new StoryCommandEmotionOff(data);
            case "Monologue":
                return new StoryCommandMonologue(data);
            case "MonologueEnd":
                return new StoryCommandMonologueEnd(data);
            case "FadeIn":
                return new StoryCommandFadeIn(data);
            case "FadeOut":
                return new StoryCommandFadeOut(data);
            case "Ui":
                return new StoryCommandUi(data);
            case "UiOff":
                return new StoryCommandUiOff(data);
            case "Anime":
                return new StoryCommandAnime(data);
            case "AnimeOff":
                return new StoryCommandAnimeOff(data);
            case "Blossom":
                return new StoryCommandBlossom(data);
            case "BlossomOff":
                return new StoryCommandBlossomOff(data);
            case "Reflection":
                return new StoryCommandReflection(data);
            case "ReflectionOff":
                return new StoryCommandReflectionOff(data);
            case "SpeedLine":
                return new StoryCommandSpeedLine(data);
            case "SpeedLineOff":
                return new StoryCommandSpeedLineOff(data);
			case "Vibrate":
				return new StoryCommandVibrate(data);
			case "Wait":
                return new StoryCommandWait(data);
			case "Tween":
				return new StoryCommandTween (data);
            case "Jump":
                return new StoryCommandJump(data);
            case "Choice":
                return new StoryCommandChoice(data);
            case "ChoiceEnd":
                return new StorycommandChoiceEnd(data);
            case "ScenarioLabel":
                return new StoryCommandScenarioLabel(data);
            case "StoryClear":
                return new StoryCommandStoryClear(data);
            case "StoryContinue":
                return new StoryCommandStoryContinue(data);
            case "StoryEnd":
                return new StoryCommandStoryEnd(data);
            case "Se":
                return new StoryCommandSe(data);
            case "SeOff":
                return new StoryCommandSeOff(data);
            case "SeAllOff":
                return new StoryCommandSeAllOff(data);
            case "Bgm":
                return new StoryCommandBgm(data);
            case "BgmOff":
                return new StoryCommandBgmOff(data);
            case "Still":
                return new StoryCommandStill(data);
            case "StillOff":
                return new StoryCommandStillOff(data);
            case "LimeStart":
                return new StoryCommandLimeStart(data);
            case "Lime":
                return new StoryCommandLime(data);
            case "LimeRead":
                return new StoryCommandLimeRead(data);
            case "LimeEnd":
                return new StoryCommandLimeEnd(data);
            case "LimeOn":
                return new StoryCommandLimeOn(data);
            case "EffInOut":
                return new StoryCommandEffInOut(data);
            case "EffIn":
                return new StoryCommandEffIn(data);
            case "EffOut":
                return new StoryCommandEffOut(data);
            case "InsteStart":
                return new StoryCommandInsteStart(data);
            case "Inste":
                return new StoryCommandInste(data);
            case "InsteOn":
                return new StoryCommandInsteOn(data);
            case "InsteEnd":
                return new StoryCommandInsteEnd(data);
        }
    }

    /// <summary>
    /// An empty command is worked out from the row: a non-empty mArg1 makes it "Character",
    /// otherwise non-empty mText makes it "Text", and a row with neither returns the empty key. For
    /// example, a row with no command, mArg1 "A" and some text becomes "Character", because mArg1
    /// is checked first.
    /// </summary>
    private static string getKey(StoryScenarioData data) {
        var key = data.mCommand;
        if (key == string.Empty) {
            var ch = !string.IsNullOrEmpty(data.mArg1);
            if (ch) {
                return "Character";
            } else if (data.mText.Length > 0) {
                return "Text";
            }
        } else {
            // Any command of two or more characters that starts with '*' is a label row, so
            // "*start" gives "ScenarioLabel"; a lone "*" is returned unchanged.
            if (key.Length >= 2 && key[0] == '*') {
                return "ScenarioLabel";
            } else if (key.Length >= 2 && key.Substring(0, 2) == "//") {
                return key;
            }
        }
        return key;
    }
}

/// <summary>
/// A command object wraps exactly one scenario row, which is passed in at construction and exposed
/// read-only through GetScenarioData.
/// </summary>
public abstract class StoryCommandBase {

    #region Property
    protected StoryScenarioData m_dataScenario;
    #endregion

    #region Static
    /// <summary>
    /// Each command captures the singleton instances when it is built, instead of looking them up
    /// on each call.
    /// </summary>
    protected StoryEngine m_engine = MonoSingleton<StoryEngine>.Instance;
    protected StoryDataLoader m_dataLoader = MonoSingleton<StoryDataLoader>.Instance;
    #endregion

    #region Constractor
    public StoryCommandBase(StoryScenarioData data) {
        m_dataScenario = data;
    }
    #endregion

    #region Accessor
    public StoryScenarioData GetScenarioData {
        get { return m_dataScenario; }
    }
    #endregion

    #region virtual Method
    /// <summary>
    /// Subclasses here use 0 from Wait to mean finished and 1 to keep waiting; the text commands
    /// also pass 2 through from the text manager.
    /// </summary>
    public virtual sbyte Wait() {
		return 0;
    }

    /// <summary>
    /// Null, false and an empty string are the defaults for rows that have no label, no history
    /// entry and no voice.
    /// </summary>
    public virtual string GetScenarioLabel() {
		return null;
    }
	
	public virtual bool IsHistory() {
		return false;
	}

	public virtual string GetVoice() {
		return string.Empty;
	}
    #endregion

    #region abstract Method
    public abstract void DoCommand();
    #endregion

    #region Function
    /// <summary>
    /// Checked by runtime type, so subclasses of these three command classes count too.
    /// </summary>
    public bool IsClearCommand() {
        var _flag = this is StoryCommandStoryClear || this is StoryCommandStoryContinue || this is StoryCommandStoryEnd;
        return _flag;
    }
    #endregion
}
