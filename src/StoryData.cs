/*
 * Builds one flat list of story rows from the master tables for cross and camp backstages, matched
 * by id against the player's rows. Each kind that has master rows adds a Title row, then one Item
 * row per master row in master order, then a Blank row. A kind whose table is null or empty adds
 * nothing, so the list is empty when both tables are. Init must run before OtherStoriesData is
 * read, and each call replaces the list.
 */
using System.Collections.Generic;
using Comm.Core.Api.GenericObjects.Master.MStoryCampBackstage;
using Comm.Core.Api.GenericObjects.Master.MStoryCrossBackstage;
using Comm.Core.Api.GenericObjects.User.UStoryCampBackstage;
using Comm.Core.Api.GenericObjects.User.UStoryCrossBackstage;

/// <summary>
/// ストーリー一覧のデータ。交流(クロス)と合宿の裏話を、種類ごとに見出し行・話・空白行の順で持つ
/// </summary>
public class StoryData
{
	/// <summary>0 is also the "all" value of the kind filter.</summary>
	public enum EnumCrossType
	{
		All,
		Cross,
		Camp,
	}

	/// <summary>StoryCtrlCross sorts by this within a kind: title, story, blank.</summary>
	public enum EnumLinkItemType
	{
		Title,
		Item,
		Blank,
		Dummy,
	}

	public class OtherStories
	{
		public EnumCrossType storyType;
		public EnumLinkItemType linkItemType;
		public int storyId;
		public int nameId;
		public int cardId1;
		/// <summary>Only a cross story has a second card.</summary>
		public int? cardId2;
		public string opDate;
		public bool openFlag;
		public bool readFlag;
		/// <summary>
		/// Set only for camp rows; cross rows keep false.
		/// </summary>
		public bool sampleFlag;
	}

	public List<OtherStories> OtherStoriesData;

	/// <summary>
	/// A camp story is open once the player has its row. A cross story's row also tells which of
	/// its two cards the player has got, and it opens with both.
	/// </summary>
	public void Init()
	{
		OtherStoriesData = new List<OtherStories>();

		MStoryCrossBackstageObject[] cross = SysMaster.Instance.m_story_cross_backstage;
		if( cross != null && cross.Length > 0 )
		{
			add( EnumCrossType.Cross, EnumLinkItemType.Title );
			for( int i = 0; i < cross.Length; i++ )
			{
				OtherStories story = add( EnumCrossType.Cross, EnumLinkItemType.Item );
				story.storyId = cross[ i ].cross_backstage_id;
				story.nameId = cross[ i ].cross_backstage_name_id;
				story.cardId1 = cross[ i ].cross_card_id1;
				story.cardId2 = cross[ i ].cross_card_id2;
				story.opDate = cross[ i ].op_date;
				// This is a linear search for each story, so the cost grows with master rows times
				// user rows; a null user table counts as no row.
				UStoryCrossBackstageObject user = find( SysUser.Instance.u_story_cross_backstage, story.storyId, u => u.cross_backstage_id );
				// For example, a user row with card1 flag True and card2 flag False leaves the
				// story closed, and with no user row it is closed and unread.
				story.openFlag = user != null && user.cross_card1_get_flag == (int)SysDef.TrueFalse.True && user.cross_card2_get_flag == (int)SysDef.TrueFalse.True;
				story.readFlag = user != null && user.read_flag == (int)SysDef.StoryReadFlag.Read;
			}
			add( EnumCrossType.Cross, EnumLinkItemType.Blank );
		}

		MStoryCampBackstageObject[] camp = SysMaster.Instance.m_story_camp_backstage;
		if( camp != null && camp.Length > 0 )
		{
			add( EnumCrossType.Camp, EnumLinkItemType.Title );
			for( int i = 0; i < camp.Length; i++ )
			{
				OtherStories story = add( EnumCrossType.Camp, EnumLinkItemType.Item );
				story.storyId = camp[ i ].camp_backstage_id;
				story.nameId = camp[ i ].camp_backstage_name_id;
				story.cardId1 = camp[ i ].card_id;
				story.opDate = camp[ i ].op_date;
				story.sampleFlag = camp[ i ].sample_flag == (int)SysDef.TrueFalse.True;
				UStoryCampBackstageObject user = find( SysUser.Instance.u_story_camp_backstage, story.storyId, u => u.camp_backstage_id );
				story.openFlag = user != null;
				story.readFlag = user != null && user.read_flag == (int)SysDef.StoryReadFlag.Read;
			}
			add( EnumCrossType.Camp, EnumLinkItemType.Blank );
		}
	}

	/// <summary>
	/// The row is appended before it is returned, so callers fill in the fields of a row already in
	/// the list.
	/// </summary>
	private OtherStories add( EnumCrossType storyType_, EnumLinkItemType linkItemType_ )
	{
		OtherStories story = new OtherStories();
		story.storyType = storyType_;
		story.linkItemType = linkItemType_;
		OtherStoriesData.Add( story );
		return story;
	}

	/// <summary>
	/// Returns the first element whose id matches, so later duplicates are ignored; it returns null
	/// for a null array or when nothing matches.
	/// </summary>
	private static T find<T>( T[] list_, int id_, System.Func<T, int> getId_ ) where T : class
	{
		if( list_ == null ) {
			return null;
		}
		for( int i = 0; i < list_.Length; i++ )
		{
			if( getId_( list_[ i ] ) == id_ ) {
				return list_[ i ];
			}
		}
		return null;
	}
}
