#pragma warning disable 169
#pragma warning disable 1591
#pragma warning disable 1573

namespace MsgPack.Serialization.GeneratedSerializers {
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute( "MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0" )]
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	public class Comm_Core_Api_GenericObjects_Master_MTaskLimitedTerm_MTaskLimitedTermObjectSerializer: MessagePackSerializer<global::Comm.Core.Api.GenericObjects.Master.MTaskLimitedTerm.MTaskLimitedTermObject> {
		
		/// <summary>
		/// Writes every map key and also the ed_date value, the only string member.
		/// </summary>
		private MessagePackSerializer<string> _serializer0;
		/// <summary>
		/// Packs event_id, post_filename, pre_filename and task_serif_id, all of which are typed as
		/// nullable int here.
		/// </summary>
		private MessagePackSerializer<global::System.Nullable<int>> _serializer1;
		
		/// <summary>
		/// Each serializer is resolved once from the context with a null schema, meaning no
		/// polymorphic type information, and every pack call reuses it.
		/// </summary>
		public Comm_Core_Api_GenericObjects_Master_MTaskLimitedTerm_MTaskLimitedTermObjectSerializer( global::MsgPack.Serialization.SerializationContext context ) : base( context ) {
			global::MsgPack.Serialization.PolymorphismSchema schema0 = default(global::MsgPack.Serialization.PolymorphismSchema);
			schema0 = null;
			this._serializer0 = context.GetSerializer<string>( schema0 );
			global::MsgPack.Serialization.PolymorphismSchema schema1 = default(global::MsgPack.Serialization.PolymorphismSchema);
			schema1 = null;
			this._serializer1 = context.GetSerializer<global::System.Nullable<int>>( schema1 );
		}
		
		protected override void PackToCore( global::MsgPack.Packer packer, global::Comm.Core.Api.GenericObjects.Master.MTaskLimitedTerm.MTaskLimitedTermObject objectTree ) {
			// The count 5 must match the five pairs below, and array-form input is read in this
			// same key order, so a member change has to be made in both places.
			packer.PackMapHeader( 5 );
			this._serializer0.PackTo( packer, "ed_date" );
			this._serializer0.PackTo( packer, objectTree.ed_date );
			this._serializer0.PackTo( packer, "event_id" );
			this._serializer1.PackTo( packer, objectTree.event_id );
			this._serializer0.PackTo( packer, "post_filename" );
			this._serializer1.PackTo( packer, objectTree.post_filename );
			this._serializer0.PackTo( packer, "pre_filename" );
			this._serializer1.PackTo( packer, objectTree.pre_filename );
			this._serializer0.PackTo( packer, "task_serif_id" );
			this._serializer1.PackTo( packer, objectTree.task_serif_id );
		}

		protected override global::Comm.Core.Api.GenericObjects.Master.MTaskLimitedTerm.MTaskLimitedTermObject UnpackFromCore( global::MsgPack.Unpacker unpacker ) {
			global::Comm.Core.Api.GenericObjects.Master.MTaskLimitedTerm.MTaskLimitedTermObject result = default(global::Comm.Core.Api.GenericObjects.Master.MTaskLimitedTerm.MTaskLimitedTermObject);
			result = new global::Comm.Core.Api.GenericObjects.Master.MTaskLimitedTerm.MTaskLimitedTermObject();
			// Array positions are 0 ed_date, 1 event_id, 2 post_filename, 3 pre_filename, 4
			// task_serif_id. A three-item array sets only the first three and leaves pre_filename
			// and task_serif_id untouched.
			if( unpacker.IsArrayHeader ) {
				int unpacking0 = 0;
				int itemsCount0 = global::MsgPack.Serialization.UnpackHelpers.GetItemsCount( unpacker );
				string nullable0 = default(string);
				if( unpacking0 < itemsCount0 ) {
					nullable0 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue( unpacker, typeof( global::Comm.Core.Api.GenericObjects.Master.MTaskLimitedTerm.MTaskLimitedTermObject ), "System.String ed_date");
				}
				// ed_date is a reference type, so presence is a null test rather than HasValue.
				// Nil keeps the constructor's value.
				if( nullable0 != null ) {
					result.ed_date = nullable0;
				}
				// The index is incremented unconditionally so the next member stays in step with
				// its array position, even when this item was absent.
				unpacking0++;
				global::System.Nullable<int> nullable1 = default(global::System.Nullable<int>);
				if( unpacking0 < itemsCount0 ) {
					nullable1 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value( unpacker, typeof( global::Comm.Core.Api.GenericObjects.Master.MTaskLimitedTerm.MTaskLimitedTermObject ), "System.Nullable`1[System.Int32] event_id");
				}
				if( nullable1.HasValue ) {
					result.event_id = nullable1;
				}
				unpacking0++;
				global::System.Nullable<int> nullable2 = default(global::System.Nullable<int>);
				if( unpacking0 < itemsCount0 ) {
					nullable2 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value( unpacker, typeof( global::Comm.Core.Api.GenericObjects.Master.MTaskLimitedTerm.MTaskLimitedTermObject ), "System.Nullable`1[System.Int32] post_filename");
				}
				if( nullable2.HasValue ) {
					result.post_filename = nullable2;
				}
				unpacking0++;
				global::System.Nullable<int> nullable3 = default(global::System.Nullable<int>);
				if( unpacking0 < itemsCount0 ) {
					nullable3 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value( unpacker, typeof( global::Comm.Core.Api.GenericObjects.Master.MTaskLimitedTerm.MTaskLimitedTermObject ), "System.Nullable`1[System.Int32] pre_filename");
				}
				if( nullable3.HasValue ) {
					result.pre_filename = nullable3;
				}
				unpacking0++;
				global::System.Nullable<int> nullable4 = default(global::System.Nullable<int>);
				if( unpacking0 < itemsCount0 ) {
					nullable4 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value( unpacker, typeof( global::Comm.Core.Api.GenericObjects.Master.MTaskLimitedTerm.MTaskLimitedTermObject ), "System.Nullable`1[System.Int32] task_serif_id");
				}
				if( nullable4.HasValue ) {
					result.task_serif_id = nullable4;
				}
				unpacking0++;
			} else {
				// Map form: each of the header's entries supplies one key and one value. A key
				// that is not a non-null string throws NullIsProhibited.
				int itemsCount1 = global::MsgPack.Serialization.UnpackHelpers.GetItemsCount( unpacker );
				for( int i = 0; i < itemsCount1; i++ ) {
					string nullable5 = default(string);
					string unpacked0 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue( unpacker, typeof( global::Comm.Core.Api.GenericObjects.Master.MTaskLimitedTerm.MTaskLimitedTermObject ), "MemberName" );
					if( unpacked0 != null ) {
						nullable5 = unpacked0;
					} else {
						throw global::MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited( "MemberName" );
					}
					// Keys are compared in reverse alphabetical order. A repeated key overwrites
					// the earlier value unless the later value is nil.
					if( nullable5 == "task_serif_id" ) {
						global::System.Nullable<int> nullable6 = default(global::System.Nullable<int>);
						nullable6 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value( unpacker, typeof( global::Comm.Core.Api.GenericObjects.Master.MTaskLimitedTerm.MTaskLimitedTermObject ), "System.Nullable`1[System.Int32] task_serif_id");
						if( nullable6.HasValue ) {
							result.task_serif_id = nullable6;
						}
					} else if( nullable5 == "pre_filename" ) {
						global::System.Nullable<int> nullable7 = default(global::System.Nullable<int>);
						nullable7 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value( unpacker, typeof( global::Comm.Core.Api.GenericObjects.Master.MTaskLimitedTerm.MTaskLimitedTermObject ), "System.Nullable`1[System.Int32] pre_filename");
						if( nullable7.HasValue ) {
							result.pre_filename = nullable7;
						}
					} else if( nullable5 == "post_filename" ) {
						global::System.Nullable<int> nullable8 = default(global::System.Nullable<int>);
						nullable8 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value( unpacker, typeof( global::Comm.Core.Api.GenericObjects.Master.MTaskLimitedTerm.MTaskLimitedTermObject ), "System.Nullable`1[System.Int32] post_filename");
						if( nullable8.HasValue ) {
							result.post_filename = nullable8;
						}
					} else if( nullable5 == "event_id" ) {
						global::System.Nullable<int> nullable9 = default(global::System.Nullable<int>);
						nullable9 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value( unpacker, typeof( global::Comm.Core.Api.GenericObjects.Master.MTaskLimitedTerm.MTaskLimitedTermObject ), "System.Nullable`1[System.Int32] event_id");
						if( nullable9.HasValue ) {
							result.event_id = nullable9;
						}
					} else if( nullable5 == "ed_date" ) {
						// In this branch, ed_date is read with the same string helper as in the
						// array branch, so both forms treat nil the same way.
						string nullable10 = default(string);
						nullable10 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue( unpacker, typeof( global::Comm.Core.Api.GenericObjects.Master.MTaskLimitedTerm.MTaskLimitedTermObject ), "System.String ed_date");
						if( nullable10 != null ) {
							result.ed_date = nullable10;
						}
					} else {
						// The value of an unrecognised key is skipped whole, so the next iteration
						// again starts on a key and stays aligned.
						unpacker.Skip();
					}
				}
			}
			return result;
		}
		
		/// <summary>
		/// Picks whenTrue or whenFalse by condition. Both arguments are already evaluated before
		/// the choice is made.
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
