/*
 * Collects the story system's shared constants: script command identifiers, animation state names,
 * resource path pieces, sound category keys, and default sizes, colors and timings. It has no
 * instance state. The nested WaitType and AnimeCommand classes group related strings, so callers
 * write names such as StorySetting.AnimeCommand.Jump01.
 */
using UnityEngine;

public class StorySetting : MonoBehaviour
{
    public class WaitType
    {
        public const string Wait = "";
        public const string NoWait = "NoWait";
    }

    /// <summary>
    /// Pairs each jump command with its animation state by digit suffix: Jump01 goes with
    /// ChrAct_01, Jump02 with ChrAct_02 and Jump03 with ChrAct_03. Adding a jump needs both
    /// constants.
    /// </summary>
    public class AnimeCommand
    {
        public const string Jump01 = "Jump01";
        public const string Jump02 = "Jump02";
        public const string Jump03 = "Jump03";
        public const string Jump01_animeName = "ChrAct_01";
        public const string Jump02_animeName = "ChrAct_02";
        public const string Jump03_animeName = "ChrAct_03";
    }
    
    public const string kFukiPrefix = "Story_";
    /// <summary>
    /// The next-button and choice-panel names must match the animation state names exactly as
    /// spelled, including MassagePanel and Choies.
    /// </summary>
    public const string kAnimeBtnNextInName = "MassagePanel_BtnNext_In";
    public const string kAnimeBtnNextOnName = "MassagePanel_BtnNext_On";
    public const string kAnimeBtnNextOutName = "MassagePanel_BtnNext_Out";
    public const string kAnimeChoiesPanelIn = "ChoiesPanel_In";
    public const string kAnimeChoiesPanelOut = "ChoiesPanel_Out";
    public const string kStoryResourcesDataPath = "ScriptableObject/Story";
    public const string kStoryMasterBasicName = "Master_Basic";
    public const string kStoryBasicName = "_Basic";
    public const string kStoryScenarioName = "_Scenario";
    /// <summary>
    /// These are script command identifiers. Most commands that show something have a matching Off
    /// form, such as Title and TitleOff or Bg and BgOff, while Monologue and Choice close with
    /// MonologueEnd and ChoiceEnd.
    /// </summary>
    public const string IdTitle = "Title";
    public const string IdTitleOff = "TitleOff";
    public const string IdSubTitle = "SubTitle";
    public const string IdSubTitleOff = "SubTitleOff";
    public const string IdText = "Text";
    public const string IdSynchro = "Synchro";
    public const string IdMonologue = "Monologue";
    public const string IdMonologueEnd = "MonologueEnd";
    public const string IdCharacter = "Character";
    public const string IdCharacterOff = "CharacterOff";
    public const string IdFace = "Face";
    public const string IdFaceOff = "FaceOff";
    public const string IdBg = "Bg";
    public const string IdBgOff = "BgOff";
    public const string IdObj = "Obj";
    public const string IdObjOff = "ObjOff";
    public const string IdEmotion = "Emotion";
    public const string IdEmotionOff = "EmotionOff";
    public const string ArgsEmotionReverse = "Reverse";
    public const string ArgsEmotionRight = "Right";
    public const string IdFadeIn = "FadeIn";
    public const string IdFadeOut = "FadeOut";
    public const string IdAnime = "Anime";
    public const string IdAnimeOff = "AnimeOff";
    public const string IdSe = "Se";
    public const string IdSeOff = "SeOff";
    public const string IdSeAllOff = "SeAllOff";
    public const string IdBgm = "Bgm";
    public const string IdBgmOff = "BgmOff";
    public const string IdBlossom = "Blossom";
    public const string IdBlossomOff = "BlossomOff";
    public const string IdReflection = "Reflection";
    public const string IdReflectionOff = "ReflectionOff";
    public const string IdSpeedLine = "SpeedLine";
    public const string IdSpeedLineOff = "SpeedLineOff";
    public const string IdJump = "Jump";
    public const string IdChoice = "Choice";
    public const string IdChoiceEnd = "ChoiceEnd";
    public const string IdTween = "Tween";
    public const string IdWait = "Wait";
    public const string IdVibrate = "Vibrate";
    public const string IdStoryClear = "StoryClear";
    public const string IdStoryContinue = "StoryContinue";
    public const string IdStoryEnd = "StoryEnd";
    public const string IdScenarioLabel = "ScenarioLabel";
    public const string IdStill = "Still";
    public const string IdStillOff = "StillOff";
    public const string IdUi = "Ui";
    public const string IdUiOff = "UiOff";
    /// <summary>
    /// The Lime and Inste families each have a Start form, a base command, an On form and an End
    /// form, and Lime also has Read. EffInOut sits beside the separate EffIn and EffOut.
    /// </summary>
    public const string IdLimeStart = "LimeStart";
    public const string IdLime = "Lime";
    public const string IdLimeRead = "LimeRead";
    public const string IdLimeEnd = "LimeEnd";
    public const string IdLimeOn = "LimeOn";
    public const string IdEffInOut = "EffInOut";
    public const string IdEffIn = "EffIn";
    public const string IdEffOut = "EffOut";
    public const string IdInsteStart = "InsteStart";
    public const string IdInste = "Inste";
    public const string IdInsteOn = "InsteOn";
    public const string IdInsteEnd = "InsteEnd";
    /// <summary>
    /// Monologue text uses a default size four smaller than regular text: 24 against 28.
    /// </summary>
    public const int kDefaultFontSize = 28;
    public const int kDefaultMonologueFontSize = 24;
    public const float kDefaultFade = 0.5f;
    /// <summary>
    /// The color constants are six hex digits with no leading #. kDefaultTextColor instead wraps
    /// its digits in square brackets, the form NGUI labels read as an inline color tag.
    /// </summary>
    public const string kDefaultMaskColor = "000000";
    /// <summary>
    /// kReplacePlayerName is a placeholder token in full-width brackets, paired here with the
    /// default player name and its color.
    /// </summary>
    public const string kReplacePlayerName = "《User》";
    public const string kPlayerame = "ヒロイン";
    public const string kPlayerColor = "F9A1D0";
    public const string kPlayerDefaultColor = "000000";
    public const sbyte kNoWait = 0;
    public const sbyte kWait = 1;
    public const sbyte kHistory = 2;
    public const string kSoundVoice = "voice";
    public const string kSoundBgm = "bgm";
    public const string kSoundSe = "se";
    /// <summary>
    /// Text lines get a longer auto wait than the general value: 2 against 1.5.
    /// </summary>
    public const float kAutoWaitTime = 1.5f;
    public const float kAutoWaitTimeText = 2f;
    public const string kDefaultTextColor = "[323232]";
    public const int kSpringStrength = 8;
}
