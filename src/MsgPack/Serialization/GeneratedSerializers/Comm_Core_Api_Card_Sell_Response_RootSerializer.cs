/*
 * Converts a sell response Root to and from MessagePack. The Root holds a nested Main body, five
 * string fields and two int fields. PackToCore always emits an eight-entry map with keys sorted
 * alphabetically. UnpackFromCore takes either that map, or an array whose item positions follow
 * the same key order. Reading starts from a new Root, and any nil or missing value leaves the
 * constructed property in place. The three serializers cached by the constructor are the only
 * state, and every pack and unpack call reuses them.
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
	///		<see cref="T:MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_Card_Sell_Response_RootSerializer"/> is the serializer for Comm.Core.Api.Card.Sell.Response.Root.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	public class Comm_Core_Api_Card_Sell_Response_RootSerializer : MessagePackSerializer<global::Comm.Core.Api.Card.Sell.Response.Root>
	{
		
		/// <summary>
		/// Writes all eight keys and the five string properties when packing.
		/// </summary>
		private MessagePackSerializer<string> _serializer0;
		
		/// <summary>
		/// Reads and writes body, the nested Main.
		/// </summary>
		private MessagePackSerializer<global::Comm.Core.Api.Card.Sell.Response.Main> _serializer1;
		
		/// <summary>
		/// Packs exception_line and status_code. Unpacking reads those two through a nullable
		/// helper instead.
		/// </summary>
		private MessagePackSerializer<int> _serializer2;

		/// <summary>
		///		Initialize a new <see cref="Comm_Core_Api_Card_Sell_Response_RootSerializer"/>.
		/// </summary>
		/// <param name="context">The <see cref="SerializationContext"/> that holds configuration parameters.</param>
		public Comm_Core_Api_Card_Sell_Response_RootSerializer(global::MsgPack.Serialization.SerializationContext context) : 
				base(context)
		{
			// Each serializer is taken from the context once with a null schema, which supplies no
			// polymorphism settings, and is stored for reuse.
			global::MsgPack.Serialization.PolymorphismSchema schema0 = default(global::MsgPack.Serialization.PolymorphismSchema);
			schema0 = null;
			this._serializer0 = context.GetSerializer<string>(schema0);
			global::MsgPack.Serialization.PolymorphismSchema schema1 = default(global::MsgPack.Serialization.PolymorphismSchema);
			schema1 = null;
			this._serializer1 = context.GetSerializer<global::Comm.Core.Api.Card.Sell.Response.Main>(schema1);
			global::MsgPack.Serialization.PolymorphismSchema schema2 = default(global::MsgPack.Serialization.PolymorphismSchema);
			schema2 = null;
			this._serializer2 = context.GetSerializer<int>(schema2);
		}
		
		protected override void PackToCore(global::MsgPack.Packer packer, global::Comm.Core.Api.Card.Sell.Response.Root objectTree)
		{
			// Eight must stay equal to the pairs written below. The order body, dialog_message,
			// error_message, exception_file, exception_line, execute_date, reason_phrase,
			// status_code is also the array slot order.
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
			// The int properties are written even when they are zero, so all eight keys are always
			// present.
			this._serializer2.PackTo(packer, objectTree.exception_line);
			this._serializer0.PackTo(packer, "execute_date");
			this._serializer0.PackTo(packer, objectTree.execute_date);
			this._serializer0.PackTo(packer, "reason_phrase");
			this._serializer0.PackTo(packer, objectTree.reason_phrase);
			this._serializer0.PackTo(packer, "status_code");
			this._serializer2.PackTo(packer, objectTree.status_code);
		}
		
		/// <summary>
		/// Accepts both layouts. Fields the input omits, or sends as nil, retain the values the
		/// Root constructor assigned.
		/// </summary>
		protected override global::Comm.Core.Api.Card.Sell.Response.Root UnpackFromCore(global::MsgPack.Unpacker unpacker)
		{
			global::Comm.Core.Api.Card.Sell.Response.Root result = default(global::Comm.Core.Api.Card.Sell.Response.Root);
			result = new global::Comm.Core.Api.Card.Sell.Response.Root();
			// Array form: each item position selects a property in alphabetical key order.
			if (unpacker.IsArrayHeader)
			{
				int unpacked0 = 0;
				int itemsCount0 = 0;
				// Each slot is read only while unpacked0 is below this declared length. A
				// five-item array, for instance, fills body through exception_line and leaves
				// execute_date, reason_phrase and status_code as constructed.
				itemsCount0 = global::MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
				global::Comm.Core.Api.Card.Sell.Response.Main nullable0 = default(global::Comm.Core.Api.Card.Sell.Response.Main);
				if ((unpacked0 < itemsCount0))
				{
					// A false Read means the input ended before item 0, which is reported as a
					// missing item.
					if ((unpacker.Read() == false))
					{
						throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(0);
					}
					// A nested array or map goes through a subtree unpacker that covers only that
					// collection and is disposed in finally. Any other value, such as nil, is
					// passed on the current unpacker.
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
				// A nil body is not assigned, so the constructed body survives.
				if ((nullable0 != null))
				{
					result.body = nullable0;
				}
				// The counter advances past every slot, read or not, so once the array runs out,
				// all later slots are skipped.
				unpacked0 = (unpacked0 + 1);
				string nullable1 = default(string);
				if ((unpacked0 < itemsCount0))
				{
					// No Read precedes this call, because the string helper consumes the value
					// itself.
					nullable1 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(global::Comm.Core.Api.Card.Sell.Response.Root), "System.String dialog_message");
				}
				if ((nullable1 != null))
				{
					result.dialog_message = nullable1;
				}
				unpacked0 = (unpacked0 + 1);
				string nullable2 = default(string);
				if ((unpacked0 < itemsCount0))
				{
					nullable2 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(global::Comm.Core.Api.Card.Sell.Response.Root), "System.String error_message");
				}
				if ((nullable2 != null))
				{
					result.error_message = nullable2;
				}
				unpacked0 = (unpacked0 + 1);
				string nullable3 = default(string);
				if ((unpacked0 < itemsCount0))
				{
					nullable3 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(global::Comm.Core.Api.Card.Sell.Response.Root), "System.String exception_file");
				}
				if ((nullable3 != null))
				{
					result.exception_file = nullable3;
				}
				unpacked0 = (unpacked0 + 1);
				// A nullable holder lets nil be told apart from 0. Only a real number reaches
				// exception_line.
				global::System.Nullable<int> nullable4 = default(global::System.Nullable<int>);
				nullable4 = default(global::System.Nullable<int>);
				if ((unpacked0 < itemsCount0))
				{
					nullable4 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.Card.Sell.Response.Root), "Int32 exception_line");
				}
				if (nullable4.HasValue)
				{
					result.exception_line = nullable4.Value;
				}
				unpacked0 = (unpacked0 + 1);
				string nullable5 = default(string);
				if ((unpacked0 < itemsCount0))
				{
					nullable5 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(global::Comm.Core.Api.Card.Sell.Response.Root), "System.String execute_date");
				}
				if ((nullable5 != null))
				{
					result.execute_date = nullable5;
				}
				unpacked0 = (unpacked0 + 1);
				string nullable6 = default(string);
				if ((unpacked0 < itemsCount0))
				{
					nullable6 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(global::Comm.Core.Api.Card.Sell.Response.Root), "System.String reason_phrase");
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
					// status_code is the eighth and final slot of the array form.
					nullable7 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.Card.Sell.Response.Root), "Int32 status_code");
				}
				if (nullable7.HasValue)
				{
					result.status_code = nullable7.Value;
				}
				unpacked0 = (unpacked0 + 1);
			}
			else
			{
				int itemsCount1 = 0;
				// Map form: pairs may come in any order, and each pass reads one key and then its
				// value.
				itemsCount1 = global::MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
				for (int i = 0; (i < itemsCount1); i = (i + 1))
				{
					string memberName = default(string);
					string nullable8 = default(string);
					nullable8 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(global::Comm.Core.Api.Card.Sell.Response.Root), "MemberName");
					if ((nullable8 != null))
					{
						memberName = nullable8;
					}
					else
					{
						// A nil key throws, because it names no property.
						throw global::MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited("MemberName");
					}
					// Keys are compared with exact, case-sensitive equality, so the test order
					// does not matter. A key sent twice is assigned twice, and its last non-nil
					// value remains.
					if ((memberName == "status_code"))
					{
						global::System.Nullable<int> nullable9 = default(global::System.Nullable<int>);
						nullable9 = default(global::System.Nullable<int>);
						nullable9 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.Card.Sell.Response.Root), "Int32 status_code");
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
							nullable10 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(global::Comm.Core.Api.Card.Sell.Response.Root), "System.String reason_phrase");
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
								nullable11 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(global::Comm.Core.Api.Card.Sell.Response.Root), "System.String execute_date");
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
									nullable12 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.Card.Sell.Response.Root), "Int32 exception_line");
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
										nullable13 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(global::Comm.Core.Api.Card.Sell.Response.Root), "System.String exception_file");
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
											nullable14 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(global::Comm.Core.Api.Card.Sell.Response.Root), "System.String error_message");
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
												nullable15 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(global::Comm.Core.Api.Card.Sell.Response.Root), "System.String dialog_message");
												if ((nullable15 != null))
												{
													result.dialog_message = nullable15;
												}
											}
											else
											{
												if ((memberName == "body"))
												{
													global::Comm.Core.Api.Card.Sell.Response.Main nullable16 = default(global::Comm.Core.Api.Card.Sell.Response.Main);
													// body needs an explicit Read before its header
													// check, unlike the string and int members. A
													// failure reports the pair index i as the missing
													// item.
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
													// An unknown key's value is skipped so that the
													// following iteration reads a key, not a leftover
													// value.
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
			// For an empty map or array, the Root is returned as its constructor built it.
			return result;
		}
		
		/// <summary>
		/// Returns whenTrue if condition holds, otherwise whenFalse. Both arguments are evaluated
		/// before it runs.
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
