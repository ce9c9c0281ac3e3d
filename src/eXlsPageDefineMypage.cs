/// <summary>
/// マイページのリソースタグ(ToStringで使う)
/// </summary>
public enum eXlsPageDefineMypage
{
	Mypage,
}
