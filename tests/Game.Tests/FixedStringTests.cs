using System;
using System.Collections;
using System.IO;
using Microsoft.Data.Sqlite;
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
			string db = Path.Combine(Directory.CreateDirectory(Application.streamingAssetsPath).FullName, FixedStringManager.DatabaseFileName);
			File.Copy(Path.Combine(AppContext.BaseDirectory, "Data", "StreamingAssets", FixedStringManager.DatabaseFileName), db, true);
			using (var connection = new SqliteConnection("Data Source=" + db + ";Pooling=False"))
			{
				connection.Open();
				var insert = connection.CreateCommand();
				insert.CommandText = "INSERT INTO strings (id, category, jpn) VALUES ($id, $category, '')";
				insert.Parameters.AddWithValue("$category", FixedStringAppCategory.GetCategoryAsString(FixedStringAppCategory.ID.Cmn));
				var id = insert.Parameters.Add("$id", SqliteType.Integer);
				foreach (var value in new[] { FixedStringAppStringCmn.ID.Btn_Ok, FixedStringAppStringCmn.ID.Btn_Close })
				{
					id.Value = (int)value;
					insert.ExecuteNonQuery();
				}
			}
			// A private copy left by an earlier start would be kept, so the copy step runs from the file above.
			string copy = AppPath.Private + Path.Combine(FixedStringManager.OriginalStoragePath, FixedStringManager.DatabaseFileName);
			if (File.Exists(copy)) File.Delete(copy);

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
