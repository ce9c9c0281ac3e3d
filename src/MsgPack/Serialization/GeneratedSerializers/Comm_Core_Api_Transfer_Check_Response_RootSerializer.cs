namespace MsgPack.Serialization.GeneratedSerializers {
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
	[System.Diagnostics.DebuggerNonUserCodeAttribute()]
	public class Comm_Core_Api_Transfer_Check_Response_RootSerializer : MessagePackSerializer<Comm.Core.Api.Transfer.Check.Response.Root> {
		
		private MessagePackSerializer<string> _serializer0;
		
		private MessagePackSerializer<int> _serializer1;
		
		public Comm_Core_Api_Transfer_Check_Response_RootSerializer(SerializationContext context) : 
				base(context) {
			MsgPack.Serialization.PolymorphismSchema schema0 = default(MsgPack.Serialization.PolymorphismSchema);
			schema0 = null;
			this._serializer0 = context.GetSerializer<string>(schema0);
			MsgPack.Serialization.PolymorphismSchema schema1 = default(MsgPack.Serialization.PolymorphismSchema);
			schema1 = null;
			this._serializer1 = context.GetSerializer<int>(schema1);
		}
		
		protected override void PackToCore(MsgPack.Packer packer, Comm.Core.Api.Transfer.Check.Response.Root objectTree) {
			packer.PackMapHeader(7);
			this._serializer0.PackTo(packer, "dialog_message");
			this._serializer0.PackTo(packer, objectTree.dialog_message);
			this._serializer0.PackTo(packer, "error_message");
			this._serializer0.PackTo(packer, objectTree.error_message);
			this._serializer0.PackTo(packer, "exception_file");
			this._serializer0.PackTo(packer, objectTree.exception_file);
			this._serializer0.PackTo(packer, "exception_line");
			this._serializer1.PackTo(packer, objectTree.exception_line);
			this._serializer0.PackTo(packer, "execute_date");
			this._serializer0.PackTo(packer, objectTree.execute_date);
			this._serializer0.PackTo(packer, "reason_phrase");
			this._serializer0.PackTo(packer, objectTree.reason_phrase);
			this._serializer0.PackTo(packer, "status_code");
			this._serializer1.PackTo(packer, objectTree.status_code);
		}
		
		protected override Comm.Core.Api.Transfer.Check.Response.Root UnpackFromCore(MsgPack.Unpacker unpacker) {
			Comm.Core.Api.Transfer.Check.Response.Root result = default(Comm.Core.Api.Transfer.Check.Response.Root);
			result = new Comm.Core.Api.Transfer.Check.Response.Root();
			if (unpacker.IsArrayHeader) {
				int unpackingCollectionIndex = default(int);
				unpackingCollectionIndex = 0;
				int itemsCount = default(int);
				itemsCount = MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
				string nullable0 = default(string);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable0 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Transfer.Check.Response.Root), "System.String dialog_message");
				}
				if ((nullable0 != null)) {
					result.dialog_message = nullable0;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				string nullable1 = default(string);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable1 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Transfer.Check.Response.Root), "System.String error_message");
				}
				if ((nullable1 != null)) {
					result.error_message = nullable1;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				string nullable2 = default(string);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable2 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Transfer.Check.Response.Root), "System.String exception_file");
				}
				if ((nullable2 != null)) {
					result.exception_file = nullable2;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				System.Nullable<int> nullable3 = default(System.Nullable<int>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable3 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Transfer.Check.Response.Root), "Int32 exception_line");
				}
				if (nullable3.HasValue) {
					result.exception_line = nullable3.Value;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				string nullable4 = default(string);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable4 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Transfer.Check.Response.Root), "System.String execute_date");
				}
				if ((nullable4 != null)) {
					result.execute_date = nullable4;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				string nullable5 = default(string);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable5 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Transfer.Check.Response.Root), "System.String reason_phrase");
				}
				if ((nullable5 != null)) {
					result.reason_phrase = nullable5;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				System.Nullable<int> nullable6 = default(System.Nullable<int>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable6 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Transfer.Check.Response.Root), "Int32 status_code");
				}
				if (nullable6.HasValue) {
					result.status_code = nullable6.Value;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
			}
			else {
				int itemsCount1 = default(int);
				itemsCount1 = MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
				for (int unpackingCollectionIndex1 = 0; (unpackingCollectionIndex1 < itemsCount1); unpackingCollectionIndex1 = (unpackingCollectionIndex1 + 1)) {
					string memberName = default(string);
					string unpackHelperVariable = default(string);
					unpackHelperVariable = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Transfer.Check.Response.Root), "MemberName");
					if ((unpackHelperVariable != null)) {
						memberName = unpackHelperVariable;
					}
					else {
						throw MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited("MemberName");
					}
					if ((memberName == "status_code")) {
						System.Nullable<int> nullable7 = default(System.Nullable<int>);
						nullable7 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Transfer.Check.Response.Root), "Int32 status_code");
						if (nullable7.HasValue) {
							result.status_code = nullable7.Value;
						}
					}
					else {
						if ((memberName == "reason_phrase")) {
							string nullable8 = default(string);
							nullable8 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Transfer.Check.Response.Root), "System.String reason_phrase");
							if ((nullable8 != null)) {
								result.reason_phrase = nullable8;
							}
						}
						else {
							if ((memberName == "execute_date")) {
								string nullable9 = default(string);
								nullable9 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Transfer.Check.Response.Root), "System.String execute_date");
								if ((nullable9 != null)) {
									result.execute_date = nullable9;
								}
							}
							else {
								if ((memberName == "exception_line")) {
									System.Nullable<int> nullable10 = default(System.Nullable<int>);
									nullable10 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Transfer.Check.Response.Root), "Int32 exception_line");
									if (nullable10.HasValue) {
										result.exception_line = nullable10.Value;
									}
								}
								else {
									if ((memberName == "exception_file")) {
										string nullable11 = default(string);
										nullable11 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Transfer.Check.Response.Root), "System.String exception_file");
										if ((nullable11 != null)) {
											result.exception_file = nullable11;
										}
									}
									else {
										if ((memberName == "error_message")) {
											string nullable12 = default(string);
											nullable12 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Transfer.Check.Response.Root), "System.String error_message");
											if ((nullable12 != null)) {
												result.error_message = nullable12;
											}
										}
										else {
											if ((memberName == "dialog_message")) {
												string nullable13 = default(string);
												nullable13 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Transfer.Check.Response.Root), "System.String dialog_message");
												if ((nullable13 != null)) {
													result.dialog_message = nullable13;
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
