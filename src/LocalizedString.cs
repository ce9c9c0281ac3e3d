/// <summary>
/// Nested URL and MailAdress classes hold string constants for server environments, external pages,
/// storage buckets and a mail address. Because they are const, their values are copied into calling
/// code when it compiles, so any change needs the callers rebuilt.
/// </summary>
public class LocalizedString
{
	public class URL
	{
		public const string ServerDev = "";

		public const string ServerTest = "";

		public const string ServerDebug = "";

		public const string ServerStaging = "";

		public const string ServerFix = "";

		public const string ServerProduct = "";

		public const string ServerAppleExam = "";

		public const string ServerLog = "";

		public const string ServerDocker = "";

		public const string TwitterURL = "";

		public const string PaymentServiceUrl = "";

		public const string SpecifiedCommercialTransactionsLawUrl = "";

		public const string Bucket_JDG = "";

		public const string Bucket_STG = "";

		public const string Bucket_DBG = "";

		public const string Bucket_TST = "";

		public const string Bucket_FIX = "";
	}

	public class MailAdress
	{
		public const string MailAddress = "";
	}
}
