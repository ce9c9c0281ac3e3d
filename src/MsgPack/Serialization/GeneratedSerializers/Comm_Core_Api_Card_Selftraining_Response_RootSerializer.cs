/*
 * Converts a Selftraining response Root object to and from MessagePack. PackToCore always writes
 * an eight-entry map with string keys in alphabetical order. It uses the string serializer for
 * every key and string property, a nested serializer for body, and an int serializer for
 * exception_line and status_code. UnpackFromCore accepts either that map or a positional array in
 * the same alphabetical order. It starts from a freshly constructed Root and overwrites a property
 * only when the incoming value is not nil. Both methods depend on the three serializers the
 * constructor caches, so construction must complete before either is called.
 */
using System;
using System.Linq;
using System.CodeDom;
using System.CodeDom.Compiler;
using MsgPack;
using MsgPack.Serialization;

namespace MsgPack.Serialization.GeneratedSerializers
{
	/// <summary>
	///		<see cref="T:MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_Card_Selftraining_Response_RootSerializer"/> is the serializer for Comm.Core.Api.Card.Selftraining.Response.Root.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	public class Comm_Core_Api_Card_Selftraining_Response_RootSerializer : MessagePackSerializer<global::Comm.Core.Api.Card.Selftraining.Response.Root>
	{
		
		/// <summary>
		/// PackToCore uses this for every map key and every string-typed property. The unpack paths
		/// read strings through UnpackHelpers instead.
		/// </summary>
		private MessagePackSerializer<string> _serializer0;
		
		/// <summary>
		/// Handles the nested body object. Both unpack paths call it, either on the main unpacker
		/// or on a subtree unpacker.
		/// </summary>
		private MessagePackSerializer<global::Comm.Core.Api.Card.Selftraining.Response.Main> _serializer1;
		
		/// <summary>
		/// Writes exception_line and status_code. The unpack side reads those two through a
		/// nullable Int32 helper instead.
		/// </summary>
		private MessagePackSerializer<int> _serializer2;

		/// <summary>
		///		Initialize a new <see cref="Comm_Core_Api_Card_Selftraining_Response_RootSerializer"/>.
		/// </summary>
		/// <param name="context">The <see cref="SerializationContext"/> that holds configuration parameters.</param>
		public Comm_Core_Api_Card_Selftraining_Response_RootSerializer(global::MsgPack.Serialization.SerializationContext context) : 
				base(context)
		{
			// Each dependency is looked up once with a null schema, meaning no polymorphic type
			// information. The result is kept in a field, so pack and unpack calls never repeat
			// the lookup.
			global::MsgPack.Serialization.PolymorphismSchema schema0 = default(global::MsgPack.Serialization.PolymorphismSchema);
			schema0 = null;
			this._serializer0 = context.GetSerializer<string>(schema0);
			global::MsgPack.Serialization.PolymorphismSchema schema1 = default(global::MsgPack.Serialization.PolymorphismSchema);
			schema1 = null;
			this._serializer1 = context.GetSerializer<global::Comm.Core.Api.Card.Selftraining.Response.Main>(schema1);
			global::MsgPack.Serialization.PolymorphismSchema schema2 = default(global::MsgPack.Serialization.PolymorphismSchema);
			schema2 = null;
			this._serializer2 = context.GetSerializer<int>(schema2);
		}
		
		/// <summary>
		/// Writes each property as a key string followed by its value. A null string or a null body
		/// is handed to the serializer as it is.
		/// </summary>
		protected override void PackToCore(global::MsgPack.Packer packer, global::Comm.Core.Api.Card.Selftraining.Response.Root objectTree)
		{
			// The count of 8 must equal the number of key/value pairs written below. Adding or
			// removing a property without changing it gives a map whose header disagrees with its
			// contents. The alphabetical key order is also the slot order that the array branch of
			// UnpackFromCore expects.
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
			// Int properties are always written, so a zero still produces an entry and no key is
			// omitted.
			this._serializer2.PackTo(packer, objectTree.exception_line);
			this._serializer0.PackTo(packer, "execute_date");
			this._serializer0.PackTo(packer, objectTree.execute_date);
			this._serializer0.PackTo(packer, "reason_phrase");
			this._serializer0.PackTo(packer, objectTree.reason_phrase);
			this._serializer0.PackTo(packer, "status_code");
			this._serializer2.PackTo(packer, objectTree.status_code);
		}
		
		/// <summary>
		/// Reads either layout into a new Root. Properties absent from the input, or given as nil,
		/// keep whatever the Root constructor set.
		/// </summary>
		protected override global::Comm.Core.Api.Card.Selftraining.Response.Root UnpackFromCore(global::MsgPack.Unpacker unpacker)
		{
			global::Comm.Core.Api.Card.Selftraining.Response.Root result = default(global::Comm.Core.Api.Card.Selftraining.Response.Root);
			result = new global::Comm.Core.Api.Card.Selftraining.Response.Root();
			// Array form. The position of each item decides which property it fills, in the order
			// body, dialog_message, error_message, exception_file, exception_line, execute_date,
			// reason_phrase, status_code.
			if (unpacker.IsArrayHeader)
			{
				int unpacked0 = 0;
				int itemsCount0 = 0;
				// itemsCount0 is the declared array length, and unpacked0 counts the slots passed.
				// A slot is read only while unpacked0 < itemsCount0. With a three-item array,
				// body, dialog_message and error_message are filled, and the other five keep their
				// constructed values.
				itemsCount0 = global::MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
				global::Comm.Core.Api.Card.Selftraining.Response.Main nullable0 = default(global::Comm.Core.Api.Card.Selftraining.Response.Main);
				if ((unpacked0 < itemsCount0))
				{
					// Read moves onto the body value. A false result means the input ended before
					// the first declared item, which is reported as missing item 0.
					if ((unpacker.Read() == false))
					{
						throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(0);
					}
					// A scalar such as nil goes to the body serializer on the same unpacker. A
					// nested array or map is read through a subtree unpacker confined to that
					// collection. The finally block disposes that subtree unpacker even when
					// unpacking throws.
					if (((unpacker.IsArrayHeader == false) 
								&& (unpacker.IsMapHeader == false)))
					{
						nullable0 = this._serializer1.UnpackFrom(unpacker);
					}
					else
					{
						global::MsgPack.Unpacker disposable0 = default(global::MsgPack.Unpacker);
						disposable0 = unpacker.ReadSubtree();
						try {
							nullable0 = this._serializer1.UnpackFrom(disposable0);
						}
						finally
						{
							if ((disposable0 != null))
							{
								disposable0.Dispose();
							}
						}
					}
				}
				// A nil body leaves the property untouched instead of setting it to null.
				if ((nullable0 != null))
				{
					result.body = nullable0;
				}
				// unpacked0 advances even when the slot lay beyond the array length. Every later
				// check then fails too, and no further reads happen.
				unpacked0 = (unpacked0 + 1);
				string nullable1 = default(string);
				if ((unpacked0 < itemsCount0))
				{
					// Unlike body, a string slot has no Read before it, because the helper
					// consumes the value itself. It is passed the owning type and a member
					// description.
					nullable1 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(global::Comm.Core.Api.Card.Selftraining.Response.Root), "System.String dialog_message");
				}
				if ((nullable1 != null))
				{
					result.dialog_message = nullable1;
				}
				unpacked0 = (unpacked0 + 1);
				string nullable2 = default(string);
				if ((unpacked0 < itemsCount0))
				{
					nullable2 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(global::Comm.Core.Api.Card.Selftraining.Response.Root), "System.String error_message");
				}
				if ((nullable2 != null))
				{
					result.error_message = nullable2;
				}
				unpacked0 = (unpacked0 + 1);
				string nullable3 = default(string);
				if ((unpacked0 < itemsCount0))
				{
					nullable3 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(global::Comm.Core.Api.Card.Selftraining.Response.Root), "System.String exception_file");
				}
				if ((nullable3 != null))
				{
					result.exception_file = nullable3;
				}
				unpacked0 = (unpacked0 + 1);
				// Nullable<int> separates a nil exception_line from 0. Only an actual number is
				// copied, so nil leaves the field at its constructed value.
				global::System.Nullable<int> nullable4 = default(global::System.Nullable<int>);
				nullable4 = default(global::System.Nullable<int>);
				if ((unpacked0 < itemsCount0))
				{
					nullable4 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.Card.Selftraining.Response.Root), "Int32 exception_line");
				}
				if (nullable4.HasValue)
				{
					result.exception_line = nullable4.Value;
				}
				unpacked0 = (unpacked0 + 1);
				string nullable5 = default(string);
				if ((unpacked0 < itemsCount0))
				{
					nullable5 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(global::Comm.Core.Api.Card.Selftraining.Response.Root), "System.String execute_date");
				}
				if ((nullable5 != null))
				{
					result.execute_date = nullable5;
				}
				unpacked0 = (unpacked0 + 1);
				string nullable6 = default(string);
				if ((unpacked0 < itemsCount0))
				{
					nullable6 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(global::Comm.Core.Api.Card.Selftraining.Response.Root), "System.String reason_phrase");
				}
				if ((nullable6 != null))
				{
					result.reason_phrase = nullable6;
				}
				unpacked0 = (unpacked0 + 1);
				global::System.Nullable<int> nullable7 = default(global::System.Nullable<int>);
				nullable7 = default(global::System.Nullable<int>);
				if ((unpacked0 < itemsCount0))
				{
					nullable7 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.Card.Selftraining.Response.Root), "Int32 status_code");
				}
				if (nullable7.HasValue)
				{
					result.status_code = nullable7.Value;
				}
				unpacked0 = (unpacked0 + 1);
			}
			else
			{
				// Map form. Each of the itemsCount1 pairs is a string key followed by its value,
				// and the pairs may come in any order.
				int itemsCount1 = 0;
				itemsCount1 = global::MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
				for (int i = 0; (i < itemsCount1); i = (i + 1))
				{
					string memberName = default(string);
					string nullable8 = default(string);
					// A nil key throws, because without a name the pair cannot be matched to a
					// property.
					nullable8 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(global::Comm.Core.Api.Card.Selftraining.Response.Root), "MemberName");
					if ((nullable8 != null))
					{
						memberName = nullable8;
					}
					else
					{
						throw global::MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited("MemberName");
					}
					// Keys are matched by exact, case-sensitive string equality, so the order of
					// these tests does not change the outcome. A key repeated in the input is
					// assigned each time it appears, and its last non-nil value wins.
					if ((memberName == "status_code"))
					{
						global::System.Nullable<int> nullable9 = default(global::System.Nullable<int>);
						nullable9 = default(global::System.Nullable<int>);
						nullable9 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.Card.Selftraining.Response.Root), "Int32 status_code");
						if (nullable9.HasValue)
						{
							result.status_code = nullable9.Value;
						}
					}
					else
					{
						if ((memberName == "reason_phrase"))
						{
							string nullable10 = default(string);
							nullable10 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(global::Comm.Core.Api.Card.Selftraining.Response.Root), "System.String reason_phrase");
							if ((nullable10 != null))
							{
								result.reason_phrase = nullable10;
							}
						}
						else
						{
							if ((memberName == "execute_date"))
							{
								string nullable11 = default(string);
								nullable11 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(global::Comm.Core.Api.Card.Selftraining.Response.Root), "System.String execute_date");
								if ((nullable11 != null))
								{
									result.execute_date = nullable11;
								}
							}
							else
							{
								if ((memberName == "exception_line"))
								{
									global::System.Nullable<int> nullable12 = default(global::System.Nullable<int>);
									nullable12 = default(global::System.Nullable<int>);
									nullable12 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.Card.Selftraining.Response.Root), "Int32 exception_line");
									if (nullable12.HasValue)
									{
										result.exception_line = nullable12.Value;
									}
								}
								else
								{
									if ((memberName == "exception_file"))
									{
										string nullable13 = default(string);
										nullable13 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(global::Comm.Core.Api.Card.Selftraining.Response.Root), "System.String exception_file");
										if ((nullable13 != null))
										{
											result.exception_file = nullable13;
										}
									}
									else
									{
										if ((memberName == "error_message"))
										{
											string nullable14 = default(string);
											nullable14 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(global::Comm.Core.Api.Card.Selftraining.Response.Root), "System.String error_message");
											if ((nullable14 != null))
											{
												result.error_message = nullable14;
											}
										}
										else
										{
											if ((memberName == "dialog_message"))
											{
												string nullable15 = default(string);
												nullable15 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(global::Comm.Core.Api.Card.Selftraining.Response.Root), "System.String dialog_message");
												if ((nullable15 != null))
												{
													result.dialog_message = nullable15;
												}
											}
											else
											{
												if ((memberName == "body"))
												{
													global::Comm.Core.Api.Card.Selftraining.Response.Main nullable16 = default(global::Comm.Core.Api.Card.Selftraining.Response.Main);
													// Unlike the string and int members, body needs an
													// explicit Read to sit on its value before the
													// header check. A failure reports the pair index i
													// as the missing item.
													if ((unpacker.Read() == false))
													{
														throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
													}
													if (((unpacker.IsArrayHeader == false) 
																&& (unpacker.IsMapHeader == false)))
													{
														nullable16 = this._serializer1.UnpackFrom(unpacker);
													}
													else
													{
														global::MsgPack.Unpacker disposable1 = default(global::MsgPack.Unpacker);
														disposable1 = unpacker.ReadSubtree();
														try {
															nullable16 = this._serializer1.UnpackFrom(disposable1);
														}
														finally
														{
															if ((disposable1 != null))
															{
																disposable1.Dispose();
															}
														}
													}
													if ((nullable16 != null))
													{
														result.body = nullable16;
													}
												}
												else
												{
													// The value of an unknown key is skipped so that the
													// next iteration starts at the following key.
													// Without this, that value would be read as a key.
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
			// For an empty map or array, the Root comes back exactly as its constructor built it.
			return result;
		}
		
		/// <summary>
		/// Returns whenTrue if condition holds and whenFalse otherwise. Both arguments are
		/// evaluated before the call, so neither side is short-circuited.
		/// </summary>
		private static T __Conditional<T>(bool condition, T whenTrue, T whenFalse)
		{
			if (condition) {
				return whenTrue;
			}
			else {
				return whenFalse;
			}
		}
	}
}
