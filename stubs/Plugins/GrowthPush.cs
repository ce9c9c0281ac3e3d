// Stands in for GrowthPush and Growthbeat (push notifications, tags and events): there is no push service, so no device token comes, and tags and events go nowhere.
public class GrowthPush
{
	public enum Environment { Development, Production }

	static readonly GrowthPush s_instance = new GrowthPush();
	public static GrowthPush GetInstance() => s_instance;

	public void Initialize(string applicationId, string credentialId, Environment environment, bool adInfoEnabled) { }
	public void RequestDeviceToken(string senderId) { }
	public string GetDeviceToken() => null;
	public void SetTag(string name, string value = null) { }
	public void TrackEvent(string name, string value = null) { }
}

public class Growthbeat
{
	static readonly Growthbeat s_instance = new Growthbeat();
	public static Growthbeat GetInstance() => s_instance;
	public void SetLoggerSilent(bool silent) { }
}
