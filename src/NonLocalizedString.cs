/// <summary>
/// Compile-time constants for outside endpoints and identifiers: one server base address per
/// environment constant, a log server, social, payment and commercial-law pages, a hash-parameter
/// reference, a storage scheme with one bucket folder per environment, a support mail address, and
/// ids and keys under GrowthPushManager and AppsFlyerManager. Every server address and bucket name
/// ends with a slash, so a path can be appended directly, and UrlStorage followed by a bucket name
/// forms a complete storage prefix. As const fields they are compiled into each caller, which must
/// be rebuilt after any change.
/// </summary>
public class NonLocalizedString
{
	public class URL
	{
		public const string ServerDev = "https://dev-api.stagegame.example/";

		public const string ServerTest = "https://tst-api.stagegame.example/";

		public const string ServerDebug = "https://dbg-api.stagegame.example/";

		public const string ServerStaging = "https://stg-api.stagegame.example/";

		public const string ServerFix = "https://fix-api.stagegame.example/";

		public const string ServerProduct = "https://api.stagegame.example/";

		public const string ServerAppleExam = "https://jdg-api.stagegame.example/";

		public const string ServerLog = "http://203.0.113.10/";

		public const string ServerDocer = "https://doc-api.stagegame.example/";

		public const string TwitterURL = "https://twitter.com/stagegame_official";

		public const string PaymentServiceUrl = "https://www.stagegame.example/";

		public const string SpecifiedCommercialTransactionsLawUrl = "https://www.stagegame.example/";

		public const string HashAlgorithm = "http://hashdocs.example/fnv/#FNV-param";

		public const string UrlStorage = "gs://";

		public const string Bucket_JDG = "stagegame-resource-jdg/";

		public const string Bucket_STG = "stagegame-resource-stg/";

		public const string Bucket_DBG = "stagegame-resource-dbg/";

		public const string Bucket_TST = "stagegame-resource-tst/";

		public const string Bucket_FIX = "stagegame-resource-fix/";
	}

	public class Path
	{
	}

	public class MailAdress
	{
		public const string MailAddress = "support@stagegame.example";
	}

	public class GrowthPushManager
	{
		public const string ApplicationId = "YOUR_GROWTHPUSH_APPLICATION_ID";

		public const string CredentialId = "YOUR_GROWTHPUSH_CREDENTIAL_ID";

		public const string SenderId = "YOUR_SENDER_ID";
	}

	public class AppsFlyerManager
	{
		public const string PackageName = "com.example.stagegame";

		public const string DevKey = "YOUR_APPSFLYER_DEV_KEY";

		public const string iosAppId = "YOUR_IOS_APP_ID";
	}
}
