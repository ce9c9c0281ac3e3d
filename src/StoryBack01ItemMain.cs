/// <summary>
/// A backstage group row. It is laid out and filled as the side-story group row is (the same chara
/// buttons, the same panel textures), only a press opens the group's backstage list.
/// </summary>
public class StoryBack01ItemMain : StoryMini01ItemMain
{
	public void SetBackItem01( StorySelectMain.SetBack02Delegate setBack02_, int groupId_ )
	{
		SetMiniItem01( new StorySelectMain.SetMini02Delegate( setBack02_ ), groupId_ );
	}
}
