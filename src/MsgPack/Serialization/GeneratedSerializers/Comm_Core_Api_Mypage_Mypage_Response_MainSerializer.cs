namespace MsgPack.Serialization.GeneratedSerializers {
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
	[System.Diagnostics.DebuggerNonUserCodeAttribute()]
	public class Comm_Core_Api_Mypage_Mypage_Response_MainSerializer : MessagePackSerializer<Comm.Core.Api.Mypage.Mypage.Response.Main> {
		
		private MessagePackSerializer<string> _serializer0;
		
		private MessagePackSerializer<int> _serializer1;
		
		private MessagePackSerializer<Comm.Core.Api.GenericObjects.Others.ItemSaveInfo.ItemSaveInfoObject> _serializer2;
		
		private MessagePackSerializer<Comm.Core.Api.Mypage.Mypage.Response.MLoginbonus.MLoginbonusObject[]> _serializer3;
		
		private MessagePackSerializer<Comm.Core.Api.Mypage.Mypage.Response.MLoginbonusJust.MLoginbonusJustObject[]> _serializer4;
		
		private MessagePackSerializer<Comm.Core.Api.Mypage.Mypage.Response.MLoginbonusLimited.MLoginbonusLimitedObject[]> _serializer5;
		
		private MessagePackSerializer<Comm.Core.Api.Mypage.Mypage.Response.MLoginbonusRookie.MLoginbonusRookieObject[]> _serializer6;
		
		private MessagePackSerializer<uint> _serializer7;
		
		private MessagePackSerializer<Comm.Core.Api.Mypage.Mypage.Response.ULoginbonus.ULoginbonusObject> _serializer8;
		
		private MessagePackSerializer<Comm.Core.Api.Mypage.Mypage.Response.ULoginbonusJust.ULoginbonusJustObject> _serializer9;
		
		private MessagePackSerializer<Comm.Core.Api.Mypage.Mypage.Response.ULoginbonusLimited.ULoginbonusLimitedObject[]> _serializer10;
		
		private MessagePackSerializer<Comm.Core.Api.Mypage.Mypage.Response.ULoginbonusRookie.ULoginbonusRookieObject> _serializer11;
		
		public Comm_Core_Api_Mypage_Mypage_Response_MainSerializer(SerializationContext context) : 
				base(context) {
			MsgPack.Serialization.PolymorphismSchema schema0 = default(MsgPack.Serialization.PolymorphismSchema);
			schema0 = null;
			this._serializer0 = context.GetSerializer<string>(schema0);
			MsgPack.Serialization.PolymorphismSchema schema1 = default(MsgPack.Serialization.PolymorphismSchema);
			schema1 = null;
			this._serializer1 = context.GetSerializer<int>(schema1);
			MsgPack.Serialization.PolymorphismSchema schema2 = default(MsgPack.Serialization.PolymorphismSchema);
			schema2 = null;
			this._serializer2 = context.GetSerializer<Comm.Core.Api.GenericObjects.Others.ItemSaveInfo.ItemSaveInfoObject>(schema2);
			MsgPack.Serialization.PolymorphismSchema schema3 = default(MsgPack.Serialization.PolymorphismSchema);
			schema3 = null;
			this._serializer3 = context.GetSerializer<Comm.Core.Api.Mypage.Mypage.Response.MLoginbonus.MLoginbonusObject[]>(schema3);
			MsgPack.Serialization.PolymorphismSchema schema4 = default(MsgPack.Serialization.PolymorphismSchema);
			schema4 = null;
			this._serializer4 = context.GetSerializer<Comm.Core.Api.Mypage.Mypage.Response.MLoginbonusJust.MLoginbonusJustObject[]>(schema4);
			MsgPack.Serialization.PolymorphismSchema schema5 = default(MsgPack.Serialization.PolymorphismSchema);
			schema5 = null;
			this._serializer5 = context.GetSerializer<Comm.Core.Api.Mypage.Mypage.Response.MLoginbonusLimited.MLoginbonusLimitedObject[]>(schema5);
			MsgPack.Serialization.PolymorphismSchema schema6 = default(MsgPack.Serialization.PolymorphismSchema);
			schema6 = null;
			this._serializer6 = context.GetSerializer<Comm.Core.Api.Mypage.Mypage.Response.MLoginbonusRookie.MLoginbonusRookieObject[]>(schema6);
			MsgPack.Serialization.PolymorphismSchema schema7 = default(MsgPack.Serialization.PolymorphismSchema);
			schema7 = null;
			this._serializer7 = context.GetSerializer<uint>(schema7);
			MsgPack.Serialization.PolymorphismSchema schema8 = default(MsgPack.Serialization.PolymorphismSchema);
			schema8 = null;
			this._serializer8 = context.GetSerializer<Comm.Core.Api.Mypage.Mypage.Response.ULoginbonus.ULoginbonusObject>(schema8);
			MsgPack.Serialization.PolymorphismSchema schema9 = default(MsgPack.Serialization.PolymorphismSchema);
			schema9 = null;
			this._serializer9 = context.GetSerializer<Comm.Core.Api.Mypage.Mypage.Response.ULoginbonusJust.ULoginbonusJustObject>(schema9);
			MsgPack.Serialization.PolymorphismSchema schema10 = default(MsgPack.Serialization.PolymorphismSchema);
			schema10 = null;
			this._serializer10 = context.GetSerializer<Comm.Core.Api.Mypage.Mypage.Response.ULoginbonusLimited.ULoginbonusLimitedObject[]>(schema10);
			MsgPack.Serialization.PolymorphismSchema schema11 = default(MsgPack.Serialization.PolymorphismSchema);
			schema11 = null;
			this._serializer11 = context.GetSerializer<Comm.Core.Api.Mypage.Mypage.Response.ULoginbonusRookie.ULoginbonusRookieObject>(schema11);
		}
		
		protected override void PackToCore(MsgPack.Packer packer, Comm.Core.Api.Mypage.Mypage.Response.Main objectTree) {
			packer.PackMapHeader(14);
			this._serializer0.PackTo(packer, "box_alert_flag");
			this._serializer1.PackTo(packer, objectTree.box_alert_flag);
			this._serializer0.PackTo(packer, "diamond_alert_flag");
			this._serializer1.PackTo(packer, objectTree.diamond_alert_flag);
			this._serializer0.PackTo(packer, "friend_flower_count");
			this._serializer1.PackTo(packer, objectTree.friend_flower_count);
			this._serializer0.PackTo(packer, "friend_support_count");
			this._serializer1.PackTo(packer, objectTree.friend_support_count);
			this._serializer0.PackTo(packer, "item_save_info");
			this._serializer2.PackTo(packer, objectTree.item_save_info);
			this._serializer0.PackTo(packer, "m_loginbonus");
			this._serializer3.PackTo(packer, objectTree.m_loginbonus);
			this._serializer0.PackTo(packer, "m_loginbonus_just");
			this._serializer4.PackTo(packer, objectTree.m_loginbonus_just);
			this._serializer0.PackTo(packer, "m_loginbonus_limited");
			this._serializer5.PackTo(packer, objectTree.m_loginbonus_limited);
			this._serializer0.PackTo(packer, "m_loginbonus_rookie");
			this._serializer6.PackTo(packer, objectTree.m_loginbonus_rookie);
			this._serializer0.PackTo(packer, "total_friend_point");
			this._serializer7.PackTo(packer, objectTree.total_friend_point);
			this._serializer0.PackTo(packer, "u_loginbonus");
			this._serializer8.PackTo(packer, objectTree.u_loginbonus);
			this._serializer0.PackTo(packer, "u_loginbonus_just");
			this._serializer9.PackTo(packer, objectTree.u_loginbonus_just);
			this._serializer0.PackTo(packer, "u_loginbonus_limited");
			this._serializer10.PackTo(packer, objectTree.u_loginbonus_limited);
			this._serializer0.PackTo(packer, "u_loginbonus_rookie");
			this._serializer11.PackTo(packer, objectTree.u_loginbonus_rookie);
		}
		
		protected override Comm.Core.Api.Mypage.Mypage.Response.Main UnpackFromCore(MsgPack.Unpacker unpacker) {
			Comm.Core.Api.Mypage.Mypage.Response.Main result = default(Comm.Core.Api.Mypage.Mypage.Response.Main);
			result = new Comm.Core.Api.Mypage.Mypage.Response.Main();
			if (unpacker.IsArrayHeader) {
				int unpackingCollectionIndex = default(int);
				unpackingCollectionIndex = 0;
				int itemsCount = default(int);
				itemsCount = MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
				System.Nullable<int> nullable0 = default(System.Nullable<int>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable0 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Mypage.Mypage.Response.Main), "Int32 box_alert_flag");
				}
				if (nullable0.HasValue) {
					result.box_alert_flag = nullable0.Value;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				System.Nullable<int> nullable1 = default(System.Nullable<int>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable1 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Mypage.Mypage.Response.Main), "Int32 diamond_alert_flag");
				}
				if (nullable1.HasValue) {
					result.diamond_alert_flag = nullable1.Value;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				System.Nullable<int> nullable2 = default(System.Nullable<int>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable2 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Mypage.Mypage.Response.Main), "Int32 friend_flower_count");
				}
				if (nullable2.HasValue) {
					result.friend_flower_count = nullable2.Value;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				System.Nullable<int> nullable3 = default(System.Nullable<int>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable3 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Mypage.Mypage.Response.Main), "Int32 friend_support_count");
				}
				if (nullable3.HasValue) {
					result.friend_support_count = nullable3.Value;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				Comm.Core.Api.GenericObjects.Others.ItemSaveInfo.ItemSaveInfoObject nullable4 = default(Comm.Core.Api.GenericObjects.Others.ItemSaveInfo.ItemSaveInfoObject);
				if ((unpackingCollectionIndex < itemsCount)) {
					if ((unpacker.Read() == false)) {
						throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(4);
					}
					if (((unpacker.IsArrayHeader == false) 
								&& (unpacker.IsMapHeader == false))) {
						nullable4 = this._serializer2.UnpackFrom(unpacker);
					}
					else {
						MsgPack.Unpacker subtreeUnpacker = default(MsgPack.Unpacker);
						subtreeUnpacker = unpacker.ReadSubtree();
						try {
							nullable4 = this._serializer2.UnpackFrom(subtreeUnpacker);
						}
						finally {
							if ((subtreeUnpacker != null)) {
								subtreeUnpacker.Dispose();
							}
						}
					}
				}
				if ((nullable4 != null)) {
					result.item_save_info = nullable4;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				Comm.Core.Api.Mypage.Mypage.Response.MLoginbonus.MLoginbonusObject[] nullable5 = default(Comm.Core.Api.Mypage.Mypage.Response.MLoginbonus.MLoginbonusObject[]);
				if ((unpackingCollectionIndex < itemsCount)) {
					if ((unpacker.Read() == false)) {
						throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(5);
					}
					if (((unpacker.IsArrayHeader == false) 
								&& (unpacker.IsMapHeader == false))) {
						nullable5 = this._serializer3.UnpackFrom(unpacker);
					}
					else {
						MsgPack.Unpacker subtreeUnpacker0 = default(MsgPack.Unpacker);
						subtreeUnpacker0 = unpacker.ReadSubtree();
						try {
							nullable5 = this._serializer3.UnpackFrom(subtreeUnpacker0);
						}
						finally {
							if ((subtreeUnpacker0 != null)) {
								subtreeUnpacker0.Dispose();
							}
						}
					}
				}
				if ((nullable5 != null)) {
					result.m_loginbonus = nullable5;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				Comm.Core.Api.Mypage.Mypage.Response.MLoginbonusJust.MLoginbonusJustObject[] nullable6 = default(Comm.Core.Api.Mypage.Mypage.Response.MLoginbonusJust.MLoginbonusJustObject[]);
				if ((unpackingCollectionIndex < itemsCount)) {
					if ((unpacker.Read() == false)) {
						throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(6);
					}
					if (((unpacker.IsArrayHeader == false) 
								&& (unpacker.IsMapHeader == false))) {
						nullable6 = this._serializer4.UnpackFrom(unpacker);
					}
					else {
						MsgPack.Unpacker subtreeUnpacker1 = default(MsgPack.Unpacker);
						subtreeUnpacker1 = unpacker.ReadSubtree();
						try {
							nullable6 = this._serializer4.UnpackFrom(subtreeUnpacker1);
						}
						finally {
							if ((subtreeUnpacker1 != null)) {
								subtreeUnpacker1.Dispose();
							}
						}
					}
				}
				if ((nullable6 != null)) {
					result.m_loginbonus_just = nullable6;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				Comm.Core.Api.Mypage.Mypage.Response.MLoginbonusLimited.MLoginbonusLimitedObject[] nullable7 = default(Comm.Core.Api.Mypage.Mypage.Response.MLoginbonusLimited.MLoginbonusLimitedObject[]);
				if ((unpackingCollectionIndex < itemsCount)) {
					if ((unpacker.Read() == false)) {
						throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(7);
					}
					if (((unpacker.IsArrayHeader == false) 
								&& (unpacker.IsMapHeader == false))) {
						nullable7 = this._serializer5.UnpackFrom(unpacker);
					}
					else {
						MsgPack.Unpacker subtreeUnpacker2 = default(MsgPack.Unpacker);
						subtreeUnpacker2 = unpacker.ReadSubtree();
						try {
							nullable7 = this._serializer5.UnpackFrom(subtreeUnpacker2);
						}
						finally {
							if ((subtreeUnpacker2 != null)) {
								subtreeUnpacker2.Dispose();
							}
						}
					}
				}
				if ((nullable7 != null)) {
					result.m_loginbonus_limited = nullable7;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				Comm.Core.Api.Mypage.Mypage.Response.MLoginbonusRookie.MLoginbonusRookieObject[] nullable8 = default(Comm.Core.Api.Mypage.Mypage.Response.MLoginbonusRookie.MLoginbonusRookieObject[]);
				if ((unpackingCollectionIndex < itemsCount)) {
					if ((unpacker.Read() == false)) {
						throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(8);
					}
					if (((unpacker.IsArrayHeader == false) 
								&& (unpacker.IsMapHeader == false))) {
						nullable8 = this._serializer6.UnpackFrom(unpacker);
					}
					else {
						MsgPack.Unpacker subtreeUnpacker3 = default(MsgPack.Unpacker);
						subtreeUnpacker3 = unpacker.ReadSubtree();
						try {
							nullable8 = this._serializer6.UnpackFrom(subtreeUnpacker3);
						}
						finally {
							if ((subtreeUnpacker3 != null)) {
								subtreeUnpacker3.Dispose();
							}
						}
					}
				}
				if ((nullable8 != null)) {
					result.m_loginbonus_rookie = nullable8;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				System.Nullable<uint> nullable9 = default(System.Nullable<uint>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable9 = MsgPack.Serialization.UnpackHelpers.UnpackNullableUInt32Value(unpacker, typeof(Comm.Core.Api.Mypage.Mypage.Response.Main), "UInt32 total_friend_point");
				}
				if (nullable9.HasValue) {
					result.total_friend_point = nullable9.Value;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				Comm.Core.Api.Mypage.Mypage.Response.ULoginbonus.ULoginbonusObject nullable10 = default(Comm.Core.Api.Mypage.Mypage.Response.ULoginbonus.ULoginbonusObject);
				if ((unpackingCollectionIndex < itemsCount)) {
					if ((unpacker.Read() == false)) {
						throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(10);
					}
					if (((unpacker.IsArrayHeader == false) 
								&& (unpacker.IsMapHeader == false))) {
						nullable10 = this._serializer8.UnpackFrom(unpacker);
					}
					else {
						MsgPack.Unpacker subtreeUnpacker4 = default(MsgPack.Unpacker);
						subtreeUnpacker4 = unpacker.ReadSubtree();
						try {
							nullable10 = this._serializer8.UnpackFrom(subtreeUnpacker4);
						}
						finally {
							if ((subtreeUnpacker4 != null)) {
								subtreeUnpacker4.Dispose();
							}
						}
					}
				}
				if ((nullable10 != null)) {
					result.u_loginbonus = nullable10;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				Comm.Core.Api.Mypage.Mypage.Response.ULoginbonusJust.ULoginbonusJustObject nullable11 = default(Comm.Core.Api.Mypage.Mypage.Response.ULoginbonusJust.ULoginbonusJustObject);
				if ((unpackingCollectionIndex < itemsCount)) {
					if ((unpacker.Read() == false)) {
						throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(11);
					}
					if (((unpacker.IsArrayHeader == false) 
								&& (unpacker.IsMapHeader == false))) {
						nullable11 = this._serializer9.UnpackFrom(unpacker);
					}
					else {
						MsgPack.Unpacker subtreeUnpacker5 = default(MsgPack.Unpacker);
						subtreeUnpacker5 = unpacker.ReadSubtree();
						try {
							nullable11 = this._serializer9.UnpackFrom(subtreeUnpacker5);
						}
						finally {
							if ((subtreeUnpacker5 != null)) {
								subtreeUnpacker5.Dispose();
							}
						}
					}
				}
				if ((nullable11 != null)) {
					result.u_loginbonus_just = nullable11;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				Comm.Core.Api.Mypage.Mypage.Response.ULoginbonusLimited.ULoginbonusLimitedObject[] nullable12 = default(Comm.Core.Api.Mypage.Mypage.Response.ULoginbonusLimited.ULoginbonusLimitedObject[]);
				if ((unpackingCollectionIndex < itemsCount)) {
					if ((unpacker.Read() == false)) {
						throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(12);
					}
					if (((unpacker.IsArrayHeader == false) 
								&& (unpacker.IsMapHeader == false))) {
						nullable12 = this._serializer10.UnpackFrom(unpacker);
					}
					else {
						MsgPack.Unpacker subtreeUnpacker6 = default(MsgPack.Unpacker);
						subtreeUnpacker6 = unpacker.ReadSubtree();
						try {
							nullable12 = this._serializer10.UnpackFrom(subtreeUnpacker6);
						}
						finally {
							if ((subtreeUnpacker6 != null)) {
								subtreeUnpacker6.Dispose();
							}
						}
					}
				}
				if ((nullable12 != null)) {
					result.u_loginbonus_limited = nullable12;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				Comm.Core.Api.Mypage.Mypage.Response.ULoginbonusRookie.ULoginbonusRookieObject nullable13 = default(Comm.Core.Api.Mypage.Mypage.Response.ULoginbonusRookie.ULoginbonusRookieObject);
				if ((unpackingCollectionIndex < itemsCount)) {
					if ((unpacker.Read() == false)) {
						throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(13);
					}
					if (((unpacker.IsArrayHeader == false) 
								&& (unpacker.IsMapHeader == false))) {
						nullable13 = this._serializer11.UnpackFrom(unpacker);
					}
					else {
						MsgPack.Unpacker subtreeUnpacker7 = default(MsgPack.Unpacker);
						subtreeUnpacker7 = unpacker.ReadSubtree();
						try {
							nullable13 = this._serializer11.UnpackFrom(subtreeUnpacker7);
						}
						finally {
							if ((subtreeUnpacker7 != null)) {
								subtreeUnpacker7.Dispose();
							}
						}
					}
				}
				if ((nullable13 != null)) {
					result.u_loginbonus_rookie = nullable13;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
			}
			else {
				int itemsCount1 = default(int);
				itemsCount1 = MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
				for (int unpackingCollectionIndex1 = 0; (unpackingCollectionIndex1 < itemsCount1); unpackingCollectionIndex1 = (unpackingCollectionIndex1 + 1)) {
					string memberName = default(string);
					string unpackHelperVariable = default(string);
					unpackHelperVariable = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Mypage.Mypage.Response.Main), "MemberName");
					if ((unpackHelperVariable != null)) {
						memberName = unpackHelperVariable;
					}
					else {
						throw MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited("MemberName");
					}
					if ((memberName == "u_loginbonus_rookie")) {
						Comm.Core.Api.Mypage.Mypage.Response.ULoginbonusRookie.ULoginbonusRookieObject nullable14 = default(Comm.Core.Api.Mypage.Mypage.Response.ULoginbonusRookie.ULoginbonusRookieObject);
						if ((unpacker.Read() == false)) {
							throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(unpackingCollectionIndex1);
						}
						if (((unpacker.IsArrayHeader == false) 
									&& (unpacker.IsMapHeader == false))) {
							nullable14 = this._serializer11.UnpackFrom(unpacker);
						}
						else {
							MsgPack.Unpacker subtreeUnpacker8 = default(MsgPack.Unpacker);
							subtreeUnpacker8 = unpacker.ReadSubtree();
							try {
								nullable14 = this._serializer11.UnpackFrom(subtreeUnpacker8);
							}
							finally {
								if ((subtreeUnpacker8 != null)) {
									subtreeUnpacker8.Dispose();
								}
							}
						}
						if ((nullable14 != null)) {
							result.u_loginbonus_rookie = nullable14;
						}
					}
					else {
						if ((memberName == "u_loginbonus_limited")) {
							Comm.Core.Api.Mypage.Mypage.Response.ULoginbonusLimited.ULoginbonusLimitedObject[] nullable15 = default(Comm.Core.Api.Mypage.Mypage.Response.ULoginbonusLimited.ULoginbonusLimitedObject[]);
							if ((unpacker.Read() == false)) {
								throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(unpackingCollectionIndex1);
							}
							if (((unpacker.IsArrayHeader == false) 
										&& (unpacker.IsMapHeader == false))) {
								nullable15 = this._serializer10.UnpackFrom(unpacker);
							}
							else {
								MsgPack.Unpacker subtreeUnpacker9 = default(MsgPack.Unpacker);
								subtreeUnpacker9 = unpacker.ReadSubtree();
								try {
									nullable15 = this._serializer10.UnpackFrom(subtreeUnpacker9);
								}
								finally {
									if ((subtreeUnpacker9 != null)) {
										subtreeUnpacker9.Dispose();
									}
								}
							}
							if ((nullable15 != null)) {
								result.u_loginbonus_limited = nullable15;
							}
						}
						else {
							if ((memberName == "u_loginbonus_just")) {
								Comm.Core.Api.Mypage.Mypage.Response.ULoginbonusJust.ULoginbonusJustObject nullable16 = default(Comm.Core.Api.Mypage.Mypage.Response.ULoginbonusJust.ULoginbonusJustObject);
								if ((unpacker.Read() == false)) {
									throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(unpackingCollectionIndex1);
								}
								if (((unpacker.IsArrayHeader == false) 
											&& (unpacker.IsMapHeader == false))) {
									nullable16 = this._serializer9.UnpackFrom(unpacker);
								}
								else {
									MsgPack.Unpacker subtreeUnpacker10 = default(MsgPack.Unpacker);
									subtreeUnpacker10 = unpacker.ReadSubtree();
									try {
										nullable16 = this._serializer9.UnpackFrom(subtreeUnpacker10);
									}
									finally {
										if ((subtreeUnpacker10 != null)) {
											subtreeUnpacker10.Dispose();
										}
									}
								}
								if ((nullable16 != null)) {
									result.u_loginbonus_just = nullable16;
								}
							}
							else {
								if ((memberName == "u_loginbonus")) {
									Comm.Core.Api.Mypage.Mypage.Response.ULoginbonus.ULoginbonusObject nullable17 = default(Comm.Core.Api.Mypage.Mypage.Response.ULoginbonus.ULoginbonusObject);
									if ((unpacker.Read() == false)) {
										throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(unpackingCollectionIndex1);
									}
									if (((unpacker.IsArrayHeader == false) 
												&& (unpacker.IsMapHeader == false))) {
										nullable17 = this._serializer8.UnpackFrom(unpacker);
									}
									else {
										MsgPack.Unpacker subtreeUnpacker11 = default(MsgPack.Unpacker);
										subtreeUnpacker11 = unpacker.ReadSubtree();
										try {
											nullable17 = this._serializer8.UnpackFrom(subtreeUnpacker11);
										}
										finally {
											if ((subtreeUnpacker11 != null)) {
												subtreeUnpacker11.Dispose();
											}
										}
									}
									if ((nullable17 != null)) {
										result.u_loginbonus = nullable17;
									}
								}
								else {
									if ((memberName == "total_friend_point")) {
										System.Nullable<uint> nullable18 = default(System.Nullable<uint>);
										nullable18 = MsgPack.Serialization.UnpackHelpers.UnpackNullableUInt32Value(unpacker, typeof(Comm.Core.Api.Mypage.Mypage.Response.Main), "UInt32 total_friend_point");
										if (nullable18.HasValue) {
											result.total_friend_point = nullable18.Value;
										}
									}
									else {
										if ((memberName == "m_loginbonus_rookie")) {
											Comm.Core.Api.Mypage.Mypage.Response.MLoginbonusRookie.MLoginbonusRookieObject[] nullable19 = default(Comm.Core.Api.Mypage.Mypage.Response.MLoginbonusRookie.MLoginbonusRookieObject[]);
											if ((unpacker.Read() == false)) {
												throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(unpackingCollectionIndex1);
											}
											if (((unpacker.IsArrayHeader == false) 
														&& (unpacker.IsMapHeader == false))) {
												nullable19 = this._serializer6.UnpackFrom(unpacker);
											}
											else {
												MsgPack.Unpacker subtreeUnpacker12 = default(MsgPack.Unpacker);
												subtreeUnpacker12 = unpacker.ReadSubtree();
												try {
													nullable19 = this._serializer6.UnpackFrom(subtreeUnpacker12);
												}
												finally {
													if ((subtreeUnpacker12 != null)) {
														subtreeUnpacker12.Dispose();
													}
												}
											}
											if ((nullable19 != null)) {
												result.m_loginbonus_rookie = nullable19;
											}
										}
										else {
											if ((memberName == "m_loginbonus_limited")) {
												Comm.Core.Api.Mypage.Mypage.Response.MLoginbonusLimited.MLoginbonusLimitedObject[] nullable20 = default(Comm.Core.Api.Mypage.Mypage.Response.MLoginbonusLimited.MLoginbonusLimitedObject[]);
												if ((unpacker.Read() == false)) {
													throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(unpackingCollectionIndex1);
												}
												if (((unpacker.IsArrayHeader == false) 
															&& (unpacker.IsMapHeader == false))) {
													nullable20 = this._serializer5.UnpackFrom(unpacker);
												}
												else {
													MsgPack.Unpacker subtreeUnpacker13 = default(MsgPack.Unpacker);
													subtreeUnpacker13 = unpacker.ReadSubtree();
													try {
														nullable20 = this._serializer5.UnpackFrom(subtreeUnpacker13);
													}
													finally {
														if ((subtreeUnpacker13 != null)) {
															subtreeUnpacker13.Dispose();
														}
													}
												}
												if ((nullable20 != null)) {
													result.m_loginbonus_limited = nullable20;
												}
											}
											else {
												if ((memberName == "m_loginbonus_just")) {
													Comm.Core.Api.Mypage.Mypage.Response.MLoginbonusJust.MLoginbonusJustObject[] nullable21 = default(Comm.Core.Api.Mypage.Mypage.Response.MLoginbonusJust.MLoginbonusJustObject[]);
													if ((unpacker.Read() == false)) {
														throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(unpackingCollectionIndex1);
													}
													if (((unpacker.IsArrayHeader == false) 
																&& (unpacker.IsMapHeader == false))) {
														nullable21 = this._serializer4.UnpackFrom(unpacker);
													}
													else {
														MsgPack.Unpacker subtreeUnpacker14 = default(MsgPack.Unpacker);
														subtreeUnpacker14 = unpacker.ReadSubtree();
														try {
															nullable21 = this._serializer4.UnpackFrom(subtreeUnpacker14);
														}
														finally {
															if ((subtreeUnpacker14 != null)) {
																subtreeUnpacker14.Dispose();
															}
														}
													}
													if ((nullable21 != null)) {
														result.m_loginbonus_just = nullable21;
													}
												}
												else {
													if ((memberName == "m_loginbonus")) {
														Comm.Core.Api.Mypage.Mypage.Response.MLoginbonus.MLoginbonusObject[] nullable22 = default(Comm.Core.Api.Mypage.Mypage.Response.MLoginbonus.MLoginbonusObject[]);
														if ((unpacker.Read() == false)) {
															throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(unpackingCollectionIndex1);
														}
														if (((unpacker.IsArrayHeader == false) 
																	&& (unpacker.IsMapHeader == false))) {
															nullable22 = this._serializer3.UnpackFrom(unpacker);
														}
														else {
															MsgPack.Unpacker subtreeUnpacker15 = default(MsgPack.Unpacker);
															subtreeUnpacker15 = unpacker.ReadSubtree();
															try {
																nullable22 = this._serializer3.UnpackFrom(subtreeUnpacker15);
															}
															finally {
																if ((subtreeUnpacker15 != null)) {
																	subtreeUnpacker15.Dispose();
																}
															}
														}
														if ((nullable22 != null)) {
															result.m_loginbonus = nullable22;
														}
													}
													else {
														if ((memberName == "item_save_info")) {
															Comm.Core.Api.GenericObjects.Others.ItemSaveInfo.ItemSaveInfoObject nullable23 = default(Comm.Core.Api.GenericObjects.Others.ItemSaveInfo.ItemSaveInfoObject);
															if ((unpacker.Read() == false)) {
																throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(unpackingCollectionIndex1);
															}
															if (((unpacker.IsArrayHeader == false) 
																		&& (unpacker.IsMapHeader == false))) {
																nullable23 = this._serializer2.UnpackFrom(unpacker);
															}
															else {
																MsgPack.Unpacker subtreeUnpacker16 = default(MsgPack.Unpacker);
																subtreeUnpacker16 = unpacker.ReadSubtree();
																try {
																	nullable23 = this._serializer2.UnpackFrom(subtreeUnpacker16);
																}
																finally {
																	if ((subtreeUnpacker16 != null)) {
																		subtreeUnpacker16.Dispose();
																	}
																}
															}
															if ((nullable23 != null)) {
																result.item_save_info = nullable23;
															}
														}
														else {
															if ((memberName == "friend_support_count")) {
																System.Nullable<int> nullable24 = default(System.Nullable<int>);
																nullable24 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Mypage.Mypage.Response.Main), "Int32 friend_support_count");
																if (nullable24.HasValue) {
																	result.friend_support_count = nullable24.Value;
																}
															}
															else {
																if ((memberName == "friend_flower_count")) {
																	System.Nullable<int> nullable25 = default(System.Nullable<int>);
																	nullable25 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Mypage.Mypage.Response.Main), "Int32 friend_flower_count");
																	if (nullable25.HasValue) {
																		result.friend_flower_count = nullable25.Value;
																	}
																}
																else {
																	if ((memberName == "diamond_alert_flag")) {
																		System.Nullable<int> nullable26 = default(System.Nullable<int>);
																		nullable26 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Mypage.Mypage.Response.Main), "Int32 diamond_alert_flag");
																		if (nullable26.HasValue) {
																			result.diamond_alert_flag = nullable26.Value;
																		}
																	}
																	else {
																		if ((memberName == "box_alert_flag")) {
																			System.Nullable<int> nullable27 = default(System.Nullable<int>);
																			nullable27 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Mypage.Mypage.Response.Main), "Int32 box_alert_flag");
																			if (nullable27.HasValue) {
																				result.box_alert_flag = nullable27.Value;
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
