/*
 * Decodes an InfoBasic reply built with the shared Msgpack helper and checks the master revision
 * flags, one master row and the user fields.
 */
using MessagePack;
using Xunit;

public class InfoBasicTests
{
	[Fact]
	public void InfoBasicReplyGivesMasterAndUser()
	{
		// The reply as the server sends it.
		var reply = CommSerializationTests.Msgpack((ref MessagePackWriter w) =>
		{
			w.WriteMapHeader(3);
			w.Write("status_code"); w.Write(200);
			w.Write("execute_date"); w.Write("2024-05-01 12:00:00");
			w.Write("body"); w.WriteMapHeader(2);
			// Five keys follow: the four revision values and m_chara.
			w.Write("master"); w.WriteMapHeader(5);
			w.Write("basic_revision"); w.Write(31);
			w.Write("low_revision_flag"); w.Write(1);
			w.Write("event_revision_flag"); w.Write(0);
			w.Write("manifesto_revision_flag"); w.Write(1);
			w.Write("m_chara"); w.WriteArrayHeader(1); w.WriteMapHeader(1); w.Write("chara_id"); w.Write(5);
			w.Write("user"); w.WriteMapHeader(4);
			// 4000000000 is above the int range; comparing through ToString lets the assertion
			// hold for whatever wider or unsigned type player_id uses.
			w.Write("player_id"); w.Write(4000000000u);
			w.Write("player_name"); w.Write("P");
			// A nil here must come out as null, so title_id2 has to be a nullable or reference
			// type.
			w.Write("title_id2"); w.WriteNil();
			w.Write("u_card"); w.WriteArrayHeader(1); w.WriteMapHeader(2); w.Write("card_no"); w.Write(9L); w.Write("card_id"); w.Write(101);
		});

		// Unpacked as ApiCommManager.ParseRespBodyAsMsgPack does for InfoBasic.
		var root = Comm.MsgPackCustomSerializer.Info.Basic.Response.MsgPackSerializer.GetSerializer().Unpack(reply);

		Assert.Equal(Comm.Api.enStatusCode.OK, (Comm.Api.enStatusCode)root.status_code);
		var master = root.body.master;
		Assert.Equal((31, 1, 0, 1), (master.basic_revision, master.low_revision_flag, master.event_revision_flag, master.manifesto_revision_flag));
		Assert.Equal(5, master.m_chara[0].chara_id);
		var user = root.body.user;
		// Checks that the large player id survived decoding without wrapping to a negative value.
		Assert.Equal("4000000000", user.player_id.ToString());
		Assert.Equal("P", user.player_name);
		Assert.Null(user.title_id2);
		Assert.Equal((9L, 101), (user.u_card[0].card_no, user.u_card[0].card_id));
	}
}
