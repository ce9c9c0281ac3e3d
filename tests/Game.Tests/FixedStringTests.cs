using System.Collections;
using PrideRia;
using UnityEngine;
using Xunit;

public class FixedStringTests
{
	[Fact]
	public void StartCopiesTheDatabaseAndSysStringReadsALoadedCategory()
	{
		try
		{
			// The shipped database (schema, no rows) plus two rows of the common category whose stored text is empty.
			TestData.ShippedStrings();
			TestData.AddStrings(FixedStringAppCategory.ID.Cmn, (int)FixedStringAppStringCmn.ID.Btn_Ok, (int)FixedStringAppStringCmn.ID.Btn_Close);

			// As AppBoot.Awake starts it.
			var resource = new GameObject("Resource");
			resource.AddComponent<AppSaveDataManager>();
			resource.AddComponent<FixedStringManager>();
			Assert.True(FixedStringManager.IsStringVersion);
			Assert.Equal(FixedStringManager.IsStringVersionState.Success, FixedStringManager.StringVersionState);

			IEnumerator load = SysString.LoadCategory(new[] { FixedStringAppCategory.ID.Cmn });
			for (int frame = 0; load.MoveNext(); frame++)
			{
				Assert.True(frame < 5000, "the category did not load");
				EngineLoop.RunFrame();
				System.Threading.Thread.Sleep(1);
			}

			Assert.Equal(string.Empty, SysString.OK);
			Assert.Null(SysString.Cancel);
		}
		finally
		{
			EngineLoop.Reset();
		}
	}
}
