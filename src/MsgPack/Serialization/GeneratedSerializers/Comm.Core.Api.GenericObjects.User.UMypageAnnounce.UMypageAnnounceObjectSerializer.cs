/*
 * Converts a UMypageAnnounceObject to and from MessagePack. The constructor looks up one
 * serializer per value type from the SerializationContext and stores it in a field, and both
 * PackToCore and UnpackFromCore use those fields, so the constructor must finish before either
 * runs. PackToCore always writes a 16-entry map of string keys followed by values. UnpackFromCore
 * reads either that map form, where keys may come in any order and unknown keys are skipped, or an
 * array form, where values are matched to fields by position in the same order PackToCore uses. In
 * both forms, a value that is not read, or is read as empty, leaves the field as the object's
 * parameterless constructor set it.
 */
#pragma warning disable 162
#pragma warning disable 219
#pragma warning disable 414
#pragma warning disable 649

using System;
using System.Linq;
using MsgPack;

namespace MsgPack.Serialization.GeneratedSerializers 
{
	/// <summary>
	///		<strong>WARNING:</strong> Do not cherry-pick updates. 
	///		Do not modify this code.
	///		MessagePackSerializer for Comm.Core.Api.GenericObjects.User.UMypageAnnounce.UMypageAnnounceObject
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	public class Comm_Core_Api_GenericObjects_User_UMypageAnnounce_UMypageAnnounceObjectSerializer : MessagePackSerializer<Comm.Core.Api.GenericObjects.User.UMypageAnnounce.UMypageAnnounceObject>
	{
		/// <summary>
		/// Writes the map keys as strings in PackToCore; UnpackFromCore reads keys through
		/// UnpackHelpers.UnpackStringValue and does not use this field.
		/// </summary>
		private MessagePackSerializer<string> _serializer0;
		/// <summary>
		/// Writes the nine plain int fields when packing; unpacking reads those fields through
		/// UnpackHelpers.UnpackNullableInt32Value instead.
		/// </summary>
		private MessagePackSerializer<int> _serializer1;
		/// <summary>
		/// Used in both directions for change_item, which is an array of ChangeItemObject handled
		/// as a single value.
		/// </summary>
		private MessagePackSerializer<Comm.Core.Api.GenericObjects.User.UMypageAnnounce.ChangeItem.ChangeItemObject[]> _serializer2;
		/// <summary>
		/// Writes the five last_get_* fields, whose type is int? and not int, so they need a
		/// nullable serializer rather than _serializer1.
		/// </summary>
		private MessagePackSerializer<System.Nullable<int>> _serializer3;
		/// <summary>
		/// Used in both directions for the nested rank_replace_reward object.
		/// </summary>
		private MessagePackSerializer<Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject> _serializer4;
		/// <summary>
		/// Each serializer is fetched from the context once here and reused on every pack and
		/// unpack call. Every schema passed is null, so no polymorphism settings are given to the
		/// lookups.
		/// </summary>
		public Comm_Core_Api_GenericObjects_User_UMypageAnnounce_UMypageAnnounceObjectSerializer(SerializationContext context) : 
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
			this._serializer2 = context.GetSerializer<Comm.Core.Api.GenericObjects.User.UMypageAnnounce.ChangeItem.ChangeItemObject[]>(schema2);
			global::MsgPack.Serialization.PolymorphismSchema schema3 = default(global::MsgPack.Serialization.PolymorphismSchema);
			schema3 = null;
			this._serializer3 = context.GetSerializer<System.Nullable<int>>(schema3);
			global::MsgPack.Serialization.PolymorphismSchema schema4 = default(global::MsgPack.Serialization.PolymorphismSchema);
			schema4 = null;
			this._serializer4 = context.GetSerializer<Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject>(schema4);
		}
		
		/// <summary>
		/// Each key is written right before its value, and the keys go in alphabetical order; the
		/// array branch of UnpackFromCore assumes this same order. Adding or removing a field means
		/// changing the header count, the key/value pair here and the matching position in the
		/// array branch together.
		/// </summary>
		protected override void PackToCore(global::MsgPack.Packer packer, Comm.Core.Api.GenericObjects.User.UMypageAnnounce.UMypageAnnounceObject objectTree)
		{
			// The count must equal the number of key/value pairs written below (16); if they
			// differ, a reader will frame the stream wrongly and misread the keys and values that
			// follow.
			packer.PackMapHeader(16);
			this._serializer0.PackTo(packer, "box_count");
			this._serializer1.PackTo(packer, objectTree.box_count);
			this._serializer0.PackTo(packer, "change_item");
			this._serializer2.PackTo(packer, objectTree.change_item);
			this._serializer0.PackTo(packer, "event_finish_flag");
			this._serializer1.PackTo(packer, objectTree.event_finish_flag);
			this._serializer0.PackTo(packer, "event_reward_receipt_flag");
			this._serializer1.PackTo(packer, objectTree.event_reward_receipt_flag);
			this._serializer0.PackTo(packer, "friend_accept_flag");
			this._serializer1.PackTo(packer, objectTree.friend_accept_flag);
			this._serializer0.PackTo(packer, "friend_flag");
			this._serializer1.PackTo(packer, objectTree.friend_flag);
			this._serializer0.PackTo(packer, "last_get_task_daily_id");
			// last_get_task_daily_id and the next four fields are int?, so they go through
			// _serializer3; the other int fields use _serializer1.
			this._serializer3.PackTo(packer, objectTree.last_get_task_daily_id);
			this._serializer0.PackTo(packer, "last_get_task_limited_id");
			this._serializer3.PackTo(packer, objectTree.last_get_task_limited_id);
			this._serializer0.PackTo(packer, "last_get_task_rookie_id");
			this._serializer3.PackTo(packer, objectTree.last_get_task_rookie_id);
			this._serializer0.PackTo(packer, "last_get_task_weekly_id");
			this._serializer3.PackTo(packer, objectTree.last_get_task_weekly_id);
			this._serializer0.PackTo(packer, "last_get_title_id");
			this._serializer3.PackTo(packer, objectTree.last_get_title_id);
			this._serializer0.PackTo(packer, "news_flag");
			this._serializer1.PackTo(packer, objectTree.news_flag);
			this._serializer0.PackTo(packer, "rank_replace_old_rank");
			this._serializer1.PackTo(packer, objectTree.rank_replace_old_rank);
			this._serializer0.PackTo(packer, "rank_replace_reward");
			// The nested object is written by its own serializer as one value under this key.
			this._serializer4.PackTo(packer, objectTree.rank_replace_reward);
			this._serializer0.PackTo(packer, "review_tutorial_flag");
			this._serializer1.PackTo(packer, objectTree.review_tutorial_flag);
			this._serializer0.PackTo(packer, "story_open_flag");
			this._serializer1.PackTo(packer, objectTree.story_open_flag);
		}
		
		protected override Comm.Core.Api.GenericObjects.User.UMypageAnnounce.UMypageAnnounceObject UnpackFromCore(global::MsgPack.Unpacker unpacker)
		{
			Comm.Core.Api.GenericObjects.User.UMypageAnnounce.UMypageAnnounceObject result = default(Comm.Core.Api.GenericObjects.User.UMypageAnnounce.UMypageAnnounceObject);
			result = new Comm.Core.Api.GenericObjects.User.UMypageAnnounce.UMypageAnnounceObject();
			// Array form: item 0 is box_count, item 1 is change_item, and so on, in the PackToCore
			// order. For example, an array of 3 items fills box_count, change_item and
			// event_finish_flag, and the other 13 fields keep their defaults; items beyond the
			// 16th are not read here.
			if (unpacker.IsArrayHeader)
			{
				int unpacked = default(int);
				unpacked = 0;
				int itemsCount = default(int);
				// For the array form this is the number of elements in the array.
				itemsCount = global::MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
				System.Nullable<int> nullable0 = default(System.Nullable<int>);
				// Every field is read only while unpacked is below itemsCount, which lets a short
				// array stop cleanly instead of reading past its end.
				if ((unpacked < itemsCount))
				{
					nullable0 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UMypageAnnounce.UMypageAnnounceObject), "Int32 box_count");
				}
				// If the element was nil or was not read, HasValue is false and box_count is left
				// unchanged.
				if (nullable0.HasValue)
				{
					result.box_count = nullable0.Value;
				}
				// The counter grows by one after every field, read or not, so it always holds the
				// position of the next field in the order.
				unpacked = (unpacked + 1);
				// change_item is a reference type, so it is read with an explicit Read and a
				// header check rather than the int helper used for the scalar fields.
				Comm.Core.Api.GenericObjects.User.UMypageAnnounce.ChangeItem.ChangeItemObject[] tmp0 = default(Comm.Core.Api.GenericObjects.User.UMypageAnnounce.ChangeItem.ChangeItemObject[]);
				if ((unpacked < itemsCount))
				{
					// Read returning false means the input ended before the element; 1 is
					// change_item's position in the array.
					if ((!unpacker.Read()))
					{
						throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(1);
					}
					// A value that is neither an array nor a map, such as nil, is handed to the
					// nested serializer on the current unpacker. A collection is read through
					// ReadSubtree, so the nested serializer sees only that collection.
					if (((!unpacker.IsArrayHeader) 
								&& (!unpacker.IsMapHeader)))
					{
						tmp0 = this._serializer2.UnpackFrom(unpacker);
					}
					else
					{
						global::MsgPack.Unpacker disposable0 = default(global::MsgPack.Unpacker);
						disposable0 = unpacker.ReadSubtree();
						try
						{
							tmp0 = this._serializer2.UnpackFrom(disposable0);
						}
						finally
						{
							// Disposing in finally releases the subtree reader even when the
							// nested unpack throws.
							if ((disposable0 != null))
							{
								disposable0.Dispose();
							}
						}
					}
				}
				// A null result keeps whatever change_item the constructor set, instead of
				// overwriting it with null.
				if ((tmp0 != null))
				{
					result.change_item = tmp0;
				}
				unpacked = (unpacked + 1);
				System.Nullable<int> nullable1 = default(System.Nullable<int>);
				if ((unpacked < itemsCount))
				{
					nullable1 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UMypageAnnounce.UMypageAnnounceObject), "Int32 event_finish_flag");
				}
				if (nullable1.HasValue)
				{
					result.event_finish_flag = nullable1.Value;
				}
				unpacked = (unpacked + 1);
				System.Nullable<int> nullable2 = default(System.Nullable<int>);
				if ((unpacked < itemsCount))
				{
					nullable2 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UMypageAnnounce.UMypageAnnounceObject), "Int32 event_reward_receipt_flag");
				}
				if (nullable2.HasValue)
				{
					result.event_reward_receipt_flag = nullable2.Value;
				}
				unpacked = (unpacked + 1);
				System.Nullable<int> nullable3 = default(System.Nullable<int>);
				if ((unpacked < itemsCount))
				{
					nullable3 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UMypageAnnounce.UMypageAnnounceObject), "Int32 friend_accept_flag");
				}
				if (nullable3.HasValue)
				{
					result.friend_accept_flag = nullable3.Value;
				}
				unpacked = (unpacked + 1);
				System.Nullable<int> nullable4 = default(System.Nullable<int>);
				if ((unpacked < itemsCount))
				{
					nullable4 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UMypageAnnounce.UMypageAnnounceObject), "Int32 friend_flag");
				}
				if (nullable4.HasValue)
				{
					result.friend_flag = nullable4.Value;
				}
				unpacked = (unpacked + 1);
				System.Nullable<int> nullable5 = default(System.Nullable<int>);
				if ((unpacked < itemsCount))
				{
					// The label names the nullable type because last_get_task_daily_id is an int?
					// field.
					nullable5 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UMypageAnnounce.UMypageAnnounceObject), "System.Nullable`1[System.Int32] last_get_task_daily_id");
				}
				if (nullable5.HasValue)
				{
					// The nullable itself is assigned, since the field is int?; because this runs
					// only when HasValue is true, a nil in the input leaves the field's existing
					// value rather than setting it to null.
					result.last_get_task_daily_id = nullable5;
				}
				unpacked = (unpacked + 1);
				System.Nullable<int> nullable6 = default(System.Nullable<int>);
				if ((unpacked < itemsCount))
				{
					nullable6 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UMypageAnnounce.UMypageAnnounceObject), "System.Nullable`1[System.Int32] last_get_task_limited_id");
				}
				if (nullable6.HasValue)
				{
					result.last_get_task_limited_id = nullable6;
				}
				unpacked = (unpacked + 1);
				System.Nullable<int> nullable7 = default(System.Nullable<int>);
				if ((unpacked < itemsCount))
				{
					nullable7 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UMypageAnnounce.UMypageAnnounceObject), "System.Nullable`1[System.Int32] last_get_task_rookie_id");
				}
				if (nullable7.HasValue)
				{
					result.last_get_task_rookie_id = nullable7;
				}
				unpacked = (unpacked + 1);
				System.Nullable<int> nullable8 = default(System.Nullable<int>);
				if ((unpacked < itemsCount))
				{
					nullable8 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UMypageAnnounce.UMypageAnnounceObject), "System.Nullable`1[System.Int32] last_get_task_weekly_id");
				}
				if (nullable8.HasValue)
				{
					result.last_get_task_weekly_id = nullable8;
				}
				unpacked = (unpacked + 1);
				System.Nullable<int> nullable9 = default(System.Nullable<int>);
				if ((unpacked < itemsCount))
				{
					nullable9 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UMypageAnnounce.UMypageAnnounceObject), "System.Nullable`1[System.Int32] last_get_title_id");
				}
				if (nullable9.HasValue)
				{
					result.last_get_title_id = nullable9;
				}
				unpacked = (unpacked + 1);
				System.Nullable<int> nullable10 = default(System.Nullable<int>);
				if ((unpacked < itemsCount))
				{
					nullable10 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UMypageAnnounce.UMypageAnnounceObject), "Int32 news_flag");
				}
				if (nullable10.HasValue)
				{
					result.news_flag = nullable10.Value;
				}
				unpacked = (unpacked + 1);
				System.Nullable<int> nullable11 = default(System.Nullable<int>);
				if ((unpacked < itemsCount))
				{
					nullable11 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UMypageAnnounce.UMypageAnnounceObject), "Int32 rank_replace_old_rank");
				}
				if (nullable11.HasValue)
				{
					result.rank_replace_old_rank = nullable11.Value;
				}
				unpacked = (unpacked + 1);
				Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject tmp1 = default(Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject);
				// rank_replace_reward goes through the same Read, header check and subtree steps
				// as change_item.
				if ((unpacked < itemsCount))
				{
					if ((!unpacker.Read()))
					{
						// 13 is rank_replace_reward's zero-based position in the array order.
						throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(13);
					}
					if (((!unpacker.IsArrayHeader) 
								&& (!unpacker.IsMapHeader)))
					{
						tmp1 = this._serializer4.UnpackFrom(unpacker);
					}
					else
					{
						global::MsgPack.Unpacker disposable1 = default(global::MsgPack.Unpacker);
						disposable1 = unpacker.ReadSubtree();
						try
						{
							tmp1 = this._serializer4.UnpackFrom(disposable1);
						}
						finally
						{
							if ((disposable1 != null))
							{
								disposable1.Dispose();
							}
						}
					}
				}
				// A null result keeps the constructor's rank_replace_reward.
				if ((tmp1 != null))
				{
					result.rank_replace_reward = tmp1;
				}
				unpacked = (unpacked + 1);
				System.Nullable<int> nullable12 = default(System.Nullable<int>);
				if ((unpacked < itemsCount))
				{
					nullable12 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UMypageAnnounce.UMypageAnnounceObject), "Int32 review_tutorial_flag");
				}
				if (nullable12.HasValue)
				{
					result.review_tutorial_flag = nullable12.Value;
				}
				unpacked = (unpacked + 1);
				System.Nullable<int> nullable13 = default(System.Nullable<int>);
				if ((unpacked < itemsCount))
				{
					nullable13 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UMypageAnnounce.UMypageAnnounceObject), "Int32 story_open_flag");
				}
				if (nullable13.HasValue)
				{
					result.story_open_flag = nullable13.Value;
				}
				// The last increment keeps the pattern uniform; nothing reads unpacked after this
				// point.
				unpacked = (unpacked + 1);
			}
			else
			{
				// Map form: the count is the number of key/value pairs, and each loop pass reads
				// one key and then its value.
				int unpacked = default(int);
				unpacked = global::MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
				for (int i = 0; (i < unpacked); i = (i + 1))
				{
					string memberName = default(string);
					string tmp0 = default(string);
					// Every key must be a string; a null key stops unpacking with an exception
					// rather than being skipped.
					tmp0 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UMypageAnnounce.UMypageAnnounceObject), "MemberName");
					if ((tmp0 != null))
					{
						memberName = tmp0;
					}
					else
					{
						throw global::MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited("MemberName");
					}
					// Each key matches at most one branch, so the order of these comparisons does
					// not change the result. A key that appears twice is read twice, and the later
					// value wins whenever it has one.
					if ((memberName == "story_open_flag"))
					{
						System.Nullable<int> tmp1 = default(System.Nullable<int>);
						tmp1 = default(System.Nullable<int>);
						tmp1 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UMypageAnnounce.UMypageAnnounceObject), "Int32 story_open_flag");
						if (tmp1.HasValue)
						{
							result.story_open_flag = tmp1.Value;
						}
					}
					else
					{
						if ((memberName == "review_tutorial_flag"))
						{
							System.Nullable<int> tmp2 = default(System.Nullable<int>);
							tmp2 = default(System.Nullable<int>);
							tmp2 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UMypageAnnounce.UMypageAnnounceObject), "Int32 review_tutorial_flag");
							if (tmp2.HasValue)
							{
								result.review_tutorial_flag = tmp2.Value;
							}
						}
						else
						{
							if ((memberName == "rank_replace_reward"))
							{
								Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject tmp3 = default(Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject);
								if ((!unpacker.Read()))
								{
									// Here the error reports i, the index of the key/value pair,
									// not the field's fixed position as in the array form.
									throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
								}
								if (((!unpacker.IsArrayHeader) 
											&& (!unpacker.IsMapHeader)))
								{
									tmp3 = this._serializer4.UnpackFrom(unpacker);
								}
								else
								{
									global::MsgPack.Unpacker disposable2 = default(global::MsgPack.Unpacker);
									disposable2 = unpacker.ReadSubtree();
									try
									{
										tmp3 = this._serializer4.UnpackFrom(disposable2);
									}
									finally
									{
										if ((disposable2 != null))
										{
											disposable2.Dispose();
										}
									}
								}
								// A null result keeps the constructor's rank_replace_reward.
								if ((tmp3 != null))
								{
									result.rank_replace_reward = tmp3;
								}
							}
							else
							{
								if ((memberName == "rank_replace_old_rank"))
								{
									System.Nullable<int> tmp4 = default(System.Nullable<int>);
									tmp4 = default(System.Nullable<int>);
									tmp4 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UMypageAnnounce.UMypageAnnounceObject), "Int32 rank_replace_old_rank");
									if (tmp4.HasValue)
									{
										result.rank_replace_old_rank = tmp4.Value;
									}
								}
								else
								{
									if ((memberName == "news_flag"))
									{
										System.Nullable<int> tmp5 = default(System.Nullable<int>);
										tmp5 = default(System.Nullable<int>);
										tmp5 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UMypageAnnounce.UMypageAnnounceObject), "Int32 news_flag");
										if (tmp5.HasValue)
										{
											result.news_flag = tmp5.Value;
										}
									}
									else
									{
										if ((memberName == "last_get_title_id"))
										{
											System.Nullable<int> tmp6 = default(System.Nullable<int>);
											tmp6 = default(System.Nullable<int>);
											tmp6 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UMypageAnnounce.UMypageAnnounceObject), "System.Nullable`1[System.Int32] last_get_title_id");
											if (tmp6.HasValue)
											{
												// The int? field gets the nullable directly, and
												// only when it has a value.
												result.last_get_title_id = tmp6;
											}
										}
										else
										{
											if ((memberName == "last_get_task_weekly_id"))
											{
												System.Nullable<int> tmp7 = default(System.Nullable<int>);
												tmp7 = default(System.Nullable<int>);
												tmp7 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UMypageAnnounce.UMypageAnnounceObject), "System.Nullable`1[System.Int32] last_get_task_weekly_id");
												if (tmp7.HasValue)
												{
													result.last_get_task_weekly_id = tmp7;
												}
											}
											else
											{
												if ((memberName == "last_get_task_rookie_id"))
												{
													System.Nullable<int> tmp8 = default(System.Nullable<int>);
													tmp8 = default(System.Nullable<int>);
													tmp8 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UMypageAnnounce.UMypageAnnounceObject), "System.Nullable`1[System.Int32] last_get_task_rookie_id");
													if (tmp8.HasValue)
													{
														result.last_get_task_rookie_id = tmp8;
													}
												}
												else
												{
													if ((memberName == "last_get_task_limited_id"))
													{
														System.Nullable<int> tmp9 = default(System.Nullable<int>);
														tmp9 = default(System.Nullable<int>);
														tmp9 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UMypageAnnounce.UMypageAnnounceObject), "System.Nullable`1[System.Int32] last_get_task_limited_id");
														if (tmp9.HasValue)
														{
															result.last_get_task_limited_id = tmp9;
														}
													}
													else
													{
														if ((memberName == "last_get_task_daily_id"))
														{
															System.Nullable<int> tmp10 = default(System.Nullable<int>);
															tmp10 = default(System.Nullable<int>);
															tmp10 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UMypageAnnounce.UMypageAnnounceObject), "System.Nullable`1[System.Int32] last_get_task_daily_id");
															if (tmp10.HasValue)
															{
																result.last_get_task_daily_id = tmp10;
															}
														}
														else
														{
															if ((memberName == "friend_flag"))
															{
																System.Nullable<int> tmp11 = default(System.Nullable<int>);
																tmp11 = default(System.Nullable<int>);
																tmp11 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UMypageAnnounce.UMypageAnnounceObject), "Int32 friend_flag");
																if (tmp11.HasValue)
																{
																	result.friend_flag = tmp11.Value;
																}
															}
															else
															{
																if ((memberName == "friend_accept_flag"))
																{
																	System.Nullable<int> tmp12 = default(System.Nullable<int>);
																	tmp12 = default(System.Nullable<int>);
																	tmp12 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UMypageAnnounce.UMypageAnnounceObject), "Int32 friend_accept_flag");
																	if (tmp12.HasValue)
																	{
																		result.friend_accept_flag = tmp12.Value;
																	}
																}
																else
																{
																	if ((memberName == "event_reward_receipt_flag"))
																	{
																		System.Nullable<int> tmp13 = default(System.Nullable<int>);
																		tmp13 = default(System.Nullable<int>);
																		tmp13 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UMypageAnnounce.UMypageAnnounceObject), "Int32 event_reward_receipt_flag");
																		if (tmp13.HasValue)
																		{
																			result.event_reward_receipt_flag = tmp13.Value;
																		}
																	}
																	else
																	{
																		if ((memberName == "event_finish_flag"))
																		{
																			System.Nullable<int> tmp14 = default(System.Nullable<int>);
																			tmp14 = default(System.Nullable<int>);
																			tmp14 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UMypageAnnounce.UMypageAnnounceObject), "Int32 event_finish_flag");
																			if (tmp14.HasValue)
																			{
																				result.event_finish_flag = tmp14.Value;
																			}
																		}
																		else
																		{
																			if ((memberName == "change_item"))
																			{
																				Comm.Core.Api.GenericObjects.User.UMypageAnnounce.ChangeItem.ChangeItemObject[] tmp15 = default(Comm.Core.Api.GenericObjects.User.UMypageAnnounce.ChangeItem.ChangeItemObject[]);
																				if ((!unpacker.Read()))
																				{
																					throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
																				}
																				if (((!unpacker.IsArrayHeader) 
																							&& (!unpacker.IsMapHeader)))
																				{
																					tmp15 = this._serializer2.UnpackFrom(unpacker);
																				}
																				else
																				{
																					global::MsgPack.Unpacker disposable3 = default(global::MsgPack.Unpacker);
																					disposable3 = unpacker.ReadSubtree();
																					try
																					{
																						tmp15 = this._serializer2.UnpackFrom(disposable3);
																					}
																					finally
																					{
																						if ((disposable3 != null))
																						{
																							disposable3.Dispose();
																						}
																					}
																				}
																				// A null result keeps the constructor's change_item.
																				if ((tmp15 != null))
																				{
																					result.change_item = tmp15;
																				}
																			}
																			else
																			{
																				if ((memberName == "box_count"))
																				{
																					System.Nullable<int> tmp16 = default(System.Nullable<int>);
																					tmp16 = default(System.Nullable<int>);
																					tmp16 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UMypageAnnounce.UMypageAnnounceObject), "Int32 box_count");
																					if (tmp16.HasValue)
																					{
																						result.box_count = tmp16.Value;
																					}
																				}
																				else
																				{
																					// An unknown key has its value skipped in full,
																					// nested content included, so the next pass of the
																					// loop starts on a key.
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
			// Returned even when the input had no items; in that case every field holds the
			// constructor's value.
			return result;
		}
		
		/// <summary>
		/// Returns whenTrue if condition is true, otherwise whenFalse; both arguments are evaluated
		/// before the call.
		/// </summary>
		private static T __Conditional<T>(bool condition, T whenTrue, T whenFalse)
		{
			if (condition)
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
