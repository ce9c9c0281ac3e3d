/*
 * Converts three response types to and from MessagePack: a skill-experience object holding two
 * int-to-int maps and a bonus object, a special-training object holding a flat map and a map of
 * maps, and an object that groups card, revision, master, performance, story and user parts. Each
 * serializer fetches the serializers for its member types from the shared SerializationContext
 * once, in its constructor, and reuses them for both packing and unpacking. Packing always writes
 * a map keyed by member name, in alphabetical key order. Unpacking accepts either that map,
 * matched by key in any order with unknown keys skipped, or an array read by position in that same
 * alphabetical order. Members missing from the input, or decoded as null, keep whatever the
 * parameterless constructor gave them.
 */
namespace MsgPack.Serialization.GeneratedSerializers
{
	/// <summary>
	/// Packs the skill-experience object as a three-entry map. Reads it back from either a map or a
	/// positional array, using three member serializers that are resolved once and shared by both
	/// directions.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	public class Comm_Core_Api_Info_Low_Response_Card_Selftraining_SkillExp_SkillExpObjectSerializer : MessagePackSerializer<global::Comm.Core.Api.Info.Low.Response.Card.Selftraining.SkillExp.SkillExpObject>
	{
		/// <summary>
		/// Writes every map key. Only the pack side uses it, because unpacking reads keys through
		/// UnpackHelpers.UnpackStringValue.
		/// </summary>
		private MessagePackSerializer<global::System.String> _serializer0;
		/// <summary>
		/// Both exclusive and rarity_coefficient are Dictionary&lt;int, int&gt;, so this one
		/// instance serves both keys.
		/// </summary>
		private MessagePackSerializer<global::System.Collections.Generic.Dictionary<global::System.Int32, global::System.Int32>> _serializer1;
		/// <summary>
		/// Decodes and encodes result_bonus, the only object-typed member of this class.
		/// </summary>
		private MessagePackSerializer<global::Comm.Core.Api.Info.Low.Response.Card.Selftraining.SkillExp.ResultBonus.ResultBonusObject> _serializer2;
		/// <summary>
		/// Looks up each member serializer once here, so PackToCore and UnpackFromCore never go
		/// back to the context during a call.
		/// </summary>
		public Comm_Core_Api_Info_Low_Response_Card_Selftraining_SkillExp_SkillExpObjectSerializer( global::MsgPack.Serialization.SerializationContext context ) : base( context )
		{
			// The schema is set to null, so each lookup asks the context for the serializer with
			// no polymorphism schema applied.
			global::MsgPack.Serialization.PolymorphismSchema schema0 = default( global::MsgPack.Serialization.PolymorphismSchema );
			schema0 = null;
			this._serializer0 = context.GetSerializer<string>( schema0 );
			global::MsgPack.Serialization.PolymorphismSchema schema1 = default( global::MsgPack.Serialization.PolymorphismSchema );
			schema1 = null;
			this._serializer1 = context.GetSerializer<global::System.Collections.Generic.Dictionary<int, int>>( schema1 );
			global::MsgPack.Serialization.PolymorphismSchema schema2 = default( global::MsgPack.Serialization.PolymorphismSchema );
			schema2 = null;
			this._serializer2 = context.GetSerializer<global::Comm.Core.Api.Info.Low.Response.Card.Selftraining.SkillExp.ResultBonus.ResultBonusObject>( schema2 );
		}
		
		protected override void PackToCore( global::MsgPack.Packer packer, global::Comm.Core.Api.Info.Low.Response.Card.Selftraining.SkillExp.SkillExpObject objectTree )
		{
			// The header count of 3 must equal the number of key/value pairs written below. A
			// mismatch would make any reader misframe the entries that follow.
			packer.PackMapHeader( 3 );
			// Keys go out in alphabetical order, which is also the position order the array branch
			// of UnpackFromCore expects.
			this._serializer0.PackTo( packer, "exclusive" );
			this._serializer1.PackTo( packer, objectTree.exclusive );
			this._serializer0.PackTo( packer, "rarity_coefficient" );
			this._serializer1.PackTo( packer, objectTree.rarity_coefficient );
			this._serializer0.PackTo( packer, "result_bonus" );
			this._serializer2.PackTo( packer, objectTree.result_bonus );
		}
		
		protected override global::Comm.Core.Api.Info.Low.Response.Card.Selftraining.SkillExp.SkillExpObject UnpackFromCore( global::MsgPack.Unpacker unpacker )
		{
			global::Comm.Core.Api.Info.Low.Response.Card.Selftraining.SkillExp.SkillExpObject result = default( global::Comm.Core.Api.Info.Low.Response.Card.Selftraining.SkillExp.SkillExpObject );
			// The instance is created before anything is read, so members absent from the input
			// keep the values the parameterless constructor assigns.
			result = new global::Comm.Core.Api.Info.Low.Response.Card.Selftraining.SkillExp.SkillExpObject();
			// The unpacker is positioned on this object's header. An array header means members
			// arrive by position, and anything else is handled as a map keyed by name.
			if ( unpacker.IsArrayHeader )
			{
				int itemsCount = default( int );
				int index = default( int );
				index = 0;
				// itemsCount is the element count from the header, and each member is read only
				// while index is below it. Example: a one-element array sets only exclusive, while
				// rarity_coefficient and result_bonus keep their constructed values.
				itemsCount = global::MsgPack.Serialization.UnpackHelpers.GetItemsCount( unpacker );
				global::System.Collections.Generic.Dictionary<int, int> nullable0 = default( global::System.Collections.Generic.Dictionary<int, int> );
				if ( index < itemsCount )
				{
					// Read moves to the next element. A false return means the data ended before
					// the count the header promised, which is reported as missing item 0.
					if ( !unpacker.Read() )
					{
						throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(( int )( 0 ) );
					}
					// A scalar or nil is decoded straight from the outer unpacker. An array or map
					// is handed over as a subtree, so the nested serializer reads exactly that one
					// value.
					if ( !unpacker.IsArrayHeader && !unpacker.IsMapHeader )
					{
						nullable0 = this._serializer1.UnpackFrom( unpacker );
					}
					else
					{
						global::MsgPack.Unpacker disposable0 = default( global::MsgPack.Unpacker );
						// The subtree reader is disposed in the finally block, so it is released
						// even when the nested serializer throws partway through.
						disposable0 = unpacker.ReadSubtree();
						try
						{
							nullable0 = this._serializer1.UnpackFrom( disposable0 );
						}
						finally
						{
							if ( disposable0 != default( object ) )
							{
								disposable0.Dispose();
							}
						}
					}
				}
				// A null result is not assigned, so a nil in the input leaves the constructed
				// value in place rather than clearing it.
				if ( !( nullable0 == default( object ) ) )
				{
					result.exclusive = nullable0;
				}
				// index advances whether or not the element was present, which keeps each member
				// tied to its fixed position.
				index += 1;
				global::System.Collections.Generic.Dictionary<int, int> nullable1 = default( global::System.Collections.Generic.Dictionary<int, int> );
				// Position 1 is rarity_coefficient, matching its place in the packed key order,
				// and it reuses the same dictionary serializer as position 0.
				if ( index < itemsCount )
				{
					if ( !unpacker.Read() )
					{
						throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(( int )( 1 ) );
					}
					if ( !unpacker.IsArrayHeader && !unpacker.IsMapHeader )
					{
						nullable1 = this._serializer1.UnpackFrom( unpacker );
					}
					else
					{
						global::MsgPack.Unpacker disposable1 = default( global::MsgPack.Unpacker );
						disposable1 = unpacker.ReadSubtree();
						try
						{
							nullable1 = this._serializer1.UnpackFrom( disposable1 );
						}
						finally
						{
							if ( disposable1 != default( object ) )
							{
								disposable1.Dispose();
							}
						}
					}
				}
				if ( !( nullable1 == default( object ) ) )
				{
					result.rarity_coefficient = nullable1;
				}
				index += 1;
				global::Comm.Core.Api.Info.Low.Response.Card.Selftraining.SkillExp.ResultBonus.ResultBonusObject nullable2 = default( global::Comm.Core.Api.Info.Low.Response.Card.Selftraining.SkillExp.ResultBonus.ResultBonusObject );
				// Position 2 is result_bonus, decoded with the object serializer rather than the
				// dictionary one.
				if ( index < itemsCount )
				{
					if ( !unpacker.Read() )
					{
						// The missing-item number in the array branch is the member's fixed
						// position, here 2.
						throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(( int )( 2 ) );
					}
					if ( !unpacker.IsArrayHeader && !unpacker.IsMapHeader )
					{
						nullable2 = this._serializer2.UnpackFrom( unpacker );
					}
					else
					{
						global::MsgPack.Unpacker disposable2 = default( global::MsgPack.Unpacker );
						disposable2 = unpacker.ReadSubtree();
						try
						{
							nullable2 = this._serializer2.UnpackFrom( disposable2 );
						}
						finally
						{
							if ( disposable2 != default( object ) )
							{
								disposable2.Dispose();
							}
						}
					}
				}
				if ( nullable2 != default( object ) )
				{
					result.result_bonus = nullable2;
				}
				index += 1;
			}
			else
			{
				int itemsCount2 = default( int );
				// In the map branch the count is the number of key/value pairs. Keys may arrive in
				// any order, and a zero count leaves every member as constructed.
				itemsCount2 = global::MsgPack.Serialization.UnpackHelpers.GetItemsCount( unpacker );
				for ( int i = 0; i < itemsCount2; i++ )
				{
					string nullable3 = default( string );
					string memberName = default( string );
					// Each key is read as a string. A nil key throws NewNullIsProhibited rather
					// than being skipped.
					memberName = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue( unpacker, typeof( global::Comm.Core.Api.Info.Low.Response.Card.Selftraining.SkillExp.SkillExpObject ), "MemberName" );
					if ( memberName != default( object ) )
					{
						nullable3 = memberName;
					}
					else
					{
						throw global::MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited( "MemberName" );
					}
					// Keys are matched by exact, case-sensitive comparison. If a key appears
					// twice, its value is decoded again and the later value overwrites the earlier
					// one.
					if ( nullable3 == "result_bonus" )
					{
						global::Comm.Core.Api.Info.Low.Response.Card.Selftraining.SkillExp.ResultBonus.ResultBonusObject nullable4 = default( global::Comm.Core.Api.Info.Low.Response.Card.Selftraining.SkillExp.ResultBonus.ResultBonusObject );
						// Unlike the array branch, the missing-item error here reports the pair
						// index i rather than a fixed member position.
						if ( !unpacker.Read() )
						{
							throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem( i );
						}
						if ( !unpacker.IsArrayHeader && !unpacker.IsMapHeader )
						{
							nullable4 = this._serializer2.UnpackFrom( unpacker );
						}
						else
						{
							global::MsgPack.Unpacker disposable3 = default( global::MsgPack.Unpacker );
							disposable3 = unpacker.ReadSubtree();
							try
							{
								nullable4 = this._serializer2.UnpackFrom( disposable3 );
							}
							finally
							{
								if ( disposable3 != default( object ) )
								{
									disposable3.Dispose();
								}
							}
						}
						// Same null guard as the array branch: a nil value under this key does not
						// replace the constructed result_bonus.
						if ( nullable4 != default( object ) )
						{
							result.result_bonus = nullable4;
						}
					}
					else if ( nullable3 == "rarity_coefficient" )
					{
						// rarity_coefficient and exclusive share _serializer1, so the two branches
						// below differ only in which field receives the decoded map.
						global::System.Collections.Generic.Dictionary<int, int> nullable5 = default( global::System.Collections.Generic.Dictionary<int, int> );
						if ( !unpacker.Read() )
						{
							throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem( i );
						}
						if ( !unpacker.IsArrayHeader && !unpacker.IsMapHeader )
						{
							nullable5 = this._serializer1.UnpackFrom( unpacker );
						}
						else
						{
							global::MsgPack.Unpacker disposable4 = default( global::MsgPack.Unpacker );
							disposable4 = unpacker.ReadSubtree();
							try
							{
								nullable5 = this._serializer1.UnpackFrom( disposable4 );
							}
							finally
							{
								if ( disposable4 != default( object ) )
								{
									disposable4.Dispose();
								}
							}
						}
						if ( !( nullable5 == default( object ) ) )
						{
							result.rarity_coefficient = nullable5;
						}
					}
					else if ( nullable3 == "exclusive" )
					{
						global::System.Collections.Generic.Dictionary<int, int> nullable6 = default( global::System.Collections.Generic.Dictionary<int, int> );
						if ( !unpacker.Read() )
						{
							throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem( i );
						}
						if ( !unpacker.IsArrayHeader && !unpacker.IsMapHeader )
						{
							nullable6 = this._serializer1.UnpackFrom( unpacker );
						}
						else
						{
							global::MsgPack.Unpacker disposable5 = default( global::MsgPack.Unpacker );
							disposable5 = unpacker.ReadSubtree();
							try
							{
								nullable6 = this._serializer1.UnpackFrom( disposable5 );
							}
							finally
							{
								if ( disposable5 != default( object ) )
								{
									disposable5.Dispose();
								}
							}
						}
						if ( !( nullable6 == default( object ) ) )
						{
							result.exclusive = nullable6;
						}
					}
					else
					{
						// The value of an unrecognised key is skipped whole, nested arrays and
						// maps included, so the next iteration starts on the next key.
						unpacker.Skip();
					}
				}
			}
			// The instance is returned even if no key matched. An empty map yields a freshly
			// constructed object.
			return result;
		}
		
		/// <summary>
		/// Returns whenTrue when condition holds and whenFalse otherwise. Because this is an
		/// ordinary method, both arguments are evaluated before the call, unlike with the ?:
		/// operator.
		/// </summary>
		private static T __Conditional<T>( bool condition, T whenTrue, T whenFalse )
		{
			if ( condition )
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
	/// Packs the special-training object as a two-entry map of add_parameter and consume_coin.
	/// Reads it back from either that map or an array of up to two elements.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	public class Comm_Core_Api_Info_Low_Response_Card_Specialtraining_SpecialtrainingObjectSerializer : MessagePackSerializer<global::Comm.Core.Api.Info.Low.Response.Card.Specialtraining.SpecialtrainingObject>
	{
		private MessagePackSerializer<global::System.String> _serializer0;
		/// <summary>
		/// Handles add_parameter, a flat int-to-int map.
		/// </summary>
		private MessagePackSerializer<global::System.Collections.Generic.Dictionary<global::System.Int32, global::System.Int32>> _serializer1;
		/// <summary>
		/// Handles consume_coin, a map whose values are themselves int-to-int maps. The inner maps
		/// are decoded inside this serializer, so the code here deals with one value.
		/// </summary>
		private MessagePackSerializer<global::System.Collections.Generic.Dictionary<global::System.Int32, global::System.Collections.Generic.Dictionary<global::System.Int32, global::System.Int32>>> _serializer2;
		/// <summary>
		/// Resolves the key, flat-map and nested-map serializers once, for use by both pack and
		/// unpack.
		/// </summary>
		public Comm_Core_Api_Info_Low_Response_Card_Specialtraining_SpecialtrainingObjectSerializer( global::MsgPack.Serialization.SerializationContext context ) : base( context )
		{
			global::MsgPack.Serialization.PolymorphismSchema schema0 = default( global::MsgPack.Serialization.PolymorphismSchema );
			schema0 = null;
			this._serializer0 = context.GetSerializer<string>( schema0 );
			global::MsgPack.Serialization.PolymorphismSchema schema1 = default( global::MsgPack.Serialization.PolymorphismSchema );
			schema1 = null;
			this._serializer1 = context.GetSerializer<global::System.Collections.Generic.Dictionary<int, int>>( schema1 );
			global::MsgPack.Serialization.PolymorphismSchema schema2 = default( global::MsgPack.Serialization.PolymorphismSchema );
			schema2 = null;
			this._serializer2 = context.GetSerializer<global::System.Collections.Generic.Dictionary<int, global::System.Collections.Generic.Dictionary<int, int>>>( schema2 );
		}
		
		protected override void PackToCore( global::MsgPack.Packer packer, global::Comm.Core.Api.Info.Low.Response.Card.Specialtraining.SpecialtrainingObject objectTree )
		{
			// The header count of 2 matches the two pairs below. add_parameter is written before
			// consume_coin, and that order also fixes the array positions.
			packer.PackMapHeader( 2 );
			this._serializer0.PackTo( packer, "add_parameter" );
			this._serializer1.PackTo( packer, objectTree.add_parameter );
			this._serializer0.PackTo( packer, "consume_coin" );
			this._serializer2.PackTo( packer, objectTree.consume_coin );
		}
		
		protected override global::Comm.Core.Api.Info.Low.Response.Card.Specialtraining.SpecialtrainingObject UnpackFromCore( global::MsgPack.Unpacker unpacker )
		{
			global::Comm.Core.Api.Info.Low.Response.Card.Specialtraining.SpecialtrainingObject result = default( global::Comm.Core.Api.Info.Low.Response.Card.Specialtraining.SpecialtrainingObject );
			result = new global::Comm.Core.Api.Info.Low.Response.Card.Specialtraining.SpecialtrainingObject();
			if ( unpacker.IsArrayHeader )
			{
				int itemsCount = default( int );
				int index = default( int );
				index = 0;
				// Example: a two-element array fills add_parameter from index 0 and consume_coin
				// from index 1. A zero-element array skips both blocks and leaves both members as
				// constructed.
				itemsCount = global::MsgPack.Serialization.UnpackHelpers.GetItemsCount( unpacker );
				global::System.Collections.Generic.Dictionary<int, int> nullable0 = default( global::System.Collections.Generic.Dictionary<int, int> );
				if ( index < itemsCount )
				{
					if ( !unpacker.Read() )
					{
						throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(( int )( 0 ) );
					}
					// Scalars and nil are read in place, while an array or map is isolated as a
					// subtree before the dictionary serializer consumes it.
					if ( !unpacker.IsArrayHeader && !unpacker.IsMapHeader )
					{
						nullable0 = this._serializer1.UnpackFrom( unpacker );
					}
					else
					{
						global::MsgPack.Unpacker disposable0 = default( global::MsgPack.Unpacker );
						disposable0 = unpacker.ReadSubtree();
						try
						{
							nullable0 = this._serializer1.UnpackFrom( disposable0 );
						}
						finally
						{
							if ( disposable0 != default( object ) )
							{
								disposable0.Dispose();
							}
						}
					}
				}
				// A null decode leaves add_parameter as constructed instead of overwriting it.
				if ( !( nullable0 == default( object ) ) )
				{
					result.add_parameter = nullable0;
				}
				// The increment happens whether or not position 0 existed, so consume_coin is
				// always looked for at position 1.
				index += 1;
				global::System.Collections.Generic.Dictionary<int, global::System.Collections.Generic.Dictionary<int, int>> nullable1 = default( global::System.Collections.Generic.Dictionary<int, global::System.Collections.Generic.Dictionary<int, int>> );
				if ( index < itemsCount )
				{
					if ( !unpacker.Read() )
					{
						// Reports position 1 when the data ends before the consume_coin element.
						throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(( int )( 1 ) );
					}
					if ( !unpacker.IsArrayHeader && !unpacker.IsMapHeader )
					{
						nullable1 = this._serializer2.UnpackFrom( unpacker );
					}
					else
					{
						global::MsgPack.Unpacker disposable1 = default( global::MsgPack.Unpacker );
						disposable1 = unpacker.ReadSubtree();
						try
						{
							nullable1 = this._serializer2.UnpackFrom( disposable1 );
						}
						finally
						{
							if ( disposable1 != default( object ) )
							{
								disposable1.Dispose();
							}
						}
					}
				}
				// Applies the same null guard to consume_coin.
				if ( !( nullable1 == default( object ) ) )
				{
					result.consume_coin = nullable1;
				}
				index += 1;
			}
			else
			{
				int itemsCount2 = default( int );
				// Here the count is the number of key/value pairs, and keys can come in either
				// order.
				itemsCount2 = global::MsgPack.Serialization.UnpackHelpers.GetItemsCount( unpacker );
				for ( int i = 0; i < itemsCount2; i++ )
				{
					string nullable2 = default( string );
					string memberName = default( string );
					memberName = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue( unpacker, typeof( global::Comm.Core.Api.Info.Low.Response.Card.Specialtraining.SpecialtrainingObject ), "MemberName" );
					if ( memberName != default( object ) )
					{
						nullable2 = memberName;
					}
					else
					{
						// A nil key aborts the whole unpack, because the loop cannot tell which
						// member the following value belongs to.
						throw global::MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited( "MemberName" );
					}
					// consume_coin is tested before add_parameter. The order does not affect the
					// outcome, because each key is compared against a single literal.
					if ( nullable2 == "consume_coin" )
					{
						global::System.Collections.Generic.Dictionary<int, global::System.Collections.Generic.Dictionary<int, int>> nullable3 = default( global::System.Collections.Generic.Dictionary<int, global::System.Collections.Generic.Dictionary<int, int>> );
						if ( !unpacker.Read() )
						{
							// The error reports the pair index i, which may differ from
							// consume_coin's array position when keys are reordered.
							throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem( i );
						}
						if ( !unpacker.IsArrayHeader && !unpacker.IsMapHeader )
						{
							nullable3 = this._serializer2.UnpackFrom( unpacker );
						}
						else
						{
							global::MsgPack.Unpacker disposable2 = default( global::MsgPack.Unpacker );
							disposable2 = unpacker.ReadSubtree();
							try
							{
								nullable3 = this._serializer2.UnpackFrom( disposable2 );
							}
							finally
							{
								if ( disposable2 != default( object ) )
								{
									disposable2.Dispose();
								}
							}
						}
						if ( !( nullable3 == default( object ) ) )
						{
							result.consume_coin = nullable3;
						}
					}
					else if ( nullable2 == "add_parameter" )
					{
						// The add_parameter branch mirrors the consume_coin branch but decodes
						// with the flat-map serializer.
						global::System.Collections.Generic.Dictionary<int, int> nullable4 = default( global::System.Collections.Generic.Dictionary<int, int> );
						if ( !unpacker.Read() )
						{
							throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem( i );
						}
						if ( !unpacker.IsArrayHeader && !unpacker.IsMapHeader )
						{
							nullable4 = this._serializer1.UnpackFrom( unpacker );
						}
						else
						{
							global::MsgPack.Unpacker disposable3 = default( global::MsgPack.Unpacker );
							disposable3 = unpacker.ReadSubtree();
							try
							{
								nullable4 = this._serializer1.UnpackFrom( disposable3 );
							}
							finally
							{
								if ( disposable3 != default( object ) )
								{
									disposable3.Dispose();
								}
							}
						}
						if ( !( nullable4 == default( object ) ) )
						{
							result.add_parameter = nullable4;
						}
					}
					else
					{
						// Skipping the unknown value keeps the unpacker aligned on the next key.
						unpacker.Skip();
					}
				}
			}
			// Returns the instance with every recognised member applied. Duplicate keys leave the
			// last decoded non-null value.
			return result;
		}
		
		private static T __Conditional<T>( bool condition, T whenTrue, T whenFalse )
		{
			if ( condition )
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
	/// Packs the object that bundles card, low_revision, master, performance, story and user as a
	/// six-entry map. Reads it back from either that map or an array of up to six elements.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	public class Comm_Core_Api_Info_Low_Response_MainSerializer : MessagePackSerializer<global::Comm.Core.Api.Info.Low.Response.Main>
	{
		private MessagePackSerializer<global::System.String> _serializer0;
		private MessagePackSerializer<global::Comm.Core.Api.Info.Low.Response.Card.CardObject> _serializer1;
		/// <summary>
		/// Used only on the pack side for the Int32 low_revision. Unpacking reads that member
		/// through UnpackHelpers.UnpackNullableInt32Value instead.
		/// </summary>
		private MessagePackSerializer<global::System.Int32> _serializer2;
		private MessagePackSerializer<global::Comm.Core.Api.Info.Low.Response.Master.MasterObject> _serializer3;
		private MessagePackSerializer<global::Comm.Core.Api.Info.Low.Response.Performance.PerformanceObject> _serializer4;
		private MessagePackSerializer<global::Comm.Core.Api.Info.Low.Response.Story.StoryObject> _serializer5;
		private MessagePackSerializer<global::Comm.Core.Api.Info.Low.Response.User.UserObject> _serializer6;
		/// <summary>
		/// Fetches one serializer per object-typed member from the context, so each nested part is
		/// encoded by whatever serializer the context provides for its type.
		/// </summary>
		public Comm_Core_Api_Info_Low_Response_MainSerializer( global::MsgPack.Serialization.SerializationContext context ) : base( context )
		{
			global::MsgPack.Serialization.PolymorphismSchema schema0 = default( global::MsgPack.Serialization.PolymorphismSchema );
			schema0 = null;
			this._serializer0 = context.GetSerializer<string>( schema0 );
			global::MsgPack.Serialization.PolymorphismSchema schema1 = default( global::MsgPack.Serialization.PolymorphismSchema );
			schema1 = null;
			this._serializer1 = context.GetSerializer<global::Comm.Core.Api.Info.Low.Response.Card.CardObject>( schema1 );
			global::MsgPack.Serialization.PolymorphismSchema schema2 = default( global::MsgPack.Serialization.PolymorphismSchema );
			schema2 = null;
			this._serializer2 = context.GetSerializer<int>( schema2 );
			global::MsgPack.Serialization.PolymorphismSchema schema3 = default( global::MsgPack.Serialization.PolymorphismSchema );
			schema3 = null;
			this._serializer3 = context.GetSerializer<global::Comm.Core.Api.Info.Low.Response.Master.MasterObject>( schema3 );
			global::MsgPack.Serialization.PolymorphismSchema schema4 = default( global::MsgPack.Serialization.PolymorphismSchema );
			schema4 = null;
			this._serializer4 = context.GetSerializer<global::Comm.Core.Api.Info.Low.Response.Performance.PerformanceObject>( schema4 );
			global::MsgPack.Serialization.PolymorphismSchema schema5 = default( global::MsgPack.Serialization.PolymorphismSchema );
			schema5 = null;
			this._serializer5 = context.GetSerializer<global::Comm.Core.Api.Info.Low.Response.Story.StoryObject>( schema5 );
			global::MsgPack.Serialization.PolymorphismSchema schema6 = default( global::MsgPack.Serialization.PolymorphismSchema );
			schema6 = null;
			this._serializer6 = context.GetSerializer<global::Comm.Core.Api.Info.Low.Response.User.UserObject>( schema6 );
		}
		
		protected override void PackToCore( global::MsgPack.Packer packer, global::Comm.Core.Api.Info.Low.Response.Main objectTree )
		{
			// The header count of 6 must stay equal to the six pairs below. The key order card,
			// low_revision, master, performance, story, user also defines array positions 0
			// through 5.
			packer.PackMapHeader( 6 );
			this._serializer0.PackTo( packer, "card" );
			this._serializer1.PackTo( packer, objectTree.card );
			this._serializer0.PackTo( packer, "low_revision" );
			this._serializer2.PackTo( packer, objectTree.low_revision );
			this._serializer0.PackTo( packer, "master" );
			this._serializer3.PackTo( packer, objectTree.master );
			this._serializer0.PackTo( packer, "performance" );
			this._serializer4.PackTo( packer, objectTree.performance );
			this._serializer0.PackTo( packer, "story" );
			this._serializer5.PackTo( packer, objectTree.story );
			this._serializer0.PackTo( packer, "user" );
			this._serializer6.PackTo( packer, objectTree.user );
		}
		
		protected override global::Comm.Core.Api.Info.Low.Response.Main UnpackFromCore( global::MsgPack.Unpacker unpacker )
		{
			global::Comm.Core.Api.Info.Low.Response.Main result = default( global::Comm.Core.Api.Info.Low.Response.Main );
			result = new global::Comm.Core.Api.Info.Low.Response.Main();
			if ( unpacker.IsArrayHeader )
			{
				int itemsCount = default( int );
				int index = default( int );
				index = 0;
				// Example: a three-element array sets card, low_revision and master from positions
				// 0, 1 and 2. performance, story and user keep their constructed values, because
				// index 3 is not below 3.
				itemsCount = global::MsgPack.Serialization.UnpackHelpers.GetItemsCount( unpacker );
				global::Comm.Core.Api.Info.Low.Response.Card.CardObject nullable0 = default( global::Comm.Core.Api.Info.Low.Response.Card.CardObject );
				if ( index < itemsCount )
				{
					if ( !unpacker.Read() )
					{
						throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(( int )( 0 ) );
					}
					// A scalar or nil card is decoded in place, while an array or map card is read
					// through a bounded subtree.
					if ( !unpacker.IsArrayHeader && !unpacker.IsMapHeader )
					{
						nullable0 = this._serializer1.UnpackFrom( unpacker );
					}
					else
					{
						global::MsgPack.Unpacker disposable0 = default( global::MsgPack.Unpacker );
						disposable0 = unpacker.ReadSubtree();
						try
						{
							nullable0 = this._serializer1.UnpackFrom( disposable0 );
						}
						finally
						{
							if ( disposable0 != default( object ) )
							{
								disposable0.Dispose();
							}
						}
					}
				}
				// A null card is not assigned, so the constructed value survives a nil entry.
				if ( !( nullable0 == default( object ) ) )
				{
					result.card = nullable0;
				}
				index += 1;
				global::System.Nullable<global::System.Int32> nullable1 = default( global::System.Nullable<global::System.Int32> );
				// nullable1 starts with no value, so an array too short to reach position 1 leaves
				// low_revision unchanged.
				nullable1 = default( global::System.Nullable<global::System.Int32> );
				if ( index < itemsCount )
				{
					// The helper advances to and reads the element itself, so no Read call
					// precedes it. When it returns no value, low_revision keeps its current int.
					nullable1 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value( unpacker, typeof( global::Comm.Core.Api.Info.Low.Response.Main ), "Int32 low_revision" );
				}
				if ( nullable1.HasValue )
				{
					result.low_revision = nullable1.Value;
				}
				index += 1;
				global::Comm.Core.Api.Info.Low.Response.Master.MasterObject nullable2 = default( global::Comm.Core.Api.Info.Low.Response.Master.MasterObject );
				if ( index < itemsCount )
				{
					if ( !unpacker.Read() )
					{
						// Missing-item numbers are fixed per member; 2 is master's position in the
						// packed order.
						throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(( int )( 2 ) );
					}
					if ( !unpacker.IsArrayHeader && !unpacker.IsMapHeader )
					{
						nullable2 = this._serializer3.UnpackFrom( unpacker );
					}
					else
					{
						global::MsgPack.Unpacker disposable1 = default( global::MsgPack.Unpacker );
						disposable1 = unpacker.ReadSubtree();
						try
						{
							nullable2 = this._serializer3.UnpackFrom( disposable1 );
						}
						finally
						{
							if ( disposable1 != default( object ) )
							{
								disposable1.Dispose();
							}
						}
					}
				}
				// A null master is ignored in the same way as a null card.
				if ( nullable2 != default( object ) )
				{
					result.master = nullable2;
				}
				index += 1;
				global::Comm.Core.Api.Info.Low.Response.Performance.PerformanceObject nullable3 = default( global::Comm.Core.Api.Info.Low.Response.Performance.PerformanceObject );
				if ( index < itemsCount )
				{
					if ( !unpacker.Read() )
					{
						// Position 3 belongs to performance. The data ending here means fewer
						// elements arrived than the header announced.
						throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(( int )( 3 ) );
					}
					if ( !unpacker.IsArrayHeader && !unpacker.IsMapHeader )
					{
						nullable3 = this._serializer4.UnpackFrom( unpacker );
					}
					else
					{
						global::MsgPack.Unpacker disposable2 = default( global::MsgPack.Unpacker );
						disposable2 = unpacker.ReadSubtree();
						try
						{
							nullable3 = this._serializer4.UnpackFrom( disposable2 );
						}
						finally
						{
							if ( disposable2 != default( object ) )
							{
								disposable2.Dispose();
							}
						}
					}
				}
				if ( nullable3 != default( object ) )
				{
					result.performance = nullable3;
				}
				index += 1;
				global::Comm.Core.Api.Info.Low.Response.Story.StoryObject nullable4 = default( global::Comm.Core.Api.Info.Low.Response.Story.StoryObject );
				if ( index < itemsCount )
				{
					if ( !unpacker.Read() )
					{
						// Position 4 belongs to story and follows the same scalar-or-subtree rule
						// as the members before it.
						throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(( int )( 4 ) );
					}
					if ( !unpacker.IsArrayHeader && !unpacker.IsMapHeader )
					{
						nullable4 = this._serializer5.UnpackFrom( unpacker );
					}
					else
					{
						global::MsgPack.Unpacker disposable3 = default( global::MsgPack.Unpacker );
						disposable3 = unpacker.ReadSubtree();
						try
						{
							nullable4 = this._serializer5.UnpackFrom( disposable3 );
						}
						finally
						{
							if ( disposable3 != default( object ) )
							{
								disposable3.Dispose();
							}
						}
					}
				}
				if ( nullable4 != default( object ) )
				{
					result.story = nullable4;
				}
				index += 1;
				global::Comm.Core.Api.Info.Low.Response.User.UserObject nullable5 = default( global::Comm.Core.Api.Info.Low.Response.User.UserObject );
				if ( index < itemsCount )
				{
					if ( !unpacker.Read() )
					{
						// Position 5 belongs to user, the last member. Any further array elements
						// are not read by this branch.
						throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(( int )( 5 ) );
					}
					if ( !unpacker.IsArrayHeader && !unpacker.IsMapHeader )
					{
						nullable5 = this._serializer6.UnpackFrom( unpacker );
					}
					else
					{
						global::MsgPack.Unpacker disposable4 = default( global::MsgPack.Unpacker );
						disposable4 = unpacker.ReadSubtree();
						try
						{
							nullable5 = this._serializer6.UnpackFrom( disposable4 );
						}
						finally
						{
							if ( disposable4 != default( object ) )
							{
								disposable4.Dispose();
							}
						}
					}
				}
				if ( nullable5 != default( object ) )
				{
					result.user = nullable5;
				}
				index += 1;
			}
			else
			{
				int itemsCount2 = default( int );
				// In the map branch the count is the number of key/value pairs, matched by name
				// regardless of order.
				itemsCount2 = global::MsgPack.Serialization.UnpackHelpers.GetItemsCount( unpacker );
				for ( int i = 0; i < itemsCount2; i++ )
				{
					string nullable6 = default( string );
					string memberName = default( string );
					memberName = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue( unpacker, typeof( global::Comm.Core.Api.Info.Low.Response.Main ), "MemberName" );
					if ( memberName != default( object ) )
					{
						nullable6 = memberName;
					}
					else
					{
						// A nil key is rejected outright instead of being skipped along with its
						// value.
						throw global::MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited( "MemberName" );
					}
					// Keys are tested from user back to card. Any order works, since each test
					// compares against a single literal, and a key that matches none falls through
					// to Skip.
					if ( nullable6 == "user" )
					{
						global::Comm.Core.Api.Info.Low.Response.User.UserObject nullable7 = default( global::Comm.Core.Api.Info.Low.Response.User.UserObject );
						if ( !unpacker.Read() )
						{
							// Here the missing-item error carries the pair index i, not the
							// member's array position.
							throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem( i );
						}
						if ( !unpacker.IsArrayHeader && !unpacker.IsMapHeader )
						{
							nullable7 = this._serializer6.UnpackFrom( unpacker );
						}
						else
						{
							global::MsgPack.Unpacker disposable5 = default( global::MsgPack.Unpacker );
							disposable5 = unpacker.ReadSubtree();
							try
							{
								nullable7 = this._serializer6.UnpackFrom( disposable5 );
							}
							finally
							{
								if ( disposable5 != default( object ) )
								{
									disposable5.Dispose();
								}
							}
						}
						// A nil user value leaves the constructed user in place.
						if ( nullable7 != default( object ) )
						{
							result.user = nullable7;
						}
					}
					else if ( nullable6 == "story" )
					{
						global::Comm.Core.Api.Info.Low.Response.Story.StoryObject nullable8 = default( global::Comm.Core.Api.Info.Low.Response.Story.StoryObject );
						if ( !unpacker.Read() )
						{
							throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem( i );
						}
						if ( !unpacker.IsArrayHeader && !unpacker.IsMapHeader )
						{
							nullable8 = this._serializer5.UnpackFrom( unpacker );
						}
						else
						{
							global::MsgPack.Unpacker disposable6 = default( global::MsgPack.Unpacker );
							disposable6 = unpacker.ReadSubtree();
							try
							{
								nullable8 = this._serializer5.UnpackFrom( disposable6 );
							}
							finally
							{
								if ( disposable6 != default( object ) )
								{
									disposable6.Dispose();
								}
							}
						}
						if ( nullable8 != default( object ) )
						{
							// Assigned only when non-null, so a later duplicate "story" key with a
							// non-null value replaces an earlier one.
							result.story = nullable8;
						}
					}
					else if ( nullable6 == "performance" )
					{
						global::Comm.Core.Api.Info.Low.Response.Performance.PerformanceObject nullable9 = default( global::Comm.Core.Api.Info.Low.Response.Performance.PerformanceObject );
						if ( !unpacker.Read() )
						{
							throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem( i );
						}
						if ( !unpacker.IsArrayHeader && !unpacker.IsMapHeader )
						{
							nullable9 = this._serializer4.UnpackFrom( unpacker );
						}
						else
						{
							global::MsgPack.Unpacker disposable7 = default( global::MsgPack.Unpacker );
							disposable7 = unpacker.ReadSubtree();
							try
							{
								nullable9 = this._serializer4.UnpackFrom( disposable7 );
							}
							finally
							{
								if ( disposable7 != default( object ) )
								{
									disposable7.Dispose();
								}
							}
						}
						if ( nullable9 != default( object ) )
						{
							// The same rule holds for performance: the last non-null value wins.
							result.performance = nullable9;
						}
					}
					else if ( nullable6 == "master" )
					{
						global::Comm.Core.Api.Info.Low.Response.Master.MasterObject nullable10 = default( global::Comm.Core.Api.Info.Low.Response.Master.MasterObject );
						if ( !unpacker.Read() )
						{
							throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem( i );
						}
						if ( !unpacker.IsArrayHeader && !unpacker.IsMapHeader )
						{
							nullable10 = this._serializer3.UnpackFrom( unpacker );
						}
						else
						{
							global::MsgPack.Unpacker disposable8 = default( global::MsgPack.Unpacker );
							disposable8 = unpacker.ReadSubtree();
							try
							{
								nullable10 = this._serializer3.UnpackFrom( disposable8 );
							}
							finally
							{
								if ( disposable8 != default( object ) )
								{
									disposable8.Dispose();
								}
							}
						}
						if ( nullable10 != default( object ) )
						{
							// master follows the same last-non-null-wins rule.
							result.master = nullable10;
						}
					}
					else if ( nullable6 == "low_revision" )
					{
						global::System.Nullable<global::System.Int32> nullable11 = default( global::System.Nullable<global::System.Int32> );
						nullable11 = default( global::System.Nullable<global::System.Int32> );
						// As in the array branch, the helper reads the Int32 without a preceding
						// Read, and a nil leaves low_revision as it was.
						nullable11 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value( unpacker, typeof( global::Comm.Core.Api.Info.Low.Response.Main ), "Int32 low_revision" );
						if ( nullable11.HasValue )
						{
							result.low_revision = nullable11.Value;
						}
					}
					else if ( nullable6 == "card" )
					{
						global::Comm.Core.Api.Info.Low.Response.Card.CardObject nullable12 = default( global::Comm.Core.Api.Info.Low.Response.Card.CardObject );
						if ( !unpacker.Read() )
						{
							throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem( i );
						}
						if ( !unpacker.IsArrayHeader && !unpacker.IsMapHeader )
						{
							nullable12 = this._serializer1.UnpackFrom( unpacker );
						}
						else
						{
							global::MsgPack.Unpacker disposable9 = default( global::MsgPack.Unpacker );
							disposable9 = unpacker.ReadSubtree();
							try
							{
								nullable12 = this._serializer1.UnpackFrom( disposable9 );
							}
							finally
							{
								if ( disposable9 != default( object ) )
								{
									disposable9.Dispose();
								}
							}
						}
						if ( nullable12 != default( object ) )
						{
							// card is assigned only for a non-null decode, matching the array
							// branch.
							result.card = nullable12;
						}
					}
					else
					{
						// Skipping unknown members keeps the reader aligned, so input carrying
						// extra keys still decodes the known ones.
						unpacker.Skip();
					}
				}
			}
			// Returns the instance with all recognised members applied and every other member as
			// constructed.
			return result;
		}
		
		private static T __Conditional<T>( bool condition, T whenTrue, T whenFalse )
		{
			if ( condition )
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
