/*
 * Carries a crash log as a single string.
 */
namespace Comm.Core.Api.Report.Crashreport.Request
{
	public class Main			// クラッシュレポートAPI
	{
		//	クラッシュログ
		public string report { set; get; }
	}
}
