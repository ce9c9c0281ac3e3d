/// <summary>
/// メンバー選択ダイアログ（アルバイト）: the member picker as the part-time job screen opens it.
/// </summary>
public class UIDialogSelectActorArbeit : UIDialogSelectActor
{
}
