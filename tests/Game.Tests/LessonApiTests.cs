/*
 * Checks that lesson start and end requests pack into MessagePack maps, reading the bytes back key
 * by key. It also checks that replies, wrapped in the shared envelope with an extra unknown key,
 * unpack into the response bodies. The end request reuses the hash returned by the start reply,
 * the same way start and end are chained in the game.
 */
using System.IO;
using MessagePack;
using Xunit;

// Lesson start and end as ApiCommManager packs the request and unpacks the reply, through the APIs' own serializers.
public class LessonApiTests
{
	/// <summary>
	/// Packs one request through the given serializer and returns the raw bytes for
	/// MessagePackReader to inspect.
	/// </summary>
	static byte[] Pack<T>(MsgPack.Serialization.MessagePackSerializer<T> serializer, T main)
	{
		var stream = new MemoryStream();
		serializer.Pack(stream, main);
		return stream.ToArray();
	}

	/// <summary>
	/// Reads one key and then its value, as a string when the expected value is a string and as an
	/// Int32 otherwise; any other boxed type would fail the (int) cast.
	/// </summary>
	static void Expect(ref MessagePackReader reader, string key, object value)
	{
		Assert.Equal(key, reader.ReadString());
		if (value is string s) Assert.Equal(s, reader.ReadString());
		else Assert.Equal((int)value, reader.ReadInt32());
	}

	// The envelope as the server sends it, keys in its own order, with a key the client does not know.
	static MemoryStream Reply(CommSerializationTests.Write body)
	{
		// server_extra holds a nested map and array, and it comes before body, so the body can
		// only be read if the whole unknown value is skipped.
		return ScoutApiTests.Reply(body, (ref MessagePackWriter w) =>
		{
			w.Write("server_extra"); w.WriteMapHeader(1); w.Write("a"); w.WriteArrayHeader(2); w.Write(1); w.Write(2);
		});
	}

	static void SaveInfo(ref MessagePackWriter w, int coin)
	{
		// u_card is written as nil, so the replies expect it back as null rather than as an empty
		// array.
		w.Write("item_save_info"); w.WriteMapHeader(2);
		w.Write("u_status"); w.WriteMapHeader(1); w.Write("coin"); w.Write(coin);
		w.Write("u_card"); w.WriteNil();
	}

	[Fact]
	public void LessonStartAndEnd()
	{
		// Start: the request as SysRequestLesson.Start fills it.
		var start = new Comm.Core.Api.Lesson.Start.Request.Main { program_id = 3, lesson_id = 12, use_deck_no = 2 };
		var r = new MessagePackReader(Pack(Comm.MsgPackCustomSerializer.Lesson.Start.Request.MsgPackSerializer.GetSerializer(), start));
		// The keys come out in alphabetical order, lesson_id before program_id, even though the
		// initializer sets program_id first.
		Assert.Equal(3, r.ReadMapHeader());
		Expect(ref r, "lesson_id", 12);
		Expect(ref r, "program_id", 3);
		Expect(ref r, "use_deck_no", 2);

		var started = Comm.MsgPackCustomSerializer.Lesson.Start.Response.MsgPackSerializer.GetSerializer().Unpack(Reply((ref MessagePackWriter w) =>
		{
			w.WriteMapHeader(2);
			w.Write("hash"); w.Write("h-1");
			SaveInfo(ref w, 500);
		}));
		Assert.Equal(Comm.Api.enStatusCode.OK, (Comm.Api.enStatusCode)started.status_code);
		Assert.Equal("2024-05-01 12:00:00", started.execute_date);
		Assert.Null(started.dialog_message);
		Assert.Equal("h-1", started.body.hash);
		Assert.Equal(500, started.body.item_save_info.u_status.coin);
		Assert.Null(started.body.item_save_info.u_card);

		// End: the hash of the start comes back with the lesson count, as SysRequestLesson.End fills it.
		var end = new Comm.Core.Api.Lesson.End.Request.Main { program_id = 3, lesson_id = 12, hash = started.body.hash, lesson_count = 5 };
		r = new MessagePackReader(Pack(Comm.MsgPackCustomSerializer.Lesson.End.Request.MsgPackSerializer.GetSerializer(), end));
		// Four keys, again in alphabetical order: hash, lesson_count, lesson_id and program_id.
		Assert.Equal(4, r.ReadMapHeader());
		Expect(ref r, "hash", "h-1");
		Expect(ref r, "lesson_count", 5);
		Expect(ref r, "lesson_id", 12);
		Expect(ref r, "program_id", 3);

		var ended = Comm.MsgPackCustomSerializer.Lesson.End.Response.MsgPackSerializer.GetSerializer().Unpack(Reply((ref MessagePackWriter w) =>
		{
			// Five keys: rank_exp_story_open_flag, boost_event_player_exp, lesson_clear,
			// lesson_mission_achievement, and the item_save_info written by SaveInfo.
			w.WriteMapHeader(5);
			w.Write("rank_exp_story_open_flag"); w.Write(1);
			w.Write("boost_event_player_exp"); w.WriteNil();
			w.Write("lesson_clear"); w.WriteMapHeader(2);
			w.Write("over_flag"); w.Write(1);
			w.Write("item_event_info"); w.WriteArrayHeader(1);
			w.WriteMapHeader(3); w.Write("type"); w.Write(2); w.Write("num"); w.Write(300); w.Write("option_id"); w.WriteNil();
			w.Write("lesson_mission_achievement"); w.WriteNil();
			SaveInfo(ref w, 800);
		}));
		var body = ended.body;
		Assert.Equal(1, body.rank_exp_story_open_flag);
		// The nil values for boost_event_player_exp and lesson_mission_achievement must both come
		// out as null.
		Assert.Null(body.boost_event_player_exp);
		Assert.Equal(1, body.lesson_clear.over_flag);
		Assert.Single(body.lesson_clear.item_event_info);
		Assert.Equal(2, body.lesson_clear.item_event_info[0].type);
		Assert.Equal(300, body.lesson_clear.item_event_info[0].num);
		Assert.Null(body.lesson_clear.item_event_info[0].option_id);
		Assert.Null(body.lesson_mission_achievement);
		Assert.Equal(800, body.item_save_info.u_status.coin);
	}
}
