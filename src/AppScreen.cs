/*
 * Maps the app's screens to their areas, header kinds and scenes. Each screen id keeps its area id
 * in its low 10 bits. ScreenIds and SceneHeaders are indexed by ScreenType value, and AreaIds by
 * AreaType value, so an enum member, its id and its header sit at the same position. GetArea masks
 * an id and searches AreaIds, GetScreen searches ScreenIds for an exact id, and GetHeader goes
 * from id to screen to table slot. GetScene resolves the area first, then picks a scene for the
 * screen within that area, and lookups that find nothing report through App.Assert before
 * returning a fallback value.
 */
using System;

/// <summary>
/// Holds only static tables and pure lookups, so no call changes any state. The tables are built
/// once when the type initializes and exposed only through read-only wrappers.
/// </summary>
public static class AppScreen
{
	/// <summary>
	/// A member's value is the index of its id in AreaIds, so None pairs with 1 and Menu with 13.
	/// Reordering or inserting a member without the same change to AreaIds shifts every area
	/// GetArea returns.
	/// </summary>
	public enum AreaType
	{
		None,
		Free,
		DownloadShort,
		DownloadLong,
		Title,
		Mypage,
		Story,
		Acting,
		Member,
		Scout,
		Friend,
		Arbeit,
		Menu,
	}

	/// <summary>
	/// Members are positions in ScreenIds and SceneHeaders, and the lookups cast between this enum
	/// and those indexes. For example, Mypage_Top has value 14, which selects ScreenIds[14] = 1030
	/// and SceneHeaders[14] = Mypage. A new member needs an entry at the same position in both
	/// tables.
	/// </summary>
	public enum ScreenType
	{
		None_Top,
		None_Debug,
		Free,
		DownloadShort_Top,
		DownloadShort_Wait,
		DownloadLong,
		Title_Top,
		Title_Migration,
		Title_CacheClear,
		Title_Twitter,
		Title_Support,
		Title_Movie_Top,
		Title_Movie_Game,
		Title_LoginBonus,
		Mypage_Top,
		Mypage_Friend_List,
		Mypage_Friend_Search,
		Mypage_Friend_Request,
		Mypage_Friend_Approval,
		Mypage_Friend_Chat,
		Mypage_Mission_Daily,
		Mypage_Mission_Weekly,
		Mypage_Mission_Event,
		Mypage_Mission_Rookie,
		Mypage_Pressent_List,
		Mypage_Pressent_History,
		Mypage_EventTop,
		Mypage_EventTopCamp,
		Mypage_EventRanking,
		Mypage_EventGacha,
		Mypage_EventVoteChrSelect,
		Mypage_EventVoteChrMain,
		Story_Main_Top,
		Story_Main_Story,
		Story_BackStage_Top,
		Story_BackStage_Story,
		Story_Mini_Top,
		Story_Mini_Story,
		Story_CrossBackStage,
		Story_Event_Top,
		Story_Event_Story,
		Story_Game,
		Story_Game_Load,
		Story_Movie_Top,
		Story_Movie_Game,
		Story_Staffroll,
		Acting_Main,
		Acting_Week,
		Acting_Event,
		Acting_Digest_Top,
		Acting_Digest_Game,
		Acting_Etude_Game,
		Acting_Outing_Game,
		Acting_Lesson_Top,
		Acting_Lesson_Game,
		Acting_Lesson_Story,
		Acting_Performance_Top,
		Acting_Performance_Game,
		Acting_OutingMap,
		Member_Top,
		Member_Unit_Lesson,
		Member_Unit_Digest,
		Member_Unit_Battle,
		Member_Unit_Fan,
		Member_Practice,
		Member_Evolution,
		Member_Training,
		Member_Leave,
		Member_MemberList,
		Member_Viewer,
		Member_Game,
		Member_Storage,
		Scout_StartDash,
		Scout_Premium,
		Scout_Event,
		Scout_Friend,
		Scout_Continuity,
		Scout_Choice,
		Scout_Revival,
		Scout_Game,
		Scout_Top,
		Arbeit_Top,
		Arbeit_Game,
		Menu_Top,
		Menu_Shop_Top,
		Menu_Shop_Buy,
		Menu_Shop_RecoveryLP,
		Menu_Shop_RecoverySP,
		Menu_Shop_Limit,
		Menu_Shop_Payment_Get,
		Menu_Shop_Payment_Use,
		Menu_Profile_User,
		Menu_Profile_State,
		Menu_Item_Param,
		Menu_Item_Consume,
		Menu_Item_Training,
		Menu_Item_Other,
		Menu_Degree,
		Menu_MemberAlbum,
		Menu_IllustAlbum,
		Menu_Jukebox,
		Menu_Support_Top,
		Menu_Support_ReadMe,
		Menu_Support_Policy,
		Menu_Support_Demand,
		Menu_Support_Contact,
		Menu_Option_Sound,
		Menu_Option_Environment,
		Menu_Option_Other,
		Menu_Help,
		Menu_Migration_Backup,
		Menu_Migration_Code,
		Menu_CacheClear,
		Menu_Title,
		Menu_Movie_Top,
		Menu_Movie_Game,
		Menu_Exchange,
		Menu_Voice_Chara,
		Menu_Voice_Voice,
	}

	/// <summary>
	/// Used only as the element type of SceneHeaders. Values are returned as they are, and no
	/// arithmetic or flag test is done on them here.
	/// </summary>
	public enum HeaderType
	{
		None,
		Mypage,
		Footer,
		Jewel,
		Ticket_Tension,
		Jewel_Tension,
		Coin,
	}

	/// <summary>
	/// Area ids run from 1 to 13 in AreaType order, and none is 0. A screen id whose low 10 bits
	/// are zero therefore names no area and takes the assert path in GetArea.
	/// </summary>
	public const ulong AreaId_None = 1uL;

	public const ulong AreaId_Free = 2uL;

	public const ulong AreaId_DownloadShort = 3uL;

	public const ulong AreaId_DownloadLong = 4uL;

	public const ulong AreaId_Title = 5uL;

	public const ulong AreaId_Mypage = 6uL;

	public const ulong AreaId_Story = 7uL;

	public const ulong AreaId_Acting = 8uL;

	public const ulong AreaId_Member = 9uL;

	public const ulong AreaId_Scout = 10uL;

	public const ulong AreaId_Friend = 11uL;

	public const ulong AreaId_Arbeit = 12uL;

	public const ulong AreaId_Menu = 13uL;

	/// <summary>
	/// Screen ids keep the area id in the low 10 bits, the 0x3FF mask in GetArea. 1025 is 1024 + 1
	/// and 2049 is 2 × 1024 + 1, so both None screens fall in area 1. GetArea ignores the bits
	/// above the tenth, which set screens of one area apart.
	/// </summary>
	public const ulong ScreenId_None_Top = 1025uL;

	public const ulong ScreenId_None_Debug = 2049uL;

	/// <summary>
	/// Free and DownloadLong set no bits above the area id, so their screen ids equal their area
	/// ids, 2 and 4.
	/// </summary>
	public const ulong ScreenId_Free = 2uL;

	public const ulong ScreenId_DownloadShort_Top = 1027uL;

	public const ulong ScreenId_DownloadShort_Wait = 2051uL;

	public const ulong ScreenId_DownloadLong = 4uL;

	public const ulong ScreenId_Title_Top = 1029uL;

	/// <summary>
	/// 11269 is 11 × 1024 + 5, so the mask leaves 5, the Title area, the same as Title_Top's 1029 =
	/// 1024 + 5.
	/// </summary>
	public const ulong ScreenId_Title_Migration = 11269uL;

	public const ulong ScreenId_Title_CacheClear = 12293uL;

	public const ulong ScreenId_Title_Twitter = 13317uL;

	public const ulong ScreenId_Title_Support = 14341uL;

	/// <summary>
	/// Larger ids mask the same way: 1063941 is 1039 × 1024 + 5, so this screen also lands in the
	/// Title area.
	/// </summary>
	public const ulong ScreenId_Title_Movie_Top = 1063941uL;

	public const ulong ScreenId_Title_Movie_Game = 11549701uL;

	public const ulong ScreenId_Title_LoginBonus = 21509uL;

	public const ulong ScreenId_Mypage_Top = 1030uL;

	public const ulong ScreenId_Mypage_Friend_List = 1059846uL;

	public const ulong ScreenId_Mypage_Friend_Search = 2108422uL;

	public const ulong ScreenId_Mypage_Friend_Request = 3156998uL;

	public const ulong ScreenId_Mypage_Friend_Approval = 4205574uL;

	public const ulong ScreenId_Mypage_Friend_Chat = 5254150uL;

	public const ulong ScreenId_Mypage_Mission_Daily = 1070086uL;

	public const ulong ScreenId_Mypage_Mission_Weekly = 2118662uL;

	public const ulong ScreenId_Mypage_Mission_Event = 3167238uL;

	public const ulong ScreenId_Mypage_Mission_Rookie = 4215814uL;

	public const ulong ScreenId_Mypage_Pressent_List = 1080326uL;

	public const ulong ScreenId_Mypage_Pressent_History = 2128902uL;

	public const ulong ScreenId_Mypage_EventTop = 41990uL;

	public const ulong ScreenId_Mypage_EventTopCamp = 93190uL;

	public const ulong ScreenId_Mypage_EventRanking = 52230uL;

	public const ulong ScreenId_Mypage_EventGacha = 62470uL;

	public const ulong ScreenId_Mypage_EventVoteChrSelect = 72710uL;

	public const ulong ScreenId_Mypage_EventVoteChrMain = 82950uL;

	public const ulong ScreenId_Story_Main_Top = 1049607uL;

	public const ulong ScreenId_Story_Main_Story = 2098183uL;

	public const ulong ScreenId_Story_BackStage_Top = 1050631uL;

	public const ulong ScreenId_Story_BackStage_Story = 2099207uL;

	public const ulong ScreenId_Story_Mini_Top = 1051655uL;

	public const ulong ScreenId_Story_Mini_Story = 2100231uL;

	public const ulong ScreenId_Story_CrossBackStage = 4103uL;

	public const ulong ScreenId_Story_Event_Top = 1053703uL;

	public const ulong ScreenId_Story_Event_Story = 2102279uL;

	public const ulong ScreenId_Story_Game = 11271uL;

	public const ulong ScreenId_Story_Game_Load = 1059847uL;

	public const ulong ScreenId_Story_Movie_Top = 1070087uL;

	public const ulong ScreenId_Story_Movie_Game = 11555847uL;

	public const ulong ScreenId_Story_Staffroll = 31751uL;

	public const ulong ScreenId_Acting_Main = 1032uL;

	public const ulong ScreenId_Acting_Week = 2056uL;

	public const ulong ScreenId_Acting_Event = 3080uL;

	public const ulong ScreenId_Acting_Digest_Top = 1059848uL;

	public const ulong ScreenId_Acting_Digest_Game = 11545608uL;

	public const ulong ScreenId_Acting_Etude_Game = 1060872uL;

	public const ulong ScreenId_Acting_Outing_Game = 1061896uL;

	public const ulong ScreenId_Acting_Lesson_Top = 1070088uL;

	public const ulong ScreenId_Acting_Lesson_Game = 11555848uL;

	public const ulong ScreenId_Acting_Lesson_Story = 22041608uL;

	public const ulong ScreenId_Acting_Performance_Top = 1080328uL;

	public const ulong ScreenId_Acting_Performance_Game = 11566088uL;

	public const ulong ScreenId_Acting_OutingMap = 41992uL;

	public const ulong ScreenId_Member_Top = 1033uL;

	public const ulong ScreenId_Member_Unit_Lesson = 1059849uL;

	public const ulong ScreenId_Member_Unit_Digest = 11545609uL;

	public const ulong ScreenId_Member_Unit_Battle = 22031369uL;

	public const ulong ScreenId_Member_Unit_Fan = 32517129uL;

	public const ulong ScreenId_Member_Practice = 21513uL;

	public const ulong ScreenId_Member_Evolution = 31753uL;

	public const ulong ScreenId_Member_Training = 41993uL;

	public const ulong ScreenId_Member_Leave = 52233uL;

	public const ulong ScreenId_Member_MemberList = 62473uL;

	public const ulong ScreenId_Member_Viewer = 72713uL;

	public const ulong ScreenId_Member_Game = 82953uL;

	public const ulong ScreenId_Member_Storage = 93193uL;

	public const ulong ScreenId_Scout_StartDash = 1034uL;

	public const ulong ScreenId_Scout_Premium = 2058uL;

	public const ulong ScreenId_Scout_Event = 3082uL;

	public const ulong ScreenId_Scout_Friend = 4106uL;

	public const ulong ScreenId_Scout_Continuity = 5130uL;

	public const ulong ScreenId_Scout_Choice = 6154uL;

	public const ulong ScreenId_Scout_Revival = 7178uL;

	public const ulong ScreenId_Scout_Game = 11274uL;

	public const ulong ScreenId_Scout_Top = 21514uL;

	public const ulong ScreenId_Arbeit_Top = 1036uL;

	public const ulong ScreenId_Arbeit_Game = 11276uL;

	public const ulong ScreenId_Menu_Top = 1037uL;

	public const ulong ScreenId_Menu_Shop_Top = 1059853uL;

	public const ulong ScreenId_Menu_Shop_Buy = 2108429uL;

	public const ulong ScreenId_Menu_Shop_RecoveryLP = 3157005uL;

	public const ulong ScreenId_Menu_Shop_RecoverySP = 4205581uL;

	public const ulong ScreenId_Menu_Shop_Limit = 5254157uL;

	public const ulong ScreenId_Menu_Shop_Payment_Get = 1085287437uL;

	/// <summary>
	/// 2159029261 is above int.MaxValue (2147483647), so this id does not fit in int. Its low 10
	/// bits are 13, the Menu area.
	/// </summary>
	public const ulong ScreenId_Menu_Shop_Payment_Use = 2159029261uL;

	public const ulong ScreenId_Menu_Profile_User = 1070093uL;

	public const ulong ScreenId_Menu_Profile_State = 2118669uL;

	public const ulong ScreenId_Menu_Item_Param = 1080333uL;

	public const ulong ScreenId_Menu_Item_Consume = 2128909uL;

	public const ulong ScreenId_Menu_Item_Training = 3177485uL;

	public const ulong ScreenId_Menu_Item_Other = 4226061uL;

	public const ulong ScreenId_Menu_Degree = 41997uL;

	public const ulong ScreenId_Menu_MemberAlbum = 52237uL;

	public const ulong ScreenId_Menu_IllustAlbum = 62477uL;

	public const ulong ScreenId_Menu_Jukebox = 72717uL;

	public const ulong ScreenId_Menu_Support_Top = 1131533uL;

	public const ulong ScreenId_Menu_Support_ReadMe = 2180109uL;

	public const ulong ScreenId_Menu_Support_Policy = 3228685uL;

	public const ulong ScreenId_Menu_Support_Demand = 4277261uL;

	public const ulong ScreenId_Menu_Support_Contact = 5325837uL;

	public const ulong ScreenId_Menu_Option_Sound = 1141773uL;

	public const ulong ScreenId_Menu_Option_Environment = 11627533uL;

	public const ulong ScreenId_Menu_Option_Other = 22113293uL;

	public const ulong ScreenId_Menu_Help = 103437uL;

	public const ulong ScreenId_Menu_Migration_Backup = 1162253uL;

	public const ulong ScreenId_Menu_Migration_Code = 2210829uL;

	public const ulong ScreenId_Menu_CacheClear = 123917uL;

	public const ulong ScreenId_Menu_Title = 134157uL;

	public const ulong ScreenId_Menu_Movie_Top = 1192973uL;

	public const ulong ScreenId_Menu_Movie_Game = 11678733uL;

	public const ulong ScreenId_Menu_Exchange = 154637uL;

	public const ulong ScreenId_Menu_Voice_Chara = 1213453uL;

	public const ulong ScreenId_Menu_Voice_Voice = 11699213uL;

	/// <summary>
	/// Indexed by AreaType value: GetArea returns the member whose value is the index where the
	/// masked id is found. Entry i is i + 1 here, but the lookup searches rather than subtracting,
	/// so it relies only on each entry being unique and in AreaType order.
	/// </summary>
	public static readonly System.Collections.ObjectModel.ReadOnlyCollection<ulong> AreaIds = System.Array.AsReadOnly(new ulong[]
	{
		1uL,
		2uL,
		3uL,
		4uL,
		5uL,
		6uL,
		7uL,
		8uL,
		9uL,
		10uL,
		11uL,
		12uL,
		13uL
	});

	/// <summary>
	/// Entry i is the id of the screen whose ScreenType value is i, in the same order as the
	/// ScreenId_ constants. GetArea(ScreenType) indexes it directly and GetScreen searches it. Its
	/// 119 entries must keep pace with the ScreenType members, or the last members index past the
	/// end.
	/// </summary>
	public static readonly System.Collections.ObjectModel.ReadOnlyCollection<ulong> ScreenIds = System.Array.AsReadOnly(new ulong[]
	{
		1025uL,
		2049uL,
		2uL,
		1027uL,
		2051uL,
		4uL,
		1029uL,
		11269uL,
		12293uL,
		13317uL,
		14341uL,
		1063941uL,
		11549701uL,
		21509uL,
		1030uL,
		1059846uL,
		2108422uL,
		3156998uL,
		4205574uL,
		5254150uL,
		1070086uL,
		2118662uL,
		3167238uL,
		4215814uL,
		1080326uL,
		2128902uL,
		41990uL,
		93190uL,
		52230uL,
		62470uL,
		72710uL,
		82950uL,
		1049607uL,
		2098183uL,
		1050631uL,
		2099207uL,
		1051655uL,
		2100231uL,
		4103uL,
		1053703uL,
		2102279uL,
		11271uL,
		1059847uL,
		1070087uL,
		11555847uL,
		31751uL,
		1032uL,
		2056uL,
		3080uL,
		1059848uL,
		11545608uL,
		1060872uL,
		1061896uL,
		1070088uL,
		11555848uL,
		22041608uL,
		1080328uL,
		11566088uL,
		41992uL,
		1033uL,
		1059849uL,
		11545609uL,
		22031369uL,
		32517129uL,
		21513uL,
		31753uL,
		41993uL,
		52233uL,
		62473uL,
		72713uL,
		82953uL,
		93193uL,
		1034uL,
		2058uL,
		3082uL,
		4106uL,
		5130uL,
		6154uL,
		7178uL,
		11274uL,
		21514uL,
		1036uL,
		11276uL,
		1037uL,
		1059853uL,
		2108429uL,
		3157005uL,
		4205581uL,
		5254157uL,
		1085287437uL,
		2159029261uL,
		1070093uL,
		2118669uL,
		1080333uL,
		2128909uL,
		3177485uL,
		4226061uL,
		41997uL,
		52237uL,
		62477uL,
		72717uL,
		1131533uL,
		2180109uL,
		3228685uL,
		4277261uL,
		5325837uL,
		1141773uL,
		11627533uL,
		22113293uL,
		103437uL,
		1162253uL,
		2210829uL,
		123917uL,
		134157uL,
		1192973uL,
		11678733uL,
		154637uL,
		1213453uL,
		11699213uL
	});

	/// <summary>
	/// Also one entry per ScreenType value, read only by GetHeader(ScreenType). Entry 14
	/// (Mypage_Top) is Mypage, and entry 27 (Mypage_EventTopCamp) is Jewel. Adding a screen without
	/// adding its header here shifts every later screen onto its neighbour's header.
	/// </summary>
	public static readonly System.Collections.ObjectModel.ReadOnlyCollection<HeaderType> SceneHeaders = System.Array.AsReadOnly(new HeaderType[]
	{
		HeaderType.None,
		HeaderType.None,
		HeaderType.None,
		HeaderType.None,
		HeaderType.None,
		HeaderType.None,
		HeaderType.None,
		HeaderType.None,
		HeaderType.None,
		HeaderType.None,
		HeaderType.None,
		HeaderType.None,
		HeaderType.None,
		HeaderType.None,
		HeaderType.Mypage,
		HeaderType.Footer,
		HeaderType.Footer,
		HeaderType.Footer,
		HeaderType.Footer,
		HeaderType.Footer,
		HeaderType.Footer,
		HeaderType.Footer,
		HeaderType.Footer,
		HeaderType.Footer,
		HeaderType.Footer,
		HeaderType.Footer,
		HeaderType.Mypage,
		HeaderType.Jewel,
		HeaderType.Footer,
		HeaderType.Footer,
		HeaderType.Footer,
		HeaderType.Footer,
		HeaderType.Footer,
		HeaderType.Footer,
		HeaderType.Footer,
		HeaderType.Footer,
		HeaderType.Footer,
		HeaderType.Footer,
		HeaderType.Footer,
		HeaderType.Footer,
		HeaderType.Footer,
		HeaderType.None,
		HeaderType.None,
		HeaderType.None,
		HeaderType.None,
		HeaderType.None,
		HeaderType.Ticket_Tension,
		HeaderType.Ticket_Tension,
		HeaderType.Ticket_Tension,
		HeaderType.Jewel,
		HeaderType.None,
		HeaderType.None,
		HeaderType.None,
		HeaderType.Jewel_Tension,
		HeaderType.None,
		HeaderType.None,
		HeaderType.Footer,
		HeaderType.None,
		HeaderType.Jewel_Tension,
		HeaderType.Coin,
		HeaderType.Footer,
		HeaderType.Footer,
		HeaderType.Footer,
		HeaderType.Footer,
		HeaderType.Footer,
		HeaderType.Footer,
		HeaderType.Footer,
		HeaderType.Footer,
		HeaderType.Footer,
		HeaderType.None,
		HeaderType.None,
		HeaderType.Footer,
		HeaderType.Footer,
		HeaderType.Footer,
		HeaderType.Footer,
		HeaderType.Footer,
		HeaderType.Footer,
		HeaderType.Footer,
		HeaderType.Footer,
		HeaderType.None,
		HeaderType.Footer,
		HeaderType.Footer,
		HeaderType.None,
		HeaderType.Jewel,
		HeaderType.Jewel,
		HeaderType.Jewel,
		HeaderType.Jewel,
		HeaderType.Jewel,
		HeaderType.Jewel,
		HeaderType.Jewel,
		HeaderType.Jewel,
		HeaderType.Jewel,
		HeaderType.Jewel,
		HeaderType.Jewel,
		HeaderType.Jewel,
		HeaderType.Jewel,
		HeaderType.Jewel,
		HeaderType.Footer,
		HeaderType.Footer,
		HeaderType.Footer,
		HeaderType.Footer,
		HeaderType.Jewel,
		HeaderType.Jewel,
		HeaderType.Jewel,
		HeaderType.Jewel,
		HeaderType.Jewel,
		HeaderType.Jewel,
		HeaderType.Jewel,
		HeaderType.Jewel,
		HeaderType.Jewel,
		HeaderType.Footer,
		HeaderType.Footer,
		HeaderType.Jewel,
		HeaderType.Footer,
		HeaderType.Footer,
		HeaderType.None,
		HeaderType.Footer,
		HeaderType.Footer,
		HeaderType.Footer
	});

	/// <summary>
	/// Resolves only the area part of an id. Any value with valid low bits gets an area, even if it
	/// is not one of the listed screen ids.
	/// </summary>
	public static AreaType GetArea(ulong screenId)
	{
		// For example, 11269 & 0x3FF = 5, found at index 4 of AreaIds, so the result is
		// AreaType.Title.
		ulong areaId = screenId & 0x3FF;
		// Linear search over 13 entries, where the first match wins. The count is read once before
		// the loop.
		for (int count = AreaIds.Count, i = 0; i < count; i++)
		{
			if (AreaIds[i] == areaId)
			{
				// Enum.ToObject turns the found index into the AreaType member with that value.
				// AreaType uses default consecutive values from 0, so the index and the value
				// coincide.
				return (AreaType)Enum.ToObject(typeof(AreaType), i);
			}
		}
		// Reached when the low bits are 0 or 14 to 1023. App.Assert gets the whole id in its
		// message, and if execution continues the method returns Free.
		App.Assert(condition: false, "GetArea Error:" + screenId);
		return AreaType.Free;
	}

	/// <summary>
	/// Goes from enum to id through ScreenIds, then masks as above. An enum value outside 0 to 118
	/// makes the indexer throw before any assert is reached.
	/// </summary>
	public static AreaType GetArea(ScreenType screen)
	{
		ulong screenId = ScreenIds[(int)screen];
		return GetArea(screenId);
	}

	/// <summary>
	/// Matches the full id, unlike GetArea. For example, 15365 (15 × 1024 + 5) masks to the Title
	/// area, yet it equals no entry and so reaches the assert.
	/// </summary>
	public static ScreenType GetScreen(ulong screenId)
	{
		// Linear search over all 119 ids; a shared id would always resolve to the earlier
		// position.
		for (int count = ScreenIds.Count, i = 0; i < count; i++)
		{
			if (ScreenIds[i] == screenId)
			{
				// The index found is the ScreenType value, the same alignment that
				// GetArea(ScreenType) and GetHeader(ScreenType) use in reverse.
				return (ScreenType)Enum.ToObject(typeof(ScreenType), i);
			}
		}
		// An unknown id yields Free (value 2) once past the assert. Through GetHeader that becomes
		// SceneHeaders[2], which is None.
		App.Assert(condition: false, "GetScreen Error:" + screenId);
		return ScreenType.Free;
	}

	/// <summary>
	/// Two steps: an exact id lookup through GetScreen, then the table read. An id not in ScreenIds
	/// therefore yields the header of the Free fallback, not an error value.
	/// </summary>
	public static HeaderType GetHeader(ulong screenId)
	{
		return GetHeader(GetScreen(screenId));
	}

	/// <summary>
	/// Direct index with no range check, so this relies on the table having one entry per
	/// ScreenType member.
	/// </summary>
	public static HeaderType GetHeader(ScreenType screen)
	{
		return SceneHeaders[(int)screen];
	}

	/// <summary>
	/// Picks the scene in two levels. GetArea, applied to the screen's id, decides which inner
	/// switch is consulted, and the screen then chooses the scene. A screen is matched only by the
	/// case list of the area its id's low bits name; listing it under another area's switch has no
	/// effect.
	/// </summary>
	public static AppSceneType.SceneType GetScene(ScreenType screen)
	{
		AreaType area = GetArea(screen);
		// Stays None on every path that only asserts, so callers receive SceneType.None for
		// unmapped screens once past the assert.
		AppSceneType.SceneType result = AppSceneType.SceneType.None;
		switch (area)
		{
		// None_Top and None_Debug are in this area and get no scene.
		case AreaType.None:
			App.Assert(condition: false, "GetScene None:" + screen);
			break;
		case AreaType.DownloadShort:
			switch (screen)
			{
			case ScreenType.DownloadShort_Top:
				result = AppSceneType.SceneType.DownloadShortTop;
				break;
			case ScreenType.DownloadShort_Wait:
				result = AppSceneType.SceneType.DownloadShortWait;
				break;
			default:
				App.Assert(condition: false, "GetScene None:" + screen);
				break;
			}
			break;
		// Every screen whose id masks to area 4 maps to DownloadLong, with no check of the screen
		// itself.
		case AreaType.DownloadLong:
			result = AppSceneType.SceneType.DownloadLong;
			break;
		case AreaType.Title:
			switch (screen)
			{
			// Title_Movie_Top shares the Title scene, while only Title_Movie_Game moves to the
			// movie scene.
			case ScreenType.Title_Top:
			case ScreenType.Title_Migration:
			case ScreenType.Title_CacheClear:
			case ScreenType.Title_Twitter:
			case ScreenType.Title_Support:
			case ScreenType.Title_Movie_Top:
				result = AppSceneType.SceneType.Title;
				break;
			case ScreenType.Title_Movie_Game:
				// Read from AppSceneManager.MovieScene on each call, so the result follows
				// whatever that member holds at the time.
				result = AppSceneManager.MovieScene;
				break;
			case ScreenType.Title_LoginBonus:
				result = AppSceneType.SceneType.LoginBonus;
				break;
			default:
				App.Assert(condition: false, "GetScene None:" + screen);
				break;
			}
			break;
		case AreaType.Mypage:
			switch (screen)
			{
			case ScreenType.Mypage_Top:
				result = AppSceneType.SceneType.Mypage;
				break;
			case ScreenType.Mypage_Friend_List:
			case ScreenType.Mypage_Friend_Search:
			case ScreenType.Mypage_Friend_Request:
			case ScreenType.Mypage_Friend_Approval:
			case ScreenType.Mypage_Friend_Chat:
				result = AppSceneType.SceneType.Friend;
				break;
			// Daily, Weekly and Event missions share the Challenge scene, while Rookie gets its
			// own.
			case ScreenType.Mypage_Mission_Daily:
			case ScreenType.Mypage_Mission_Weekly:
			case ScreenType.Mypage_Mission_Event:
				result = AppSceneType.SceneType.Challenge;
				break;
			case ScreenType.Mypage_Mission_Rookie:
				result = AppSceneType.SceneType.ChallengeRookie;
				break;
			case ScreenType.Mypage_Pressent_List:
			case ScreenType.Mypage_Pressent_History:
				result = AppSceneType.SceneType.Present;
				break;
			// Each event page screen has its own scene here, unlike the shared Friend, Challenge
			// and Present scenes above.
			case ScreenType.Mypage_EventTop:
				result = AppSceneType.SceneType.EventPage;
				break;
			case ScreenType.Mypage_EventTopCamp:
				result = AppSceneType.SceneType.EventPageCamp;
				break;
			case ScreenType.Mypage_EventRanking:
				result = AppSceneType.SceneType.EventRanking;
				break;
			case ScreenType.Mypage_EventGacha:
				result = AppSceneType.SceneType.EventGacha;
				break;
			case ScreenType.Mypage_EventVoteChrSelect:
				result = AppSceneType.SceneType.EventVoteChrSelect;
				break;
			case ScreenType.Mypage_EventVoteChrMain:
				result = AppSceneType.SceneType.EventVoteChrMain;
				break;
			default:
				App.Assert(condition: false, "GetScene None:" + screen);
				break;
			}
			break;
		case AreaType.Story:
			switch (screen)
			{
			// All nine story list and reading screens share the Story scene. Only the game, load,
			// movie and staff-roll screens pick other scenes.
			case ScreenType.Story_Main_Top:
			case ScreenType.Story_Main_Story:
			case ScreenType.Story_BackStage_Top:
			case ScreenType.Story_BackStage_Story:
			case ScreenType.Story_Mini_Top:
			case ScreenType.Story_Mini_Story:
			case ScreenType.Story_CrossBackStage:
			case ScreenType.Story_Event_Top:
			case ScreenType.Story_Event_Story:
				result = AppSceneType.SceneType.Story;
				break;
			case ScreenType.Story_Game:
				result = AppSceneType.SceneType.StoryMain;
				break;
			case ScreenType.Story_Game_Load:
				result = AppSceneType.SceneType.StoryMainLoad;
				break;
			// Both story movie screens take the movie scene, whereas in Title and Menu only the
			// _Game screen does.
			case ScreenType.Story_Movie_Top:
			case ScreenType.Story_Movie_Game:
				result = AppSceneManager.MovieScene;
				break;
			case ScreenType.Story_Staffroll:
				result = AppSceneType.SceneType.StaffRoll;
				break;
			default:
				App.Assert(condition: false, "GetScene None:" + screen);
				break;
			}
			break;
		case AreaType.Acting:
			switch (screen)
			{
			case ScreenType.Acting_Main:
			case ScreenType.Acting_Week:
			case ScreenType.Acting_Event:
				result = AppSceneType.SceneType.Acting;
				break;
			case ScreenType.Acting_Digest_Top:
				result = AppSceneType.SceneType.Digest;
				break;
			case ScreenType.Acting_Digest_Game:
				result = AppSceneType.SceneType.DigestMain;
				break;
			case ScreenType.Acting_Lesson_Top:
				result = AppSceneType.SceneType.LessonUnitSel;
				break;
			case ScreenType.Acting_Lesson_Game:
				result = AppSceneType.SceneType.Lesson;
				break;
			// The lesson story uses StoryMain, the same scene as Story_Game.
			case ScreenType.Acting_Lesson_Story:
				result = AppSceneType.SceneType.StoryMain;
				break;
			case ScreenType.Acting_Performance_Top:
				result = AppSceneType.SceneType.PerformanceUnitSel;
				break;
			case ScreenType.Acting_Performance_Game:
				result = AppSceneType.SceneType.Performance;
				break;
			case ScreenType.Acting_Etude_Game:
				result = AppSceneType.SceneType.EtudeMain;
				break;
			case ScreenType.Acting_OutingMap:
				result = AppSceneType.SceneType.OutingMap;
				break;
			case ScreenType.Acting_Outing_Game:
				result = AppSceneType.SceneType.OutingMain;
				break;
			default:
				App.Assert(condition: false, "GetScene None:" + screen);
				break;
			}
			break;
		case AreaType.Member:
			switch (screen)
			{
			// Ten member screens share the Member scene, while Viewer and Game get scenes of their
			// own.
			case ScreenType.Member_Top:
			case ScreenType.Member_Unit_Lesson:
			case ScreenType.Member_Unit_Digest:
			case ScreenType.Member_Unit_Battle:
			case ScreenType.Member_Unit_Fan:
			case ScreenType.Member_Practice:
			case ScreenType.Member_Evolution:
			case ScreenType.Member_Training:
			case ScreenType.Member_Leave:
			case ScreenType.Member_MemberList:
				result = AppSceneType.SceneType.Member;
				break;
			case ScreenType.Member_Viewer:
				result = AppSceneType.SceneType.MemberConnectCard;
				break;
			case ScreenType.Member_Game:
				result = AppSceneType.SceneType.MemberStaging;
				break;
			default:
				App.Assert(condition: false, "GetScene None:" + screen);
				break;
			}
			break;
		case AreaType.Scout:
			switch (screen)
			{
			case ScreenType.Scout_StartDash:
			case ScreenType.Scout_Premium:
			case ScreenType.Scout_Event:
			case ScreenType.Scout_Friend:
			case ScreenType.Scout_Continuity:
			case ScreenType.Scout_Choice:
			case ScreenType.Scout_Revival:
			case ScreenType.Scout_Top:
				result = AppSceneType.SceneType.Scout;
				break;
			// Only the Scout game screen uses ScoutMain; every scout list screen, Scout_Top
			// included, uses Scout.
			case ScreenType.Scout_Game:
				result = AppSceneType.SceneType.ScoutMain;
				break;
			default:
				App.Assert(condition: false, "GetScene None:" + screen);
				break;
			}
			break;
		case AreaType.Arbeit:
			switch (screen)
			{
			// The top screen maps to the unit selection scene and the game screen to Arbeit
			// itself.
			case ScreenType.Arbeit_Top:
				result = AppSceneType.SceneType.ArbeitUnitSel;
				break;
			case ScreenType.Arbeit_Game:
				result = AppSceneType.SceneType.Arbeit;
				break;
			default:
				App.Assert(condition: false, "GetScene None:" + screen);
				break;
			}
			break;
		case AreaType.Menu:
			switch (screen)
			{
			// Help, CacheClear and Movie_Top stay in the Menu scene, like the support screens
			// further down.
			case ScreenType.Menu_Top:
			case ScreenType.Menu_Help:
			case ScreenType.Menu_CacheClear:
			case ScreenType.Menu_Movie_Top:
				result = AppSceneType.SceneType.Menu;
				break;
			case ScreenType.Menu_Title:
				result = AppSceneType.SceneType.MenuTitleList;
				break;
			case ScreenType.Menu_Movie_Game:
				result = AppSceneManager.MovieScene;
				break;
			// These three option screens take the same assert path as an unmatched screen and
			// return None.
			case ScreenType.Menu_Option_Sound:
			case ScreenType.Menu_Option_Environment:
			case ScreenType.Menu_Option_Other:
				App.Assert(condition: false, "GetScene None:" + screen);
				break;
			case ScreenType.Menu_Support_Top:
			case ScreenType.Menu_Support_ReadMe:
			case ScreenType.Menu_Support_Policy:
			case ScreenType.Menu_Support_Demand:
			case ScreenType.Menu_Support_Contact:
				result = AppSceneType.SceneType.Menu;
				break;
			case ScreenType.Menu_IllustAlbum:
				result = AppSceneType.SceneType.MenuIllustAlbum;
				break;
			case ScreenType.Menu_MemberAlbum:
				result = AppSceneType.SceneType.MenuAlbum;
				break;
			case ScreenType.Menu_Profile_User:
			case ScreenType.Menu_Profile_State:
				result = AppSceneType.SceneType.MenuProfile;
				break;
			case ScreenType.Menu_Item_Param:
			case ScreenType.Menu_Item_Consume:
			case ScreenType.Menu_Item_Training:
			case ScreenType.Menu_Item_Other:
				result = AppSceneType.SceneType.MenuItemList;
				break;
			case ScreenType.Menu_Shop_Top:
			case ScreenType.Menu_Shop_Buy:
			case ScreenType.Menu_Shop_RecoveryLP:
			case ScreenType.Menu_Shop_RecoverySP:
			case ScreenType.Menu_Shop_Limit:
			case ScreenType.Menu_Shop_Payment_Get:
			case ScreenType.Menu_Shop_Payment_Use:
				result = AppSceneType.SceneType.Shop;
				break;
			case ScreenType.Menu_Migration_Backup:
			case ScreenType.Menu_Migration_Code:
				result = AppSceneType.SceneType.MenuHandover;
				break;
			case ScreenType.Menu_Jukebox:
				result = AppSceneType.SceneType.MenuJukebox;
				break;
			// Menu_Degree and Menu_Title both yield MenuTitleList.
			case ScreenType.Menu_Degree:
				result = AppSceneType.SceneType.MenuTitleList;
				break;
			case ScreenType.Menu_Exchange:
				result = AppSceneType.SceneType.MenuExchange;
				break;
			case ScreenType.Menu_Voice_Chara:
			case ScreenType.Menu_Voice_Voice:
				result = AppSceneType.SceneType.MenuVoice;
				break;
			default:
				App.Assert(condition: false, "GetScene None:" + screen);
				break;
			}
			break;
		// Areas with no case above, Free and Friend, land here. For example, ScreenType.Free has
		// id 2, which gives area Free, so it returns None after the assert.
		default:
			App.Assert(condition: false, "GetScene None:" + screen);
			break;
		}
		return result;
	}
}
