namespace MsgPack.Serialization.GeneratedSerializers {
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
	[System.Diagnostics.DebuggerNonUserCodeAttribute()]
	public class Comm_Core_Api_GenericObjects_User_UserObjectSerializer : MessagePackSerializer<Comm.Core.Api.GenericObjects.User.UserObject> {
		
		private MessagePackSerializer<string> _serializer0;
		
		private MessagePackSerializer<int> _serializer1;
		
		private MessagePackSerializer<uint> _serializer2;
		
		private MessagePackSerializer<long> _serializer3;
		
		private MessagePackSerializer<System.Nullable<int>> _serializer4;
		
		private MessagePackSerializer<Comm.Core.Api.GenericObjects.User.UBox.UBoxObject[]> _serializer5;
		
		private MessagePackSerializer<Comm.Core.Api.GenericObjects.User.UBoxHistory.UBoxHistoryObject[]> _serializer6;
		
		private MessagePackSerializer<Comm.Core.Api.GenericObjects.User.UCard.UCardObject[]> _serializer7;
		
		private MessagePackSerializer<Comm.Core.Api.GenericObjects.User.UCardAlbum.UCardAlbumObject[]> _serializer8;
		
		private MessagePackSerializer<Comm.Core.Api.GenericObjects.User.UCardIntimacy.UCardIntimacyObject[]> _serializer9;
		
		private MessagePackSerializer<Comm.Core.Api.GenericObjects.User.UCardMaterial.UCardMaterialObject[]> _serializer10;
		
		private MessagePackSerializer<Comm.Core.Api.GenericObjects.User.UChara.UCharaObject[]> _serializer11;
		
		private MessagePackSerializer<Comm.Core.Api.GenericObjects.User.UCheerPoint.UCheerPointObject[]> _serializer12;
		
		private MessagePackSerializer<Comm.Core.Api.GenericObjects.User.UContinue.UContinueObject> _serializer13;
		
		private MessagePackSerializer<Comm.Core.Api.GenericObjects.User.UDeckBattle.UDeckBattleObject[]> _serializer14;
		
		private MessagePackSerializer<Comm.Core.Api.GenericObjects.User.UDeckFavorite.UDeckFavoriteObject[]> _serializer15;
		
		private MessagePackSerializer<Comm.Core.Api.GenericObjects.User.UDeckLesson.UDeckLessonObject[]> _serializer16;
		
		private MessagePackSerializer<Comm.Core.Api.GenericObjects.User.UDeckPerformance.UDeckPerformanceObject[]> _serializer17;
		
		private MessagePackSerializer<Comm.Core.Api.GenericObjects.User.UDeckTheater.UDeckTheaterObject[]> _serializer18;
		
		private MessagePackSerializer<Comm.Core.Api.GenericObjects.User.UDeckWorkspot.UDeckWorkspotObject[]> _serializer19;
		
		private MessagePackSerializer<Comm.Core.Api.GenericObjects.User.UEvent.UEventObject[]> _serializer20;
		
		private MessagePackSerializer<Comm.Core.Api.GenericObjects.User.UEventCheerPlace.UEventCheerPlaceObject[]> _serializer21;
		
		private MessagePackSerializer<Comm.Core.Api.GenericObjects.User.UEventKamepon.UEventKameponObject[]> _serializer22;
		
		private MessagePackSerializer<Comm.Core.Api.GenericObjects.User.UEventKameponSheet.UEventKameponSheetObject[]> _serializer23;
		
		private MessagePackSerializer<Comm.Core.Api.GenericObjects.User.UEventOutingSpot.UEventOutingSpotObject[]> _serializer24;
		
		private MessagePackSerializer<Comm.Core.Api.GenericObjects.User.UEventTrainingCard.UEventTrainingCardObject[]> _serializer25;
		
		private MessagePackSerializer<Comm.Core.Api.GenericObjects.User.UExchange.UExchangeObject[]> _serializer26;
		
		private MessagePackSerializer<Comm.Core.Api.GenericObjects.User.UIllustAlbum.UIllustAlbumObject[]> _serializer27;
		
		private MessagePackSerializer<Comm.Core.Api.GenericObjects.User.UItem.UItemObject[]> _serializer28;
		
		private MessagePackSerializer<Comm.Core.Api.GenericObjects.User.UMusic.UMusicObject[]> _serializer29;
		
		private MessagePackSerializer<Comm.Core.Api.GenericObjects.User.UMypageAnnounce.UMypageAnnounceObject> _serializer30;
		
		private MessagePackSerializer<Comm.Core.Api.GenericObjects.User.UOption.UOptionObject> _serializer31;
		
		private MessagePackSerializer<Comm.Core.Api.GenericObjects.User.UProduct.UProductObject[]> _serializer32;
		
		private MessagePackSerializer<Comm.Core.Api.GenericObjects.User.UProductBonus.UProductBonusObject[]> _serializer33;
		
		private MessagePackSerializer<Comm.Core.Api.GenericObjects.User.UProgram.UProgramObject[]> _serializer34;
		
		private MessagePackSerializer<Comm.Core.Api.GenericObjects.User.UProgramEtude.UProgramEtudeObject[]> _serializer35;
		
		private MessagePackSerializer<Comm.Core.Api.GenericObjects.User.UProgramLesson.UProgramLessonObject[]> _serializer36;
		
		private MessagePackSerializer<Comm.Core.Api.GenericObjects.User.UProgramOuting.UProgramOutingObject[]> _serializer37;
		
		private MessagePackSerializer<Comm.Core.Api.GenericObjects.User.UProgramPerformance.UProgramPerformanceObject[]> _serializer38;
		
		private MessagePackSerializer<Comm.Core.Api.GenericObjects.User.UScoutExtend.UScoutExtendObject[]> _serializer39;
		
		private MessagePackSerializer<Comm.Core.Api.GenericObjects.User.UScoutHistory.UScoutHistoryObject[]> _serializer40;
		
		private MessagePackSerializer<Comm.Core.Api.GenericObjects.User.UScoutLimited.UScoutLimitedObject[]> _serializer41;
		
		private MessagePackSerializer<Comm.Core.Api.GenericObjects.User.UStatus.UStatusObject> _serializer42;
		
		private MessagePackSerializer<Comm.Core.Api.GenericObjects.User.UStoryBackstageEpisode.UStoryBackstageEpisodeObject[]> _serializer43;
		
		private MessagePackSerializer<Comm.Core.Api.GenericObjects.User.UStoryCampBackstage.UStoryCampBackstageObject[]> _serializer44;
		
		private MessagePackSerializer<Comm.Core.Api.GenericObjects.User.UStoryCrossBackstage.UStoryCrossBackstageObject[]> _serializer45;
		
		private MessagePackSerializer<Comm.Core.Api.GenericObjects.User.UStoryEpisode.UStoryEpisodeObject[]> _serializer46;
		
		private MessagePackSerializer<Comm.Core.Api.GenericObjects.User.UStoryEventEpisode.UStoryEventEpisodeObject[]> _serializer47;
		
		private MessagePackSerializer<Comm.Core.Api.GenericObjects.User.UStoryProgramLessonEpisode.UStoryProgramLessonEpisodeObject[]> _serializer48;
		
		private MessagePackSerializer<Comm.Core.Api.GenericObjects.User.UTaskDaily.UTaskDailyObject[]> _serializer49;
		
		private MessagePackSerializer<Comm.Core.Api.GenericObjects.User.UTaskLimited.UTaskLimitedObject[]> _serializer50;
		
		private MessagePackSerializer<Comm.Core.Api.GenericObjects.User.UTaskRookie.UTaskRookieObject[]> _serializer51;
		
		private MessagePackSerializer<Comm.Core.Api.GenericObjects.User.UTaskWeekly.UTaskWeeklyObject[]> _serializer52;
		
		private MessagePackSerializer<Comm.Core.Api.GenericObjects.User.UTitle.UTitleObject[]> _serializer53;
		
		private MessagePackSerializer<Comm.Core.Api.GenericObjects.User.UVoice.UVoiceObject[]> _serializer54;
		
		private MessagePackSerializer<Comm.Core.Api.GenericObjects.User.UWorkspot.UWorkspotObject[]> _serializer55;
		
		private MessagePackSerializer<Comm.Core.Api.GenericObjects.User.UWorkspotChara.UWorkspotCharaObject[]> _serializer56;
		
		public Comm_Core_Api_GenericObjects_User_UserObjectSerializer(SerializationContext context) : 
				base(context) {
			MsgPack.Serialization.PolymorphismSchema schema0 = default(MsgPack.Serialization.PolymorphismSchema);
			schema0 = null;
			this._serializer0 = context.GetSerializer<string>(schema0);
			MsgPack.Serialization.PolymorphismSchema schema1 = default(MsgPack.Serialization.PolymorphismSchema);
			schema1 = null;
			this._serializer1 = context.GetSerializer<int>(schema1);
			MsgPack.Serialization.PolymorphismSchema schema2 = default(MsgPack.Serialization.PolymorphismSchema);
			schema2 = null;
			this._serializer2 = context.GetSerializer<uint>(schema2);
			MsgPack.Serialization.PolymorphismSchema schema3 = default(MsgPack.Serialization.PolymorphismSchema);
			schema3 = null;
			this._serializer3 = context.GetSerializer<long>(schema3);
			MsgPack.Serialization.PolymorphismSchema schema4 = default(MsgPack.Serialization.PolymorphismSchema);
			schema4 = null;
			this._serializer4 = context.GetSerializer<System.Nullable<int>>(schema4);
			MsgPack.Serialization.PolymorphismSchema schema5 = default(MsgPack.Serialization.PolymorphismSchema);
			schema5 = null;
			this._serializer5 = context.GetSerializer<Comm.Core.Api.GenericObjects.User.UBox.UBoxObject[]>(schema5);
			MsgPack.Serialization.PolymorphismSchema schema6 = default(MsgPack.Serialization.PolymorphismSchema);
			schema6 = null;
			this._serializer6 = context.GetSerializer<Comm.Core.Api.GenericObjects.User.UBoxHistory.UBoxHistoryObject[]>(schema6);
			MsgPack.Serialization.PolymorphismSchema schema7 = default(MsgPack.Serialization.PolymorphismSchema);
			schema7 = null;
			this._serializer7 = context.GetSerializer<Comm.Core.Api.GenericObjects.User.UCard.UCardObject[]>(schema7);
			MsgPack.Serialization.PolymorphismSchema schema8 = default(MsgPack.Serialization.PolymorphismSchema);
			schema8 = null;
			this._serializer8 = context.GetSerializer<Comm.Core.Api.GenericObjects.User.UCardAlbum.UCardAlbumObject[]>(schema8);
			MsgPack.Serialization.PolymorphismSchema schema9 = default(MsgPack.Serialization.PolymorphismSchema);
			schema9 = null;
			this._serializer9 = context.GetSerializer<Comm.Core.Api.GenericObjects.User.UCardIntimacy.UCardIntimacyObject[]>(schema9);
			MsgPack.Serialization.PolymorphismSchema schema10 = default(MsgPack.Serialization.PolymorphismSchema);
			schema10 = null;
			this._serializer10 = context.GetSerializer<Comm.Core.Api.GenericObjects.User.UCardMaterial.UCardMaterialObject[]>(schema10);
			MsgPack.Serialization.PolymorphismSchema schema11 = default(MsgPack.Serialization.PolymorphismSchema);
			schema11 = null;
			this._serializer11 = context.GetSerializer<Comm.Core.Api.GenericObjects.User.UChara.UCharaObject[]>(schema11);
			MsgPack.Serialization.PolymorphismSchema schema12 = default(MsgPack.Serialization.PolymorphismSchema);
			schema12 = null;
			this._serializer12 = context.GetSerializer<Comm.Core.Api.GenericObjects.User.UCheerPoint.UCheerPointObject[]>(schema12);
			MsgPack.Serialization.PolymorphismSchema schema13 = default(MsgPack.Serialization.PolymorphismSchema);
			schema13 = null;
			this._serializer13 = context.GetSerializer<Comm.Core.Api.GenericObjects.User.UContinue.UContinueObject>(schema13);
			MsgPack.Serialization.PolymorphismSchema schema14 = default(MsgPack.Serialization.PolymorphismSchema);
			schema14 = null;
			this._serializer14 = context.GetSerializer<Comm.Core.Api.GenericObjects.User.UDeckBattle.UDeckBattleObject[]>(schema14);
			MsgPack.Serialization.PolymorphismSchema schema15 = default(MsgPack.Serialization.PolymorphismSchema);
			schema15 = null;
			this._serializer15 = context.GetSerializer<Comm.Core.Api.GenericObjects.User.UDeckFavorite.UDeckFavoriteObject[]>(schema15);
			MsgPack.Serialization.PolymorphismSchema schema16 = default(MsgPack.Serialization.PolymorphismSchema);
			schema16 = null;
			this._serializer16 = context.GetSerializer<Comm.Core.Api.GenericObjects.User.UDeckLesson.UDeckLessonObject[]>(schema16);
			MsgPack.Serialization.PolymorphismSchema schema17 = default(MsgPack.Serialization.PolymorphismSchema);
			schema17 = null;
			this._serializer17 = context.GetSerializer<Comm.Core.Api.GenericObjects.User.UDeckPerformance.UDeckPerformanceObject[]>(schema17);
			MsgPack.Serialization.PolymorphismSchema schema18 = default(MsgPack.Serialization.PolymorphismSchema);
			schema18 = null;
			this._serializer18 = context.GetSerializer<Comm.Core.Api.GenericObjects.User.UDeckTheater.UDeckTheaterObject[]>(schema18);
			MsgPack.Serialization.PolymorphismSchema schema19 = default(MsgPack.Serialization.PolymorphismSchema);
			schema19 = null;
			this._serializer19 = context.GetSerializer<Comm.Core.Api.GenericObjects.User.UDeckWorkspot.UDeckWorkspotObject[]>(schema19);
			MsgPack.Serialization.PolymorphismSchema schema20 = default(MsgPack.Serialization.PolymorphismSchema);
			schema20 = null;
			this._serializer20 = context.GetSerializer<Comm.Core.Api.GenericObjects.User.UEvent.UEventObject[]>(schema20);
			MsgPack.Serialization.PolymorphismSchema schema21 = default(MsgPack.Serialization.PolymorphismSchema);
			schema21 = null;
			this._serializer21 = context.GetSerializer<Comm.Core.Api.GenericObjects.User.UEventCheerPlace.UEventCheerPlaceObject[]>(schema21);
			MsgPack.Serialization.PolymorphismSchema schema22 = default(MsgPack.Serialization.PolymorphismSchema);
			schema22 = null;
			this._serializer22 = context.GetSerializer<Comm.Core.Api.GenericObjects.User.UEventKamepon.UEventKameponObject[]>(schema22);
			MsgPack.Serialization.PolymorphismSchema schema23 = default(MsgPack.Serialization.PolymorphismSchema);
			schema23 = null;
			this._serializer23 = context.GetSerializer<Comm.Core.Api.GenericObjects.User.UEventKameponSheet.UEventKameponSheetObject[]>(schema23);
			MsgPack.Serialization.PolymorphismSchema schema24 = default(MsgPack.Serialization.PolymorphismSchema);
			schema24 = null;
			this._serializer24 = context.GetSerializer<Comm.Core.Api.GenericObjects.User.UEventOutingSpot.UEventOutingSpotObject[]>(schema24);
			MsgPack.Serialization.PolymorphismSchema schema25 = default(MsgPack.Serialization.PolymorphismSchema);
			schema25 = null;
			this._serializer25 = context.GetSerializer<Comm.Core.Api.GenericObjects.User.UEventTrainingCard.UEventTrainingCardObject[]>(schema25);
			MsgPack.Serialization.PolymorphismSchema schema26 = default(MsgPack.Serialization.PolymorphismSchema);
			schema26 = null;
			this._serializer26 = context.GetSerializer<Comm.Core.Api.GenericObjects.User.UExchange.UExchangeObject[]>(schema26);
			MsgPack.Serialization.PolymorphismSchema schema27 = default(MsgPack.Serialization.PolymorphismSchema);
			schema27 = null;
			this._serializer27 = context.GetSerializer<Comm.Core.Api.GenericObjects.User.UIllustAlbum.UIllustAlbumObject[]>(schema27);
			MsgPack.Serialization.PolymorphismSchema schema28 = default(MsgPack.Serialization.PolymorphismSchema);
			schema28 = null;
			this._serializer28 = context.GetSerializer<Comm.Core.Api.GenericObjects.User.UItem.UItemObject[]>(schema28);
			MsgPack.Serialization.PolymorphismSchema schema29 = default(MsgPack.Serialization.PolymorphismSchema);
			schema29 = null;
			this._serializer29 = context.GetSerializer<Comm.Core.Api.GenericObjects.User.UMusic.UMusicObject[]>(schema29);
			MsgPack.Serialization.PolymorphismSchema schema30 = default(MsgPack.Serialization.PolymorphismSchema);
			schema30 = null;
			this._serializer30 = context.GetSerializer<Comm.Core.Api.GenericObjects.User.UMypageAnnounce.UMypageAnnounceObject>(schema30);
			MsgPack.Serialization.PolymorphismSchema schema31 = default(MsgPack.Serialization.PolymorphismSchema);
			schema31 = null;
			this._serializer31 = context.GetSerializer<Comm.Core.Api.GenericObjects.User.UOption.UOptionObject>(schema31);
			MsgPack.Serialization.PolymorphismSchema schema32 = default(MsgPack.Serialization.PolymorphismSchema);
			schema32 = null;
			this._serializer32 = context.GetSerializer<Comm.Core.Api.GenericObjects.User.UProduct.UProductObject[]>(schema32);
			MsgPack.Serialization.PolymorphismSchema schema33 = default(MsgPack.Serialization.PolymorphismSchema);
			schema33 = null;
			this._serializer33 = context.GetSerializer<Comm.Core.Api.GenericObjects.User.UProductBonus.UProductBonusObject[]>(schema33);
			MsgPack.Serialization.PolymorphismSchema schema34 = default(MsgPack.Serialization.PolymorphismSchema);
			schema34 = null;
			this._serializer34 = context.GetSerializer<Comm.Core.Api.GenericObjects.User.UProgram.UProgramObject[]>(schema34);
			MsgPack.Serialization.PolymorphismSchema schema35 = default(MsgPack.Serialization.PolymorphismSchema);
			schema35 = null;
			this._serializer35 = context.GetSerializer<Comm.Core.Api.GenericObjects.User.UProgramEtude.UProgramEtudeObject[]>(schema35);
			MsgPack.Serialization.PolymorphismSchema schema36 = default(MsgPack.Serialization.PolymorphismSchema);
			schema36 = null;
			this._serializer36 = context.GetSerializer<Comm.Core.Api.GenericObjects.User.UProgramLesson.UProgramLessonObject[]>(schema36);
			MsgPack.Serialization.PolymorphismSchema schema37 = default(MsgPack.Serialization.PolymorphismSchema);
			schema37 = null;
			this._serializer37 = context.GetSerializer<Comm.Core.Api.GenericObjects.User.UProgramOuting.UProgramOutingObject[]>(schema37);
			MsgPack.Serialization.PolymorphismSchema schema38 = default(MsgPack.Serialization.PolymorphismSchema);
			schema38 = null;
			this._serializer38 = context.GetSerializer<Comm.Core.Api.GenericObjects.User.UProgramPerformance.UProgramPerformanceObject[]>(schema38);
			MsgPack.Serialization.PolymorphismSchema schema39 = default(MsgPack.Serialization.PolymorphismSchema);
			schema39 = null;
			this._serializer39 = context.GetSerializer<Comm.Core.Api.GenericObjects.User.UScoutExtend.UScoutExtendObject[]>(schema39);
			MsgPack.Serialization.PolymorphismSchema schema40 = default(MsgPack.Serialization.PolymorphismSchema);
			schema40 = null;
			this._serializer40 = context.GetSerializer<Comm.Core.Api.GenericObjects.User.UScoutHistory.UScoutHistoryObject[]>(schema40);
			MsgPack.Serialization.PolymorphismSchema schema41 = default(MsgPack.Serialization.PolymorphismSchema);
			schema41 = null;
			this._serializer41 = context.GetSerializer<Comm.Core.Api.GenericObjects.User.UScoutLimited.UScoutLimitedObject[]>(schema41);
			MsgPack.Serialization.PolymorphismSchema schema42 = default(MsgPack.Serialization.PolymorphismSchema);
			schema42 = null;
			this._serializer42 = context.GetSerializer<Comm.Core.Api.GenericObjects.User.UStatus.UStatusObject>(schema42);
			MsgPack.Serialization.PolymorphismSchema schema43 = default(MsgPack.Serialization.PolymorphismSchema);
			schema43 = null;
			this._serializer43 = context.GetSerializer<Comm.Core.Api.GenericObjects.User.UStoryBackstageEpisode.UStoryBackstageEpisodeObject[]>(schema43);
			MsgPack.Serialization.PolymorphismSchema schema44 = default(MsgPack.Serialization.PolymorphismSchema);
			schema44 = null;
			this._serializer44 = context.GetSerializer<Comm.Core.Api.GenericObjects.User.UStoryCampBackstage.UStoryCampBackstageObject[]>(schema44);
			MsgPack.Serialization.PolymorphismSchema schema45 = default(MsgPack.Serialization.PolymorphismSchema);
			schema45 = null;
			this._serializer45 = context.GetSerializer<Comm.Core.Api.GenericObjects.User.UStoryCrossBackstage.UStoryCrossBackstageObject[]>(schema45);
			MsgPack.Serialization.PolymorphismSchema schema46 = default(MsgPack.Serialization.PolymorphismSchema);
			schema46 = null;
			this._serializer46 = context.GetSerializer<Comm.Core.Api.GenericObjects.User.UStoryEpisode.UStoryEpisodeObject[]>(schema46);
			MsgPack.Serialization.PolymorphismSchema schema47 = default(MsgPack.Serialization.PolymorphismSchema);
			schema47 = null;
			this._serializer47 = context.GetSerializer<Comm.Core.Api.GenericObjects.User.UStoryEventEpisode.UStoryEventEpisodeObject[]>(schema47);
			MsgPack.Serialization.PolymorphismSchema schema48 = default(MsgPack.Serialization.PolymorphismSchema);
			schema48 = null;
			this._serializer48 = context.GetSerializer<Comm.Core.Api.GenericObjects.User.UStoryProgramLessonEpisode.UStoryProgramLessonEpisodeObject[]>(schema48);
			MsgPack.Serialization.PolymorphismSchema schema49 = default(MsgPack.Serialization.PolymorphismSchema);
			schema49 = null;
			this._serializer49 = context.GetSerializer<Comm.Core.Api.GenericObjects.User.UTaskDaily.UTaskDailyObject[]>(schema49);
			MsgPack.Serialization.PolymorphismSchema schema50 = default(MsgPack.Serialization.PolymorphismSchema);
			schema50 = null;
			this._serializer50 = context.GetSerializer<Comm.Core.Api.GenericObjects.User.UTaskLimited.UTaskLimitedObject[]>(schema50);
			MsgPack.Serialization.PolymorphismSchema schema51 = default(MsgPack.Serialization.PolymorphismSchema);
			schema51 = null;
			this._serializer51 = context.GetSerializer<Comm.Core.Api.GenericObjects.User.UTaskRookie.UTaskRookieObject[]>(schema51);
			MsgPack.Serialization.PolymorphismSchema schema52 = default(MsgPack.Serialization.PolymorphismSchema);
			schema52 = null;
			this._serializer52 = context.GetSerializer<Comm.Core.Api.GenericObjects.User.UTaskWeekly.UTaskWeeklyObject[]>(schema52);
			MsgPack.Serialization.PolymorphismSchema schema53 = default(MsgPack.Serialization.PolymorphismSchema);
			schema53 = null;
			this._serializer53 = context.GetSerializer<Comm.Core.Api.GenericObjects.User.UTitle.UTitleObject[]>(schema53);
			MsgPack.Serialization.PolymorphismSchema schema54 = default(MsgPack.Serialization.PolymorphismSchema);
			schema54 = null;
			this._serializer54 = context.GetSerializer<Comm.Core.Api.GenericObjects.User.UVoice.UVoiceObject[]>(schema54);
			MsgPack.Serialization.PolymorphismSchema schema55 = default(MsgPack.Serialization.PolymorphismSchema);
			schema55 = null;
			this._serializer55 = context.GetSerializer<Comm.Core.Api.GenericObjects.User.UWorkspot.UWorkspotObject[]>(schema55);
			MsgPack.Serialization.PolymorphismSchema schema56 = default(MsgPack.Serialization.PolymorphismSchema);
			schema56 = null;
			this._serializer56 = context.GetSerializer<Comm.Core.Api.GenericObjects.User.UWorkspotChara.UWorkspotCharaObject[]>(schema56);
		}
		
		protected override void PackToCore(MsgPack.Packer packer, Comm.Core.Api.GenericObjects.User.UserObject objectTree) {
			packer.PackMapHeader(71);
			this._serializer0.PackTo(packer, "birthday");
			this._serializer0.PackTo(packer, objectTree.birthday);
			this._serializer0.PackTo(packer, "card_storage_count");
			this._serializer1.PackTo(packer, objectTree.card_storage_count);
			this._serializer0.PackTo(packer, "clear_section_id");
			this._serializer1.PackTo(packer, objectTree.clear_section_id);
			this._serializer0.PackTo(packer, "crypted_external_id");
			this._serializer0.PackTo(packer, objectTree.crypted_external_id);
			this._serializer0.PackTo(packer, "heroine_name");
			this._serializer0.PackTo(packer, objectTree.heroine_name);
			this._serializer0.PackTo(packer, "in_date");
			this._serializer0.PackTo(packer, objectTree.in_date);
			this._serializer0.PackTo(packer, "iv");
			this._serializer0.PackTo(packer, objectTree.iv);
			this._serializer0.PackTo(packer, "main_tutorial_clear_flag");
			this._serializer1.PackTo(packer, objectTree.main_tutorial_clear_flag);
			this._serializer0.PackTo(packer, "main_tutorial_id");
			this._serializer1.PackTo(packer, objectTree.main_tutorial_id);
			this._serializer0.PackTo(packer, "open_id_state");
			this._serializer1.PackTo(packer, objectTree.open_id_state);
			this._serializer0.PackTo(packer, "player_id");
			this._serializer2.PackTo(packer, objectTree.player_id);
			this._serializer0.PackTo(packer, "player_name");
			this._serializer0.PackTo(packer, objectTree.player_name);
			this._serializer0.PackTo(packer, "public_id");
			this._serializer2.PackTo(packer, objectTree.public_id);
			this._serializer0.PackTo(packer, "scene_tutorial_id");
			this._serializer3.PackTo(packer, objectTree.scene_tutorial_id);
			this._serializer0.PackTo(packer, "self_introduction");
			this._serializer0.PackTo(packer, objectTree.self_introduction);
			this._serializer0.PackTo(packer, "task_rookie_banner_type");
			this._serializer1.PackTo(packer, objectTree.task_rookie_banner_type);
			this._serializer0.PackTo(packer, "title_id");
			this._serializer1.PackTo(packer, objectTree.title_id);
			this._serializer0.PackTo(packer, "title_id2");
			this._serializer4.PackTo(packer, objectTree.title_id2);
			this._serializer0.PackTo(packer, "transfer_code");
			this._serializer0.PackTo(packer, objectTree.transfer_code);
			this._serializer0.PackTo(packer, "u_box");
			this._serializer5.PackTo(packer, objectTree.u_box);
			this._serializer0.PackTo(packer, "u_box_history");
			this._serializer6.PackTo(packer, objectTree.u_box_history);
			this._serializer0.PackTo(packer, "u_card");
			this._serializer7.PackTo(packer, objectTree.u_card);
			this._serializer0.PackTo(packer, "u_card_album");
			this._serializer8.PackTo(packer, objectTree.u_card_album);
			this._serializer0.PackTo(packer, "u_card_intimacy");
			this._serializer9.PackTo(packer, objectTree.u_card_intimacy);
			this._serializer0.PackTo(packer, "u_card_material");
			this._serializer10.PackTo(packer, objectTree.u_card_material);
			this._serializer0.PackTo(packer, "u_chara");
			this._serializer11.PackTo(packer, objectTree.u_chara);
			this._serializer0.PackTo(packer, "u_cheer_point");
			this._serializer12.PackTo(packer, objectTree.u_cheer_point);
			this._serializer0.PackTo(packer, "u_continue");
			this._serializer13.PackTo(packer, objectTree.u_continue);
			this._serializer0.PackTo(packer, "u_deck_battle");
			this._serializer14.PackTo(packer, objectTree.u_deck_battle);
			this._serializer0.PackTo(packer, "u_deck_favorite");
			this._serializer15.PackTo(packer, objectTree.u_deck_favorite);
			this._serializer0.PackTo(packer, "u_deck_lesson");
			this._serializer16.PackTo(packer, objectTree.u_deck_lesson);
			this._serializer0.PackTo(packer, "u_deck_performance");
			this._serializer17.PackTo(packer, objectTree.u_deck_performance);
			this._serializer0.PackTo(packer, "u_deck_theater");
			this._serializer18.PackTo(packer, objectTree.u_deck_theater);
			this._serializer0.PackTo(packer, "u_deck_workspot");
			this._serializer19.PackTo(packer, objectTree.u_deck_workspot);
			this._serializer0.PackTo(packer, "u_event");
			this._serializer20.PackTo(packer, objectTree.u_event);
			this._serializer0.PackTo(packer, "u_event_cheer_place");
			this._serializer21.PackTo(packer, objectTree.u_event_cheer_place);
			this._serializer0.PackTo(packer, "u_event_kamepon");
			this._serializer22.PackTo(packer, objectTree.u_event_kamepon);
			this._serializer0.PackTo(packer, "u_event_kamepon_sheet");
			this._serializer23.PackTo(packer, objectTree.u_event_kamepon_sheet);
			this._serializer0.PackTo(packer, "u_event_outing_spot");
			this._serializer24.PackTo(packer, objectTree.u_event_outing_spot);
			this._serializer0.PackTo(packer, "u_event_training_card");
			this._serializer25.PackTo(packer, objectTree.u_event_training_card);
			this._serializer0.PackTo(packer, "u_exchange");
			this._serializer26.PackTo(packer, objectTree.u_exchange);
			this._serializer0.PackTo(packer, "u_illust_album");
			this._serializer27.PackTo(packer, objectTree.u_illust_album);
			this._serializer0.PackTo(packer, "u_item");
			this._serializer28.PackTo(packer, objectTree.u_item);
			this._serializer0.PackTo(packer, "u_music");
			this._serializer29.PackTo(packer, objectTree.u_music);
			this._serializer0.PackTo(packer, "u_mypage_announce");
			this._serializer30.PackTo(packer, objectTree.u_mypage_announce);
			this._serializer0.PackTo(packer, "u_option");
			this._serializer31.PackTo(packer, objectTree.u_option);
			this._serializer0.PackTo(packer, "u_product");
			this._serializer32.PackTo(packer, objectTree.u_product);
			this._serializer0.PackTo(packer, "u_product_bonus");
			this._serializer33.PackTo(packer, objectTree.u_product_bonus);
			this._serializer0.PackTo(packer, "u_program");
			this._serializer34.PackTo(packer, objectTree.u_program);
			this._serializer0.PackTo(packer, "u_program_etude");
			this._serializer35.PackTo(packer, objectTree.u_program_etude);
			this._serializer0.PackTo(packer, "u_program_lesson");
			this._serializer36.PackTo(packer, objectTree.u_program_lesson);
			this._serializer0.PackTo(packer, "u_program_outing");
			this._serializer37.PackTo(packer, objectTree.u_program_outing);
			this._serializer0.PackTo(packer, "u_program_performance");
			this._serializer38.PackTo(packer, objectTree.u_program_performance);
			this._serializer0.PackTo(packer, "u_scout_extend");
			this._serializer39.PackTo(packer, objectTree.u_scout_extend);
			this._serializer0.PackTo(packer, "u_scout_history");
			this._serializer40.PackTo(packer, objectTree.u_scout_history);
			this._serializer0.PackTo(packer, "u_scout_limited");
			this._serializer41.PackTo(packer, objectTree.u_scout_limited);
			this._serializer0.PackTo(packer, "u_status");
			this._serializer42.PackTo(packer, objectTree.u_status);
			this._serializer0.PackTo(packer, "u_story_backstage_episode");
			this._serializer43.PackTo(packer, objectTree.u_story_backstage_episode);
			this._serializer0.PackTo(packer, "u_story_camp_backstage");
			this._serializer44.PackTo(packer, objectTree.u_story_camp_backstage);
			this._serializer0.PackTo(packer, "u_story_cross_backstage");
			this._serializer45.PackTo(packer, objectTree.u_story_cross_backstage);
			this._serializer0.PackTo(packer, "u_story_episode");
			this._serializer46.PackTo(packer, objectTree.u_story_episode);
			this._serializer0.PackTo(packer, "u_story_event_episode");
			this._serializer47.PackTo(packer, objectTree.u_story_event_episode);
			this._serializer0.PackTo(packer, "u_story_program_lesson_episode");
			this._serializer48.PackTo(packer, objectTree.u_story_program_lesson_episode);
			this._serializer0.PackTo(packer, "u_task_daily");
			this._serializer49.PackTo(packer, objectTree.u_task_daily);
			this._serializer0.PackTo(packer, "u_task_limited");
			this._serializer50.PackTo(packer, objectTree.u_task_limited);
			this._serializer0.PackTo(packer, "u_task_rookie");
			this._serializer51.PackTo(packer, objectTree.u_task_rookie);
			this._serializer0.PackTo(packer, "u_task_weekly");
			this._serializer52.PackTo(packer, objectTree.u_task_weekly);
			this._serializer0.PackTo(packer, "u_title");
			this._serializer53.PackTo(packer, objectTree.u_title);
			this._serializer0.PackTo(packer, "u_voice");
			this._serializer54.PackTo(packer, objectTree.u_voice);
			this._serializer0.PackTo(packer, "u_workspot");
			this._serializer55.PackTo(packer, objectTree.u_workspot);
			this._serializer0.PackTo(packer, "u_workspot_chara");
			this._serializer56.PackTo(packer, objectTree.u_workspot_chara);
		}
		
		protected override Comm.Core.Api.GenericObjects.User.UserObject UnpackFromCore(MsgPack.Unpacker unpacker) {
			Comm.Core.Api.GenericObjects.User.UserObject result = default(Comm.Core.Api.GenericObjects.User.UserObject);
			result = new Comm.Core.Api.GenericObjects.User.UserObject();
			if (unpacker.IsArrayHeader) {
				int unpackingCollectionIndex = default(int);
				unpackingCollectionIndex = 0;
				int itemsCount = default(int);
				itemsCount = MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
				string nullable0 = default(string);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable0 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UserObject), "System.String birthday");
				}
				if ((nullable0 != null)) {
					result.birthday = nullable0;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				System.Nullable<int> nullable1 = default(System.Nullable<int>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable1 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UserObject), "Int32 card_storage_count");
				}
				if (nullable1.HasValue) {
					result.card_storage_count = nullable1.Value;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				System.Nullable<int> nullable2 = default(System.Nullable<int>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable2 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UserObject), "Int32 clear_section_id");
				}
				if (nullable2.HasValue) {
					result.clear_section_id = nullable2.Value;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				string nullable3 = default(string);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable3 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UserObject), "System.String crypted_external_id");
				}
				if ((nullable3 != null)) {
					result.crypted_external_id = nullable3;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				string nullable4 = default(string);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable4 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UserObject), "System.String heroine_name");
				}
				if ((nullable4 != null)) {
					result.heroine_name = nullable4;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				string nullable5 = default(string);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable5 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UserObject), "System.String in_date");
				}
				if ((nullable5 != null)) {
					result.in_date = nullable5;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				string nullable6 = default(string);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable6 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UserObject), "System.String iv");
				}
				if ((nullable6 != null)) {
					result.iv = nullable6;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				System.Nullable<int> nullable7 = default(System.Nullable<int>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable7 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UserObject), "Int32 main_tutorial_clear_flag");
				}
				if (nullable7.HasValue) {
					result.main_tutorial_clear_flag = nullable7.Value;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				System.Nullable<int> nullable8 = default(System.Nullable<int>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable8 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UserObject), "Int32 main_tutorial_id");
				}
				if (nullable8.HasValue) {
					result.main_tutorial_id = nullable8.Value;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				System.Nullable<int> nullable9 = default(System.Nullable<int>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable9 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UserObject), "Int32 open_id_state");
				}
				if (nullable9.HasValue) {
					result.open_id_state = nullable9.Value;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				System.Nullable<uint> nullable10 = default(System.Nullable<uint>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable10 = MsgPack.Serialization.UnpackHelpers.UnpackNullableUInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UserObject), "UInt32 player_id");
				}
				if (nullable10.HasValue) {
					result.player_id = nullable10.Value;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				string nullable11 = default(string);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable11 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UserObject), "System.String player_name");
				}
				if ((nullable11 != null)) {
					result.player_name = nullable11;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				System.Nullable<uint> nullable12 = default(System.Nullable<uint>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable12 = MsgPack.Serialization.UnpackHelpers.UnpackNullableUInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UserObject), "UInt32 public_id");
				}
				if (nullable12.HasValue) {
					result.public_id = nullable12.Value;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				System.Nullable<long> nullable13 = default(System.Nullable<long>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable13 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt64Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UserObject), "Int64 scene_tutorial_id");
				}
				if (nullable13.HasValue) {
					result.scene_tutorial_id = nullable13.Value;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				string nullable14 = default(string);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable14 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UserObject), "System.String self_introduction");
				}
				if ((nullable14 != null)) {
					result.self_introduction = nullable14;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				System.Nullable<int> nullable15 = default(System.Nullable<int>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable15 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UserObject), "Int32 task_rookie_banner_type");
				}
				if (nullable15.HasValue) {
					result.task_rookie_banner_type = nullable15.Value;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				System.Nullable<int> nullable16 = default(System.Nullable<int>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable16 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UserObject), "Int32 title_id");
				}
				if (nullable16.HasValue) {
					result.title_id = nullable16.Value;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				System.Nullable<int> nullable17 = default(System.Nullable<int>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable17 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UserObject), "System.Nullable`1[System.Int32] title_id2");
				}
				if (nullable17.HasValue) {
					result.title_id2 = nullable17;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				string nullable18 = default(string);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable18 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UserObject), "System.String transfer_code");
				}
				if ((nullable18 != null)) {
					result.transfer_code = nullable18;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				Comm.Core.Api.GenericObjects.User.UBox.UBoxObject[] nullable19 = default(Comm.Core.Api.GenericObjects.User.UBox.UBoxObject[]);
				if ((unpackingCollectionIndex < itemsCount)) {
					if ((unpacker.Read() == false)) {
						throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(19);
					}
					if (((unpacker.IsArrayHeader == false) 
								&& (unpacker.IsMapHeader == false))) {
						nullable19 = this._serializer5.UnpackFrom(unpacker);
					}
					else {
						MsgPack.Unpacker subtreeUnpacker = default(MsgPack.Unpacker);
						subtreeUnpacker = unpacker.ReadSubtree();
						try {
							nullable19 = this._serializer5.UnpackFrom(subtreeUnpacker);
						}
						finally {
							if ((subtreeUnpacker != null)) {
								subtreeUnpacker.Dispose();
							}
						}
					}
				}
				if ((nullable19 != null)) {
					result.u_box = nullable19;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				Comm.Core.Api.GenericObjects.User.UBoxHistory.UBoxHistoryObject[] nullable20 = default(Comm.Core.Api.GenericObjects.User.UBoxHistory.UBoxHistoryObject[]);
				if ((unpackingCollectionIndex < itemsCount)) {
					if ((unpacker.Read() == false)) {
						throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(20);
					}
					if (((unpacker.IsArrayHeader == false) 
								&& (unpacker.IsMapHeader == false))) {
						nullable20 = this._serializer6.UnpackFrom(unpacker);
					}
					else {
						MsgPack.Unpacker subtreeUnpacker0 = default(MsgPack.Unpacker);
						subtreeUnpacker0 = unpacker.ReadSubtree();
						try {
							nullable20 = this._serializer6.UnpackFrom(subtreeUnpacker0);
						}
						finally {
							if ((subtreeUnpacker0 != null)) {
								subtreeUnpacker0.Dispose();
							}
						}
					}
				}
				if ((nullable20 != null)) {
					result.u_box_history = nullable20;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				Comm.Core.Api.GenericObjects.User.UCard.UCardObject[] nullable21 = default(Comm.Core.Api.GenericObjects.User.UCard.UCardObject[]);
				if ((unpackingCollectionIndex < itemsCount)) {
					if ((unpacker.Read() == false)) {
						throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(21);
					}
					if (((unpacker.IsArrayHeader == false) 
								&& (unpacker.IsMapHeader == false))) {
						nullable21 = this._serializer7.UnpackFrom(unpacker);
					}
					else {
						MsgPack.Unpacker subtreeUnpacker1 = default(MsgPack.Unpacker);
						subtreeUnpacker1 = unpacker.ReadSubtree();
						try {
							nullable21 = this._serializer7.UnpackFrom(subtreeUnpacker1);
						}
						finally {
							if ((subtreeUnpacker1 != null)) {
								subtreeUnpacker1.Dispose();
							}
						}
					}
				}
				if ((nullable21 != null)) {
					result.u_card = nullable21;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				Comm.Core.Api.GenericObjects.User.UCardAlbum.UCardAlbumObject[] nullable22 = default(Comm.Core.Api.GenericObjects.User.UCardAlbum.UCardAlbumObject[]);
				if ((unpackingCollectionIndex < itemsCount)) {
					if ((unpacker.Read() == false)) {
						throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(22);
					}
					if (((unpacker.IsArrayHeader == false) 
								&& (unpacker.IsMapHeader == false))) {
						nullable22 = this._serializer8.UnpackFrom(unpacker);
					}
					else {
						MsgPack.Unpacker subtreeUnpacker2 = default(MsgPack.Unpacker);
						subtreeUnpacker2 = unpacker.ReadSubtree();
						try {
							nullable22 = this._serializer8.UnpackFrom(subtreeUnpacker2);
						}
						finally {
							if ((subtreeUnpacker2 != null)) {
								subtreeUnpacker2.Dispose();
							}
						}
					}
				}
				if ((nullable22 != null)) {
					result.u_card_album = nullable22;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				Comm.Core.Api.GenericObjects.User.UCardIntimacy.UCardIntimacyObject[] nullable23 = default(Comm.Core.Api.GenericObjects.User.UCardIntimacy.UCardIntimacyObject[]);
				if ((unpackingCollectionIndex < itemsCount)) {
					if ((unpacker.Read() == false)) {
						throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(23);
					}
					if (((unpacker.IsArrayHeader == false) 
								&& (unpacker.IsMapHeader == false))) {
						nullable23 = this._serializer9.UnpackFrom(unpacker);
					}
					else {
						MsgPack.Unpacker subtreeUnpacker3 = default(MsgPack.Unpacker);
						subtreeUnpacker3 = unpacker.ReadSubtree();
						try {
							nullable23 = this._serializer9.UnpackFrom(subtreeUnpacker3);
						}
						finally {
							if ((subtreeUnpacker3 != null)) {
								subtreeUnpacker3.Dispose();
							}
						}
					}
				}
				if ((nullable23 != null)) {
					result.u_card_intimacy = nullable23;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				Comm.Core.Api.GenericObjects.User.UCardMaterial.UCardMaterialObject[] nullable24 = default(Comm.Core.Api.GenericObjects.User.UCardMaterial.UCardMaterialObject[]);
				if ((unpackingCollectionIndex < itemsCount)) {
					if ((unpacker.Read() == false)) {
						throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(24);
					}
					if (((unpacker.IsArrayHeader == false) 
								&& (unpacker.IsMapHeader == false))) {
						nullable24 = this._serializer10.UnpackFrom(unpacker);
					}
					else {
						MsgPack.Unpacker subtreeUnpacker4 = default(MsgPack.Unpacker);
						subtreeUnpacker4 = unpacker.ReadSubtree();
						try {
							nullable24 = this._serializer10.UnpackFrom(subtreeUnpacker4);
						}
						finally {
							if ((subtreeUnpacker4 != null)) {
								subtreeUnpacker4.Dispose();
							}
						}
					}
				}
				if ((nullable24 != null)) {
					result.u_card_material = nullable24;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				Comm.Core.Api.GenericObjects.User.UChara.UCharaObject[] nullable25 = default(Comm.Core.Api.GenericObjects.User.UChara.UCharaObject[]);
				if ((unpackingCollectionIndex < itemsCount)) {
					if ((unpacker.Read() == false)) {
						throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(25);
					}
					if (((unpacker.IsArrayHeader == false) 
								&& (unpacker.IsMapHeader == false))) {
						nullable25 = this._serializer11.UnpackFrom(unpacker);
					}
					else {
						MsgPack.Unpacker subtreeUnpacker5 = default(MsgPack.Unpacker);
						subtreeUnpacker5 = unpacker.ReadSubtree();
						try {
							nullable25 = this._serializer11.UnpackFrom(subtreeUnpacker5);
						}
						finally {
							if ((subtreeUnpacker5 != null)) {
								subtreeUnpacker5.Dispose();
							}
						}
					}
				}
				if ((nullable25 != null)) {
					result.u_chara = nullable25;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				Comm.Core.Api.GenericObjects.User.UCheerPoint.UCheerPointObject[] nullable26 = default(Comm.Core.Api.GenericObjects.User.UCheerPoint.UCheerPointObject[]);
				if ((unpackingCollectionIndex < itemsCount)) {
					if ((unpacker.Read() == false)) {
						throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(26);
					}
					if (((unpacker.IsArrayHeader == false) 
								&& (unpacker.IsMapHeader == false))) {
						nullable26 = this._serializer12.UnpackFrom(unpacker);
					}
					else {
						MsgPack.Unpacker subtreeUnpacker6 = default(MsgPack.Unpacker);
						subtreeUnpacker6 = unpacker.ReadSubtree();
						try {
							nullable26 = this._serializer12.UnpackFrom(subtreeUnpacker6);
						}
						finally {
							if ((subtreeUnpacker6 != null)) {
								subtreeUnpacker6.Dispose();
							}
						}
					}
				}
				if ((nullable26 != null)) {
					result.u_cheer_point = nullable26;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				Comm.Core.Api.GenericObjects.User.UContinue.UContinueObject nullable27 = default(Comm.Core.Api.GenericObjects.User.UContinue.UContinueObject);
				if ((unpackingCollectionIndex < itemsCount)) {
					if ((unpacker.Read() == false)) {
						throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(27);
					}
					if (((unpacker.IsArrayHeader == false) 
								&& (unpacker.IsMapHeader == false))) {
						nullable27 = this._serializer13.UnpackFrom(unpacker);
					}
					else {
						MsgPack.Unpacker subtreeUnpacker7 = default(MsgPack.Unpacker);
						subtreeUnpacker7 = unpacker.ReadSubtree();
						try {
							nullable27 = this._serializer13.UnpackFrom(subtreeUnpacker7);
						}
						finally {
							if ((subtreeUnpacker7 != null)) {
								subtreeUnpacker7.Dispose();
							}
						}
					}
				}
				if ((nullable27 != null)) {
					result.u_continue = nullable27;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				Comm.Core.Api.GenericObjects.User.UDeckBattle.UDeckBattleObject[] nullable28 = default(Comm.Core.Api.GenericObjects.User.UDeckBattle.UDeckBattleObject[]);
				if ((unpackingCollectionIndex < itemsCount)) {
					if ((unpacker.Read() == false)) {
						throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(28);
					}
					if (((unpacker.IsArrayHeader == false) 
								&& (unpacker.IsMapHeader == false))) {
						nullable28 = this._serializer14.UnpackFrom(unpacker);
					}
					else {
						MsgPack.Unpacker subtreeUnpacker8 = default(MsgPack.Unpacker);
						subtreeUnpacker8 = unpacker.ReadSubtree();
						try {
							nullable28 = this._serializer14.UnpackFrom(subtreeUnpacker8);
						}
						finally {
							if ((subtreeUnpacker8 != null)) {
								subtreeUnpacker8.Dispose();
							}
						}
					}
				}
				if ((nullable28 != null)) {
					result.u_deck_battle = nullable28;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				Comm.Core.Api.GenericObjects.User.UDeckFavorite.UDeckFavoriteObject[] nullable29 = default(Comm.Core.Api.GenericObjects.User.UDeckFavorite.UDeckFavoriteObject[]);
				if ((unpackingCollectionIndex < itemsCount)) {
					if ((unpacker.Read() == false)) {
						throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(29);
					}
					if (((unpacker.IsArrayHeader == false) 
								&& (unpacker.IsMapHeader == false))) {
						nullable29 = this._serializer15.UnpackFrom(unpacker);
					}
					else {
						MsgPack.Unpacker subtreeUnpacker9 = default(MsgPack.Unpacker);
						subtreeUnpacker9 = unpacker.ReadSubtree();
						try {
							nullable29 = this._serializer15.UnpackFrom(subtreeUnpacker9);
						}
						finally {
							if ((subtreeUnpacker9 != null)) {
								subtreeUnpacker9.Dispose();
							}
						}
					}
				}
				if ((nullable29 != null)) {
					result.u_deck_favorite = nullable29;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				Comm.Core.Api.GenericObjects.User.UDeckLesson.UDeckLessonObject[] nullable30 = default(Comm.Core.Api.GenericObjects.User.UDeckLesson.UDeckLessonObject[]);
				if ((unpackingCollectionIndex < itemsCount)) {
					if ((unpacker.Read() == false)) {
						throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(30);
					}
					if (((unpacker.IsArrayHeader == false) 
								&& (unpacker.IsMapHeader == false))) {
						nullable30 = this._serializer16.UnpackFrom(unpacker);
					}
					else {
						MsgPack.Unpacker subtreeUnpacker10 = default(MsgPack.Unpacker);
						subtreeUnpacker10 = unpacker.ReadSubtree();
						try {
							nullable30 = this._serializer16.UnpackFrom(subtreeUnpacker10);
						}
						finally {
							if ((subtreeUnpacker10 != null)) {
								subtreeUnpacker10.Dispose();
							}
						}
					}
				}
				if ((nullable30 != null)) {
					result.u_deck_lesson = nullable30;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				Comm.Core.Api.GenericObjects.User.UDeckPerformance.UDeckPerformanceObject[] nullable31 = default(Comm.Core.Api.GenericObjects.User.UDeckPerformance.UDeckPerformanceObject[]);
				if ((unpackingCollectionIndex < itemsCount)) {
					if ((unpacker.Read() == false)) {
						throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(31);
					}
					if (((unpacker.IsArrayHeader == false) 
								&& (unpacker.IsMapHeader == false))) {
						nullable31 = this._serializer17.UnpackFrom(unpacker);
					}
					else {
						MsgPack.Unpacker subtreeUnpacker11 = default(MsgPack.Unpacker);
						subtreeUnpacker11 = unpacker.ReadSubtree();
						try {
							nullable31 = this._serializer17.UnpackFrom(subtreeUnpacker11);
						}
						finally {
							if ((subtreeUnpacker11 != null)) {
								subtreeUnpacker11.Dispose();
							}
						}
					}
				}
				if ((nullable31 != null)) {
					result.u_deck_performance = nullable31;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				Comm.Core.Api.GenericObjects.User.UDeckTheater.UDeckTheaterObject[] nullable32 = default(Comm.Core.Api.GenericObjects.User.UDeckTheater.UDeckTheaterObject[]);
				if ((unpackingCollectionIndex < itemsCount)) {
					if ((unpacker.Read() == false)) {
						throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(32);
					}
					if (((unpacker.IsArrayHeader == false) 
								&& (unpacker.IsMapHeader == false))) {
						nullable32 = this._serializer18.UnpackFrom(unpacker);
					}
					else {
						MsgPack.Unpacker subtreeUnpacker12 = default(MsgPack.Unpacker);
						subtreeUnpacker12 = unpacker.ReadSubtree();
						try {
							nullable32 = this._serializer18.UnpackFrom(subtreeUnpacker12);
						}
						finally {
							if ((subtreeUnpacker12 != null)) {
								subtreeUnpacker12.Dispose();
							}
						}
					}
				}
				if ((nullable32 != null)) {
					result.u_deck_theater = nullable32;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				Comm.Core.Api.GenericObjects.User.UDeckWorkspot.UDeckWorkspotObject[] nullable33 = default(Comm.Core.Api.GenericObjects.User.UDeckWorkspot.UDeckWorkspotObject[]);
				if ((unpackingCollectionIndex < itemsCount)) {
					if ((unpacker.Read() == false)) {
						throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(33);
					}
					if (((unpacker.IsArrayHeader == false) 
								&& (unpacker.IsMapHeader == false))) {
						nullable33 = this._serializer19.UnpackFrom(unpacker);
					}
					else {
						MsgPack.Unpacker subtreeUnpacker13 = default(MsgPack.Unpacker);
						subtreeUnpacker13 = unpacker.ReadSubtree();
						try {
							nullable33 = this._serializer19.UnpackFrom(subtreeUnpacker13);
						}
						finally {
							if ((subtreeUnpacker13 != null)) {
								subtreeUnpacker13.Dispose();
							}
						}
					}
				}
				if ((nullable33 != null)) {
					result.u_deck_workspot = nullable33;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				Comm.Core.Api.GenericObjects.User.UEvent.UEventObject[] nullable34 = default(Comm.Core.Api.GenericObjects.User.UEvent.UEventObject[]);
				if ((unpackingCollectionIndex < itemsCount)) {
					if ((unpacker.Read() == false)) {
						throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(34);
					}
					if (((unpacker.IsArrayHeader == false) 
								&& (unpacker.IsMapHeader == false))) {
						nullable34 = this._serializer20.UnpackFrom(unpacker);
					}
					else {
						MsgPack.Unpacker subtreeUnpacker14 = default(MsgPack.Unpacker);
						subtreeUnpacker14 = unpacker.ReadSubtree();
						try {
							nullable34 = this._serializer20.UnpackFrom(subtreeUnpacker14);
						}
						finally {
							if ((subtreeUnpacker14 != null)) {
								subtreeUnpacker14.Dispose();
							}
						}
					}
				}
				if ((nullable34 != null)) {
					result.u_event = nullable34;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				Comm.Core.Api.GenericObjects.User.UEventCheerPlace.UEventCheerPlaceObject[] nullable35 = default(Comm.Core.Api.GenericObjects.User.UEventCheerPlace.UEventCheerPlaceObject[]);
				if ((unpackingCollectionIndex < itemsCount)) {
					if ((unpacker.Read() == false)) {
						throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(35);
					}
					if (((unpacker.IsArrayHeader == false) 
								&& (unpacker.IsMapHeader == false))) {
						nullable35 = this._serializer21.UnpackFrom(unpacker);
					}
					else {
						MsgPack.Unpacker subtreeUnpacker15 = default(MsgPack.Unpacker);
						subtreeUnpacker15 = unpacker.ReadSubtree();
						try {
							nullable35 = this._serializer21.UnpackFrom(subtreeUnpacker15);
						}
						finally {
							if ((subtreeUnpacker15 != null)) {
								subtreeUnpacker15.Dispose();
							}
						}
					}
				}
				if ((nullable35 != null)) {
					result.u_event_cheer_place = nullable35;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				Comm.Core.Api.GenericObjects.User.UEventKamepon.UEventKameponObject[] nullable36 = default(Comm.Core.Api.GenericObjects.User.UEventKamepon.UEventKameponObject[]);
				if ((unpackingCollectionIndex < itemsCount)) {
					if ((unpacker.Read() == false)) {
						throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(36);
					}
					if (((unpacker.IsArrayHeader == false) 
								&& (unpacker.IsMapHeader == false))) {
						nullable36 = this._serializer22.UnpackFrom(unpacker);
					}
					else {
						MsgPack.Unpacker subtreeUnpacker16 = default(MsgPack.Unpacker);
						subtreeUnpacker16 = unpacker.ReadSubtree();
						try {
							nullable36 = this._serializer22.UnpackFrom(subtreeUnpacker16);
						}
						finally {
							if ((subtreeUnpacker16 != null)) {
								subtreeUnpacker16.Dispose();
							}
						}
					}
				}
				if ((nullable36 != null)) {
					result.u_event_kamepon = nullable36;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				Comm.Core.Api.GenericObjects.User.UEventKameponSheet.UEventKameponSheetObject[] nullable37 = default(Comm.Core.Api.GenericObjects.User.UEventKameponSheet.UEventKameponSheetObject[]);
				if ((unpackingCollectionIndex < itemsCount)) {
					if ((unpacker.Read() == false)) {
						throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(37);
					}
					if (((unpacker.IsArrayHeader == false) 
								&& (unpacker.IsMapHeader == false))) {
						nullable37 = this._serializer23.UnpackFrom(unpacker);
					}
					else {
						MsgPack.Unpacker subtreeUnpacker17 = default(MsgPack.Unpacker);
						subtreeUnpacker17 = unpacker.ReadSubtree();
						try {
							nullable37 = this._serializer23.UnpackFrom(subtreeUnpacker17);
						}
						finally {
							if ((subtreeUnpacker17 != null)) {
								subtreeUnpacker17.Dispose();
							}
						}
					}
				}
				if ((nullable37 != null)) {
					result.u_event_kamepon_sheet = nullable37;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				Comm.Core.Api.GenericObjects.User.UEventOutingSpot.UEventOutingSpotObject[] nullable38 = default(Comm.Core.Api.GenericObjects.User.UEventOutingSpot.UEventOutingSpotObject[]);
				if ((unpackingCollectionIndex < itemsCount)) {
					if ((unpacker.Read() == false)) {
						throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(38);
					}
					if (((unpacker.IsArrayHeader == false) 
								&& (unpacker.IsMapHeader == false))) {
						nullable38 = this._serializer24.UnpackFrom(unpacker);
					}
					else {
						MsgPack.Unpacker subtreeUnpacker18 = default(MsgPack.Unpacker);
						subtreeUnpacker18 = unpacker.ReadSubtree();
						try {
							nullable38 = this._serializer24.UnpackFrom(subtreeUnpacker18);
						}
						finally {
							if ((subtreeUnpacker18 != null)) {
								subtreeUnpacker18.Dispose();
							}
						}
					}
				}
				if ((nullable38 != null)) {
					result.u_event_outing_spot = nullable38;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				Comm.Core.Api.GenericObjects.User.UEventTrainingCard.UEventTrainingCardObject[] nullable39 = default(Comm.Core.Api.GenericObjects.User.UEventTrainingCard.UEventTrainingCardObject[]);
				if ((unpackingCollectionIndex < itemsCount)) {
					if ((unpacker.Read() == false)) {
						throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(39);
					}
					if (((unpacker.IsArrayHeader == false) 
								&& (unpacker.IsMapHeader == false))) {
						nullable39 = this._serializer25.UnpackFrom(unpacker);
					}
					else {
						MsgPack.Unpacker subtreeUnpacker19 = default(MsgPack.Unpacker);
						subtreeUnpacker19 = unpacker.ReadSubtree();
						try {
							nullable39 = this._serializer25.UnpackFrom(subtreeUnpacker19);
						}
						finally {
							if ((subtreeUnpacker19 != null)) {
								subtreeUnpacker19.Dispose();
							}
						}
					}
				}
				if ((nullable39 != null)) {
					result.u_event_training_card = nullable39;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				Comm.Core.Api.GenericObjects.User.UExchange.UExchangeObject[] nullable40 = default(Comm.Core.Api.GenericObjects.User.UExchange.UExchangeObject[]);
				if ((unpackingCollectionIndex < itemsCount)) {
					if ((unpacker.Read() == false)) {
						throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(40);
					}
					if (((unpacker.IsArrayHeader == false) 
								&& (unpacker.IsMapHeader == false))) {
						nullable40 = this._serializer26.UnpackFrom(unpacker);
					}
					else {
						MsgPack.Unpacker subtreeUnpacker20 = default(MsgPack.Unpacker);
						subtreeUnpacker20 = unpacker.ReadSubtree();
						try {
							nullable40 = this._serializer26.UnpackFrom(subtreeUnpacker20);
						}
						finally {
							if ((subtreeUnpacker20 != null)) {
								subtreeUnpacker20.Dispose();
							}
						}
					}
				}
				if ((nullable40 != null)) {
					result.u_exchange = nullable40;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				Comm.Core.Api.GenericObjects.User.UIllustAlbum.UIllustAlbumObject[] nullable41 = default(Comm.Core.Api.GenericObjects.User.UIllustAlbum.UIllustAlbumObject[]);
				if ((unpackingCollectionIndex < itemsCount)) {
					if ((unpacker.Read() == false)) {
						throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(41);
					}
					if (((unpacker.IsArrayHeader == false) 
								&& (unpacker.IsMapHeader == false))) {
						nullable41 = this._serializer27.UnpackFrom(unpacker);
					}
					else {
						MsgPack.Unpacker subtreeUnpacker21 = default(MsgPack.Unpacker);
						subtreeUnpacker21 = unpacker.ReadSubtree();
						try {
							nullable41 = this._serializer27.UnpackFrom(subtreeUnpacker21);
						}
						finally {
							if ((subtreeUnpacker21 != null)) {
								subtreeUnpacker21.Dispose();
							}
						}
					}
				}
				if ((nullable41 != null)) {
					result.u_illust_album = nullable41;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				Comm.Core.Api.GenericObjects.User.UItem.UItemObject[] nullable42 = default(Comm.Core.Api.GenericObjects.User.UItem.UItemObject[]);
				if ((unpackingCollectionIndex < itemsCount)) {
					if ((unpacker.Read() == false)) {
						throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(42);
					}
					if (((unpacker.IsArrayHeader == false) 
								&& (unpacker.IsMapHeader == false))) {
						nullable42 = this._serializer28.UnpackFrom(unpacker);
					}
					else {
						MsgPack.Unpacker subtreeUnpacker22 = default(MsgPack.Unpacker);
						subtreeUnpacker22 = unpacker.ReadSubtree();
						try {
							nullable42 = this._serializer28.UnpackFrom(subtreeUnpacker22);
						}
						finally {
							if ((subtreeUnpacker22 != null)) {
								subtreeUnpacker22.Dispose();
							}
						}
					}
				}
				if ((nullable42 != null)) {
					result.u_item = nullable42;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				Comm.Core.Api.GenericObjects.User.UMusic.UMusicObject[] nullable43 = default(Comm.Core.Api.GenericObjects.User.UMusic.UMusicObject[]);
				if ((unpackingCollectionIndex < itemsCount)) {
					if ((unpacker.Read() == false)) {
						throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(43);
					}
					if (((unpacker.IsArrayHeader == false) 
								&& (unpacker.IsMapHeader == false))) {
						nullable43 = this._serializer29.UnpackFrom(unpacker);
					}
					else {
						MsgPack.Unpacker subtreeUnpacker23 = default(MsgPack.Unpacker);
						subtreeUnpacker23 = unpacker.ReadSubtree();
						try {
							nullable43 = this._serializer29.UnpackFrom(subtreeUnpacker23);
						}
						finally {
							if ((subtreeUnpacker23 != null)) {
								subtreeUnpacker23.Dispose();
							}
						}
					}
				}
				if ((nullable43 != null)) {
					result.u_music = nullable43;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				Comm.Core.Api.GenericObjects.User.UMypageAnnounce.UMypageAnnounceObject nullable44 = default(Comm.Core.Api.GenericObjects.User.UMypageAnnounce.UMypageAnnounceObject);
				if ((unpackingCollectionIndex < itemsCount)) {
					if ((unpacker.Read() == false)) {
						throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(44);
					}
					if (((unpacker.IsArrayHeader == false) 
								&& (unpacker.IsMapHeader == false))) {
						nullable44 = this._serializer30.UnpackFrom(unpacker);
					}
					else {
						MsgPack.Unpacker subtreeUnpacker24 = default(MsgPack.Unpacker);
						subtreeUnpacker24 = unpacker.ReadSubtree();
						try {
							nullable44 = this._serializer30.UnpackFrom(subtreeUnpacker24);
						}
						finally {
							if ((subtreeUnpacker24 != null)) {
								subtreeUnpacker24.Dispose();
							}
						}
					}
				}
				if ((nullable44 != null)) {
					result.u_mypage_announce = nullable44;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				Comm.Core.Api.GenericObjects.User.UOption.UOptionObject nullable45 = default(Comm.Core.Api.GenericObjects.User.UOption.UOptionObject);
				if ((unpackingCollectionIndex < itemsCount)) {
					if ((unpacker.Read() == false)) {
						throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(45);
					}
					if (((unpacker.IsArrayHeader == false) 
								&& (unpacker.IsMapHeader == false))) {
						nullable45 = this._serializer31.UnpackFrom(unpacker);
					}
					else {
						MsgPack.Unpacker subtreeUnpacker25 = default(MsgPack.Unpacker);
						subtreeUnpacker25 = unpacker.ReadSubtree();
						try {
							nullable45 = this._serializer31.UnpackFrom(subtreeUnpacker25);
						}
						finally {
							if ((subtreeUnpacker25 != null)) {
								subtreeUnpacker25.Dispose();
							}
						}
					}
				}
				if ((nullable45 != null)) {
					result.u_option = nullable45;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				Comm.Core.Api.GenericObjects.User.UProduct.UProductObject[] nullable46 = default(Comm.Core.Api.GenericObjects.User.UProduct.UProductObject[]);
				if ((unpackingCollectionIndex < itemsCount)) {
					if ((unpacker.Read() == false)) {
						throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(46);
					}
					if (((unpacker.IsArrayHeader == false) 
								&& (unpacker.IsMapHeader == false))) {
						nullable46 = this._serializer32.UnpackFrom(unpacker);
					}
					else {
						MsgPack.Unpacker subtreeUnpacker26 = default(MsgPack.Unpacker);
						subtreeUnpacker26 = unpacker.ReadSubtree();
						try {
							nullable46 = this._serializer32.UnpackFrom(subtreeUnpacker26);
						}
						finally {
							if ((subtreeUnpacker26 != null)) {
								subtreeUnpacker26.Dispose();
							}
						}
					}
				}
				if ((nullable46 != null)) {
					result.u_product = nullable46;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				Comm.Core.Api.GenericObjects.User.UProductBonus.UProductBonusObject[] nullable47 = default(Comm.Core.Api.GenericObjects.User.UProductBonus.UProductBonusObject[]);
				if ((unpackingCollectionIndex < itemsCount)) {
					if ((unpacker.Read() == false)) {
						throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(47);
					}
					if (((unpacker.IsArrayHeader == false) 
								&& (unpacker.IsMapHeader == false))) {
						nullable47 = this._serializer33.UnpackFrom(unpacker);
					}
					else {
						MsgPack.Unpacker subtreeUnpacker27 = default(MsgPack.Unpacker);
						subtreeUnpacker27 = unpacker.ReadSubtree();
						try {
							nullable47 = this._serializer33.UnpackFrom(subtreeUnpacker27);
						}
						finally {
							if ((subtreeUnpacker27 != null)) {
								subtreeUnpacker27.Dispose();
							}
						}
					}
				}
				if ((nullable47 != null)) {
					result.u_product_bonus = nullable47;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				Comm.Core.Api.GenericObjects.User.UProgram.UProgramObject[] nullable48 = default(Comm.Core.Api.GenericObjects.User.UProgram.UProgramObject[]);
				if ((unpackingCollectionIndex < itemsCount)) {
					if ((unpacker.Read() == false)) {
						throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(48);
					}
					if (((unpacker.IsArrayHeader == false) 
								&& (unpacker.IsMapHeader == false))) {
						nullable48 = this._serializer34.UnpackFrom(unpacker);
					}
					else {
						MsgPack.Unpacker subtreeUnpacker28 = default(MsgPack.Unpacker);
						subtreeUnpacker28 = unpacker.ReadSubtree();
						try {
							nullable48 = this._serializer34.UnpackFrom(subtreeUnpacker28);
						}
						finally {
							if ((subtreeUnpacker28 != null)) {
								subtreeUnpacker28.Dispose();
							}
						}
					}
				}
				if ((nullable48 != null)) {
					result.u_program = nullable48;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				Comm.Core.Api.GenericObjects.User.UProgramEtude.UProgramEtudeObject[] nullable49 = default(Comm.Core.Api.GenericObjects.User.UProgramEtude.UProgramEtudeObject[]);
				if ((unpackingCollectionIndex < itemsCount)) {
					if ((unpacker.Read() == false)) {
						throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(49);
					}
					if (((unpacker.IsArrayHeader == false) 
								&& (unpacker.IsMapHeader == false))) {
						nullable49 = this._serializer35.UnpackFrom(unpacker);
					}
					else {
						MsgPack.Unpacker subtreeUnpacker29 = default(MsgPack.Unpacker);
						subtreeUnpacker29 = unpacker.ReadSubtree();
						try {
							nullable49 = this._serializer35.UnpackFrom(subtreeUnpacker29);
						}
						finally {
							if ((subtreeUnpacker29 != null)) {
								subtreeUnpacker29.Dispose();
							}
						}
					}
				}
				if ((nullable49 != null)) {
					result.u_program_etude = nullable49;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				Comm.Core.Api.GenericObjects.User.UProgramLesson.UProgramLessonObject[] nullable50 = default(Comm.Core.Api.GenericObjects.User.UProgramLesson.UProgramLessonObject[]);
				if ((unpackingCollectionIndex < itemsCount)) {
					if ((unpacker.Read() == false)) {
						throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(50);
					}
					if (((unpacker.IsArrayHeader == false) 
								&& (unpacker.IsMapHeader == false))) {
						nullable50 = this._serializer36.UnpackFrom(unpacker);
					}
					else {
						MsgPack.Unpacker subtreeUnpacker30 = default(MsgPack.Unpacker);
						subtreeUnpacker30 = unpacker.ReadSubtree();
						try {
							nullable50 = this._serializer36.UnpackFrom(subtreeUnpacker30);
						}
						finally {
							if ((subtreeUnpacker30 != null)) {
								subtreeUnpacker30.Dispose();
							}
						}
					}
				}
				if ((nullable50 != null)) {
					result.u_program_lesson = nullable50;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				Comm.Core.Api.GenericObjects.User.UProgramOuting.UProgramOutingObject[] nullable51 = default(Comm.Core.Api.GenericObjects.User.UProgramOuting.UProgramOutingObject[]);
				if ((unpackingCollectionIndex < itemsCount)) {
					if ((unpacker.Read() == false)) {
						throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(51);
					}
					if (((unpacker.IsArrayHeader == false) 
								&& (unpacker.IsMapHeader == false))) {
						nullable51 = this._serializer37.UnpackFrom(unpacker);
					}
					else {
						MsgPack.Unpacker subtreeUnpacker31 = default(MsgPack.Unpacker);
						subtreeUnpacker31 = unpacker.ReadSubtree();
						try {
							nullable51 = this._serializer37.UnpackFrom(subtreeUnpacker31);
						}
						finally {
							if ((subtreeUnpacker31 != null)) {
								subtreeUnpacker31.Dispose();
							}
						}
					}
				}
				if ((nullable51 != null)) {
					result.u_program_outing = nullable51;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				Comm.Core.Api.GenericObjects.User.UProgramPerformance.UProgramPerformanceObject[] nullable52 = default(Comm.Core.Api.GenericObjects.User.UProgramPerformance.UProgramPerformanceObject[]);
				if ((unpackingCollectionIndex < itemsCount)) {
					if ((unpacker.Read() == false)) {
						throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(52);
					}
					if (((unpacker.IsArrayHeader == false) 
								&& (unpacker.IsMapHeader == false))) {
						nullable52 = this._serializer38.UnpackFrom(unpacker);
					}
					else {
						MsgPack.Unpacker subtreeUnpacker32 = default(MsgPack.Unpacker);
						subtreeUnpacker32 = unpacker.ReadSubtree();
						try {
							nullable52 = this._serializer38.UnpackFrom(subtreeUnpacker32);
						}
						finally {
							if ((subtreeUnpacker32 != null)) {
								subtreeUnpacker32.Dispose();
							}
						}
					}
				}
				if ((nullable52 != null)) {
					result.u_program_performance = nullable52;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				Comm.Core.Api.GenericObjects.User.UScoutExtend.UScoutExtendObject[] nullable53 = default(Comm.Core.Api.GenericObjects.User.UScoutExtend.UScoutExtendObject[]);
				if ((unpackingCollectionIndex < itemsCount)) {
					if ((unpacker.Read() == false)) {
						throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(53);
					}
					if (((unpacker.IsArrayHeader == false) 
								&& (unpacker.IsMapHeader == false))) {
						nullable53 = this._serializer39.UnpackFrom(unpacker);
					}
					else {
						MsgPack.Unpacker subtreeUnpacker33 = default(MsgPack.Unpacker);
						subtreeUnpacker33 = unpacker.ReadSubtree();
						try {
							nullable53 = this._serializer39.UnpackFrom(subtreeUnpacker33);
						}
						finally {
							if ((subtreeUnpacker33 != null)) {
								subtreeUnpacker33.Dispose();
							}
						}
					}
				}
				if ((nullable53 != null)) {
					result.u_scout_extend = nullable53;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				Comm.Core.Api.GenericObjects.User.UScoutHistory.UScoutHistoryObject[] nullable54 = default(Comm.Core.Api.GenericObjects.User.UScoutHistory.UScoutHistoryObject[]);
				if ((unpackingCollectionIndex < itemsCount)) {
					if ((unpacker.Read() == false)) {
						throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(54);
					}
					if (((unpacker.IsArrayHeader == false) 
								&& (unpacker.IsMapHeader == false))) {
						nullable54 = this._serializer40.UnpackFrom(unpacker);
					}
					else {
						MsgPack.Unpacker subtreeUnpacker34 = default(MsgPack.Unpacker);
						subtreeUnpacker34 = unpacker.ReadSubtree();
						try {
							nullable54 = this._serializer40.UnpackFrom(subtreeUnpacker34);
						}
						finally {
							if ((subtreeUnpacker34 != null)) {
								subtreeUnpacker34.Dispose();
							}
						}
					}
				}
				if ((nullable54 != null)) {
					result.u_scout_history = nullable54;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				Comm.Core.Api.GenericObjects.User.UScoutLimited.UScoutLimitedObject[] nullable55 = default(Comm.Core.Api.GenericObjects.User.UScoutLimited.UScoutLimitedObject[]);
				if ((unpackingCollectionIndex < itemsCount)) {
					if ((unpacker.Read() == false)) {
						throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(55);
					}
					if (((unpacker.IsArrayHeader == false) 
								&& (unpacker.IsMapHeader == false))) {
						nullable55 = this._serializer41.UnpackFrom(unpacker);
					}
					else {
						MsgPack.Unpacker subtreeUnpacker35 = default(MsgPack.Unpacker);
						subtreeUnpacker35 = unpacker.ReadSubtree();
						try {
							nullable55 = this._serializer41.UnpackFrom(subtreeUnpacker35);
						}
						finally {
							if ((subtreeUnpacker35 != null)) {
								subtreeUnpacker35.Dispose();
							}
						}
					}
				}
				if ((nullable55 != null)) {
					result.u_scout_limited = nullable55;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				Comm.Core.Api.GenericObjects.User.UStatus.UStatusObject nullable56 = default(Comm.Core.Api.GenericObjects.User.UStatus.UStatusObject);
				if ((unpackingCollectionIndex < itemsCount)) {
					if ((unpacker.Read() == false)) {
						throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(56);
					}
					if (((unpacker.IsArrayHeader == false) 
								&& (unpacker.IsMapHeader == false))) {
						nullable56 = this._serializer42.UnpackFrom(unpacker);
					}
					else {
						MsgPack.Unpacker subtreeUnpacker36 = default(MsgPack.Unpacker);
						subtreeUnpacker36 = unpacker.ReadSubtree();
						try {
							nullable56 = this._serializer42.UnpackFrom(subtreeUnpacker36);
						}
						finally {
							if ((subtreeUnpacker36 != null)) {
								subtreeUnpacker36.Dispose();
							}
						}
					}
				}
				if ((nullable56 != null)) {
					result.u_status = nullable56;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				Comm.Core.Api.GenericObjects.User.UStoryBackstageEpisode.UStoryBackstageEpisodeObject[] nullable57 = default(Comm.Core.Api.GenericObjects.User.UStoryBackstageEpisode.UStoryBackstageEpisodeObject[]);
				if ((unpackingCollectionIndex < itemsCount)) {
					if ((unpacker.Read() == false)) {
						throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(57);
					}
					if (((unpacker.IsArrayHeader == false) 
								&& (unpacker.IsMapHeader == false))) {
						nullable57 = this._serializer43.UnpackFrom(unpacker);
					}
					else {
						MsgPack.Unpacker subtreeUnpacker37 = default(MsgPack.Unpacker);
						subtreeUnpacker37 = unpacker.ReadSubtree();
						try {
							nullable57 = this._serializer43.UnpackFrom(subtreeUnpacker37);
						}
						finally {
							if ((subtreeUnpacker37 != null)) {
								subtreeUnpacker37.Dispose();
							}
						}
					}
				}
				if ((nullable57 != null)) {
					result.u_story_backstage_episode = nullable57;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				Comm.Core.Api.GenericObjects.User.UStoryCampBackstage.UStoryCampBackstageObject[] nullable58 = default(Comm.Core.Api.GenericObjects.User.UStoryCampBackstage.UStoryCampBackstageObject[]);
				if ((unpackingCollectionIndex < itemsCount)) {
					if ((unpacker.Read() == false)) {
						throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(58);
					}
					if (((unpacker.IsArrayHeader == false) 
								&& (unpacker.IsMapHeader == false))) {
						nullable58 = this._serializer44.UnpackFrom(unpacker);
					}
					else {
						MsgPack.Unpacker subtreeUnpacker38 = default(MsgPack.Unpacker);
						subtreeUnpacker38 = unpacker.ReadSubtree();
						try {
							nullable58 = this._serializer44.UnpackFrom(subtreeUnpacker38);
						}
						finally {
							if ((subtreeUnpacker38 != null)) {
								subtreeUnpacker38.Dispose();
							}
						}
					}
				}
				if ((nullable58 != null)) {
					result.u_story_camp_backstage = nullable58;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				Comm.Core.Api.GenericObjects.User.UStoryCrossBackstage.UStoryCrossBackstageObject[] nullable59 = default(Comm.Core.Api.GenericObjects.User.UStoryCrossBackstage.UStoryCrossBackstageObject[]);
				if ((unpackingCollectionIndex < itemsCount)) {
					if ((unpacker.Read() == false)) {
						throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(59);
					}
					if (((unpacker.IsArrayHeader == false) 
								&& (unpacker.IsMapHeader == false))) {
						nullable59 = this._serializer45.UnpackFrom(unpacker);
					}
					else {
						MsgPack.Unpacker subtreeUnpacker39 = default(MsgPack.Unpacker);
						subtreeUnpacker39 = unpacker.ReadSubtree();
						try {
							nullable59 = this._serializer45.UnpackFrom(subtreeUnpacker39);
						}
						finally {
							if ((subtreeUnpacker39 != null)) {
								subtreeUnpacker39.Dispose();
							}
						}
					}
				}
				if ((nullable59 != null)) {
					result.u_story_cross_backstage = nullable59;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				Comm.Core.Api.GenericObjects.User.UStoryEpisode.UStoryEpisodeObject[] nullable60 = default(Comm.Core.Api.GenericObjects.User.UStoryEpisode.UStoryEpisodeObject[]);
				if ((unpackingCollectionIndex < itemsCount)) {
					if ((unpacker.Read() == false)) {
						throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(60);
					}
					if (((unpacker.IsArrayHeader == false) 
								&& (unpacker.IsMapHeader == false))) {
						nullable60 = this._serializer46.UnpackFrom(unpacker);
					}
					else {
						MsgPack.Unpacker subtreeUnpacker40 = default(MsgPack.Unpacker);
						subtreeUnpacker40 = unpacker.ReadSubtree();
						try {
							nullable60 = this._serializer46.UnpackFrom(subtreeUnpacker40);
						}
						finally {
							if ((subtreeUnpacker40 != null)) {
								subtreeUnpacker40.Dispose();
							}
						}
					}
				}
				if ((nullable60 != null)) {
					result.u_story_episode = nullable60;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				Comm.Core.Api.GenericObjects.User.UStoryEventEpisode.UStoryEventEpisodeObject[] nullable61 = default(Comm.Core.Api.GenericObjects.User.UStoryEventEpisode.UStoryEventEpisodeObject[]);
				if ((unpackingCollectionIndex < itemsCount)) {
					if ((unpacker.Read() == false)) {
						throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(61);
					}
					if (((unpacker.IsArrayHeader == false) 
								&& (unpacker.IsMapHeader == false))) {
						nullable61 = this._serializer47.UnpackFrom(unpacker);
					}
					else {
						MsgPack.Unpacker subtreeUnpacker41 = default(MsgPack.Unpacker);
						subtreeUnpacker41 = unpacker.ReadSubtree();
						try {
							nullable61 = this._serializer47.UnpackFrom(subtreeUnpacker41);
						}
						finally {
							if ((subtreeUnpacker41 != null)) {
								subtreeUnpacker41.Dispose();
							}
						}
					}
				}
				if ((nullable61 != null)) {
					result.u_story_event_episode = nullable61;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				Comm.Core.Api.GenericObjects.User.UStoryProgramLessonEpisode.UStoryProgramLessonEpisodeObject[] nullable62 = default(Comm.Core.Api.GenericObjects.User.UStoryProgramLessonEpisode.UStoryProgramLessonEpisodeObject[]);
				if ((unpackingCollectionIndex < itemsCount)) {
					if ((unpacker.Read() == false)) {
						throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(62);
					}
					if (((unpacker.IsArrayHeader == false) 
								&& (unpacker.IsMapHeader == false))) {
						nullable62 = this._serializer48.UnpackFrom(unpacker);
					}
					else {
						MsgPack.Unpacker subtreeUnpacker42 = default(MsgPack.Unpacker);
						subtreeUnpacker42 = unpacker.ReadSubtree();
						try {
							nullable62 = this._serializer48.UnpackFrom(subtreeUnpacker42);
						}
						finally {
							if ((subtreeUnpacker42 != null)) {
								subtreeUnpacker42.Dispose();
							}
						}
					}
				}
				if ((nullable62 != null)) {
					result.u_story_program_lesson_episode = nullable62;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				Comm.Core.Api.GenericObjects.User.UTaskDaily.UTaskDailyObject[] nullable63 = default(Comm.Core.Api.GenericObjects.User.UTaskDaily.UTaskDailyObject[]);
				if ((unpackingCollectionIndex < itemsCount)) {
					if ((unpacker.Read() == false)) {
						throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(63);
					}
					if (((unpacker.IsArrayHeader == false) 
								&& (unpacker.IsMapHeader == false))) {
						nullable63 = this._serializer49.UnpackFrom(unpacker);
					}
					else {
						MsgPack.Unpacker subtreeUnpacker43 = default(MsgPack.Unpacker);
						subtreeUnpacker43 = unpacker.ReadSubtree();
						try {
							nullable63 = this._serializer49.UnpackFrom(subtreeUnpacker43);
						}
						finally {
							if ((subtreeUnpacker43 != null)) {
								subtreeUnpacker43.Dispose();
							}
						}
					}
				}
				if ((nullable63 != null)) {
					result.u_task_daily = nullable63;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				Comm.Core.Api.GenericObjects.User.UTaskLimited.UTaskLimitedObject[] nullable64 = default(Comm.Core.Api.GenericObjects.User.UTaskLimited.UTaskLimitedObject[]);
				if ((unpackingCollectionIndex < itemsCount)) {
					if ((unpacker.Read() == false)) {
						throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(64);
					}
					if (((unpacker.IsArrayHeader == false) 
								&& (unpacker.IsMapHeader == false))) {
						nullable64 = this._serializer50.UnpackFrom(unpacker);
					}
					else {
						MsgPack.Unpacker subtreeUnpacker44 = default(MsgPack.Unpacker);
						subtreeUnpacker44 = unpacker.ReadSubtree();
						try {
							nullable64 = this._serializer50.UnpackFrom(subtreeUnpacker44);
						}
						finally {
							if ((subtreeUnpacker44 != null)) {
								subtreeUnpacker44.Dispose();
							}
						}
					}
				}
				if ((nullable64 != null)) {
					result.u_task_limited = nullable64;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				Comm.Core.Api.GenericObjects.User.UTaskRookie.UTaskRookieObject[] nullable65 = default(Comm.Core.Api.GenericObjects.User.UTaskRookie.UTaskRookieObject[]);
				if ((unpackingCollectionIndex < itemsCount)) {
					if ((unpacker.Read() == false)) {
						throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(65);
					}
					if (((unpacker.IsArrayHeader == false) 
								&& (unpacker.IsMapHeader == false))) {
						nullable65 = this._serializer51.UnpackFrom(unpacker);
					}
					else {
						MsgPack.Unpacker subtreeUnpacker45 = default(MsgPack.Unpacker);
						subtreeUnpacker45 = unpacker.ReadSubtree();
						try {
							nullable65 = this._serializer51.UnpackFrom(subtreeUnpacker45);
						}
						finally {
							if ((subtreeUnpacker45 != null)) {
								subtreeUnpacker45.Dispose();
							}
						}
					}
				}
				if ((nullable65 != null)) {
					result.u_task_rookie = nullable65;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				Comm.Core.Api.GenericObjects.User.UTaskWeekly.UTaskWeeklyObject[] nullable66 = default(Comm.Core.Api.GenericObjects.User.UTaskWeekly.UTaskWeeklyObject[]);
				if ((unpackingCollectionIndex < itemsCount)) {
					if ((unpacker.Read() == false)) {
						throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(66);
					}
					if (((unpacker.IsArrayHeader == false) 
								&& (unpacker.IsMapHeader == false))) {
						nullable66 = this._serializer52.UnpackFrom(unpacker);
					}
					else {
						MsgPack.Unpacker subtreeUnpacker46 = default(MsgPack.Unpacker);
						subtreeUnpacker46 = unpacker.ReadSubtree();
						try {
							nullable66 = this._serializer52.UnpackFrom(subtreeUnpacker46);
						}
						finally {
							if ((subtreeUnpacker46 != null)) {
								subtreeUnpacker46.Dispose();
							}
						}
					}
				}
				if ((nullable66 != null)) {
					result.u_task_weekly = nullable66;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				Comm.Core.Api.GenericObjects.User.UTitle.UTitleObject[] nullable67 = default(Comm.Core.Api.GenericObjects.User.UTitle.UTitleObject[]);
				if ((unpackingCollectionIndex < itemsCount)) {
					if ((unpacker.Read() == false)) {
						throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(67);
					}
					if (((unpacker.IsArrayHeader == false) 
								&& (unpacker.IsMapHeader == false))) {
						nullable67 = this._serializer53.UnpackFrom(unpacker);
					}
					else {
						MsgPack.Unpacker subtreeUnpacker47 = default(MsgPack.Unpacker);
						subtreeUnpacker47 = unpacker.ReadSubtree();
						try {
							nullable67 = this._serializer53.UnpackFrom(subtreeUnpacker47);
						}
						finally {
							if ((subtreeUnpacker47 != null)) {
								subtreeUnpacker47.Dispose();
							}
						}
					}
				}
				if ((nullable67 != null)) {
					result.u_title = nullable67;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				Comm.Core.Api.GenericObjects.User.UVoice.UVoiceObject[] nullable68 = default(Comm.Core.Api.GenericObjects.User.UVoice.UVoiceObject[]);
				if ((unpackingCollectionIndex < itemsCount)) {
					if ((unpacker.Read() == false)) {
						throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(68);
					}
					if (((unpacker.IsArrayHeader == false) 
								&& (unpacker.IsMapHeader == false))) {
						nullable68 = this._serializer54.UnpackFrom(unpacker);
					}
					else {
						MsgPack.Unpacker subtreeUnpacker48 = default(MsgPack.Unpacker);
						subtreeUnpacker48 = unpacker.ReadSubtree();
						try {
							nullable68 = this._serializer54.UnpackFrom(subtreeUnpacker48);
						}
						finally {
							if ((subtreeUnpacker48 != null)) {
								subtreeUnpacker48.Dispose();
							}
						}
					}
				}
				if ((nullable68 != null)) {
					result.u_voice = nullable68;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				Comm.Core.Api.GenericObjects.User.UWorkspot.UWorkspotObject[] nullable69 = default(Comm.Core.Api.GenericObjects.User.UWorkspot.UWorkspotObject[]);
				if ((unpackingCollectionIndex < itemsCount)) {
					if ((unpacker.Read() == false)) {
						throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(69);
					}
					if (((unpacker.IsArrayHeader == false) 
								&& (unpacker.IsMapHeader == false))) {
						nullable69 = this._serializer55.UnpackFrom(unpacker);
					}
					else {
						MsgPack.Unpacker subtreeUnpacker49 = default(MsgPack.Unpacker);
						subtreeUnpacker49 = unpacker.ReadSubtree();
						try {
							nullable69 = this._serializer55.UnpackFrom(subtreeUnpacker49);
						}
						finally {
							if ((subtreeUnpacker49 != null)) {
								subtreeUnpacker49.Dispose();
							}
						}
					}
				}
				if ((nullable69 != null)) {
					result.u_workspot = nullable69;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				Comm.Core.Api.GenericObjects.User.UWorkspotChara.UWorkspotCharaObject[] nullable70 = default(Comm.Core.Api.GenericObjects.User.UWorkspotChara.UWorkspotCharaObject[]);
				if ((unpackingCollectionIndex < itemsCount)) {
					if ((unpacker.Read() == false)) {
						throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(70);
					}
					if (((unpacker.IsArrayHeader == false) 
								&& (unpacker.IsMapHeader == false))) {
						nullable70 = this._serializer56.UnpackFrom(unpacker);
					}
					else {
						MsgPack.Unpacker subtreeUnpacker50 = default(MsgPack.Unpacker);
						subtreeUnpacker50 = unpacker.ReadSubtree();
						try {
							nullable70 = this._serializer56.UnpackFrom(subtreeUnpacker50);
						}
						finally {
							if ((subtreeUnpacker50 != null)) {
								subtreeUnpacker50.Dispose();
							}
						}
					}
				}
				if ((nullable70 != null)) {
					result.u_workspot_chara = nullable70;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
			}
			else {
				int itemsCount1 = default(int);
				itemsCount1 = MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
				for (int unpackingCollectionIndex1 = 0; (unpackingCollectionIndex1 < itemsCount1); unpackingCollectionIndex1 = (unpackingCollectionIndex1 + 1)) {
					string memberName = default(string);
					string unpackHelperVariable = default(string);
					unpackHelperVariable = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UserObject), "MemberName");
					if ((unpackHelperVariable != null)) {
						memberName = unpackHelperVariable;
					}
					else {
						throw MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited("MemberName");
					}
					if ((memberName == "u_workspot_chara")) {
						Comm.Core.Api.GenericObjects.User.UWorkspotChara.UWorkspotCharaObject[] nullable71 = default(Comm.Core.Api.GenericObjects.User.UWorkspotChara.UWorkspotCharaObject[]);
						if ((unpacker.Read() == false)) {
							throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(unpackingCollectionIndex1);
						}
						if (((unpacker.IsArrayHeader == false) 
									&& (unpacker.IsMapHeader == false))) {
							nullable71 = this._serializer56.UnpackFrom(unpacker);
						}
						else {
							MsgPack.Unpacker subtreeUnpacker51 = default(MsgPack.Unpacker);
							subtreeUnpacker51 = unpacker.ReadSubtree();
							try {
								nullable71 = this._serializer56.UnpackFrom(subtreeUnpacker51);
							}
							finally {
								if ((subtreeUnpacker51 != null)) {
									subtreeUnpacker51.Dispose();
								}
							}
						}
						if ((nullable71 != null)) {
							result.u_workspot_chara = nullable71;
						}
					}
					else {
						if ((memberName == "u_workspot")) {
							Comm.Core.Api.GenericObjects.User.UWorkspot.UWorkspotObject[] nullable72 = default(Comm.Core.Api.GenericObjects.User.UWorkspot.UWorkspotObject[]);
							if ((unpacker.Read() == false)) {
								throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(unpackingCollectionIndex1);
							}
							if (((unpacker.IsArrayHeader == false) 
										&& (unpacker.IsMapHeader == false))) {
								nullable72 = this._serializer55.UnpackFrom(unpacker);
							}
							else {
								MsgPack.Unpacker subtreeUnpacker52 = default(MsgPack.Unpacker);
								subtreeUnpacker52 = unpacker.ReadSubtree();
								try {
									nullable72 = this._serializer55.UnpackFrom(subtreeUnpacker52);
								}
								finally {
									if ((subtreeUnpacker52 != null)) {
										subtreeUnpacker52.Dispose();
									}
								}
							}
							if ((nullable72 != null)) {
								result.u_workspot = nullable72;
							}
						}
						else {
							if ((memberName == "u_voice")) {
								Comm.Core.Api.GenericObjects.User.UVoice.UVoiceObject[] nullable73 = default(Comm.Core.Api.GenericObjects.User.UVoice.UVoiceObject[]);
								if ((unpacker.Read() == false)) {
									throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(unpackingCollectionIndex1);
								}
								if (((unpacker.IsArrayHeader == false) 
											&& (unpacker.IsMapHeader == false))) {
									nullable73 = this._serializer54.UnpackFrom(unpacker);
								}
								else {
									MsgPack.Unpacker subtreeUnpacker53 = default(MsgPack.Unpacker);
									subtreeUnpacker53 = unpacker.ReadSubtree();
									try {
										nullable73 = this._serializer54.UnpackFrom(subtreeUnpacker53);
									}
									finally {
										if ((subtreeUnpacker53 != null)) {
											subtreeUnpacker53.Dispose();
										}
									}
								}
								if ((nullable73 != null)) {
									result.u_voice = nullable73;
								}
							}
							else {
								if ((memberName == "u_title")) {
									Comm.Core.Api.GenericObjects.User.UTitle.UTitleObject[] nullable74 = default(Comm.Core.Api.GenericObjects.User.UTitle.UTitleObject[]);
									if ((unpacker.Read() == false)) {
										throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(unpackingCollectionIndex1);
									}
									if (((unpacker.IsArrayHeader == false) 
												&& (unpacker.IsMapHeader == false))) {
										nullable74 = this._serializer53.UnpackFrom(unpacker);
									}
									else {
										MsgPack.Unpacker subtreeUnpacker54 = default(MsgPack.Unpacker);
										subtreeUnpacker54 = unpacker.ReadSubtree();
										try {
											nullable74 = this._serializer53.UnpackFrom(subtreeUnpacker54);
										}
										finally {
											if ((subtreeUnpacker54 != null)) {
												subtreeUnpacker54.Dispose();
											}
										}
									}
									if ((nullable74 != null)) {
										result.u_title = nullable74;
									}
								}
								else {
									if ((memberName == "u_task_weekly")) {
										Comm.Core.Api.GenericObjects.User.UTaskWeekly.UTaskWeeklyObject[] nullable75 = default(Comm.Core.Api.GenericObjects.User.UTaskWeekly.UTaskWeeklyObject[]);
										if ((unpacker.Read() == false)) {
											throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(unpackingCollectionIndex1);
										}
										if (((unpacker.IsArrayHeader == false) 
													&& (unpacker.IsMapHeader == false))) {
											nullable75 = this._serializer52.UnpackFrom(unpacker);
										}
										else {
											MsgPack.Unpacker subtreeUnpacker55 = default(MsgPack.Unpacker);
											subtreeUnpacker55 = unpacker.ReadSubtree();
											try {
												nullable75 = this._serializer52.UnpackFrom(subtreeUnpacker55);
											}
											finally {
												if ((subtreeUnpacker55 != null)) {
													subtreeUnpacker55.Dispose();
												}
											}
										}
										if ((nullable75 != null)) {
											result.u_task_weekly = nullable75;
										}
									}
									else {
										if ((memberName == "u_task_rookie")) {
											Comm.Core.Api.GenericObjects.User.UTaskRookie.UTaskRookieObject[] nullable76 = default(Comm.Core.Api.GenericObjects.User.UTaskRookie.UTaskRookieObject[]);
											if ((unpacker.Read() == false)) {
												throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(unpackingCollectionIndex1);
											}
											if (((unpacker.IsArrayHeader == false) 
														&& (unpacker.IsMapHeader == false))) {
												nullable76 = this._serializer51.UnpackFrom(unpacker);
											}
											else {
												MsgPack.Unpacker subtreeUnpacker56 = default(MsgPack.Unpacker);
												subtreeUnpacker56 = unpacker.ReadSubtree();
												try {
													nullable76 = this._serializer51.UnpackFrom(subtreeUnpacker56);
												}
												finally {
													if ((subtreeUnpacker56 != null)) {
														subtreeUnpacker56.Dispose();
													}
												}
											}
											if ((nullable76 != null)) {
												result.u_task_rookie = nullable76;
											}
										}
										else {
											if ((memberName == "u_task_limited")) {
												Comm.Core.Api.GenericObjects.User.UTaskLimited.UTaskLimitedObject[] nullable77 = default(Comm.Core.Api.GenericObjects.User.UTaskLimited.UTaskLimitedObject[]);
												if ((unpacker.Read() == false)) {
													throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(unpackingCollectionIndex1);
												}
												if (((unpacker.IsArrayHeader == false) 
															&& (unpacker.IsMapHeader == false))) {
													nullable77 = this._serializer50.UnpackFrom(unpacker);
												}
												else {
													MsgPack.Unpacker subtreeUnpacker57 = default(MsgPack.Unpacker);
													subtreeUnpacker57 = unpacker.ReadSubtree();
													try {
														nullable77 = this._serializer50.UnpackFrom(subtreeUnpacker57);
													}
													finally {
														if ((subtreeUnpacker57 != null)) {
															subtreeUnpacker57.Dispose();
														}
													}
												}
												if ((nullable77 != null)) {
													result.u_task_limited = nullable77;
												}
											}
											else {
												if ((memberName == "u_task_daily")) {
													Comm.Core.Api.GenericObjects.User.UTaskDaily.UTaskDailyObject[] nullable78 = default(Comm.Core.Api.GenericObjects.User.UTaskDaily.UTaskDailyObject[]);
													if ((unpacker.Read() == false)) {
														throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(unpackingCollectionIndex1);
													}
													if (((unpacker.IsArrayHeader == false) 
																&& (unpacker.IsMapHeader == false))) {
														nullable78 = this._serializer49.UnpackFrom(unpacker);
													}
													else {
														MsgPack.Unpacker subtreeUnpacker58 = default(MsgPack.Unpacker);
														subtreeUnpacker58 = unpacker.ReadSubtree();
														try {
															nullable78 = this._serializer49.UnpackFrom(subtreeUnpacker58);
														}
														finally {
															if ((subtreeUnpacker58 != null)) {
																subtreeUnpacker58.Dispose();
															}
														}
													}
													if ((nullable78 != null)) {
														result.u_task_daily = nullable78;
													}
												}
												else {
													if ((memberName == "u_story_program_lesson_episode")) {
														Comm.Core.Api.GenericObjects.User.UStoryProgramLessonEpisode.UStoryProgramLessonEpisodeObject[] nullable79 = default(Comm.Core.Api.GenericObjects.User.UStoryProgramLessonEpisode.UStoryProgramLessonEpisodeObject[]);
														if ((unpacker.Read() == false)) {
															throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(unpackingCollectionIndex1);
														}
														if (((unpacker.IsArrayHeader == false) 
																	&& (unpacker.IsMapHeader == false))) {
															nullable79 = this._serializer48.UnpackFrom(unpacker);
														}
														else {
															MsgPack.Unpacker subtreeUnpacker59 = default(MsgPack.Unpacker);
															subtreeUnpacker59 = unpacker.ReadSubtree();
															try {
																nullable79 = this._serializer48.UnpackFrom(subtreeUnpacker59);
															}
															finally {
																if ((subtreeUnpacker59 != null)) {
																	subtreeUnpacker59.Dispose();
																}
															}
														}
														if ((nullable79 != null)) {
															result.u_story_program_lesson_episode = nullable79;
														}
													}
													else {
														if ((memberName == "u_story_event_episode")) {
															Comm.Core.Api.GenericObjects.User.UStoryEventEpisode.UStoryEventEpisodeObject[] nullable80 = default(Comm.Core.Api.GenericObjects.User.UStoryEventEpisode.UStoryEventEpisodeObject[]);
															if ((unpacker.Read() == false)) {
																throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(unpackingCollectionIndex1);
															}
															if (((unpacker.IsArrayHeader == false) 
																		&& (unpacker.IsMapHeader == false))) {
																nullable80 = this._serializer47.UnpackFrom(unpacker);
															}
															else {
																MsgPack.Unpacker subtreeUnpacker60 = default(MsgPack.Unpacker);
																subtreeUnpacker60 = unpacker.ReadSubtree();
																try {
																	nullable80 = this._serializer47.UnpackFrom(subtreeUnpacker60);
																}
																finally {
																	if ((subtreeUnpacker60 != null)) {
																		subtreeUnpacker60.Dispose();
																	}
																}
															}
															if ((nullable80 != null)) {
																result.u_story_event_episode = nullable80;
															}
														}
														else {
															if ((memberName == "u_story_episode")) {
																Comm.Core.Api.GenericObjects.User.UStoryEpisode.UStoryEpisodeObject[] nullable81 = default(Comm.Core.Api.GenericObjects.User.UStoryEpisode.UStoryEpisodeObject[]);
																if ((unpacker.Read() == false)) {
																	throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(unpackingCollectionIndex1);
																}
																if (((unpacker.IsArrayHeader == false) 
																			&& (unpacker.IsMapHeader == false))) {
																	nullable81 = this._serializer46.UnpackFrom(unpacker);
																}
																else {
																	MsgPack.Unpacker subtreeUnpacker61 = default(MsgPack.Unpacker);
																	subtreeUnpacker61 = unpacker.ReadSubtree();
																	try {
																		nullable81 = this._serializer46.UnpackFrom(subtreeUnpacker61);
																	}
																	finally {
																		if ((subtreeUnpacker61 != null)) {
																			subtreeUnpacker61.Dispose();
																		}
																	}
																}
																if ((nullable81 != null)) {
																	result.u_story_episode = nullable81;
																}
															}
															else {
																if ((memberName == "u_story_cross_backstage")) {
																	Comm.Core.Api.GenericObjects.User.UStoryCrossBackstage.UStoryCrossBackstageObject[] nullable82 = default(Comm.Core.Api.GenericObjects.User.UStoryCrossBackstage.UStoryCrossBackstageObject[]);
																	if ((unpacker.Read() == false)) {
																		throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(unpackingCollectionIndex1);
																	}
																	if (((unpacker.IsArrayHeader == false) 
																				&& (unpacker.IsMapHeader == false))) {
																		nullable82 = this._serializer45.UnpackFrom(unpacker);
																	}
																	else {
																		MsgPack.Unpacker subtreeUnpacker62 = default(MsgPack.Unpacker);
																		subtreeUnpacker62 = unpacker.ReadSubtree();
																		try {
																			nullable82 = this._serializer45.UnpackFrom(subtreeUnpacker62);
																		}
																		finally {
																			if ((subtreeUnpacker62 != null)) {
																				subtreeUnpacker62.Dispose();
																			}
																		}
																	}
																	if ((nullable82 != null)) {
																		result.u_story_cross_backstage = nullable82;
																	}
																}
																else {
																	if ((memberName == "u_story_camp_backstage")) {
																		Comm.Core.Api.GenericObjects.User.UStoryCampBackstage.UStoryCampBackstageObject[] nullable83 = default(Comm.Core.Api.GenericObjects.User.UStoryCampBackstage.UStoryCampBackstageObject[]);
																		if ((unpacker.Read() == false)) {
																			throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(unpackingCollectionIndex1);
																		}
																		if (((unpacker.IsArrayHeader == false) 
																					&& (unpacker.IsMapHeader == false))) {
																			nullable83 = this._serializer44.UnpackFrom(unpacker);
																		}
																		else {
																			MsgPack.Unpacker subtreeUnpacker63 = default(MsgPack.Unpacker);
																			subtreeUnpacker63 = unpacker.ReadSubtree();
																			try {
																				nullable83 = this._serializer44.UnpackFrom(subtreeUnpacker63);
																			}
																			finally {
																				if ((subtreeUnpacker63 != null)) {
																					subtreeUnpacker63.Dispose();
																				}
																			}
																		}
																		if ((nullable83 != null)) {
																			result.u_story_camp_backstage = nullable83;
																		}
																	}
																	else {
																		if ((memberName == "u_story_backstage_episode")) {
																			Comm.Core.Api.GenericObjects.User.UStoryBackstageEpisode.UStoryBackstageEpisodeObject[] nullable84 = default(Comm.Core.Api.GenericObjects.User.UStoryBackstageEpisode.UStoryBackstageEpisodeObject[]);
																			if ((unpacker.Read() == false)) {
																				throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(unpackingCollectionIndex1);
																			}
																			if (((unpacker.IsArrayHeader == false) 
																						&& (unpacker.IsMapHeader == false))) {
																				nullable84 = this._serializer43.UnpackFrom(unpacker);
																			}
																			else {
																				MsgPack.Unpacker subtreeUnpacker64 = default(MsgPack.Unpacker);
																				subtreeUnpacker64 = unpacker.ReadSubtree();
																				try {
																					nullable84 = this._serializer43.UnpackFrom(subtreeUnpacker64);
																				}
																				finally {
																					if ((subtreeUnpacker64 != null)) {
																						subtreeUnpacker64.Dispose();
																					}
																				}
																			}
																			if ((nullable84 != null)) {
																				result.u_story_backstage_episode = nullable84;
																			}
																		}
																		else {
																			if ((memberName == "u_status")) {
																				Comm.Core.Api.GenericObjects.User.UStatus.UStatusObject nullable85 = default(Comm.Core.Api.GenericObjects.User.UStatus.UStatusObject);
																				if ((unpacker.Read() == false)) {
																					throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(unpackingCollectionIndex1);
																				}
																				if (((unpacker.IsArrayHeader == false) 
																							&& (unpacker.IsMapHeader == false))) {
																					nullable85 = this._serializer42.UnpackFrom(unpacker);
																				}
																				else {
																					MsgPack.Unpacker subtreeUnpacker65 = default(MsgPack.Unpacker);
																					subtreeUnpacker65 = unpacker.ReadSubtree();
																					try {
																						nullable85 = this._serializer42.UnpackFrom(subtreeUnpacker65);
																					}
																					finally {
																						if ((subtreeUnpacker65 != null)) {
																							subtreeUnpacker65.Dispose();
																						}
																					}
																				}
																				if ((nullable85 != null)) {
																					result.u_status = nullable85;
																				}
																			}
																			else {
																				if ((memberName == "u_scout_limited")) {
																					Comm.Core.Api.GenericObjects.User.UScoutLimited.UScoutLimitedObject[] nullable86 = default(Comm.Core.Api.GenericObjects.User.UScoutLimited.UScoutLimitedObject[]);
																					if ((unpacker.Read() == false)) {
																						throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(unpackingCollectionIndex1);
																					}
																					if (((unpacker.IsArrayHeader == false) 
																								&& (unpacker.IsMapHeader == false))) {
																						nullable86 = this._serializer41.UnpackFrom(unpacker);
																					}
																					else {
																						MsgPack.Unpacker subtreeUnpacker66 = default(MsgPack.Unpacker);
																						subtreeUnpacker66 = unpacker.ReadSubtree();
																						try {
																							nullable86 = this._serializer41.UnpackFrom(subtreeUnpacker66);
																						}
																						finally {
																							if ((subtreeUnpacker66 != null)) {
																								subtreeUnpacker66.Dispose();
																							}
																						}
																					}
																					if ((nullable86 != null)) {
																						result.u_scout_limited = nullable86;
																					}
																				}
																				else {
																					if ((memberName == "u_scout_history")) {
																						Comm.Core.Api.GenericObjects.User.UScoutHistory.UScoutHistoryObject[] nullable87 = default(Comm.Core.Api.GenericObjects.User.UScoutHistory.UScoutHistoryObject[]);
																						if ((unpacker.Read() == false)) {
																							throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(unpackingCollectionIndex1);
																						}
																						if (((unpacker.IsArrayHeader == false) 
																									&& (unpacker.IsMapHeader == false))) {
																							nullable87 = this._serializer40.UnpackFrom(unpacker);
																						}
																						else {
																							MsgPack.Unpacker subtreeUnpacker67 = default(MsgPack.Unpacker);
																							subtreeUnpacker67 = unpacker.ReadSubtree();
																							try {
																								nullable87 = this._serializer40.UnpackFrom(subtreeUnpacker67);
																							}
																							finally {
																								if ((subtreeUnpacker67 != null)) {
																									subtreeUnpacker67.Dispose();
																								}
																							}
																						}
																						if ((nullable87 != null)) {
																							result.u_scout_history = nullable87;
																						}
																					}
																					else {
																						if ((memberName == "u_scout_extend")) {
																							Comm.Core.Api.GenericObjects.User.UScoutExtend.UScoutExtendObject[] nullable88 = default(Comm.Core.Api.GenericObjects.User.UScoutExtend.UScoutExtendObject[]);
																							if ((unpacker.Read() == false)) {
																								throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(unpackingCollectionIndex1);
																							}
																							if (((unpacker.IsArrayHeader == false) 
																										&& (unpacker.IsMapHeader == false))) {
																								nullable88 = this._serializer39.UnpackFrom(unpacker);
																							}
																							else {
																								MsgPack.Unpacker subtreeUnpacker68 = default(MsgPack.Unpacker);
																								subtreeUnpacker68 = unpacker.ReadSubtree();
																								try {
																									nullable88 = this._serializer39.UnpackFrom(subtreeUnpacker68);
																								}
																								finally {
																									if ((subtreeUnpacker68 != null)) {
																										subtreeUnpacker68.Dispose();
																									}
																								}
																							}
																							if ((nullable88 != null)) {
																								result.u_scout_extend = nullable88;
																							}
																						}
																						else {
																							if ((memberName == "u_program_performance")) {
																								Comm.Core.Api.GenericObjects.User.UProgramPerformance.UProgramPerformanceObject[] nullable89 = default(Comm.Core.Api.GenericObjects.User.UProgramPerformance.UProgramPerformanceObject[]);
																								if ((unpacker.Read() == false)) {
																									throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(unpackingCollectionIndex1);
																								}
																								if (((unpacker.IsArrayHeader == false) 
																											&& (unpacker.IsMapHeader == false))) {
																									nullable89 = this._serializer38.UnpackFrom(unpacker);
																								}
																								else {
																									MsgPack.Unpacker subtreeUnpacker69 = default(MsgPack.Unpacker);
																									subtreeUnpacker69 = unpacker.ReadSubtree();
																									try {
																										nullable89 = this._serializer38.UnpackFrom(subtreeUnpacker69);
																									}
																									finally {
																										if ((subtreeUnpacker69 != null)) {
																											subtreeUnpacker69.Dispose();
																										}
																									}
																								}
																								if ((nullable89 != null)) {
																									result.u_program_performance = nullable89;
																								}
																							}
																							else {
																								if ((memberName == "u_program_outing")) {
																									Comm.Core.Api.GenericObjects.User.UProgramOuting.UProgramOutingObject[] nullable90 = default(Comm.Core.Api.GenericObjects.User.UProgramOuting.UProgramOutingObject[]);
																									if ((unpacker.Read() == false)) {
																										throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(unpackingCollectionIndex1);
																									}
																									if (((unpacker.IsArrayHeader == false) 
																												&& (unpacker.IsMapHeader == false))) {
																										nullable90 = this._serializer37.UnpackFrom(unpacker);
																									}
																									else {
																										MsgPack.Unpacker subtreeUnpacker70 = default(MsgPack.Unpacker);
																										subtreeUnpacker70 = unpacker.ReadSubtree();
																										try {
																											nullable90 = this._serializer37.UnpackFrom(subtreeUnpacker70);
																										}
																										finally {
																											if ((subtreeUnpacker70 != null)) {
																												subtreeUnpacker70.Dispose();
																											}
																										}
																									}
																									if ((nullable90 != null)) {
																										result.u_program_outing = nullable90;
																									}
																								}
																								else {
																									if ((memberName == "u_program_lesson")) {
																										Comm.Core.Api.GenericObjects.User.UProgramLesson.UProgramLessonObject[] nullable91 = default(Comm.Core.Api.GenericObjects.User.UProgramLesson.UProgramLessonObject[]);
																										if ((unpacker.Read() == false)) {
																											throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(unpackingCollectionIndex1);
																										}
																										if (((unpacker.IsArrayHeader == false) 
																													&& (unpacker.IsMapHeader == false))) {
																											nullable91 = this._serializer36.UnpackFrom(unpacker);
																										}
																										else {
																											MsgPack.Unpacker subtreeUnpacker71 = default(MsgPack.Unpacker);
																											subtreeUnpacker71 = unpacker.ReadSubtree();
																											try {
																												nullable91 = this._serializer36.UnpackFrom(subtreeUnpacker71);
																											}
																											finally {
																												if ((subtreeUnpacker71 != null)) {
																													subtreeUnpacker71.Dispose();
																												}
																											}
																										}
																										if ((nullable91 != null)) {
																											result.u_program_lesson = nullable91;
																										}
																									}
																									else {
																										if ((memberName == "u_program_etude")) {
																											Comm.Core.Api.GenericObjects.User.UProgramEtude.UProgramEtudeObject[] nullable92 = default(Comm.Core.Api.GenericObjects.User.UProgramEtude.UProgramEtudeObject[]);
																											if ((unpacker.Read() == false)) {
																												throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(unpackingCollectionIndex1);
																											}
																											if (((unpacker.IsArrayHeader == false) 
																														&& (unpacker.IsMapHeader == false))) {
																												nullable92 = this._serializer35.UnpackFrom(unpacker);
																											}
																											else {
																												MsgPack.Unpacker subtreeUnpacker72 = default(MsgPack.Unpacker);
																												subtreeUnpacker72 = unpacker.ReadSubtree();
																												try {
																													nullable92 = this._serializer35.UnpackFrom(subtreeUnpacker72);
																												}
																												finally {
																													if ((subtreeUnpacker72 != null)) {
																														subtreeUnpacker72.Dispose();
																													}
																												}
																											}
																											if ((nullable92 != null)) {
																												result.u_program_etude = nullable92;
																											}
																										}
																										else {
																											if ((memberName == "u_program")) {
																												Comm.Core.Api.GenericObjects.User.UProgram.UProgramObject[] nullable93 = default(Comm.Core.Api.GenericObjects.User.UProgram.UProgramObject[]);
																												if ((unpacker.Read() == false)) {
																													throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(unpackingCollectionIndex1);
																												}
																												if (((unpacker.IsArrayHeader == false) 
																															&& (unpacker.IsMapHeader == false))) {
																													nullable93 = this._serializer34.UnpackFrom(unpacker);
																												}
																												else {
																													MsgPack.Unpacker subtreeUnpacker73 = default(MsgPack.Unpacker);
																													subtreeUnpacker73 = unpacker.ReadSubtree();
																													try {
																														nullable93 = this._serializer34.UnpackFrom(subtreeUnpacker73);
																													}
																													finally {
																														if ((subtreeUnpacker73 != null)) {
																															subtreeUnpacker73.Dispose();
																														}
																													}
																												}
																												if ((nullable93 != null)) {
																													result.u_program = nullable93;
																												}
																											}
																											else {
																												if ((memberName == "u_product_bonus")) {
																													Comm.Core.Api.GenericObjects.User.UProductBonus.UProductBonusObject[] nullable94 = default(Comm.Core.Api.GenericObjects.User.UProductBonus.UProductBonusObject[]);
																													if ((unpacker.Read() == false)) {
																														throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(unpackingCollectionIndex1);
																													}
																													if (((unpacker.IsArrayHeader == false) 
																																&& (unpacker.IsMapHeader == false))) {
																														nullable94 = this._serializer33.UnpackFrom(unpacker);
																													}
																													else {
																														MsgPack.Unpacker subtreeUnpacker74 = default(MsgPack.Unpacker);
																														subtreeUnpacker74 = unpacker.ReadSubtree();
																														try {
																															nullable94 = this._serializer33.UnpackFrom(subtreeUnpacker74);
																														}
																														finally {
																															if ((subtreeUnpacker74 != null)) {
																																subtreeUnpacker74.Dispose();
																															}
																														}
																													}
																													if ((nullable94 != null)) {
																														result.u_product_bonus = nullable94;
																													}
																												}
																												else {
																													if ((memberName == "u_product")) {
																														Comm.Core.Api.GenericObjects.User.UProduct.UProductObject[] nullable95 = default(Comm.Core.Api.GenericObjects.User.UProduct.UProductObject[]);
																														if ((unpacker.Read() == false)) {
																															throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(unpackingCollectionIndex1);
																														}
																														if (((unpacker.IsArrayHeader == false) 
																																	&& (unpacker.IsMapHeader == false))) {
																															nullable95 = this._serializer32.UnpackFrom(unpacker);
																														}
																														else {
																															MsgPack.Unpacker subtreeUnpacker75 = default(MsgPack.Unpacker);
																															subtreeUnpacker75 = unpacker.ReadSubtree();
																															try {
																																nullable95 = this._serializer32.UnpackFrom(subtreeUnpacker75);
																															}
																															finally {
																																if ((subtreeUnpacker75 != null)) {
																																	subtreeUnpacker75.Dispose();
																																}
																															}
																														}
																														if ((nullable95 != null)) {
																															result.u_product = nullable95;
																														}
																													}
																													else {
																														if ((memberName == "u_option")) {
																															Comm.Core.Api.GenericObjects.User.UOption.UOptionObject nullable96 = default(Comm.Core.Api.GenericObjects.User.UOption.UOptionObject);
																															if ((unpacker.Read() == false)) {
																																throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(unpackingCollectionIndex1);
																															}
																															if (((unpacker.IsArrayHeader == false) 
																																		&& (unpacker.IsMapHeader == false))) {
																																nullable96 = this._serializer31.UnpackFrom(unpacker);
																															}
																															else {
																																MsgPack.Unpacker subtreeUnpacker76 = default(MsgPack.Unpacker);
																																subtreeUnpacker76 = unpacker.ReadSubtree();
																																try {
																																	nullable96 = this._serializer31.UnpackFrom(subtreeUnpacker76);
																																}
																																finally {
																																	if ((subtreeUnpacker76 != null)) {
																																		subtreeUnpacker76.Dispose();
																																	}
																																}
																															}
																															if ((nullable96 != null)) {
																																result.u_option = nullable96;
																															}
																														}
																														else {
																															if ((memberName == "u_mypage_announce")) {
																																Comm.Core.Api.GenericObjects.User.UMypageAnnounce.UMypageAnnounceObject nullable97 = default(Comm.Core.Api.GenericObjects.User.UMypageAnnounce.UMypageAnnounceObject);
																																if ((unpacker.Read() == false)) {
																																	throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(unpackingCollectionIndex1);
																																}
																																if (((unpacker.IsArrayHeader == false) 
																																			&& (unpacker.IsMapHeader == false))) {
																																	nullable97 = this._serializer30.UnpackFrom(unpacker);
																																}
																																else {
																																	MsgPack.Unpacker subtreeUnpacker77 = default(MsgPack.Unpacker);
																																	subtreeUnpacker77 = unpacker.ReadSubtree();
																																	try {
																																		nullable97 = this._serializer30.UnpackFrom(subtreeUnpacker77);
																																	}
																																	finally {
																																		if ((subtreeUnpacker77 != null)) {
																																			subtreeUnpacker77.Dispose();
																																		}
																																	}
																																}
																																if ((nullable97 != null)) {
																																	result.u_mypage_announce = nullable97;
																																}
																															}
																															else {
																																if ((memberName == "u_music")) {
																																	Comm.Core.Api.GenericObjects.User.UMusic.UMusicObject[] nullable98 = default(Comm.Core.Api.GenericObjects.User.UMusic.UMusicObject[]);
																																	if ((unpacker.Read() == false)) {
																																		throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(unpackingCollectionIndex1);
																																	}
																																	if (((unpacker.IsArrayHeader == false) 
																																				&& (unpacker.IsMapHeader == false))) {
																																		nullable98 = this._serializer29.UnpackFrom(unpacker);
																																	}
																																	else {
																																		MsgPack.Unpacker subtreeUnpacker78 = default(MsgPack.Unpacker);
																																		subtreeUnpacker78 = unpacker.ReadSubtree();
																																		try {
																																			nullable98 = this._serializer29.UnpackFrom(subtreeUnpacker78);
																																		}
																																		finally {
																																			if ((subtreeUnpacker78 != null)) {
																																				subtreeUnpacker78.Dispose();
																																			}
																																		}
																																	}
																																	if ((nullable98 != null)) {
																																		result.u_music = nullable98;
																																	}
																																}
																																else {
																																	if ((memberName == "u_item")) {
																																		Comm.Core.Api.GenericObjects.User.UItem.UItemObject[] nullable99 = default(Comm.Core.Api.GenericObjects.User.UItem.UItemObject[]);
																																		if ((unpacker.Read() == false)) {
																																			throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(unpackingCollectionIndex1);
																																		}
																																		if (((unpacker.IsArrayHeader == false) 
																																					&& (unpacker.IsMapHeader == false))) {
																																			nullable99 = this._serializer28.UnpackFrom(unpacker);
																																		}
																																		else {
																																			MsgPack.Unpacker subtreeUnpacker79 = default(MsgPack.Unpacker);
																																			subtreeUnpacker79 = unpacker.ReadSubtree();
																																			try {
																																				nullable99 = this._serializer28.UnpackFrom(subtreeUnpacker79);
																																			}
																																			finally {
																																				if ((subtreeUnpacker79 != null)) {
																																					subtreeUnpacker79.Dispose();
																																				}
																																			}
																																		}
																																		if ((nullable99 != null)) {
																																			result.u_item = nullable99;
																																		}
																																	}
																																	else {
																																		if ((memberName == "u_illust_album")) {
																																			Comm.Core.Api.GenericObjects.User.UIllustAlbum.UIllustAlbumObject[] nullable100 = default(Comm.Core.Api.GenericObjects.User.UIllustAlbum.UIllustAlbumObject[]);
																																			if ((unpacker.Read() == false)) {
																																				throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(unpackingCollectionIndex1);
																																			}
																																			if (((unpacker.IsArrayHeader == false) 
																																						&& (unpacker.IsMapHeader == false))) {
																																				nullable100 = this._serializer27.UnpackFrom(unpacker);
																																			}
																																			else {
																																				MsgPack.Unpacker subtreeUnpacker80 = default(MsgPack.Unpacker);
																																				subtreeUnpacker80 = unpacker.ReadSubtree();
																																				try {
																																					nullable100 = this._serializer27.UnpackFrom(subtreeUnpacker80);
																																				}
																																				finally {
																																					if ((subtreeUnpacker80 != null)) {
																																						subtreeUnpacker80.Dispose();
																																					}
																																				}
																																			}
																																			if ((nullable100 != null)) {
																																				result.u_illust_album = nullable100;
																																			}
																																		}
																																		else {
																																			if ((memberName == "u_exchange")) {
																																				Comm.Core.Api.GenericObjects.User.UExchange.UExchangeObject[] nullable101 = default(Comm.Core.Api.GenericObjects.User.UExchange.UExchangeObject[]);
																																				if ((unpacker.Read() == false)) {
																																					throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(unpackingCollectionIndex1);
																																				}
																																				if (((unpacker.IsArrayHeader == false) 
																																							&& (unpacker.IsMapHeader == false))) {
																																					nullable101 = this._serializer26.UnpackFrom(unpacker);
																																				}
																																				else {
																																					MsgPack.Unpacker subtreeUnpacker81 = default(MsgPack.Unpacker);
																																					subtreeUnpacker81 = unpacker.ReadSubtree();
																																					try {
																																						nullable101 = this._serializer26.UnpackFrom(subtreeUnpacker81);
																																					}
																																					finally {
																																						if ((subtreeUnpacker81 != null)) {
																																							subtreeUnpacker81.Dispose();
																																						}
																																					}
																																				}
																																				if ((nullable101 != null)) {
																																					result.u_exchange = nullable101;
																																				}
																																			}
																																			else {
																																				if ((memberName == "u_event_training_card")) {
																																					Comm.Core.Api.GenericObjects.User.UEventTrainingCard.UEventTrainingCardObject[] nullable102 = default(Comm.Core.Api.GenericObjects.User.UEventTrainingCard.UEventTrainingCardObject[]);
																																					if ((unpacker.Read() == false)) {
																																						throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(unpackingCollectionIndex1);
																																					}
																																					if (((unpacker.IsArrayHeader == false) 
																																								&& (unpacker.IsMapHeader == false))) {
																																						nullable102 = this._serializer25.UnpackFrom(unpacker);
																																					}
																																					else {
																																						MsgPack.Unpacker subtreeUnpacker82 = default(MsgPack.Unpacker);
																																						subtreeUnpacker82 = unpacker.ReadSubtree();
																																						try {
																																							nullable102 = this._serializer25.UnpackFrom(subtreeUnpacker82);
																																						}
																																						finally {
																																							if ((subtreeUnpacker82 != null)) {
																																								subtreeUnpacker82.Dispose();
																																							}
																																						}
																																					}
																																					if ((nullable102 != null)) {
																																						result.u_event_training_card = nullable102;
																																					}
																																				}
																																				else {
																																					if ((memberName == "u_event_outing_spot")) {
																																						Comm.Core.Api.GenericObjects.User.UEventOutingSpot.UEventOutingSpotObject[] nullable103 = default(Comm.Core.Api.GenericObjects.User.UEventOutingSpot.UEventOutingSpotObject[]);
																																						if ((unpacker.Read() == false)) {
																																							throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(unpackingCollectionIndex1);
																																						}
																																						if (((unpacker.IsArrayHeader == false) 
																																									&& (unpacker.IsMapHeader == false))) {
																																							nullable103 = this._serializer24.UnpackFrom(unpacker);
																																						}
																																						else {
																																							MsgPack.Unpacker subtreeUnpacker83 = default(MsgPack.Unpacker);
																																							subtreeUnpacker83 = unpacker.ReadSubtree();
																																							try {
																																								nullable103 = this._serializer24.UnpackFrom(subtreeUnpacker83);
																																							}
																																							finally {
																																								if ((subtreeUnpacker83 != null)) {
																																									subtreeUnpacker83.Dispose();
																																								}
																																							}
																																						}
																																						if ((nullable103 != null)) {
																																							result.u_event_outing_spot = nullable103;
																																						}
																																					}
																																					else {
																																						if ((memberName == "u_event_kamepon_sheet")) {
																																							Comm.Core.Api.GenericObjects.User.UEventKameponSheet.UEventKameponSheetObject[] nullable104 = default(Comm.Core.Api.GenericObjects.User.UEventKameponSheet.UEventKameponSheetObject[]);
																																							if ((unpacker.Read() == false)) {
																																								throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(unpackingCollectionIndex1);
																																							}
																																							if (((unpacker.IsArrayHeader == false) 
																																										&& (unpacker.IsMapHeader == false))) {
																																								nullable104 = this._serializer23.UnpackFrom(unpacker);
																																							}
																																							else {
																																								MsgPack.Unpacker subtreeUnpacker84 = default(MsgPack.Unpacker);
																																								subtreeUnpacker84 = unpacker.ReadSubtree();
																																								try {
																																									nullable104 = this._serializer23.UnpackFrom(subtreeUnpacker84);
																																								}
																																								finally {
																																									if ((subtreeUnpacker84 != null)) {
																																										subtreeUnpacker84.Dispose();
																																									}
																																								}
																																							}
																																							if ((nullable104 != null)) {
																																								result.u_event_kamepon_sheet = nullable104;
																																							}
																																						}
																																						else {
																																							if ((memberName == "u_event_kamepon")) {
																																								Comm.Core.Api.GenericObjects.User.UEventKamepon.UEventKameponObject[] nullable105 = default(Comm.Core.Api.GenericObjects.User.UEventKamepon.UEventKameponObject[]);
																																								if ((unpacker.Read() == false)) {
																																									throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(unpackingCollectionIndex1);
																																								}
																																								if (((unpacker.IsArrayHeader == false) 
																																											&& (unpacker.IsMapHeader == false))) {
																																									nullable105 = this._serializer22.UnpackFrom(unpacker);
																																								}
																																								else {
																																									MsgPack.Unpacker subtreeUnpacker85 = default(MsgPack.Unpacker);
																																									subtreeUnpacker85 = unpacker.ReadSubtree();
																																									try {
																																										nullable105 = this._serializer22.UnpackFrom(subtreeUnpacker85);
																																									}
																																									finally {
																																										if ((subtreeUnpacker85 != null)) {
																																											subtreeUnpacker85.Dispose();
																																										}
																																									}
																																								}
																																								if ((nullable105 != null)) {
																																									result.u_event_kamepon = nullable105;
																																								}
																																							}
																																							else {
																																								if ((memberName == "u_event_cheer_place")) {
																																									Comm.Core.Api.GenericObjects.User.UEventCheerPlace.UEventCheerPlaceObject[] nullable106 = default(Comm.Core.Api.GenericObjects.User.UEventCheerPlace.UEventCheerPlaceObject[]);
																																									if ((unpacker.Read() == false)) {
																																										throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(unpackingCollectionIndex1);
																																									}
																																									if (((unpacker.IsArrayHeader == false) 
																																												&& (unpacker.IsMapHeader == false))) {
																																										nullable106 = this._serializer21.UnpackFrom(unpacker);
																																									}
																																									else {
																																										MsgPack.Unpacker subtreeUnpacker86 = default(MsgPack.Unpacker);
																																										subtreeUnpacker86 = unpacker.ReadSubtree();
																																										try {
																																											nullable106 = this._serializer21.UnpackFrom(subtreeUnpacker86);
																																										}
																																										finally {
																																											if ((subtreeUnpacker86 != null)) {
																																												subtreeUnpacker86.Dispose();
																																											}
																																										}
																																									}
																																									if ((nullable106 != null)) {
																																										result.u_event_cheer_place = nullable106;
																																									}
																																								}
																																								else {
																																									if ((memberName == "u_event")) {
																																										Comm.Core.Api.GenericObjects.User.UEvent.UEventObject[] nullable107 = default(Comm.Core.Api.GenericObjects.User.UEvent.UEventObject[]);
																																										if ((unpacker.Read() == false)) {
																																											throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(unpackingCollectionIndex1);
																																										}
																																										if (((unpacker.IsArrayHeader == false) 
																																													&& (unpacker.IsMapHeader == false))) {
																																											nullable107 = this._serializer20.UnpackFrom(unpacker);
																																										}
																																										else {
																																											MsgPack.Unpacker subtreeUnpacker87 = default(MsgPack.Unpacker);
																																											subtreeUnpacker87 = unpacker.ReadSubtree();
																																											try {
																																												nullable107 = this._serializer20.UnpackFrom(subtreeUnpacker87);
																																											}
																																											finally {
																																												if ((subtreeUnpacker87 != null)) {
																																													subtreeUnpacker87.Dispose();
																																												}
																																											}
																																										}
																																										if ((nullable107 != null)) {
																																											result.u_event = nullable107;
																																										}
																																									}
																																									else {
																																										if ((memberName == "u_deck_workspot")) {
																																											Comm.Core.Api.GenericObjects.User.UDeckWorkspot.UDeckWorkspotObject[] nullable108 = default(Comm.Core.Api.GenericObjects.User.UDeckWorkspot.UDeckWorkspotObject[]);
																																											if ((unpacker.Read() == false)) {
																																												throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(unpackingCollectionIndex1);
																																											}
																																											if (((unpacker.IsArrayHeader == false) 
																																														&& (unpacker.IsMapHeader == false))) {
																																												nullable108 = this._serializer19.UnpackFrom(unpacker);
																																											}
																																											else {
																																												MsgPack.Unpacker subtreeUnpacker88 = default(MsgPack.Unpacker);
																																												subtreeUnpacker88 = unpacker.ReadSubtree();
																																												try {
																																													nullable108 = this._serializer19.UnpackFrom(subtreeUnpacker88);
																																												}
																																												finally {
																																													if ((subtreeUnpacker88 != null)) {
																																														subtreeUnpacker88.Dispose();
																																													}
																																												}
																																											}
																																											if ((nullable108 != null)) {
																																												result.u_deck_workspot = nullable108;
																																											}
																																										}
																																										else {
																																											if ((memberName == "u_deck_theater")) {
																																												Comm.Core.Api.GenericObjects.User.UDeckTheater.UDeckTheaterObject[] nullable109 = default(Comm.Core.Api.GenericObjects.User.UDeckTheater.UDeckTheaterObject[]);
																																												if ((unpacker.Read() == false)) {
																																													throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(unpackingCollectionIndex1);
																																												}
																																												if (((unpacker.IsArrayHeader == false) 
																																															&& (unpacker.IsMapHeader == false))) {
																																													nullable109 = this._serializer18.UnpackFrom(unpacker);
																																												}
																																												else {
																																													MsgPack.Unpacker subtreeUnpacker89 = default(MsgPack.Unpacker);
																																													subtreeUnpacker89 = unpacker.ReadSubtree();
																																													try {
																																														nullable109 = this._serializer18.UnpackFrom(subtreeUnpacker89);
																																													}
																																													finally {
																																														if ((subtreeUnpacker89 != null)) {
																																															subtreeUnpacker89.Dispose();
																																														}
																																													}
																																												}
																																												if ((nullable109 != null)) {
																																													result.u_deck_theater = nullable109;
																																												}
																																											}
																																											else {
																																												if ((memberName == "u_deck_performance")) {
																																													Comm.Core.Api.GenericObjects.User.UDeckPerformance.UDeckPerformanceObject[] nullable110 = default(Comm.Core.Api.GenericObjects.User.UDeckPerformance.UDeckPerformanceObject[]);
																																													if ((unpacker.Read() == false)) {
																																														throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(unpackingCollectionIndex1);
																																													}
																																													if (((unpacker.IsArrayHeader == false) 
																																																&& (unpacker.IsMapHeader == false))) {
																																														nullable110 = this._serializer17.UnpackFrom(unpacker);
																																													}
																																													else {
																																														MsgPack.Unpacker subtreeUnpacker90 = default(MsgPack.Unpacker);
																																														subtreeUnpacker90 = unpacker.ReadSubtree();
																																														try {
																																															nullable110 = this._serializer17.UnpackFrom(subtreeUnpacker90);
																																														}
																																														finally {
																																															if ((subtreeUnpacker90 != null)) {
																																																subtreeUnpacker90.Dispose();
																																															}
																																														}
																																													}
																																													if ((nullable110 != null)) {
																																														result.u_deck_performance = nullable110;
																																													}
																																												}
																																												else {
																																													if ((memberName == "u_deck_lesson")) {
																																														Comm.Core.Api.GenericObjects.User.UDeckLesson.UDeckLessonObject[] nullable111 = default(Comm.Core.Api.GenericObjects.User.UDeckLesson.UDeckLessonObject[]);
																																														if ((unpacker.Read() == false)) {
																																															throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(unpackingCollectionIndex1);
																																														}
																																														if (((unpacker.IsArrayHeader == false) 
																																																	&& (unpacker.IsMapHeader == false))) {
																																															nullable111 = this._serializer16.UnpackFrom(unpacker);
																																														}
																																														else {
																																															MsgPack.Unpacker subtreeUnpacker91 = default(MsgPack.Unpacker);
																																															subtreeUnpacker91 = unpacker.ReadSubtree();
																																															try {
																																																nullable111 = this._serializer16.UnpackFrom(subtreeUnpacker91);
																																															}
																																															finally {
																																																if ((subtreeUnpacker91 != null)) {
																																																	subtreeUnpacker91.Dispose();
																																																}
																																															}
																																														}
																																														if ((nullable111 != null)) {
																																															result.u_deck_lesson = nullable111;
																																														}
																																													}
																																													else {
																																														if ((memberName == "u_deck_favorite")) {
																																															Comm.Core.Api.GenericObjects.User.UDeckFavorite.UDeckFavoriteObject[] nullable112 = default(Comm.Core.Api.GenericObjects.User.UDeckFavorite.UDeckFavoriteObject[]);
																																															if ((unpacker.Read() == false)) {
																																																throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(unpackingCollectionIndex1);
																																															}
																																															if (((unpacker.IsArrayHeader == false) 
																																																		&& (unpacker.IsMapHeader == false))) {
																																																nullable112 = this._serializer15.UnpackFrom(unpacker);
																																															}
																																															else {
																																																MsgPack.Unpacker subtreeUnpacker92 = default(MsgPack.Unpacker);
																																																subtreeUnpacker92 = unpacker.ReadSubtree();
																																																try {
																																																	nullable112 = this._serializer15.UnpackFrom(subtreeUnpacker92);
																																																}
																																																finally {
																																																	if ((subtreeUnpacker92 != null)) {
																																																		subtreeUnpacker92.Dispose();
																																																	}
																																																}
																																															}
																																															if ((nullable112 != null)) {
																																																result.u_deck_favorite = nullable112;
																																															}
																																														}
																																														else {
																																															if ((memberName == "u_deck_battle")) {
																																																Comm.Core.Api.GenericObjects.User.UDeckBattle.UDeckBattleObject[] nullable113 = default(Comm.Core.Api.GenericObjects.User.UDeckBattle.UDeckBattleObject[]);
																																																if ((unpacker.Read() == false)) {
																																																	throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(unpackingCollectionIndex1);
																																																}
																																																if (((unpacker.IsArrayHeader == false) 
																																																			&& (unpacker.IsMapHeader == false))) {
																																																	nullable113 = this._serializer14.UnpackFrom(unpacker);
																																																}
																																																else {
																																																	MsgPack.Unpacker subtreeUnpacker93 = default(MsgPack.Unpacker);
																																																	subtreeUnpacker93 = unpacker.ReadSubtree();
																																																	try {
																																																		nullable113 = this._serializer14.UnpackFrom(subtreeUnpacker93);
																																																	}
																																																	finally {
																																																		if ((subtreeUnpacker93 != null)) {
																																																			subtreeUnpacker93.Dispose();
																																																		}
																																																	}
																																																}
																																																if ((nullable113 != null)) {
																																																	result.u_deck_battle = nullable113;
																																																}
																																															}
																																															else {
																																																if ((memberName == "u_continue")) {
																																																	Comm.Core.Api.GenericObjects.User.UContinue.UContinueObject nullable114 = default(Comm.Core.Api.GenericObjects.User.UContinue.UContinueObject);
																																																	if ((unpacker.Read() == false)) {
																																																		throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(unpackingCollectionIndex1);
																																																	}
																																																	if (((unpacker.IsArrayHeader == false) 
																																																				&& (unpacker.IsMapHeader == false))) {
																																																		nullable114 = this._serializer13.UnpackFrom(unpacker);
																																																	}
																																																	else {
																																																		MsgPack.Unpacker subtreeUnpacker94 = default(MsgPack.Unpacker);
																																																		subtreeUnpacker94 = unpacker.ReadSubtree();
																																																		try {
																																																			nullable114 = this._serializer13.UnpackFrom(subtreeUnpacker94);
																																																		}
																																																		finally {
																																																			if ((subtreeUnpacker94 != null)) {
																																																				subtreeUnpacker94.Dispose();
																																																			}
																																																		}
																																																	}
																																																	if ((nullable114 != null)) {
																																																		result.u_continue = nullable114;
																																																	}
																																																}
																																																else {
																																																	if ((memberName == "u_cheer_point")) {
																																																		Comm.Core.Api.GenericObjects.User.UCheerPoint.UCheerPointObject[] nullable115 = default(Comm.Core.Api.GenericObjects.User.UCheerPoint.UCheerPointObject[]);
																																																		if ((unpacker.Read() == false)) {
																																																			throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(unpackingCollectionIndex1);
																																																		}
																																																		if (((unpacker.IsArrayHeader == false) 
																																																					&& (unpacker.IsMapHeader == false))) {
																																																			nullable115 = this._serializer12.UnpackFrom(unpacker);
																																																		}
																																																		else {
																																																			MsgPack.Unpacker subtreeUnpacker95 = default(MsgPack.Unpacker);
																																																			subtreeUnpacker95 = unpacker.ReadSubtree();
																																																			try {
																																																				nullable115 = this._serializer12.UnpackFrom(subtreeUnpacker95);
																																																			}
																																																			finally {
																																																				if ((subtreeUnpacker95 != null)) {
																																																					subtreeUnpacker95.Dispose();
																																																				}
																																																			}
																																																		}
																																																		if ((nullable115 != null)) {
																																																			result.u_cheer_point = nullable115;
																																																		}
																																																	}
																																																	else {
																																																		if ((memberName == "u_chara")) {
																																																			Comm.Core.Api.GenericObjects.User.UChara.UCharaObject[] nullable116 = default(Comm.Core.Api.GenericObjects.User.UChara.UCharaObject[]);
																																																			if ((unpacker.Read() == false)) {
																																																				throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(unpackingCollectionIndex1);
																																																			}
																																																			if (((unpacker.IsArrayHeader == false) 
																																																						&& (unpacker.IsMapHeader == false))) {
																																																				nullable116 = this._serializer11.UnpackFrom(unpacker);
																																																			}
																																																			else {
																																																				MsgPack.Unpacker subtreeUnpacker96 = default(MsgPack.Unpacker);
																																																				subtreeUnpacker96 = unpacker.ReadSubtree();
																																																				try {
																																																					nullable116 = this._serializer11.UnpackFrom(subtreeUnpacker96);
																																																				}
																																																				finally {
																																																					if ((subtreeUnpacker96 != null)) {
																																																						subtreeUnpacker96.Dispose();
																																																					}
																																																				}
																																																			}
																																																			if ((nullable116 != null)) {
																																																				result.u_chara = nullable116;
																																																			}
																																																		}
																																																		else {
																																																			if ((memberName == "u_card_material")) {
																																																				Comm.Core.Api.GenericObjects.User.UCardMaterial.UCardMaterialObject[] nullable117 = default(Comm.Core.Api.GenericObjects.User.UCardMaterial.UCardMaterialObject[]);
																																																				if ((unpacker.Read() == false)) {
																																																					throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(unpackingCollectionIndex1);
																																																				}
																																																				if (((unpacker.IsArrayHeader == false) 
																																																							&& (unpacker.IsMapHeader == false))) {
																																																					nullable117 = this._serializer10.UnpackFrom(unpacker);
																																																				}
																																																				else {
																																																					MsgPack.Unpacker subtreeUnpacker97 = default(MsgPack.Unpacker);
																																																					subtreeUnpacker97 = unpacker.ReadSubtree();
																																																					try {
																																																						nullable117 = this._serializer10.UnpackFrom(subtreeUnpacker97);
																																																					}
																																																					finally {
																																																						if ((subtreeUnpacker97 != null)) {
																																																							subtreeUnpacker97.Dispose();
																																																						}
																																																					}
																																																				}
																																																				if ((nullable117 != null)) {
																																																					result.u_card_material = nullable117;
																																																				}
																																																			}
																																																			else {
																																																				if ((memberName == "u_card_intimacy")) {
																																																					Comm.Core.Api.GenericObjects.User.UCardIntimacy.UCardIntimacyObject[] nullable118 = default(Comm.Core.Api.GenericObjects.User.UCardIntimacy.UCardIntimacyObject[]);
																																																					if ((unpacker.Read() == false)) {
																																																						throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(unpackingCollectionIndex1);
																																																					}
																																																					if (((unpacker.IsArrayHeader == false) 
																																																								&& (unpacker.IsMapHeader == false))) {
																																																						nullable118 = this._serializer9.UnpackFrom(unpacker);
																																																					}
																																																					else {
																																																						MsgPack.Unpacker subtreeUnpacker98 = default(MsgPack.Unpacker);
																																																						subtreeUnpacker98 = unpacker.ReadSubtree();
																																																						try {
																																																							nullable118 = this._serializer9.UnpackFrom(subtreeUnpacker98);
																																																						}
																																																						finally {
																																																							if ((subtreeUnpacker98 != null)) {
																																																								subtreeUnpacker98.Dispose();
																																																							}
																																																						}
																																																					}
																																																					if ((nullable118 != null)) {
																																																						result.u_card_intimacy = nullable118;
																																																					}
																																																				}
																																																				else {
																																																					if ((memberName == "u_card_album")) {
																																																						Comm.Core.Api.GenericObjects.User.UCardAlbum.UCardAlbumObject[] nullable119 = default(Comm.Core.Api.GenericObjects.User.UCardAlbum.UCardAlbumObject[]);
																																																						if ((unpacker.Read() == false)) {
																																																							throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(unpackingCollectionIndex1);
																																																						}
																																																						if (((unpacker.IsArrayHeader == false) 
																																																									&& (unpacker.IsMapHeader == false))) {
																																																							nullable119 = this._serializer8.UnpackFrom(unpacker);
																																																						}
																																																						else {
																																																							MsgPack.Unpacker subtreeUnpacker99 = default(MsgPack.Unpacker);
																																																							subtreeUnpacker99 = unpacker.ReadSubtree();
																																																							try {
																																																								nullable119 = this._serializer8.UnpackFrom(subtreeUnpacker99);
																																																							}
																																																							finally {
																																																								if ((subtreeUnpacker99 != null)) {
																																																									subtreeUnpacker99.Dispose();
																																																								}
																																																							}
																																																						}
																																																						if ((nullable119 != null)) {
																																																							result.u_card_album = nullable119;
																																																						}
																																																					}
																																																					else {
																																																						if ((memberName == "u_card")) {
																																																							Comm.Core.Api.GenericObjects.User.UCard.UCardObject[] nullable120 = default(Comm.Core.Api.GenericObjects.User.UCard.UCardObject[]);
																																																							if ((unpacker.Read() == false)) {
																																																								throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(unpackingCollectionIndex1);
																																																							}
																																																							if (((unpacker.IsArrayHeader == false) 
																																																										&& (unpacker.IsMapHeader == false))) {
																																																								nullable120 = this._serializer7.UnpackFrom(unpacker);
																																																							}
																																																							else {
																																																								MsgPack.Unpacker subtreeUnpacker100 = default(MsgPack.Unpacker);
																																																								subtreeUnpacker100 = unpacker.ReadSubtree();
																																																								try {
																																																									nullable120 = this._serializer7.UnpackFrom(subtreeUnpacker100);
																																																								}
																																																								finally {
																																																									if ((subtreeUnpacker100 != null)) {
																																																										subtreeUnpacker100.Dispose();
																																																									}
																																																								}
																																																							}
																																																							if ((nullable120 != null)) {
																																																								result.u_card = nullable120;
																																																							}
																																																						}
																																																						else {
																																																							if ((memberName == "u_box_history")) {
																																																								Comm.Core.Api.GenericObjects.User.UBoxHistory.UBoxHistoryObject[] nullable121 = default(Comm.Core.Api.GenericObjects.User.UBoxHistory.UBoxHistoryObject[]);
																																																								if ((unpacker.Read() == false)) {
																																																									throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(unpackingCollectionIndex1);
																																																								}
																																																								if (((unpacker.IsArrayHeader == false) 
																																																											&& (unpacker.IsMapHeader == false))) {
																																																									nullable121 = this._serializer6.UnpackFrom(unpacker);
																																																								}
																																																								else {
																																																									MsgPack.Unpacker subtreeUnpacker101 = default(MsgPack.Unpacker);
																																																									subtreeUnpacker101 = unpacker.ReadSubtree();
																																																									try {
																																																										nullable121 = this._serializer6.UnpackFrom(subtreeUnpacker101);
																																																									}
																																																									finally {
																																																										if ((subtreeUnpacker101 != null)) {
																																																											subtreeUnpacker101.Dispose();
																																																										}
																																																									}
																																																								}
																																																								if ((nullable121 != null)) {
																																																									result.u_box_history = nullable121;
																																																								}
																																																							}
																																																							else {
																																																								if ((memberName == "u_box")) {
																																																									Comm.Core.Api.GenericObjects.User.UBox.UBoxObject[] nullable122 = default(Comm.Core.Api.GenericObjects.User.UBox.UBoxObject[]);
																																																									if ((unpacker.Read() == false)) {
																																																										throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(unpackingCollectionIndex1);
																																																									}
																																																									if (((unpacker.IsArrayHeader == false) 
																																																												&& (unpacker.IsMapHeader == false))) {
																																																										nullable122 = this._serializer5.UnpackFrom(unpacker);
																																																									}
																																																									else {
																																																										MsgPack.Unpacker subtreeUnpacker102 = default(MsgPack.Unpacker);
																																																										subtreeUnpacker102 = unpacker.ReadSubtree();
																																																										try {
																																																											nullable122 = this._serializer5.UnpackFrom(subtreeUnpacker102);
																																																										}
																																																										finally {
																																																											if ((subtreeUnpacker102 != null)) {
																																																												subtreeUnpacker102.Dispose();
																																																											}
																																																										}
																																																									}
																																																									if ((nullable122 != null)) {
																																																										result.u_box = nullable122;
																																																									}
																																																								}
																																																								else {
																																																									if ((memberName == "transfer_code")) {
																																																										string nullable123 = default(string);
																																																										nullable123 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UserObject), "System.String transfer_code");
																																																										if ((nullable123 != null)) {
																																																											result.transfer_code = nullable123;
																																																										}
																																																									}
																																																									else {
																																																										if ((memberName == "title_id2")) {
																																																											System.Nullable<int> nullable124 = default(System.Nullable<int>);
																																																											nullable124 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UserObject), "System.Nullable`1[System.Int32] title_id2");
																																																											if (nullable124.HasValue) {
																																																												result.title_id2 = nullable124;
																																																											}
																																																										}
																																																										else {
																																																											if ((memberName == "title_id")) {
																																																												System.Nullable<int> nullable125 = default(System.Nullable<int>);
																																																												nullable125 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UserObject), "Int32 title_id");
																																																												if (nullable125.HasValue) {
																																																													result.title_id = nullable125.Value;
																																																												}
																																																											}
																																																											else {
																																																												if ((memberName == "task_rookie_banner_type")) {
																																																													System.Nullable<int> nullable126 = default(System.Nullable<int>);
																																																													nullable126 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UserObject), "Int32 task_rookie_banner_type");
																																																													if (nullable126.HasValue) {
																																																														result.task_rookie_banner_type = nullable126.Value;
																																																													}
																																																												}
																																																												else {
																																																													if ((memberName == "self_introduction")) {
																																																														string nullable127 = default(string);
																																																														nullable127 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UserObject), "System.String self_introduction");
																																																														if ((nullable127 != null)) {
																																																															result.self_introduction = nullable127;
																																																														}
																																																													}
																																																													else {
																																																														if ((memberName == "scene_tutorial_id")) {
																																																															System.Nullable<long> nullable128 = default(System.Nullable<long>);
																																																															nullable128 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt64Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UserObject), "Int64 scene_tutorial_id");
																																																															if (nullable128.HasValue) {
																																																																result.scene_tutorial_id = nullable128.Value;
																																																															}
																																																														}
																																																														else {
																																																															if ((memberName == "public_id")) {
																																																																System.Nullable<uint> nullable129 = default(System.Nullable<uint>);
																																																																nullable129 = MsgPack.Serialization.UnpackHelpers.UnpackNullableUInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UserObject), "UInt32 public_id");
																																																																if (nullable129.HasValue) {
																																																																	result.public_id = nullable129.Value;
																																																																}
																																																															}
																																																															else {
																																																																if ((memberName == "player_name")) {
																																																																	string nullable130 = default(string);
																																																																	nullable130 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UserObject), "System.String player_name");
																																																																	if ((nullable130 != null)) {
																																																																		result.player_name = nullable130;
																																																																	}
																																																																}
																																																																else {
																																																																	if ((memberName == "player_id")) {
																																																																		System.Nullable<uint> nullable131 = default(System.Nullable<uint>);
																																																																		nullable131 = MsgPack.Serialization.UnpackHelpers.UnpackNullableUInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UserObject), "UInt32 player_id");
																																																																		if (nullable131.HasValue) {
																																																																			result.player_id = nullable131.Value;
																																																																		}
																																																																	}
																																																																	else {
																																																																		if ((memberName == "open_id_state")) {
																																																																			System.Nullable<int> nullable132 = default(System.Nullable<int>);
																																																																			nullable132 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UserObject), "Int32 open_id_state");
																																																																			if (nullable132.HasValue) {
																																																																				result.open_id_state = nullable132.Value;
																																																																			}
																																																																		}
																																																																		else {
																																																																			if ((memberName == "main_tutorial_id")) {
																																																																				System.Nullable<int> nullable133 = default(System.Nullable<int>);
																																																																				nullable133 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UserObject), "Int32 main_tutorial_id");
																																																																				if (nullable133.HasValue) {
																																																																					result.main_tutorial_id = nullable133.Value;
																																																																				}
																																																																			}
																																																																			else {
																																																																				if ((memberName == "main_tutorial_clear_flag")) {
																																																																					System.Nullable<int> nullable134 = default(System.Nullable<int>);
																																																																					nullable134 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UserObject), "Int32 main_tutorial_clear_flag");
																																																																					if (nullable134.HasValue) {
																																																																						result.main_tutorial_clear_flag = nullable134.Value;
																																																																					}
																																																																				}
																																																																				else {
																																																																					if ((memberName == "iv")) {
																																																																						string nullable135 = default(string);
																																																																						nullable135 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UserObject), "System.String iv");
																																																																						if ((nullable135 != null)) {
																																																																							result.iv = nullable135;
																																																																						}
																																																																					}
																																																																					else {
																																																																						if ((memberName == "in_date")) {
																																																																							string nullable136 = default(string);
																																																																							nullable136 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UserObject), "System.String in_date");
																																																																							if ((nullable136 != null)) {
																																																																								result.in_date = nullable136;
																																																																							}
																																																																						}
																																																																						else {
																																																																							if ((memberName == "heroine_name")) {
																																																																								string nullable137 = default(string);
																																																																								nullable137 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UserObject), "System.String heroine_name");
																																																																								if ((nullable137 != null)) {
																																																																									result.heroine_name = nullable137;
																																																																								}
																																																																							}
																																																																							else {
																																																																								if ((memberName == "crypted_external_id")) {
																																																																									string nullable138 = default(string);
																																																																									nullable138 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UserObject), "System.String crypted_external_id");
																																																																									if ((nullable138 != null)) {
																																																																										result.crypted_external_id = nullable138;
																																																																									}
																																																																								}
																																																																								else {
																																																																									if ((memberName == "clear_section_id")) {
																																																																										System.Nullable<int> nullable139 = default(System.Nullable<int>);
																																																																										nullable139 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UserObject), "Int32 clear_section_id");
																																																																										if (nullable139.HasValue) {
																																																																											result.clear_section_id = nullable139.Value;
																																																																										}
																																																																									}
																																																																									else {
																																																																										if ((memberName == "card_storage_count")) {
																																																																											System.Nullable<int> nullable140 = default(System.Nullable<int>);
																																																																											nullable140 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UserObject), "Int32 card_storage_count");
																																																																											if (nullable140.HasValue) {
																																																																												result.card_storage_count = nullable140.Value;
																																																																											}
																																																																										}
																																																																										else {
																																																																											if ((memberName == "birthday")) {
																																																																												string nullable141 = default(string);
																																																																												nullable141 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UserObject), "System.String birthday");
																																																																												if ((nullable141 != null)) {
																																																																													result.birthday = nullable141;
																																																																												}
																																																																											}
																																																																											else {
																																																																												unpacker.Skip();
																																																																											}
																																																																										}
																																																																									}
																																																																								}
																																																																							}
																																																																						}
																																																																					}
																																																																				}
																																																																			}
																																																																		}
																																																																	}
																																																																}
																																																															}
																																																														}
																																																													}
																																																												}
																																																											}
																																																										}
																																																									}
																																																								}
																																																							}
																																																						}
																																																					}
																																																				}
																																																			}
																																																		}
																																																	}
																																																}
																																															}
																																														}
																																													}
																																												}
																																											}
																																										}
																																									}
																																								}
																																							}
																																						}
																																					}
																																				}
																																			}
																																		}
																																	}
																																}
																															}
																														}
																													}
																												}
																											}
																										}
																									}
																								}
																							}
																						}
																					}
																				}
																			}
																		}
																	}
																}
															}
														}
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
			return result;
		}
		
		private static T __Conditional<T>(bool condition, T whenTrue, T whenFalse) {
			if (condition) {
				return whenTrue;
			}
			else {
				return whenFalse;
			}
		}
	}
}
