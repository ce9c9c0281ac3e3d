/*
 * Converts four object types to and from MessagePack: a card-storage move response body (Main),
 * the Root envelope that carries it, the nested UserObject, and a cheer vote request. Each
 * serializer fetches its child serializers once in its constructor and reuses them for every call,
 * so these fields are the only state a serializer instance holds. Packing writes each object as a
 * map of member name to value, with keys in alphabetical order. Unpacking accepts either such a
 * map in any key order or a positional array in that same alphabetical order. Root hands its body
 * to a Main serializer from the context, and Main in turn hands its user member to a UserObject
 * serializer.
 */
namespace MsgPack.Serialization.GeneratedSerializers
{
	/// <summary>
	///		A message pack serializer for <see cref="Comm_Core_Api_Cardstorage_Move_Response_MainSerializer#Main"/> value.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	public class Comm_Core_Api_Cardstorage_Move_Response_MainSerializer : global::MsgPack.Serialization.MessagePackSerializer<global::Comm.Core.Api.Cardstorage.Move.Response.Main>
	{
		/// <summary>
		/// String serializer used both for every map key written in PackToCore and for the hash
		/// value, so keys and string members share one encoding.
		/// </summary>
		private global::MsgPack.Serialization.MessagePackSerializer<string> _serializer0;
		
		/// <summary>
		/// One long[] serializer is shared by in_card_list and out_card_list, since both members
		/// have the same type.
		/// </summary>
		private global::MsgPack.Serialization.MessagePackSerializer<long[]> _serializer1;
		
		/// <summary>
		/// Child serializer for the item_save_info member, used for packing and for both unpack
		/// layouts.
		/// </summary>
		private global::MsgPack.Serialization.MessagePackSerializer<global::Comm.Core.Api.GenericObjects.Others.ItemSaveInfo.ItemSaveInfoObject> _serializer2;
		
		/// <summary>
		/// Child serializer for the nested user member; its map or array form is read through a
		/// subtree reader when unpacking.
		/// </summary>
		private global::MsgPack.Serialization.MessagePackSerializer<global::Comm.Core.Api.Cardstorage.Move.Response.User.UserObject> _serializer3;
		
		/// <summary>
		/// Resolves each child serializer once from the context, passing a null polymorphism schema
		/// so every member uses the context's ordinary serializer for its declared type. Later pack
		/// and unpack calls only reuse these fields and never look serializers up again.
		/// </summary>
		public  Comm_Core_Api_Cardstorage_Move_Response_MainSerializer(global::MsgPack.Serialization.SerializationContext context) : 
				base(context)
		{
			global::MsgPack.Serialization.PolymorphismSchema schema0 = default(global::MsgPack.Serialization.PolymorphismSchema);
			schema0 = null;
			this._serializer0 = context.GetSerializer<string>(schema0);
			global::MsgPack.Serialization.PolymorphismSchema schema1 = default(global::MsgPack.Serialization.PolymorphismSchema);
			schema1 = null;
			this._serializer1 = context.GetSerializer<long[]>(schema1);
			global::MsgPack.Serialization.PolymorphismSchema schema2 = default(global::MsgPack.Serialization.PolymorphismSchema);
			schema2 = null;
			this._serializer2 = context.GetSerializer<global::Comm.Core.Api.GenericObjects.Others.ItemSaveInfo.ItemSaveInfoObject>(schema2);
			global::MsgPack.Serialization.PolymorphismSchema schema3 = default(global::MsgPack.Serialization.PolymorphismSchema);
			schema3 = null;
			this._serializer3 = context.GetSerializer<global::Comm.Core.Api.Cardstorage.Move.Response.User.UserObject>(schema3);
		}
		
		/// <summary>
		/// Writes a five-entry map in which each key is followed by its value from the matching
		/// child serializer. The count passed to PackMapHeader must equal the number of key/value
		/// pairs written, so adding or removing a member means changing that number too. The key
		/// order here also defines the positions the array branch of UnpackFromCore expects.
		/// </summary>
		protected override void PackToCore(global::MsgPack.Packer packer, global::Comm.Core.Api.Cardstorage.Move.Response.Main objectTree)
		{
			packer.PackMapHeader(5);
			this._serializer0.PackTo(packer, "hash");
			this._serializer0.PackTo(packer, objectTree.hash);
			this._serializer0.PackTo(packer, "in_card_list");
			this._serializer1.PackTo(packer, objectTree.in_card_list);
			this._serializer0.PackTo(packer, "item_save_info");
			this._serializer2.PackTo(packer, objectTree.item_save_info);
			this._serializer0.PackTo(packer, "out_card_list");
			this._serializer1.PackTo(packer, objectTree.out_card_list);
			this._serializer0.PackTo(packer, "user");
			this._serializer3.PackTo(packer, objectTree.user);
		}
		
		/// <summary>
		/// Builds a new Main and fills it from one of two layouts: a positional array in the order
		/// PackToCore writes its keys, or a map keyed by member name in any order. A member that is
		/// absent from the input or decoded as nil keeps whatever value the parameterless
		/// constructor gave it, and the returned object is never null.
		/// </summary>
		protected override global::Comm.Core.Api.Cardstorage.Move.Response.Main UnpackFromCore(global::MsgPack.Unpacker unpacker)
		{
			global::Comm.Core.Api.Cardstorage.Move.Response.Main result = null;
			result = new global::Comm.Core.Api.Cardstorage.Move.Response.Main();
			if (unpacker.IsArrayHeader)
			{
				int nullCheckerInt = default(int);
				int elementsCount = default(int);
				// elementsCount is the array length, and each position is read only while the
				// running index nullCheckerInt is below it. For example, a two-element array sets
				// hash and in_card_list and leaves item_save_info, out_card_list and user as
				// constructed.
				elementsCount = global::MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
				string local_0 = default(string);
				if ((nullCheckerInt < elementsCount))
				{
					// Position 0 is the hash string; UnpackStringValue reads the next value
					// itself, so unlike the nested positions below there is no separate Read call
					// here.
					local_0 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(global::Comm.Core.Api.Cardstorage.Move.Response.Main), "System.String hash");
				}
				// A nil string leaves hash as constructed instead of overwriting it with null; the
				// same guard follows every member below.
				if ((local_0 != null))
				{
					result.hash = local_0;
				}
				// The index advances after every member whether or not that position existed,
				// which keeps it aligned with the array order for the next check.
				nullCheckerInt = ((int)(nullCheckerInt + 1));
				long[] local_1 = default(long[]);
				if ((nullCheckerInt < elementsCount))
				{
					// Nested members need the reader moved onto the element before its header can
					// be inspected. If the stream ends here the array declared more items than it
					// holds, and the error names position 1.
					if (!unpacker.Read())
					{
						throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(1);
					}
					// Scalars, including a nil in place of the array, are decoded straight from
					// the current reader; only an actual array or map header takes the subtree
					// path.
					if (((!unpacker.IsArrayHeader 
								&& !unpacker.IsMapHeader)))
					{
						local_1 = this._serializer1.UnpackFrom(unpacker);
					}
					else
					{
						global::MsgPack.Unpacker local_3 = default(global::MsgPack.Unpacker);
						// ReadSubtree gives a reader bounded to the current collection, so the
						// child serializer consumes exactly that array or map. Disposing it in
						// finally, even if the child throws, leaves the outer reader positioned
						// after the collection.
						local_3 = unpacker.ReadSubtree();
						try
						{
							local_1 = this._serializer1.UnpackFrom(local_3);
						}
						finally
						{
							if ((local_3 != null))
							{
								local_3.Dispose();
							}
						}
					}
				}
				// The decoded list replaces in_card_list only when it is non-null, so a nil
				// element keeps the constructed value.
				if ((local_1 != null))
				{
					result.in_card_list = local_1;
				}
				nullCheckerInt = ((int)(nullCheckerInt + 1));
				global::Comm.Core.Api.GenericObjects.Others.ItemSaveInfo.ItemSaveInfoObject local_4 = default(global::Comm.Core.Api.GenericObjects.Others.ItemSaveInfo.ItemSaveInfoObject);
				if ((nullCheckerInt < elementsCount))
				{
					// Position 2 holds item_save_info; a premature end of stream is reported as
					// missing item 2.
					if (!unpacker.Read())
					{
						throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(2);
					}
					if (((!unpacker.IsArrayHeader 
								&& !unpacker.IsMapHeader)))
					{
						local_4 = this._serializer2.UnpackFrom(unpacker);
					}
					else
					{
						global::MsgPack.Unpacker local_6 = default(global::MsgPack.Unpacker);
						local_6 = unpacker.ReadSubtree();
						try
						{
							local_4 = this._serializer2.UnpackFrom(local_6);
						}
						finally
						{
							if ((local_6 != null))
							{
								local_6.Dispose();
							}
						}
					}
				}
				// item_save_info is assigned only for a non-null result, following the same rule
				// as the other members.
				if ((local_4 != null))
				{
					result.item_save_info = local_4;
				}
				nullCheckerInt = ((int)(nullCheckerInt + 1));
				long[] local_7 = default(long[]);
				if ((nullCheckerInt < elementsCount))
				{
					// Position 3 holds out_card_list, decoded with the same long[] serializer as
					// in_card_list.
					if (!unpacker.Read())
					{
						throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(3);
					}
					if (((!unpacker.IsArrayHeader 
								&& !unpacker.IsMapHeader)))
					{
						local_7 = this._serializer1.UnpackFrom(unpacker);
					}
					else
					{
						global::MsgPack.Unpacker local_9 = default(global::MsgPack.Unpacker);
						local_9 = unpacker.ReadSubtree();
						try
						{
							local_7 = this._serializer1.UnpackFrom(local_9);
						}
						finally
						{
							if ((local_9 != null))
							{
								local_9.Dispose();
							}
						}
					}
				}
				if ((local_7 != null))
				{
					result.out_card_list = local_7;
				}
				nullCheckerInt = ((int)(nullCheckerInt + 1));
				global::Comm.Core.Api.Cardstorage.Move.Response.User.UserObject local_10 = default(global::Comm.Core.Api.Cardstorage.Move.Response.User.UserObject);
				if ((nullCheckerInt < elementsCount))
				{
					// Position 4 holds user, the last member in the packed order.
					if (!unpacker.Read())
					{
						throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(4);
					}
					if (((!unpacker.IsArrayHeader 
								&& !unpacker.IsMapHeader)))
					{
						local_10 = this._serializer3.UnpackFrom(unpacker);
					}
					else
					{
						global::MsgPack.Unpacker local_12 = default(global::MsgPack.Unpacker);
						local_12 = unpacker.ReadSubtree();
						try
						{
							local_10 = this._serializer3.UnpackFrom(local_12);
						}
						finally
						{
							if ((local_12 != null))
							{
								local_12.Dispose();
							}
						}
					}
				}
				if ((local_10 != null))
				{
					result.user = local_10;
				}
				nullCheckerInt = ((int)(nullCheckerInt + 1));
			}
			else
			{
				// Map layout: memberCount is the number of key/value pairs, and each iteration
				// reads one key and then exactly one value, so the loop consumes the whole map.
				int memberCount = default(int);
				memberCount = global::MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
				for (int i = 0; (i < memberCount); i = (i + 1))
				{
					string memberName = null;
					string local_14 = default(string);
					// Each key must decode to a non-nil string; a nil key throws
					// NewNullIsProhibited rather than being skipped.
					local_14 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(global::Comm.Core.Api.Cardstorage.Move.Response.Main), "MemberName");
					if ((local_14 != null))
					{
						memberName = local_14;
					}
					else
					{
						throw global::MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited("MemberName");
					}
					// Names are matched with exact, case-sensitive string equality, and the order
					// of these tests does not matter because each name is distinct. If a key
					// appears twice, the later non-null value overwrites the earlier one.
					if ((memberName == "user"))
					{
						global::Comm.Core.Api.Cardstorage.Move.Response.User.UserObject local_15 = default(global::Comm.Core.Api.Cardstorage.Move.Response.User.UserObject);
						if (!unpacker.Read())
						{
							// In the map layout the missing-item error reports the loop index i,
							// which is the pair's place in the map and not the member's array
							// position.
							throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
						}
						if (((!unpacker.IsArrayHeader 
									&& !unpacker.IsMapHeader)))
						{
							local_15 = this._serializer3.UnpackFrom(unpacker);
						}
						else
						{
							global::MsgPack.Unpacker local_17 = default(global::MsgPack.Unpacker);
							local_17 = unpacker.ReadSubtree();
							try
							{
								local_15 = this._serializer3.UnpackFrom(local_17);
							}
							finally
							{
								if ((local_17 != null))
								{
									local_17.Dispose();
								}
							}
						}
						if ((local_15 != null))
						{
							result.user = local_15;
						}
					}
					else
						if ((memberName == "out_card_list"))
					{
						// out_card_list is read through the shared long[] serializer exactly as in
						// the array layout.
						long[] local_18 = default(long[]);
						if (!unpacker.Read())
						{
							throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
						}
						if (((!unpacker.IsArrayHeader 
									&& !unpacker.IsMapHeader)))
						{
							local_18 = this._serializer1.UnpackFrom(unpacker);
						}
						else
						{
							global::MsgPack.Unpacker local_20 = default(global::MsgPack.Unpacker);
							local_20 = unpacker.ReadSubtree();
							try
							{
								local_18 = this._serializer1.UnpackFrom(local_20);
							}
							finally
							{
								if ((local_20 != null))
								{
									local_20.Dispose();
								}
							}
						}
						if ((local_18 != null))
						{
							result.out_card_list = local_18;
						}
					}
					else
						if ((memberName == "item_save_info"))
					{
						// item_save_info goes through the same Read, header check and subtree
						// steps as the other nested members.
						global::Comm.Core.Api.GenericObjects.Others.ItemSaveInfo.ItemSaveInfoObject local_21 = default(global::Comm.Core.Api.GenericObjects.Others.ItemSaveInfo.ItemSaveInfoObject);
						if (!unpacker.Read())
						{
							throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
						}
						if (((!unpacker.IsArrayHeader 
									&& !unpacker.IsMapHeader)))
						{
							local_21 = this._serializer2.UnpackFrom(unpacker);
						}
						else
						{
							global::MsgPack.Unpacker local_23 = default(global::MsgPack.Unpacker);
							local_23 = unpacker.ReadSubtree();
							try
							{
								local_21 = this._serializer2.UnpackFrom(local_23);
							}
							finally
							{
								if ((local_23 != null))
								{
									local_23.Dispose();
								}
							}
						}
						if ((local_21 != null))
						{
							result.item_save_info = local_21;
						}
					}
					else
						if ((memberName == "in_card_list"))
					{
						// in_card_list follows the same rule: a nil value leaves the constructed
						// value in place.
						long[] local_24 = default(long[]);
						if (!unpacker.Read())
						{
							throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
						}
						if (((!unpacker.IsArrayHeader 
									&& !unpacker.IsMapHeader)))
						{
							local_24 = this._serializer1.UnpackFrom(unpacker);
						}
						else
						{
							global::MsgPack.Unpacker local_26 = default(global::MsgPack.Unpacker);
							local_26 = unpacker.ReadSubtree();
							try
							{
								local_24 = this._serializer1.UnpackFrom(local_26);
							}
							finally
							{
								if ((local_26 != null))
								{
									local_26.Dispose();
								}
							}
						}
						if ((local_24 != null))
						{
							result.in_card_list = local_24;
						}
					}
					else
						if ((memberName == "hash"))
					{
						string local_27 = default(string);
						// hash is a plain string, so UnpackStringValue reads the value directly
						// without a prior Read or subtree.
						local_27 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(global::Comm.Core.Api.Cardstorage.Move.Response.Main), "System.String hash");
						if ((local_27 != null))
						{
							result.hash = local_27;
						}
					}
					else
					{
						// An unrecognised key has its value discarded, including a whole nested
						// array or map, so extra members in the input do not stop the object from
						// being read.
						unpacker.Skip();
					}
				}
			}
			// result is created before either layout is read, so an empty array or empty map still
			// returns an object with only constructor values.
			return result;
		}
		
		private static T __Conditional<T>(bool condition, T whenTrue, T whenFalse)
		{
			if (((bool)(condition)))
			{
				return whenTrue;
			}
			else
			{
				return whenFalse;
			}
		}
	}
	
	/// <summary>
	///		A message pack serializer for <see cref="Comm_Core_Api_Cardstorage_Move_Response_RootSerializer#Root"/> value.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	public class Comm_Core_Api_Cardstorage_Move_Response_RootSerializer : global::MsgPack.Serialization.MessagePackSerializer<global::Comm.Core.Api.Cardstorage.Move.Response.Root>
	{
		/// <summary>
		/// String serializer used for every key and for the five string members of Root.
		/// </summary>
		private global::MsgPack.Serialization.MessagePackSerializer<string> _serializer0;
		
		/// <summary>
		/// Serializer for the body member, taken from the context and used for the single nested
		/// value in Root.
		/// </summary>
		private global::MsgPack.Serialization.MessagePackSerializer<global::Comm.Core.Api.Cardstorage.Move.Response.Main> _serializer1;
		
		/// <summary>
		/// One int serializer is shared by exception_line and status_code.
		/// </summary>
		private global::MsgPack.Serialization.MessagePackSerializer<int> _serializer2;
		
		/// <summary>
		/// Fetches the three child serializers once, each with a null polymorphism schema, for
		/// reuse by every pack and unpack call.
		/// </summary>
		public  Comm_Core_Api_Cardstorage_Move_Response_RootSerializer(global::MsgPack.Serialization.SerializationContext context) : 
				base(context)
		{
			global::MsgPack.Serialization.PolymorphismSchema schema0 = default(global::MsgPack.Serialization.PolymorphismSchema);
			schema0 = null;
			this._serializer0 = context.GetSerializer<string>(schema0);
			global::MsgPack.Serialization.PolymorphismSchema schema1 = default(global::MsgPack.Serialization.PolymorphismSchema);
			schema1 = null;
			this._serializer1 = context.GetSerializer<global::Comm.Core.Api.Cardstorage.Move.Response.Main>(schema1);
			global::MsgPack.Serialization.PolymorphismSchema schema2 = default(global::MsgPack.Serialization.PolymorphismSchema);
			schema2 = null;
			this._serializer2 = context.GetSerializer<int>(schema2);
		}
		
		/// <summary>
		/// Writes an eight-entry map with keys in alphabetical order, body first and status_code
		/// last. The header count has to match the eight pairs written. The int members are value
		/// types and are always written as numbers, while the string members and body may be
		/// written as nil.
		/// </summary>
		protected override void PackToCore(global::MsgPack.Packer packer, global::Comm.Core.Api.Cardstorage.Move.Response.Root objectTree)
		{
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
		
		/// <summary>
		/// Accepts a positional array or a map, as Main does. Array positions are 0 body, 1
		/// dialog_message, 2 error_message, 3 exception_file, 4 exception_line, 5 execute_date, 6
		/// reason_phrase and 7 status_code, and any member past the array's length keeps its
		/// constructed value.
		/// </summary>
		protected override global::Comm.Core.Api.Cardstorage.Move.Response.Root UnpackFromCore(global::MsgPack.Unpacker unpacker)
		{
			global::Comm.Core.Api.Cardstorage.Move.Response.Root result = null;
			result = new global::Comm.Core.Api.Cardstorage.Move.Response.Root();
			if (unpacker.IsArrayHeader)
			{
				int nullCheckerInt = default(int);
				int elementsCount = default(int);
				elementsCount = global::MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
				global::Comm.Core.Api.Cardstorage.Move.Response.Main local_0 = default(global::Comm.Core.Api.Cardstorage.Move.Response.Main);
				if ((nullCheckerInt < elementsCount))
				{
					// body at position 0 is the only nested member of Root, so it is the only one
					// that needs Read, the header check and a subtree reader. A premature end of
					// stream is reported as missing item 0.
					if (!unpacker.Read())
					{
						throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(0);
					}
					if (((!unpacker.IsArrayHeader 
								&& !unpacker.IsMapHeader)))
					{
						local_0 = this._serializer1.UnpackFrom(unpacker);
					}
					else
					{
						global::MsgPack.Unpacker local_2 = default(global::MsgPack.Unpacker);
						local_2 = unpacker.ReadSubtree();
						try
						{
							local_0 = this._serializer1.UnpackFrom(local_2);
						}
						finally
						{
							if ((local_2 != null))
							{
								local_2.Dispose();
							}
						}
					}
				}
				if ((local_0 != null))
				{
					result.body = local_0;
				}
				nullCheckerInt = ((int)(nullCheckerInt + 1));
				string local_3 = default(string);
				if ((nullCheckerInt < elementsCount))
				{
					// Strings from position 1 onward are read directly by UnpackStringValue, and
					// nil leaves the member unchanged.
					local_3 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(global::Comm.Core.Api.Cardstorage.Move.Response.Root), "System.String dialog_message");
				}
				if ((local_3 != null))
				{
					result.dialog_message = local_3;
				}
				nullCheckerInt = ((int)(nullCheckerInt + 1));
				string local_4 = default(string);
				if ((nullCheckerInt < elementsCount))
				{
					local_4 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(global::Comm.Core.Api.Cardstorage.Move.Response.Root), "System.String error_message");
				}
				if ((local_4 != null))
				{
					result.error_message = local_4;
				}
				nullCheckerInt = ((int)(nullCheckerInt + 1));
				string local_5 = default(string);
				if ((nullCheckerInt < elementsCount))
				{
					local_5 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(global::Comm.Core.Api.Cardstorage.Move.Response.Root), "System.String exception_file");
				}
				if ((local_5 != null))
				{
					result.exception_file = local_5;
				}
				nullCheckerInt = ((int)(nullCheckerInt + 1));
				// Int members are decoded as nullable ints, so a nil in the input gives no value
				// and leaves exception_line as constructed instead of forcing 0. For example, an
				// element of 42 sets the member to 42, while nil leaves it untouched.
				int? local_6 = default(int?);
				local_6 = default(int?);
				if ((nullCheckerInt < elementsCount))
				{
					local_6 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.Cardstorage.Move.Response.Root), "Int32 exception_line");
				}
				if (local_6.HasValue)
				{
					// The cast unwraps the nullable, which is safe here because HasValue was
					// checked just above.
					result.exception_line = ((int)(local_6));
				}
				nullCheckerInt = ((int)(nullCheckerInt + 1));
				string local_7 = default(string);
				if ((nullCheckerInt < elementsCount))
				{
					local_7 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(global::Comm.Core.Api.Cardstorage.Move.Response.Root), "System.String execute_date");
				}
				if ((local_7 != null))
				{
					result.execute_date = local_7;
				}
				nullCheckerInt = ((int)(nullCheckerInt + 1));
				string local_8 = default(string);
				if ((nullCheckerInt < elementsCount))
				{
					local_8 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(global::Comm.Core.Api.Cardstorage.Move.Response.Root), "System.String reason_phrase");
				}
				if ((local_8 != null))
				{
					result.reason_phrase = local_8;
				}
				nullCheckerInt = ((int)(nullCheckerInt + 1));
				int? local_9 = default(int?);
				local_9 = default(int?);
				if ((nullCheckerInt < elementsCount))
				{
					// status_code is position 7, the last element of a full eight-element array.
					local_9 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.Cardstorage.Move.Response.Root), "Int32 status_code");
				}
				if (local_9.HasValue)
				{
					result.status_code = ((int)(local_9));
				}
				nullCheckerInt = ((int)(nullCheckerInt + 1));
			}
			else
			{
				// Map layout: one key and one value per iteration across all memberCount pairs,
				// with keys allowed in any order.
				int memberCount = default(int);
				memberCount = global::MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
				for (int i = 0; (i < memberCount); i = (i + 1))
				{
					string memberName = null;
					string local_10 = default(string);
					local_10 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(global::Comm.Core.Api.Cardstorage.Move.Response.Root), "MemberName");
					if ((local_10 != null))
					{
						memberName = local_10;
					}
					else
					{
						// A nil key is rejected with an exception rather than ignored.
						throw global::MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited("MemberName");
					}
					if ((memberName == "status_code"))
					{
						int? local_11 = default(int?);
						local_11 = default(int?);
						// status_code accepts nil just as in the array layout; only a number
						// overwrites the field.
						local_11 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.Cardstorage.Move.Response.Root), "Int32 status_code");
						if (local_11.HasValue)
						{
							result.status_code = ((int)(local_11));
						}
					}
					else
						if ((memberName == "reason_phrase"))
					{
						string local_12 = default(string);
						local_12 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(global::Comm.Core.Api.Cardstorage.Move.Response.Root), "System.String reason_phrase");
						if ((local_12 != null))
						{
							result.reason_phrase = local_12;
						}
					}
					else
						if ((memberName == "execute_date"))
					{
						string local_13 = default(string);
						local_13 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(global::Comm.Core.Api.Cardstorage.Move.Response.Root), "System.String execute_date");
						if ((local_13 != null))
						{
							result.execute_date = local_13;
						}
					}
					else
						if ((memberName == "exception_line"))
					{
						int? local_14 = default(int?);
						local_14 = default(int?);
						// exception_line follows the same nullable rule, so only a numeric value
						// overwrites it.
						local_14 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.Cardstorage.Move.Response.Root), "Int32 exception_line");
						if (local_14.HasValue)
						{
							result.exception_line = ((int)(local_14));
						}
					}
					else
						if ((memberName == "exception_file"))
					{
						string local_15 = default(string);
						local_15 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(global::Comm.Core.Api.Cardstorage.Move.Response.Root), "System.String exception_file");
						if ((local_15 != null))
						{
							result.exception_file = local_15;
						}
					}
					else
						if ((memberName == "error_message"))
					{
						string local_16 = default(string);
						local_16 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(global::Comm.Core.Api.Cardstorage.Move.Response.Root), "System.String error_message");
						if ((local_16 != null))
						{
							result.error_message = local_16;
						}
					}
					else
						if ((memberName == "dialog_message"))
					{
						string local_17 = default(string);
						local_17 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(global::Comm.Core.Api.Cardstorage.Move.Response.Root), "System.String dialog_message");
						if ((local_17 != null))
						{
							result.dialog_message = local_17;
						}
					}
					else
						if ((memberName == "body"))
					{
						global::Comm.Core.Api.Cardstorage.Move.Response.Main local_18 = default(global::Comm.Core.Api.Cardstorage.Move.Response.Main);
						// body in a map has to be advanced onto with Read before its header is
						// checked. A missing value reports the pair index i.
						if (!unpacker.Read())
						{
							throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
						}
						if (((!unpacker.IsArrayHeader 
									&& !unpacker.IsMapHeader)))
						{
							local_18 = this._serializer1.UnpackFrom(unpacker);
						}
						else
						{
							global::MsgPack.Unpacker local_20 = default(global::MsgPack.Unpacker);
							// The subtree reader limits the Main serializer to the body collection
							// and is disposed even on failure, which returns the outer reader to
							// the next key.
							local_20 = unpacker.ReadSubtree();
							try
							{
								local_18 = this._serializer1.UnpackFrom(local_20);
							}
							finally
							{
								if ((local_20 != null))
								{
									local_20.Dispose();
								}
							}
						}
						if ((local_18 != null))
						{
							result.body = local_18;
						}
					}
					else
					{
						// Unknown keys have their values skipped whole, so the loop stays aligned
						// on key/value pairs.
						unpacker.Skip();
					}
				}
			}
			// Returns the populated envelope, which is non-null even when the input held no
			// members.
			return result;
		}
		
		private static T __Conditional<T>(bool condition, T whenTrue, T whenFalse)
		{
			if (((bool)(condition)))
			{
				return whenTrue;
			}
			else
			{
				return whenFalse;
			}
		}
	}
	
	/// <summary>
	///		A message pack serializer for <see cref="Comm_Core_Api_Cardstorage_Move_Response_User_UserObjectSerializer#UserObject"/> value.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	public class Comm_Core_Api_Cardstorage_Move_Response_User_UserObjectSerializer : global::MsgPack.Serialization.MessagePackSerializer<global::Comm.Core.Api.Cardstorage.Move.Response.User.UserObject>
	{
		/// <summary>
		/// String serializer used for the single key card_storage_count.
		/// </summary>
		private global::MsgPack.Serialization.MessagePackSerializer<string> _serializer0;
		
		/// <summary>
		/// Int serializer for card_storage_count.
		/// </summary>
		private global::MsgPack.Serialization.MessagePackSerializer<int> _serializer1;
		
		/// <summary>
		/// Resolves both child serializers once from the context, each with a null polymorphism
		/// schema.
		/// </summary>
		public  Comm_Core_Api_Cardstorage_Move_Response_User_UserObjectSerializer(global::MsgPack.Serialization.SerializationContext context) : 
				base(context)
		{
			global::MsgPack.Serialization.PolymorphismSchema schema0 = default(global::MsgPack.Serialization.PolymorphismSchema);
			schema0 = null;
			this._serializer0 = context.GetSerializer<string>(schema0);
			global::MsgPack.Serialization.PolymorphismSchema schema1 = default(global::MsgPack.Serialization.PolymorphismSchema);
			schema1 = null;
			this._serializer1 = context.GetSerializer<int>(schema1);
		}
		
		/// <summary>
		/// Writes a one-entry map; the header count of 1 must stay equal to the single pair
		/// written.
		/// </summary>
		protected override void PackToCore(global::MsgPack.Packer packer, global::Comm.Core.Api.Cardstorage.Move.Response.User.UserObject objectTree)
		{
			packer.PackMapHeader(1);
			this._serializer0.PackTo(packer, "card_storage_count");
			this._serializer1.PackTo(packer, objectTree.card_storage_count);
		}
		
		/// <summary>
		/// Fills a new UserObject from a positional array whose only meaningful position is
		/// card_storage_count, or from a map where that key may appear among others.
		/// </summary>
		protected override global::Comm.Core.Api.Cardstorage.Move.Response.User.UserObject UnpackFromCore(global::MsgPack.Unpacker unpacker)
		{
			global::Comm.Core.Api.Cardstorage.Move.Response.User.UserObject result = null;
			result = new global::Comm.Core.Api.Cardstorage.Move.Response.User.UserObject();
			if (unpacker.IsArrayHeader)
			{
				int nullCheckerInt = default(int);
				int elementsCount = default(int);
				elementsCount = global::MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
				int? local_0 = default(int?);
				local_0 = default(int?);
				if ((nullCheckerInt < elementsCount))
				{
					// For example, an array [3] sets card_storage_count to 3, while [nil] or an
					// empty array leaves it at the constructed value.
					local_0 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.Cardstorage.Move.Response.User.UserObject), "Int32 card_storage_count");
				}
				if (local_0.HasValue)
				{
					result.card_storage_count = ((int)(local_0));
				}
				nullCheckerInt = ((int)(nullCheckerInt + 1));
			}
			else
			{
				int memberCount = default(int);
				memberCount = global::MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
				// Each map pair is consumed in turn: the key is read, then either
				// card_storage_count is decoded or the value is skipped.
				for (int i = 0; (i < memberCount); i = (i + 1))
				{
					string memberName = null;
					string local_1 = default(string);
					local_1 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(global::Comm.Core.Api.Cardstorage.Move.Response.User.UserObject), "MemberName");
					if ((local_1 != null))
					{
						memberName = local_1;
					}
					else
					{
						throw global::MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited("MemberName");
					}
					// Only the exact, case-sensitive key card_storage_count is recognised; a nil
					// value for it leaves the field as constructed.
					if ((memberName == "card_storage_count"))
					{
						int? local_2 = default(int?);
						local_2 = default(int?);
						local_2 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.Cardstorage.Move.Response.User.UserObject), "Int32 card_storage_count");
						if (local_2.HasValue)
						{
							result.card_storage_count = ((int)(local_2));
						}
					}
					else
					{
						// Values under any other key are skipped so the next iteration starts on a
						// key.
						unpacker.Skip();
					}
				}
			}
			return result;
		}
		
		private static T __Conditional<T>(bool condition, T whenTrue, T whenFalse)
		{
			if (((bool)(condition)))
			{
				return whenTrue;
			}
			else
			{
				return whenFalse;
			}
		}
	}
	
	/// <summary>
	///		A message pack serializer for <see cref="Comm_Core_Api_Cheer_Vote_Request_MainSerializer#Main"/> value.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	public class Comm_Core_Api_Cheer_Vote_Request_MainSerializer : global::MsgPack.Serialization.MessagePackSerializer<global::Comm.Core.Api.Cheer.Vote.Request.Main>
	{
		/// <summary>
		/// String serializer used for every key written by PackToCore.
		/// </summary>
		private global::MsgPack.Serialization.MessagePackSerializer<string> _serializer0;
		
		/// <summary>
		/// One int serializer is shared by chara_id and event_id.
		/// </summary>
		private global::MsgPack.Serialization.MessagePackSerializer<int> _serializer1;
		
		/// <summary>
		/// Unsigned serializer used only for cheer_point, the one uint member.
		/// </summary>
		private global::MsgPack.Serialization.MessagePackSerializer<uint> _serializer2;
		
		/// <summary>
		/// Fetches the three child serializers once, each with a null polymorphism schema.
		/// </summary>
		public  Comm_Core_Api_Cheer_Vote_Request_MainSerializer(global::MsgPack.Serialization.SerializationContext context) : 
				base(context)
		{
			global::MsgPack.Serialization.PolymorphismSchema schema0 = default(global::MsgPack.Serialization.PolymorphismSchema);
			schema0 = null;
			this._serializer0 = context.GetSerializer<string>(schema0);
			global::MsgPack.Serialization.PolymorphismSchema schema1 = default(global::MsgPack.Serialization.PolymorphismSchema);
			schema1 = null;
			this._serializer1 = context.GetSerializer<int>(schema1);
			global::MsgPack.Serialization.PolymorphismSchema schema2 = default(global::MsgPack.Serialization.PolymorphismSchema);
			schema2 = null;
			this._serializer2 = context.GetSerializer<uint>(schema2);
		}
		
		/// <summary>
		/// Writes a three-entry map in alphabetical key order: chara_id, cheer_point, event_id. The
		/// header count must match the three pairs, and this order also fixes the array positions
		/// used when unpacking.
		/// </summary>
		protected override void PackToCore(global::MsgPack.Packer packer, global::Comm.Core.Api.Cheer.Vote.Request.Main objectTree)
		{
			packer.PackMapHeader(3);
			this._serializer0.PackTo(packer, "chara_id");
			this._serializer1.PackTo(packer, objectTree.chara_id);
			this._serializer0.PackTo(packer, "cheer_point");
			this._serializer2.PackTo(packer, objectTree.cheer_point);
			this._serializer0.PackTo(packer, "event_id");
			this._serializer1.PackTo(packer, objectTree.event_id);
		}
		
		/// <summary>
		/// Reads a new request from a positional array ordered chara_id, cheer_point, event_id, or
		/// from a map in any order. A nil or absent value leaves that member as constructed.
		/// </summary>
		protected override global::Comm.Core.Api.Cheer.Vote.Request.Main UnpackFromCore(global::MsgPack.Unpacker unpacker)
		{
			global::Comm.Core.Api.Cheer.Vote.Request.Main result = null;
			result = new global::Comm.Core.Api.Cheer.Vote.Request.Main();
			if (unpacker.IsArrayHeader)
			{
				int nullCheckerInt = default(int);
				int elementsCount = default(int);
				elementsCount = global::MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
				int? local_0 = default(int?);
				local_0 = default(int?);
				if ((nullCheckerInt < elementsCount))
				{
					// Position 0 is chara_id, decoded as a nullable int so that nil sets nothing.
					local_0 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.Cheer.Vote.Request.Main), "Int32 chara_id");
				}
				if (local_0.HasValue)
				{
					result.chara_id = ((int)(local_0));
				}
				nullCheckerInt = ((int)(nullCheckerInt + 1));
				uint? local_1 = default(uint?);
				local_1 = default(uint?);
				if ((nullCheckerInt < elementsCount))
				{
					// cheer_point is decoded as a nullable uint, keeping the member's unsigned
					// type, and is assigned only when a value is present.
					local_1 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableUInt32Value(unpacker, typeof(global::Comm.Core.Api.Cheer.Vote.Request.Main), "UInt32 cheer_point");
				}
				if (local_1.HasValue)
				{
					result.cheer_point = ((uint)(local_1));
				}
				nullCheckerInt = ((int)(nullCheckerInt + 1));
				int? local_2 = default(int?);
				local_2 = default(int?);
				if ((nullCheckerInt < elementsCount))
				{
					// Position 2 is event_id; an array shorter than three elements leaves it at
					// its constructed value.
					local_2 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.Cheer.Vote.Request.Main), "Int32 event_id");
				}
				if (local_2.HasValue)
				{
					result.event_id = ((int)(local_2));
				}
				nullCheckerInt = ((int)(nullCheckerInt + 1));
			}
			else
			{
				int memberCount = default(int);
				memberCount = global::MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
				// Map layout: each iteration reads one non-nil key and then one value, across all
				// memberCount pairs.
				for (int i = 0; (i < memberCount); i = (i + 1))
				{
					string memberName = null;
					string local_3 = default(string);
					local_3 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(global::Comm.Core.Api.Cheer.Vote.Request.Main), "MemberName");
					if ((local_3 != null))
					{
						memberName = local_3;
					}
					else
					{
						throw global::MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited("MemberName");
					}
					// The three known keys are matched exactly and case-sensitively; a repeated
					// key lets its later non-nil value overwrite the earlier one.
					if ((memberName == "event_id"))
					{
						int? local_4 = default(int?);
						local_4 = default(int?);
						local_4 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.Cheer.Vote.Request.Main), "Int32 event_id");
						if (local_4.HasValue)
						{
							result.event_id = ((int)(local_4));
						}
					}
					else
						if ((memberName == "cheer_point"))
					{
						uint? local_5 = default(uint?);
						local_5 = default(uint?);
						// In the map layout cheer_point uses the same nullable uint decoding as in
						// the array layout.
						local_5 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableUInt32Value(unpacker, typeof(global::Comm.Core.Api.Cheer.Vote.Request.Main), "UInt32 cheer_point");
						if (local_5.HasValue)
						{
							result.cheer_point = ((uint)(local_5));
						}
					}
					else
						if ((memberName == "chara_id"))
					{
						int? local_6 = default(int?);
						local_6 = default(int?);
						local_6 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.Cheer.Vote.Request.Main), "Int32 chara_id");
						if (local_6.HasValue)
						{
							result.chara_id = ((int)(local_6));
						}
					}
					else
					{
						// Any other key has its value skipped so the following key is read from
						// the correct position.
						unpacker.Skip();
					}
				}
			}
			// The request object is returned even when the input held none of its members.
			return result;
		}
		
		private static T __Conditional<T>(bool condition, T whenTrue, T whenFalse)
		{
			if (((bool)(condition)))
			{
				return whenTrue;
			}
			else
			{
				return whenFalse;
			}
		}
	}
}
