// Stands in for Lobi (sign-in and chat; LobiCoreBridge, LobiCoreAPIBridge, LobiChatBridge): there is no Lobi service, so nobody is ever signed in and signup, profile updates and the chat do nothing.
namespace Kayac.Lobi.SDK
{
	public static class LobiCoreBridge
	{
		public static bool IsSignedIn() => false;
	}

	public static class LobiCoreAPIBridge
	{
		public static void SignupWithBaseName(string gameObjectName, string callbackMethodName, string baseName, string encryptedUserId, string iv) { }
		public static void UpdateUserName(string gameObjectName, string callbackMethodName, string name) { }
		public static void UpdateUserIcon(string gameObjectName, string callbackMethodName, string imagePath) { }
	}

	public static class LobiChatBridge
	{
		public enum GroupListType { Public }
		public static void SetFriendsList(string[] friends) { }
		public static void PresentGroupListWithGroupListType(GroupListType type) { }
	}
}
