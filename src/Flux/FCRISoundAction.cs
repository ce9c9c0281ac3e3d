namespace Flux
{
	/// <summary>
	/// サウンドイベントの動作
	/// </summary>
	public enum FCRISoundAction
	{
		Play,
		Stop,
		ChangeVolume,
	}
}
