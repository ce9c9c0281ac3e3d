/// <summary>
/// Story kinds as AppSceneStoryMain.storyType carries them (AppSceneStory.StoryType numbers them
/// the same way). Friend and over-connect stories have no StoryType here; their numbers only have
/// to differ from the others.
/// </summary>
public static class BannzaiaAPI
{
	public const int STORIES_TYPE_MAIN = 1;
	public const int STORIES_TYPE_BACKSTAGE = 2;
	public const int STORIES_TYPE_EVENT = 3;
	public const int STORIES_TYPE_CROSSBACKSTAGE = 5;
	public const int STORIES_TYPE_CAMPBACKSTAGE = 6;
	public const int STORIES_TYPE_FRIEND = 8;
	public const int STORIES_TYPE_OVERCONNECT = 9;
}
