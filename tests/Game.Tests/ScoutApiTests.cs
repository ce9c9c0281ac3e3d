using System.IO;
using MessagePack;
using Xunit;

// A scout draw as ApiCommManager packs the request and unpacks the reply into the DataStore, through the API's own serializers.
public class ScoutApiTests
{
	// The envelope as the server sends it, keys in its own order; unknownKey writes, before the body, a key the client does not know.
	internal static MemoryStream Reply(CommSerializationTests.Write body, CommSerializationTests.Write unknownKey = null)
	{
		return CommSerializationTests.Msgpack((ref MessagePackWriter w) =>
		{
			w.WriteMapHeader(unknownKey == null ? 8 : 9);
			w.Write("status_code"); w.Write(200);
			w.Write("reason_phrase"); w.Write("OK");
			w.Write("execute_date"); w.Write("2024-05-01 12:00:00");
			w.Write("dialog_message"); w.WriteNil();
			w.Write("exception_file"); w.WriteNil();
			w.Write("exception_line"); w.Write(0);
			w.Write("error_message"); w.WriteNil();
			if (unknownKey != null) unknownKey(ref w);
			w.Write("body");
			body(ref w);
		});
	}

	static void Card(ref MessagePackWriter w, int cardId, int newFlag)
	{
		w.WriteMapHeader(4);
		w.Write("type"); w.Write(1);
		w.Write("num"); w.Write(1);
		w.Write("option_id"); w.Write(cardId);
		w.Write("new_flag"); w.Write(newFlag);
	}

	[Fact]
	public void ScoutPlay()
	{
		// The request as SysRequestScout.Play fills it.
		var stream = new MemoryStream();
		Comm.MsgPackCustomSerializer.Scout.Play.Request.MsgPackSerializer.GetSerializer().Pack(stream, new Comm.Core.Api.Scout.Play.Request.Main { scout_id = 101, consume_type = 2 });
		var r = new MessagePackReader(stream.ToArray());
		Assert.Equal(2, r.ReadMapHeader());
		Assert.Equal("consume_type", r.ReadString()); Assert.Equal(2, r.ReadInt32());
		Assert.Equal("scout_id", r.ReadString()); Assert.Equal(101, r.ReadInt32());
		Assert.True(r.End);

		var store = new Comm.DataStore();
		store.ScoutPlay = Comm.MsgPackCustomSerializer.Scout.Play.Response.MsgPackSerializer.GetSerializer().Unpack(Reply((ref MessagePackWriter w) =>
		{
			w.WriteMapHeader(5);
			w.Write("scout"); w.WriteMapHeader(2);
			w.Write("over_flag"); w.Write(0);
			w.Write("item_event_info"); w.WriteArrayHeader(2); Card(ref w, 3001, 1); Card(ref w, 3002, 0);
			w.Write("ticket"); w.WriteNil();
			w.Write("bonus"); w.WriteMapHeader(1);
			w.Write("item_event_info"); w.WriteArrayHeader(1); w.WriteMapHeader(2); w.Write("type"); w.Write(24); w.Write("num"); w.Write(5);
			w.Write("u_scout_limited"); w.WriteArrayHeader(1); w.WriteMapHeader(1); w.Write("scout_id"); w.Write(101);
			w.Write("item_save_info"); w.WriteMapHeader(1);
			w.Write("u_card"); w.WriteArrayHeader(1); w.WriteMapHeader(2); w.Write("card_no"); w.Write(9000000001L); w.Write("card_id"); w.Write(3001);
		}));
		Assert.Equal(Comm.Api.enStatusCode.OK, (Comm.Api.enStatusCode)store.ScoutPlay.status_code);
		var body = store.ScoutPlay.body;
		store.MergeUserData(body.item_save_info);
		store.MergeUserData(body.u_scout_limited);

		// What ScoutManager hands to the draw scene as "itemEventInfo", read there for the card ids and new marks.
		var drawn = body.scout.item_event_info;
		Assert.Equal(2, drawn.Length);
		Assert.Equal(3001, drawn[0].option_id.Value);
		Assert.Equal(1, drawn[0].new_flag);
		Assert.Equal(3002, drawn[1].option_id.Value);
		Assert.Null(body.ticket);
		Assert.Equal(24, body.bonus.item_event_info[0].type);
		Assert.Equal(5, body.bonus.item_event_info[0].num);
		Assert.Equal(101, store.userData.u_scout_limited[0].scout_id);
		Assert.Equal(9000000001L, body.item_save_info.u_card[0].card_no);
	}
}
