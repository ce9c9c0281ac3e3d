/// <summary>
/// 広場のダウンロードデータの配置先
/// </summary>
public enum OutingDownloadType
{
	/// <summary>
	/// No member sets a value, so these run from 0 to 6 in declaration order.
	/// </summary>
	UIPanel_Main,
	UIPanel_3D,
	UIPanel_Footer,
	SpotAll_Result,
	Link_Spot,
	Link_Obj,
	Link_SdChr,
}
