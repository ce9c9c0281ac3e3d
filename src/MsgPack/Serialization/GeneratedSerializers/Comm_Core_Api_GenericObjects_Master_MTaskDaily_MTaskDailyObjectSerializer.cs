#pragma warning disable 169
#pragma warning disable 1591
#pragma warning disable 1573

namespace MsgPack.Serialization.GeneratedSerializers {
	/// <summary>
	/// DebuggerNonUserCode makes the debugger step over these members by default. The base
	/// MessagePackSerializer&lt;T&gt; entry points delegate to the two Core overrides below, so
	/// each instance depends on the context it was built with.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute( "MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0" )]
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	public class Comm_Core_Api_GenericObjects_Master_MTaskDaily_MTaskDailyObjectSerializer: MessagePackSerializer<global::Comm.Core.Api.GenericObjects.Master.MTaskDaily.MTaskDailyObject> {
		
		/// <summary>
		/// Writes each of the six map keys; no member of this type is itself packed as a string.
		/// </summary>
		private MessagePackSerializer<string> _serializer0;
		/// <summary>
		/// Packs both max_clear_count and task_explanation_id. Unpacking reads those members
		/// through UnpackHelpers and does not use this field.
		/// </summary>
		private MessagePackSerializer<global::System.Nullable<int>> _serializer1;
		/// <summary>
		/// Handles the nested reward object in both directions: pack, array-form read and map-form
		/// read.
		/// </summary>
		private MessagePackSerializer<global::Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject> _serializer2;
		/// <summary>
		/// Packs the two plain int members, task_daily_id and task_type.
		/// </summary>
		private MessagePackSerializer<int> _serializer3;
		private MessagePackSerializer<global::System.Nullable<long>> _serializer4;
		
		/// <summary>
		/// A null PolymorphismSchema asks the context for each type's default serializer, with no
		/// polymorphic type information. Resolving the serializers once here means packing and
		/// unpacking never look one up per call.
		/// </summary>
		public Comm_Core_Api_GenericObjects_Master_MTaskDaily_MTaskDailyObjectSerializer( global::MsgPack.Serialization.SerializationContext context ) : base( context ) {
			global::MsgPack.Serialization.PolymorphismSchema schema0 = default(global::MsgPack.Serialization.PolymorphismSchema);
			schema0 = null;
			this._serializer0 = context.GetSerializer<string>( schema0 );
			global::MsgPack.Serialization.PolymorphismSchema schema1 = default(global::MsgPack.Serialization.PolymorphismSchema);
			schema1 = null;
			this._serializer1 = context.GetSerializer<global::System.Nullable<int>>( schema1 );
			global::MsgPack.Serialization.PolymorphismSchema schema2 = default(global::MsgPack.Serialization.PolymorphismSchema);
			schema2 = null;
			this._serializer2 = context.GetSerializer<global::Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject>( schema2 );
			global::MsgPack.Serialization.PolymorphismSchema schema3 = default(global::MsgPack.Serialization.PolymorphismSchema);
			schema3 = null;
			this._serializer3 = context.GetSerializer<int>( schema3 );
			global::MsgPack.Serialization.PolymorphismSchema schema4 = default(global::MsgPack.Serialization.PolymorphismSchema);
			schema4 = null;
			this._serializer4 = context.GetSerializer<global::System.Nullable<long>>( schema4 );
		}
		
		/// <summary>
		/// The header count 6 must equal the number of key/value pairs written below; a member
		/// added or removed without changing it makes readers misparse the map. The key order here
		/// is also the positional order the array branch of UnpackFromCore expects, so the two must
		/// change together.
		/// </summary>
		protected override void PackToCore( global::MsgPack.Packer packer, global::Comm.Core.Api.GenericObjects.Master.MTaskDaily.MTaskDailyObject objectTree ) {
			packer.PackMapHeader( 6 );
			this._serializer0.PackTo( packer, "max_clear_count" );
			this._serializer1.PackTo( packer, objectTree.max_clear_count );
			this._serializer0.PackTo( packer, "reward" );
			// The nested serializer writes reward's whole object tree as the value of this key.
			this._serializer2.PackTo( packer, objectTree.reward );
			this._serializer0.PackTo( packer, "task_daily_id" );
			this._serializer3.PackTo( packer, objectTree.task_daily_id );
			this._serializer0.PackTo( packer, "task_explanation_id" );
			this._serializer1.PackTo( packer, objectTree.task_explanation_id );
			this._serializer0.PackTo( packer, "task_type" );
			this._serializer3.PackTo( packer, objectTree.task_type );
			this._serializer0.PackTo( packer, "transition_link" );
			this._serializer4.PackTo( packer, objectTree.transition_link );
		}
		
		/// <summary>
		/// Builds a fresh object first and then overlays only the values found in the stream, so
		/// any member absent from the input keeps its constructor value. Whether the current header
		/// is an array or a map decides between positional and keyed reading.
		/// </summary>
		protected override global::Comm.Core.Api.GenericObjects.Master.MTaskDaily.MTaskDailyObject UnpackFromCore( global::MsgPack.Unpacker unpacker ) {
			global::Comm.Core.Api.GenericObjects.Master.MTaskDaily.MTaskDailyObject result = default(global::Comm.Core.Api.GenericObjects.Master.MTaskDaily.MTaskDailyObject);
			result = new global::Comm.Core.Api.GenericObjects.Master.MTaskDaily.MTaskDailyObject();
			// Array form: item 0 is max_clear_count, 1 reward, 2 task_daily_id, 3
			// task_explanation_id, 4 task_type, 5 transition_link. unpacking0 is compared to the
			// header count before each read, so a two-item array fills max_clear_count and reward
			// and leaves the other four untouched.
			if( unpacker.IsArrayHeader ) {
				int unpacking0 = 0;
				int itemsCount0 = global::MsgPack.Serialization.UnpackHelpers.GetItemsCount( unpacker );
				global::System.Nullable<int> nullable0 = default(global::System.Nullable<int>);
				if( unpacking0 < itemsCount0 ) {
					nullable0 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value( unpacker, typeof( global::Comm.Core.Api.GenericObjects.Master.MTaskDaily.MTaskDailyObject ), "System.Nullable`1[System.Int32] max_clear_count");
				}
				// The value is assigned only when it is non-nil, so nil in the stream never
				// replaces the constructor value with null.
				if( nullable0.HasValue ) {
					result.max_clear_count = nullable0;
				}
				// The position advances even when nothing was read, which keeps every later member
				// matched to its array index.
				unpacking0++;
				global::Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject item0 = default(global::Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject);
				if( unpacking0 < itemsCount0 ) {
					// Read moves onto the reward item itself. Running out of input here reports
					// missing item 1, which is reward's array index.
					if( !unpacker.Read() ) {
						throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem( 1 );
					}
					
					// A scalar token such as nil goes straight to the nested serializer. An array
					// or map is wrapped in ReadSubtree so the nested serializer consumes exactly
					// that subtree, and the using block disposes the sub-reader so the outer
					// unpacker sits just past the reward value.
					if( !unpacker.IsArrayHeader && !unpacker.IsMapHeader ) {
						item0 = this._serializer2.UnpackFrom( unpacker );
					} else {
						using( global::MsgPack.Unpacker subTreeUnpacker = unpacker.ReadSubtree() ) {
							item0 = this._serializer2.UnpackFrom( subTreeUnpacker );
						}
					}
				}
				if( item0 != null ) {
					result.reward = item0;
				}
				unpacking0++;
				global::System.Nullable<int> nullable1 = default(global::System.Nullable<int>);
				if( unpacking0 < itemsCount0 ) {
					nullable1 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value( unpacker, typeof( global::Comm.Core.Api.GenericObjects.Master.MTaskDaily.MTaskDailyObject ), "Int32 task_daily_id");
				}
				// task_daily_id is a plain int, so it is read as nullable and .Value is taken only
				// when a value is present; nil leaves the field unchanged instead of failing.
				if( nullable1.HasValue ) {
					result.task_daily_id = nullable1.Value;
				}
				unpacking0++;
				global::System.Nullable<int> nullable2 = default(global::System.Nullable<int>);
				if( unpacking0 < itemsCount0 ) {
					nullable2 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value( unpacker, typeof( global::Comm.Core.Api.GenericObjects.Master.MTaskDaily.MTaskDailyObject ), "System.Nullable`1[System.Int32] task_explanation_id");
				}
				if( nullable2.HasValue ) {
					result.task_explanation_id = nullable2;
				}
				unpacking0++;
				global::System.Nullable<int> nullable3 = default(global::System.Nullable<int>);
				if( unpacking0 < itemsCount0 ) {
					nullable3 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value( unpacker, typeof( global::Comm.Core.Api.GenericObjects.Master.MTaskDaily.MTaskDailyObject ), "Int32 task_type");
				}
				if( nullable3.HasValue ) {
					result.task_type = nullable3.Value;
				}
				unpacking0++;
				global::System.Nullable<long> nullable4 = default(global::System.Nullable<long>);
				if( unpacking0 < itemsCount0 ) {
					nullable4 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt64Value( unpacker, typeof( global::Comm.Core.Api.GenericObjects.Master.MTaskDaily.MTaskDailyObject ), "System.Nullable`1[System.Int64] transition_link");
				}
				if( nullable4.HasValue ) {
					result.transition_link = nullable4;
				}
				unpacking0++;
			} else {
				// Map form: the header count is the number of key/value pairs. Each iteration
				// reads one key and then exactly one value, so keys may arrive in any order. If a
				// key repeats, the later non-nil value wins.
				int itemsCount1 = global::MsgPack.Serialization.UnpackHelpers.GetItemsCount( unpacker );
				for( int i = 0; i < itemsCount1; i++ ) {
					string nullable5 = default(string);
					// Keys must be strings. A nil key throws NullIsProhibited instead of being
					// skipped.
					string unpacked0 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue( unpacker, typeof( global::Comm.Core.Api.GenericObjects.Master.MTaskDaily.MTaskDailyObject ), "MemberName" );
					if( unpacked0 != null ) {
						nullable5 = unpacked0;
					} else {
						throw global::MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited( "MemberName" );
					}
					// Keys are tested in reverse alphabetical order. This order does not change
					// the result, because each key can match only one branch.
					if( nullable5 == "transition_link" ) {
						global::System.Nullable<long> nullable6 = default(global::System.Nullable<long>);
						nullable6 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt64Value( unpacker, typeof( global::Comm.Core.Api.GenericObjects.Master.MTaskDaily.MTaskDailyObject ), "System.Nullable`1[System.Int64] transition_link");
						if( nullable6.HasValue ) {
							result.transition_link = nullable6;
						}
					} else if( nullable5 == "task_type" ) {
						global::System.Nullable<int> nullable7 = default(global::System.Nullable<int>);
						nullable7 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value( unpacker, typeof( global::Comm.Core.Api.GenericObjects.Master.MTaskDaily.MTaskDailyObject ), "Int32 task_type");
						if( nullable7.HasValue ) {
							result.task_type = nullable7.Value;
						}
					} else if( nullable5 == "task_explanation_id" ) {
						global::System.Nullable<int> nullable8 = default(global::System.Nullable<int>);
						nullable8 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value( unpacker, typeof( global::Comm.Core.Api.GenericObjects.Master.MTaskDaily.MTaskDailyObject ), "System.Nullable`1[System.Int32] task_explanation_id");
						if( nullable8.HasValue ) {
							result.task_explanation_id = nullable8;
						}
					} else if( nullable5 == "task_daily_id" ) {
						global::System.Nullable<int> nullable9 = default(global::System.Nullable<int>);
						nullable9 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value( unpacker, typeof( global::Comm.Core.Api.GenericObjects.Master.MTaskDaily.MTaskDailyObject ), "Int32 task_daily_id");
						if( nullable9.HasValue ) {
							result.task_daily_id = nullable9.Value;
						}
					} else if( nullable5 == "reward" ) {
						global::Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject item1 = default(global::Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject);
						// In the map form, the missing-item index is the entry number i, not a
						// fixed member position.
						if( !unpacker.Read() ) {
							throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem( i );
						}
						
						if( !unpacker.IsArrayHeader && !unpacker.IsMapHeader ) {
							item1 = this._serializer2.UnpackFrom( unpacker );
						} else {
							using( global::MsgPack.Unpacker subTreeUnpacker = unpacker.ReadSubtree() ) {
								item1 = this._serializer2.UnpackFrom( subTreeUnpacker );
							}
						}
						if( item1 != null ) {
							result.reward = item1;
						}
					} else if( nullable5 == "max_clear_count" ) {
						global::System.Nullable<int> nullable10 = default(global::System.Nullable<int>);
						nullable10 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value( unpacker, typeof( global::Comm.Core.Api.GenericObjects.Master.MTaskDaily.MTaskDailyObject ), "System.Nullable`1[System.Int32] max_clear_count");
						if( nullable10.HasValue ) {
							result.max_clear_count = nullable10;
						}
					} else {
						// The value of an unknown key is skipped whole so the next iteration
						// starts on a key. For {"extra": [1,2], "task_type": 3}, the array is
						// skipped and task_type becomes 3.
						unpacker.Skip();
					}
				}
			}
			return result;
		}
		
		/// <summary>
		/// Returns whenTrue when condition holds, otherwise whenFalse. Unlike the ?: operator, both
		/// arguments are evaluated before the call.
		/// </summary>
		private static T __Conditional<T>( bool condition, T whenTrue, T whenFalse ) {
			if( condition ) {
				return whenTrue;
			}
			
			return whenFalse;
		}
	}
}
#pragma warning restore 169
#pragma warning restore 1591
#pragma warning restore 1573
