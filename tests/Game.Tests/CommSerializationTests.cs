/*
 * Runs the game's per-API MsgPack.Serialization serializers against bytes from the MessagePack
 * package, in both directions. Msgpack and Write are internal, so other test classes build their
 * replies with them. The reply tests write a map the way a server would and check where each value
 * lands in the response object. The request test reads the packed bytes back with
 * MessagePackReader to check key names, order and the map size.
 */
using System;
using System.Buffers;
using System.IO;
using MessagePack;
using Xunit;
using OutingOpenRoot = Comm.Core.Api.Outing.Open.Response.Root;

public class CommSerializationTests
{
	/// <summary>
	/// MessagePackWriter is a ref struct, so it cannot be a generic type argument or be captured;
	/// this by-ref delegate lets a lambda write into the caller's writer.
	/// </summary>
	internal delegate void Write(ref MessagePackWriter w);

	// The bytes a server sends, written with the MessagePack package's own writer.
	internal static MemoryStream Msgpack(Write write)
	{
		var buffer = new ArrayBufferWriter<byte>();
		var w = new MessagePackWriter(buffer);
		write(ref w);
		// The writer buffers internally; without Flush, WrittenSpan would be missing the last
		// bytes written.
		w.Flush();
		return new MemoryStream(buffer.WrittenSpan.ToArray());
	}

	// Unpacked as ApiCommManager.ParseRespBodyAsMsgPack does for OutingOpen.
	static OutingOpenRoot Unpack(MemoryStream stream)
	{
		return Comm.MsgPackCustomSerializer.Outing.Open.Response.MsgPackSerializer.GetSerializer().Unpack(stream);
	}

	[Fact]
	public void ResponseRootArrivesWhereTheClientReadsIt()
	{
		var root = Unpack(Msgpack((ref MessagePackWriter w) =>
		{
			// The header count must match the keys that follow: status_code, execute_date,
			// dialog_message and body make four.
			w.WriteMapHeader(4);
			w.Write("status_code"); w.Write(200);
			w.Write("execute_date"); w.Write("2024-05-01 12:00:00");
			w.Write("dialog_message"); w.WriteNil();
			w.Write("body"); w.WriteMapHeader(2);
			w.Write("outing_spot_open"); w.WriteMapHeader(2);
			w.Write("over_flag"); w.Write(1);
			w.Write("item_event_info"); w.WriteArrayHeader(1); w.WriteMapHeader(3);
			w.Write("type"); w.Write(2); w.Write("num"); w.Write(30); w.Write("option_id"); w.WriteNil();
			w.Write("item_save_info"); w.WriteMapHeader(2);
			w.Write("u_status"); w.WriteMapHeader(2);
			w.Write("player_rank"); w.Write(12);
			// 5000000000 does not fit in an int, so this checks that player_exp is read as a
			// 64-bit value without being truncated.
			w.Write("player_exp"); w.Write(5000000000L);
			// The second card has no card_no; the assertions check card_id for both cards but
			// card_no only for the first.
			w.Write("u_card"); w.WriteArrayHeader(2);
			w.WriteMapHeader(2); w.Write("card_no"); w.Write(7L); w.Write("card_id"); w.Write(101);
			w.WriteMapHeader(1); w.Write("card_id"); w.Write(102);
		}));

		Assert.Equal(Comm.Api.enStatusCode.OK, (Comm.Api.enStatusCode)root.status_code);
		Assert.Equal("2024-05-01 12:00:00", root.execute_date);
		Assert.Null(root.dialog_message);
		var open = root.body.outing_spot_open;
		Assert.Equal(1, open.over_flag);
		Assert.Equal((2, 30, (int?)null), (open.item_event_info[0].type, open.item_event_info[0].num, open.item_event_info[0].option_id));
		var save = root.body.item_save_info;
		Assert.Equal(12, save.u_status.player_rank);
		Assert.Equal(5000000000L, save.u_status.player_exp);
		Assert.Equal(new[] { 101, 102 }, Array.ConvertAll(save.u_card, c => c.card_id));
		Assert.Equal(7L, save.u_card[0].card_no);
		// u_chara is never written, so it is expected to stay null rather than become an empty
		// array.
		Assert.Null(save.u_chara);
	}

	[Fact]
	public void RequestIsPackedAsASnakeCaseMap()
	{
		var stream = new MemoryStream();
		// As ApiCommManager.CreateReqBodyAsMsgPack does for OutingOpen.
		Comm.MsgPackCustomSerializer.Outing.Open.Request.MsgPackSerializer.GetSerializer().Pack(stream, new Comm.Core.Api.Outing.Open.Request.Main { event_id = 3, spot_id = 41 });

		// ReadMapHeader returning 2 with r.End true afterwards shows that only the two members
		// were packed, with nothing after them.
		var r = new MessagePackReader(stream.ToArray());
		Assert.Equal(2, r.ReadMapHeader());
		Assert.Equal("event_id", r.ReadString());
		Assert.Equal(3, r.ReadInt32());
		Assert.Equal("spot_id", r.ReadString());
		Assert.Equal(41, r.ReadInt32());
		Assert.True(r.End);
	}

	[Fact]
	public void UnpackingIsLenient()
	{
		var root = Unpack(Msgpack((ref MessagePackWriter w) =>
		{
			// Five keys: new_field, status_code, body, execute_date and reason_phrase.
			w.WriteMapHeader(5);
			// An unknown key is skipped with all it holds.
			w.Write("new_field"); w.WriteMapHeader(1); w.Write("x"); w.WriteArrayHeader(2); w.Write(1); w.WriteMapHeader(0);
			// Nil leaves the default.
			w.Write("status_code"); w.WriteNil();
			w.Write("body"); w.WriteMapHeader(1);
			w.Write("item_save_info"); w.WriteMapHeader(2);
			// Array form: items in alphabetical key order (u_chara: chara_id; u_card: card_exp, card_id, card_level, card_no, ...);
			// items beyond the members are not read, and the next key still is.
			w.Write("u_chara"); w.WriteArrayHeader(1); w.WriteArrayHeader(3); w.Write(8); w.Write("extra"); w.WriteArrayHeader(1); w.Write(0);
			// Trace of the array form: [90, 55, nil, 9] fills card_exp 90, card_id 55, card_level
			// nil (left at 0) and card_no 9, which is what the assert below expects.
			w.Write("u_card"); w.WriteArrayHeader(1); w.WriteArrayHeader(4); w.Write(90); w.Write(55); w.WriteNil(); w.Write(9L);
			// These two keys come after the skipped and array-form parts, so reading them proves
			// the reader kept its position through both.
			w.Write("execute_date"); w.Write("2024-05-01 12:00:00");
			w.Write("reason_phrase"); w.Write("OK");
		}));

		// A nil status_code leaves the int at its default, 0.
		Assert.Equal(0, root.status_code);
		Assert.Equal(8, root.body.item_save_info.u_chara[0].chara_id);
		var card = root.body.item_save_info.u_card[0];
		Assert.Equal((90u, 55, 0, 9L), (card.card_exp, card.card_id, card.card_level, card.card_no));
		Assert.Equal("2024-05-01 12:00:00", root.execute_date);
		Assert.Equal("OK", root.reason_phrase);
	}

	[Fact]
	public void ATypeTheCustomSerializerLeavesUnregisteredIsBuiltFromItsMembers()
	{
		// Option.Update's reply registers no serializer for ChangeItemObject.
		var root = Comm.MsgPackCustomSerializer.Option.Update.Response.MsgPackSerializer.GetSerializer().Unpack(Msgpack((ref MessagePackWriter w) =>
		{
			w.WriteMapHeader(1);
			w.Write("body"); w.WriteMapHeader(1);
			w.Write("item_save_info"); w.WriteMapHeader(1);
			w.Write("u_mypage_announce"); w.WriteMapHeader(1);
			w.Write("change_item"); w.WriteArrayHeader(1); w.WriteMapHeader(3);
			// The unknown key sits between the two known ones, so num being read as 3 shows the
			// empty array was skipped cleanly.
			w.Write("item_id"); w.Write(5); w.Write("unknown"); w.WriteArrayHeader(0); w.Write("num"); w.Write(3);
		}));

		var item = root.body.item_save_info.u_mypage_announce.change_item[0];
		Assert.Equal((5, 3u), (item.item_id, item.num));
	}
}
