namespace MsgPack.Serialization.GeneratedSerializers {
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
	[System.Diagnostics.DebuggerNonUserCodeAttribute()]
	public class Comm_Core_Api_Announce_Down_Response_RootSerializer : MessagePackSerializer<Comm.Core.Api.Announce.Down.Response.Root> {
		
		private MessagePackSerializer<string> _serializer0;
		
		private MessagePackSerializer<Comm.Core.Api.Announce.Down.Response.Main> _serializer1;
		
		private MessagePackSerializer<int> _serializer2;
		
		public Comm_Core_Api_Announce_Down_Response_RootSerializer(SerializationContext context) : 
				base(context) {
			MsgPack.Serialization.PolymorphismSchema schema0 = default(MsgPack.Serialization.PolymorphismSchema);
			schema0 = null;
			this._serializer0 = context.GetSerializer<string>(schema0);
			MsgPack.Serialization.PolymorphismSchema schema1 = default(MsgPack.Serialization.PolymorphismSchema);
			schema1 = null;
			this._serializer1 = context.GetSerializer<Comm.Core.Api.Announce.Down.Response.Main>(schema1);
			MsgPack.Serialization.PolymorphismSchema schema2 = default(MsgPack.Serialization.PolymorphismSchema);
			schema2 = null;
			this._serializer2 = context.GetSerializer<int>(schema2);
		}
		
		protected override void PackToCore(MsgPack.Packer packer, Comm.Core.Api.Announce.Down.Response.Root objectTree) {
			packer.PackMapHeader(8);
			this._serializer0.PackTo(packer, "body");
			this._serializer1.PackTo(packer, objectTree.body);
			this._serializer0.PackTo(packer, "dialog_message");
			this._serializer0.PackTo(packer, objectTree.dialog_message);
			this._serializer0.PackTo(packer, "error_message");
			this._serializer0.PackTo(packer, objectTree.error_message);
			this._serializer0.PackTo(packer, "exception_file");
			this._serializer0.PackTo(packer, objectTree.exception_file);
			this._serializer0.PackTo(packer, "exception_line");
			this._serializer2.PackTo(packer, objectTree.exception_line);
			this._serializer0.PackTo(packer, "execute_date");
			this._serializer0.PackTo(packer, objectTree.execute_date);
			this._serializer0.PackTo(packer, "reason_phrase");
			this._serializer0.PackTo(packer, objectTree.reason_phrase);
			this._serializer0.PackTo(packer, "status_code");
			this._serializer2.PackTo(packer, objectTree.status_code);
		}
		
		protected override Comm.Core.Api.Announce.Down.Response.Root UnpackFromCore(MsgPack.Unpacker unpacker) {
			Comm.Core.Api.Announce.Down.Response.Root result = default(Comm.Core.Api.Announce.Down.Response.Root);
			result = new Comm.Core.Api.Announce.Down.Response.Root();
			if (unpacker.IsArrayHeader) {
				int unpackingCollectionIndex = default(int);
				unpackingCollectionIndex = 0;
				int itemsCount = default(int);
				itemsCount = MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
				Comm.Core.Api.Announce.Down.Response.Main nullable0 = default(Comm.Core.Api.Announce.Down.Response.Main);
				if ((unpackingCollectionIndex < itemsCount)) {
					if ((unpacker.Read() == false)) {
						throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(0);
					}
					if (((unpacker.IsArrayHeader == false) 
								&& (unpacker.IsMapHeader == false))) {
						nullable0 = this._serializer1.UnpackFrom(unpacker);
					}
					else {
						MsgPack.Unpacker subtreeUnpacker = default(MsgPack.Unpacker);
						subtreeUnpacker = unpacker.ReadSubtree();
						try {
							nullable0 = this._serializer1.UnpackFrom(subtreeUnpacker);
						}
						finally {
							if ((subtreeUnpacker != null)) {
								subtreeUnpacker.Dispose();
							}
						}
					}
				}
				if ((nullable0 != null)) {
					result.body = nullable0;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				string nullable1 = default(string);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable1 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Announce.Down.Response.Root), "System.String dialog_message");
				}
				if ((nullable1 != null)) {
					result.dialog_message = nullable1;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				string nullable2 = default(string);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable2 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Announce.Down.Response.Root), "System.String error_message");
				}
				if ((nullable2 != null)) {
					result.error_message = nullable2;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				string nullable3 = default(string);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable3 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Announce.Down.Response.Root), "System.String exception_file");
				}
				if ((nullable3 != null)) {
					result.exception_file = nullable3;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				System.Nullable<int> nullable4 = default(System.Nullable<int>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable4 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Announce.Down.Response.Root), "Int32 exception_line");
				}
				if (nullable4.HasValue) {
					result.exception_line = nullable4.Value;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				string nullable5 = default(string);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable5 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Announce.Down.Response.Root), "System.String execute_date");
				}
				if ((nullable5 != null)) {
					result.execute_date = nullable5;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				string nullable6 = default(string);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable6 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Announce.Down.Response.Root), "System.String reason_phrase");
				}
				if ((nullable6 != null)) {
					result.reason_phrase = nullable6;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				System.Nullable<int> nullable7 = default(System.Nullable<int>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable7 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Announce.Down.Response.Root), "Int32 status_code");
				}
				if (nullable7.HasValue) {
					result.status_code = nullable7.Value;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
			}
			else {
				int itemsCount1 = default(int);
				itemsCount1 = MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
				for (int unpackingCollectionIndex1 = 0; (unpackingCollectionIndex1 < itemsCount1); unpackingCollectionIndex1 = (unpackingCollectionIndex1 + 1)) {
					string memberName = default(string);
					string unpackHelperVariable = default(string);
					unpackHelperVariable = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Announce.Down.Response.Root), "MemberName");
					if ((unpackHelperVariable != null)) {
						memberName = unpackHelperVariable;
					}
					else {
						throw MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited("MemberName");
					}
					if ((memberName == "status_code")) {
						System.Nullable<int> nullable8 = default(System.Nullable<int>);
						nullable8 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Announce.Down.Response.Root), "Int32 status_code");
						if (nullable8.HasValue) {
							result.status_code = nullable8.Value;
						}
					}
					else {
						if ((memberName == "reason_phrase")) {
							string nullable9 = default(string);
							nullable9 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Announce.Down.Response.Root), "System.String reason_phrase");
							if ((nullable9 != null)) {
								result.reason_phrase = nullable9;
							}
						}
						else {
							if ((memberName == "execute_date")) {
								string nullable10 = default(string);
								nullable10 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Announce.Down.Response.Root), "System.String execute_date");
								if ((nullable10 != null)) {
									result.execute_date = nullable10;
								}
							}
							else {
								if ((memberName == "exception_line")) {
									System.Nullable<int> nullable11 = default(System.Nullable<int>);
									nullable11 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Announce.Down.Response.Root), "Int32 exception_line");
									if (nullable11.HasValue) {
										result.exception_line = nullable11.Value;
									}
								}
								else {
									if ((memberName == "exception_file")) {
										string nullable12 = default(string);
										nullable12 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Announce.Down.Response.Root), "System.String exception_file");
										if ((nullable12 != null)) {
											result.exception_file = nullable12;
										}
									}
									else {
										if ((memberName == "error_message")) {
											string nullable13 = default(string);
											nullable13 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Announce.Down.Response.Root), "System.String error_message");
											if ((nullable13 != null)) {
												result.error_message = nullable13;
											}
										}
										else {
											if ((memberName == "dialog_message")) {
												string nullable14 = default(string);
												nullable14 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Announce.Down.Response.Root), "System.String dialog_message");
												if ((nullable14 != null)) {
													result.dialog_message = nullable14;
												}
											}
											else {
												if ((memberName == "body")) {
													Comm.Core.Api.Announce.Down.Response.Main nullable15 = default(Comm.Core.Api.Announce.Down.Response.Main);
													if ((unpacker.Read() == false)) {
														throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(unpackingCollectionIndex1);
													}
													if (((unpacker.IsArrayHeader == false) 
																&& (unpacker.IsMapHeader == false))) {
														nullable15 = this._serializer1.UnpackFrom(unpacker);
													}
													else {
														MsgPack.Unpacker subtreeUnpacker0 = default(MsgPack.Unpacker);
														subtreeUnpacker0 = unpacker.ReadSubtree();
														try {
															nullable15 = this._serializer1.UnpackFrom(subtreeUnpacker0);
														}
														finally {
															if ((subtreeUnpacker0 != null)) {
																subtreeUnpacker0.Dispose();
															}
														}
													}
													if ((nullable15 != null)) {
														result.body = nullable15;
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
