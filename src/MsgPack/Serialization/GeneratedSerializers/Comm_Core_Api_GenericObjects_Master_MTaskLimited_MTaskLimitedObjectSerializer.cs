#pragma warning disable 169
#pragma warning disable 1591
#pragma warning disable 1573

namespace MsgPack.Serialization.GeneratedSerializers {
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute( "MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0" )]
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	public class Comm_Core_Api_GenericObjects_Master_MTaskLimited_MTaskLimitedObjectSerializer: MessagePackSerializer<global::Comm.Core.Api.GenericObjects.Master.MTaskLimited.MTaskLimitedObject> {
		
		/// <summary>
		/// Writes the seven map keys; no member here is packed as a string.
		/// </summary>
		private MessagePackSerializer<string> _serializer0;
		/// <summary>
		/// Packs max_clear_count and task_explanation_id, the two nullable int members.
		/// </summary>
		private MessagePackSerializer<global::System.Nullable<int>> _serializer1;
		/// <summary>
		/// Packs the three plain int members: option_id, task_limited_id and task_type.
		/// </summary>
		private MessagePackSerializer<int> _serializer2;
		/// <summary>
		/// Used for the nested reward object in packing and in both unpacking forms.
		/// </summary>
		private MessagePackSerializer<global::Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject> _serializer3;
		/// <summary>
		/// Packs transition_link, the only nullable long member.
		/// </summary>
		private MessagePackSerializer<global::System.Nullable<long>> _serializer4;
		
		/// <summary>
		/// Each lookup passes a null PolymorphismSchema, so the context returns its default
		/// serializer for that type. Caching the serializers here keeps per-call work to the pack
		/// and unpack steps.
		/// </summary>
		public Comm_Core_Api_GenericObjects_Master_MTaskLimited_MTaskLimitedObjectSerializer( global::MsgPack.Serialization.SerializationContext context ) : base( context ) {
			global::MsgPack.Serialization.PolymorphismSchema schema0 = default(global::MsgPack.Serialization.PolymorphismSchema);
			schema0 = null;
			this._serializer0 = context.GetSerializer<string>( schema0 );
			global::MsgPack.Serialization.PolymorphismSchema schema1 = default(global::MsgPack.Serialization.PolymorphismSchema);
			schema1 = null;
			this._serializer1 = context.GetSerializer<global::System.Nullable<int>>( schema1 );
			global::MsgPack.Serialization.PolymorphismSchema schema2 = default(global::MsgPack.Serialization.PolymorphismSchema);
			schema2 = null;
			this._serializer2 = context.GetSerializer<int>( schema2 );
			global::MsgPack.Serialization.PolymorphismSchema schema3 = default(global::MsgPack.Serialization.PolymorphismSchema);
			schema3 = null;
			this._serializer3 = context.GetSerializer<global::Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject>( schema3 );
			global::MsgPack.Serialization.PolymorphismSchema schema4 = default(global::MsgPack.Serialization.PolymorphismSchema);
			schema4 = null;
			this._serializer4 = context.GetSerializer<global::System.Nullable<long>>( schema4 );
		}
		
		protected override void PackToCore( global::MsgPack.Packer packer, global::Comm.Core.Api.GenericObjects.Master.MTaskLimited.MTaskLimitedObject objectTree ) {
			// The count 7 must equal the number of key/value pairs written below. The array branch
			// of UnpackFromCore assumes this same alphabetical order, so reordering or adding
			// members must be mirrored there.
			packer.PackMapHeader( 7 );
			this._serializer0.PackTo( packer, "max_clear_count" );
			this._serializer1.PackTo( packer, objectTree.max_clear_count );
			this._serializer0.PackTo( packer, "option_id" );
			this._serializer2.PackTo( packer, objectTree.option_id );
			this._serializer0.PackTo( packer, "reward" );
			// The nested serializer writes reward's entire object as the value of this key.
			this._serializer3.PackTo( packer, objectTree.reward );
			this._serializer0.PackTo( packer, "task_explanation_id" );
			this._serializer1.PackTo( packer, objectTree.task_explanation_id );
			this._serializer0.PackTo( packer, "task_limited_id" );
			this._serializer2.PackTo( packer, objectTree.task_limited_id );
			this._serializer0.PackTo( packer, "task_type" );
			this._serializer2.PackTo( packer, objectTree.task_type );
			this._serializer0.PackTo( packer, "transition_link" );
			this._serializer4.PackTo( packer, objectTree.transition_link );
		}
		
		/// <summary>
		/// Starts from a newly constructed object and assigns only the values actually found, so
		/// absent members keep their constructor values. The current header decides between the
		/// positional array form and the keyed map form.
		/// </summary>
		protected override global::Comm.Core.Api.GenericObjects.Master.MTaskLimited.MTaskLimitedObject UnpackFromCore( global::MsgPack.Unpacker unpacker ) {
			global::Comm.Core.Api.GenericObjects.Master.MTaskLimited.MTaskLimitedObject result = default(global::Comm.Core.Api.GenericObjects.Master.MTaskLimited.MTaskLimitedObject);
			result = new global::Comm.Core.Api.GenericObjects.Master.MTaskLimited.MTaskLimitedObject();
			// Array form: 0 max_clear_count, 1 option_id, 2 reward, 3 task_explanation_id, 4
			// task_limited_id, 5 task_type, 6 transition_link. With a four-item array, unpacking0
			// reaches 4 before task_limited_id, so the last three members keep their constructor
			// values.
			if( unpacker.IsArrayHeader ) {
				int unpacking0 = 0;
				int itemsCount0 = global::MsgPack.Serialization.UnpackHelpers.GetItemsCount( unpacker );
				global::System.Nullable<int> nullable0 = default(global::System.Nullable<int>);
				if( unpacking0 < itemsCount0 ) {
					nullable0 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value( unpacker, typeof( global::Comm.Core.Api.GenericObjects.Master.MTaskLimited.MTaskLimitedObject ), "System.Nullable`1[System.Int32] max_clear_count");
				}
				// A nil item leaves max_clear_count as constructed rather than setting it to null.
				if( nullable0.HasValue ) {
					result.max_clear_count = nullable0;
				}
				// unpacking0 is incremented whether or not an item was read, so every member stays
				// tied to its own index.
				unpacking0++;
				global::System.Nullable<int> nullable1 = default(global::System.Nullable<int>);
				if( unpacking0 < itemsCount0 ) {
					nullable1 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value( unpacker, typeof( global::Comm.Core.Api.GenericObjects.Master.MTaskLimited.MTaskLimitedObject ), "Int32 option_id");
				}
				// option_id is a plain int, so the nullable read is unwrapped with .Value only
				// when a value exists; nil does not throw here.
				if( nullable1.HasValue ) {
					result.option_id = nullable1.Value;
				}
				unpacking0++;
				global::Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject item0 = default(global::Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject);
				if( unpacking0 < itemsCount0 ) {
					// Read advances onto the reward item. End of input here reports missing item
					// 2, which is reward's position in the array.
					if( !unpacker.Read() ) {
						throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem( 2 );
					}
					
					// A scalar token is given to the nested serializer directly. An array or map
					// is isolated with ReadSubtree so the nested read cannot run past reward's own
					// value, and disposing the sub-reader returns control to the outer unpacker.
					if( !unpacker.IsArrayHeader && !unpacker.IsMapHeader ) {
						item0 = this._serializer3.UnpackFrom( unpacker );
					} else {
						using( global::MsgPack.Unpacker subTreeUnpacker = unpacker.ReadSubtree() ) {
							item0 = this._serializer3.UnpackFrom( subTreeUnpacker );
						}
					}
				}
				// A null reward from the nested serializer is not assigned, so the constructor's
				// reward value survives.
				if( item0 != null ) {
					result.reward = item0;
				}
				unpacking0++;
				global::System.Nullable<int> nullable2 = default(global::System.Nullable<int>);
				if( unpacking0 < itemsCount0 ) {
					nullable2 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value( unpacker, typeof( global::Comm.Core.Api.GenericObjects.Master.MTaskLimited.MTaskLimitedObject ), "System.Nullable`1[System.Int32] task_explanation_id");
				}
				if( nullable2.HasValue ) {
					result.task_explanation_id = nullable2;
				}
				unpacking0++;
				global::System.Nullable<int> nullable3 = default(global::System.Nullable<int>);
				if( unpacking0 < itemsCount0 ) {
					nullable3 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value( unpacker, typeof( global::Comm.Core.Api.GenericObjects.Master.MTaskLimited.MTaskLimitedObject ), "Int32 task_limited_id");
				}
				if( nullable3.HasValue ) {
					result.task_limited_id = nullable3.Value;
				}
				unpacking0++;
				global::System.Nullable<int> nullable4 = default(global::System.Nullable<int>);
				if( unpacking0 < itemsCount0 ) {
					nullable4 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value( unpacker, typeof( global::Comm.Core.Api.GenericObjects.Master.MTaskLimited.MTaskLimitedObject ), "Int32 task_type");
				}
				if( nullable4.HasValue ) {
					result.task_type = nullable4.Value;
				}
				unpacking0++;
				global::System.Nullable<long> nullable5 = default(global::System.Nullable<long>);
				if( unpacking0 < itemsCount0 ) {
					nullable5 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt64Value( unpacker, typeof( global::Comm.Core.Api.GenericObjects.Master.MTaskLimited.MTaskLimitedObject ), "System.Nullable`1[System.Int64] transition_link");
				}
				if( nullable5.HasValue ) {
					result.transition_link = nullable5;
				}
				unpacking0++;
			} else {
				// Map form: the header count gives the number of pairs, and each pass reads one
				// key and then its value, so key order in the input does not matter.
				int itemsCount1 = global::MsgPack.Serialization.UnpackHelpers.GetItemsCount( unpacker );
				for( int i = 0; i < itemsCount1; i++ ) {
					string nullable6 = default(string);
					// A nil key throws NullIsProhibited; only string keys can be matched.
					string unpacked0 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue( unpacker, typeof( global::Comm.Core.Api.GenericObjects.Master.MTaskLimited.MTaskLimitedObject ), "MemberName" );
					if( unpacked0 != null ) {
						nullable6 = unpacked0;
					} else {
						throw global::MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited( "MemberName" );
					}
					// Branches test keys in reverse alphabetical order, and each key matches only
					// one branch. If a key repeats, the later non-nil value is the one kept.
					if( nullable6 == "transition_link" ) {
						global::System.Nullable<long> nullable7 = default(global::System.Nullable<long>);
						nullable7 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt64Value( unpacker, typeof( global::Comm.Core.Api.GenericObjects.Master.MTaskLimited.MTaskLimitedObject ), "System.Nullable`1[System.Int64] transition_link");
						if( nullable7.HasValue ) {
							result.transition_link = nullable7;
						}
					} else if( nullable6 == "task_type" ) {
						global::System.Nullable<int> nullable8 = default(global::System.Nullable<int>);
						nullable8 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value( unpacker, typeof( global::Comm.Core.Api.GenericObjects.Master.MTaskLimited.MTaskLimitedObject ), "Int32 task_type");
						if( nullable8.HasValue ) {
							result.task_type = nullable8.Value;
						}
					} else if( nullable6 == "task_limited_id" ) {
						global::System.Nullable<int> nullable9 = default(global::System.Nullable<int>);
						nullable9 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value( unpacker, typeof( global::Comm.Core.Api.GenericObjects.Master.MTaskLimited.MTaskLimitedObject ), "Int32 task_limited_id");
						if( nullable9.HasValue ) {
							result.task_limited_id = nullable9.Value;
						}
					} else if( nullable6 == "task_explanation_id" ) {
						global::System.Nullable<int> nullable10 = default(global::System.Nullable<int>);
						nullable10 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value( unpacker, typeof( global::Comm.Core.Api.GenericObjects.Master.MTaskLimited.MTaskLimitedObject ), "System.Nullable`1[System.Int32] task_explanation_id");
						if( nullable10.HasValue ) {
							result.task_explanation_id = nullable10;
						}
					} else if( nullable6 == "reward" ) {
						global::Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject item1 = default(global::Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject);
						// Here the missing-item index reported is the map entry number i, not
						// reward's array position 2.
						if( !unpacker.Read() ) {
							throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem( i );
						}
						
						// This uses the same scalar-versus-subtree split as the array form, so a
						// nested reward map is consumed exactly once.
						if( !unpacker.IsArrayHeader && !unpacker.IsMapHeader ) {
							item1 = this._serializer3.UnpackFrom( unpacker );
						} else {
							using( global::MsgPack.Unpacker subTreeUnpacker = unpacker.ReadSubtree() ) {
								item1 = this._serializer3.UnpackFrom( subTreeUnpacker );
							}
						}
						if( item1 != null ) {
							result.reward = item1;
						}
					} else if( nullable6 == "option_id" ) {
						global::System.Nullable<int> nullable11 = default(global::System.Nullable<int>);
						nullable11 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value( unpacker, typeof( global::Comm.Core.Api.GenericObjects.Master.MTaskLimited.MTaskLimitedObject ), "Int32 option_id");
						// As in the array form, option_id changes only when a value is present.
						if( nullable11.HasValue ) {
							result.option_id = nullable11.Value;
						}
					} else if( nullable6 == "max_clear_count" ) {
						global::System.Nullable<int> nullable12 = default(global::System.Nullable<int>);
						nullable12 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value( unpacker, typeof( global::Comm.Core.Api.GenericObjects.Master.MTaskLimited.MTaskLimitedObject ), "System.Nullable`1[System.Int32] max_clear_count");
						if( nullable12.HasValue ) {
							result.max_clear_count = nullable12;
						}
					} else {
						// Skipping the value of an unknown key keeps the reader on key boundaries.
						// For {"note": {"a": 1}, "option_id": 4}, the inner map is skipped and
						// option_id becomes 4.
						unpacker.Skip();
					}
				}
			}
			return result;
		}
		
		/// <summary>
		/// Returns whenTrue if condition is true and whenFalse otherwise; both values are computed
		/// by the caller first.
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
