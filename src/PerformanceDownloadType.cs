/// <summary>
/// 公演のダウンロードデータの配置先
/// </summary>
public enum PerformanceDownloadType
{
	/// <summary>
	/// None is 0, the default of any unset field of this type; the members after it count up from 1
	/// in declaration order.
	/// </summary>
	None,
	App,
	FluxSeqAll,
	FluxSeqList,
	FluxSoundFile,
	FluxVoiceFile,
	FluxMessageInfoFile,
	FluxMessageDataFile,
	FluxEmoIconFile,
	FluxShowLabelInfoFile,
	FluxShowLabelDataFile,
	FluxNarrationFile,
	Link_Obj,
	Link_SdChr,
	UIPanel_Main,
	UIPanel_Main_Narration,
	UIPanel_3D,
	UIPanel_RenderTex,
	All_CtrlScale,
}
