using Comm.Core.Api.GenericObjects.Master.MEvent;
using Comm.Core.Api.GenericObjects.Master.MItem;
using Comm.Core.Api.GenericObjects.Master.MScout;
using Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot;
using Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfo;
using UnityEngine;
using Xunit;

// SysMaster's lookups in the master data.
public class SysMasterTests
{
	// The scout's bonus letter: the other item among the draw's rewards whose effect is the scout letter.
	[Fact]
	public void TheTenDrawsBonusLetterIsTheScoutLetterItem()
	{
		// ApiCommManager holds the master data SysMaster reads, as AppBoot adds it.
		var resource = new GameObject("Resource");
		resource.AddComponent<Comm.ApiCommManager>();
		try
		{
			SysMaster.Instance.m_item = new[] {
				new MItemObject { item_id = 3, item_category = (int)Sys.ItemCategory.Others, effect_type = (int)Sys.ItemOthersEffectType.ScoutLetter },
			};
			var letter = new ItemEventInfoObject { type = (int)Sys.ItemType.OthersItem, num = 1, option_id = 3 };
			SysMaster.Instance.m_scout = new[] {
				new MScoutObject { scout_id = 7, bonus_continuously = new ItemEventInfoRootObject { item_event_info = new[] {
					new ItemEventInfoObject { type = (int)Sys.ItemType.Coin, num = 100 }, letter } } },
			};

			Assert.Same(letter, SysMaster.GetScoutBonusLetterInfo(7, 10));
		}
		finally
		{
			EngineLoop.Reset();
		}
	}

	// The event table is ordered by program: the one petit event is found wherever it stands.
	[Fact]
	public void ThePetitEventIsFoundInTheEventTableOrderedByProgram()
	{
		new GameObject("Resource").AddComponent<Comm.ApiCommManager>();
		try
		{
			var petit = new MEventObject { event_id = 1, program_id = 1, event_type = (int)Sys.EventType.Petit };
			SysMaster.Instance.m_event = new[] { petit,
				new MEventObject { event_id = 2, program_id = 2, event_type = 1 },
				new MEventObject { event_id = 3, program_id = 3, event_type = 2 } };

			Assert.Same(petit, SysMaster.GetPetitEventObject());
		}
		finally
		{
			EngineLoop.Reset();
		}
	}
}
