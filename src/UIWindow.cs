/// <summary>
/// ウィンドウ: the web view dialog kinds a banner opens.
/// </summary>
public static class UIWindow
{
	public static class Type
	{
		/// <summary>
		/// The service's notice page at the banner's own address.
		/// </summary>
		public const int SYSTEM = (int)AppWebViewManager.URLType.NewsService;
	}
}
