#pragma warning disable 168
#pragma warning disable 219
#pragma warning disable 618
#pragma warning disable 612
#pragma warning disable 414

namespace MsgPack.Serialization.GeneratedSerializers
{
	/// <summary>
	/// Serializer for <see cref="global::Comm.Core.Api.GenericObjects.Master.MCampaign.MCampaignObject"/>.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
	public class Comm_Core_Api_GenericObjects_Master_MCampaign_MCampaignObjectSerializer : global::MsgPack.Serialization.MessagePackSerializer<global::Comm.Core.Api.GenericObjects.Master.MCampaign.MCampaignObject>
	{
		/// <summary>
		/// Writes every map key as well as the single string member, campaign_effect.
		/// </summary>
		private global::MsgPack.Serialization.MessagePackSerializer<string> _serializer0;
		/// <summary>
		/// Covers the four members that may be empty: campaign_detail_name_id, campaign_name_id,
		/// campaign_type and option_id.
		/// </summary>
		private global::MsgPack.Serialization.MessagePackSerializer<int?> _serializer1;
		/// <summary>
		/// Covers the two plain int members, campaign_id and campaign_target; the field order here
		/// differs from the blog serializer, where int comes before int?.
		/// </summary>
		private global::MsgPack.Serialization.MessagePackSerializer<int> _serializer2;
	
		/// <summary>
		/// All three lookups go through the same context that is passed to the base class, so the
		/// member serializers follow that context's settings.
		/// </summary>
		public Comm_Core_Api_GenericObjects_Master_MCampaign_MCampaignObjectSerializer( global::MsgPack.Serialization.SerializationContext context ) : base( context )
		{
			global::MsgPack.Serialization.PolymorphismSchema schema0 = default( global::MsgPack.Serialization.PolymorphismSchema );
			this._serializer0 = context.GetSerializer<string>( schema0 );
			global::MsgPack.Serialization.PolymorphismSchema schema1 = default( global::MsgPack.Serialization.PolymorphismSchema );
			this._serializer1 = context.GetSerializer<int?>( schema1 );
			global::MsgPack.Serialization.PolymorphismSchema schema2 = default( global::MsgPack.Serialization.PolymorphismSchema );
			this._serializer2 = context.GetSerializer<int>( schema2 );
		}

		protected override void PackToCore( global::MsgPack.Packer packer, global::Comm.Core.Api.GenericObjects.Master.MCampaign.MCampaignObject objectTree )
		{
			// Seven matches the seven pairs written below; the header count and the pairs must
			// change together, or readers of the map will misalign.
			packer.PackMapHeader( 7 );
			// Each entry is a key written as a string, followed by its value; the alphabetical
			// order here is the slot order the array branch relies on.
			this._serializer0.PackTo( packer, "campaign_detail_name_id" );
			// campaign_detail_name_id is nullable, so it goes through the int? serializer rather
			// than the int one.
			this._serializer1.PackTo( packer, objectTree.campaign_detail_name_id );
			this._serializer0.PackTo( packer, "campaign_effect" );
			this._serializer0.PackTo( packer, objectTree.campaign_effect );
			this._serializer0.PackTo( packer, "campaign_id" );
			// campaign_id and campaign_target are the only values written with the plain int
			// serializer.
			this._serializer2.PackTo( packer, objectTree.campaign_id );
			this._serializer0.PackTo( packer, "campaign_name_id" );
			this._serializer1.PackTo( packer, objectTree.campaign_name_id );
			this._serializer0.PackTo( packer, "campaign_target" );
			this._serializer2.PackTo( packer, objectTree.campaign_target );
			this._serializer0.PackTo( packer, "campaign_type" );
			this._serializer1.PackTo( packer, objectTree.campaign_type );
			this._serializer0.PackTo( packer, "option_id" );
			this._serializer1.PackTo( packer, objectTree.option_id );
			
		}

		/// <summary>
		/// Picks the positional branch when the next item is an array header and the keyed branch
		/// otherwise, building the result from the same member list in both.
		/// </summary>
		protected override global::Comm.Core.Api.GenericObjects.Master.MCampaign.MCampaignObject UnpackFromCore( global::MsgPack.Unpacker unpacker )
		{
			global::Comm.Core.Api.GenericObjects.Master.MCampaign.MCampaignObject result = default(global::Comm.Core.Api.GenericObjects.Master.MCampaign.MCampaignObject);
			// Created before any read, so a member that never receives a value keeps the
			// parameterless constructor's value.
			result = new global::Comm.Core.Api.GenericObjects.Master.MCampaign.MCampaignObject();
				{

					// Array slots, in order: campaign_detail_name_id, campaign_effect,
					// campaign_id, campaign_name_id, campaign_target, campaign_type, option_id.
					if ( unpacker.IsArrayHeader )
					{
						int nextCount = 0;
						int itemsCount = 0;
						itemsCount = global::MsgPack.Serialization.Internal.UnpackHelpers.GetItemsCount( unpacker );
						int? unpacked0 = default(int?);
						// Each read is guarded by the array length. For example, a four-item array
						// of nil, "x", 3 and 8 leaves campaign_detail_name_id as constructed (nil
						// is ignored) and sets campaign_effect "x", campaign_id 3 and
						// campaign_name_id 8. The last three slots are never read.
						if ( nextCount < itemsCount )
						{
							unpacked0 = global::MsgPack.Serialization.Internal.UnpackHelpers.UnpackNullableInt32Value( unpacker, typeof( global::Comm.Core.Api.GenericObjects.Master.MCampaign.MCampaignObject ), "System.Nullable`1[System.Int32] campaign_detail_name_id" );
						}
						
							// An absent or nil slot produces null here, and the assignment is
							// skipped in both cases.
							if ( unpacked0 != null )
							{
								result.campaign_detail_name_id = unpacked0;
							}
						
						// Incremented after every slot, read or not, so nextCount always names the
						// position of the next member.
						nextCount++;
						string unpacked1 = default(string);
						if ( nextCount < itemsCount )
						{
							unpacked1 = global::MsgPack.Serialization.Internal.UnpackHelpers.UnpackStringValue( unpacker, typeof( global::Comm.Core.Api.GenericObjects.Master.MCampaign.MCampaignObject ), "System.String campaign_effect" );
						}
						
							if ( unpacked1 != null )
							{
								result.campaign_effect = ( string )( unpacked1 );
							}
						
						nextCount++;
						int? unpacked2 = default(int?);
						if ( nextCount < itemsCount )
						{
							unpacked2 = global::MsgPack.Serialization.Internal.UnpackHelpers.UnpackNullableInt32Value( unpacker, typeof( global::Comm.Core.Api.GenericObjects.Master.MCampaign.MCampaignObject ), "Int32 campaign_id" );
						}
						
							// campaign_id is a plain int but is read through the nullable reader,
							// so a nil is tolerated and the cast runs only on a real value.
							if ( unpacked2 != null )
							{
								result.campaign_id = ( int )( unpacked2 );
							}
						
						nextCount++;
						int? unpacked3 = default(int?);
						if ( nextCount < itemsCount )
						{
							unpacked3 = global::MsgPack.Serialization.Internal.UnpackHelpers.UnpackNullableInt32Value( unpacker, typeof( global::Comm.Core.Api.GenericObjects.Master.MCampaign.MCampaignObject ), "System.Nullable`1[System.Int32] campaign_name_id" );
						}
						
							if ( unpacked3 != null )
							{
								result.campaign_name_id = unpacked3;
							}
						
						nextCount++;
						int? unpacked4 = default(int?);
						if ( nextCount < itemsCount )
						{
							unpacked4 = global::MsgPack.Serialization.Internal.UnpackHelpers.UnpackNullableInt32Value( unpacker, typeof( global::Comm.Core.Api.GenericObjects.Master.MCampaign.MCampaignObject ), "Int32 campaign_target" );
						}
						
							if ( unpacked4 != null )
							{
								result.campaign_target = ( int )( unpacked4 );
							}
						
						nextCount++;
						int? unpacked5 = default(int?);
						if ( nextCount < itemsCount )
						{
							unpacked5 = global::MsgPack.Serialization.Internal.UnpackHelpers.UnpackNullableInt32Value( unpacker, typeof( global::Comm.Core.Api.GenericObjects.Master.MCampaign.MCampaignObject ), "System.Nullable`1[System.Int32] campaign_type" );
						}
						
							if ( unpacked5 != null )
							{
								result.campaign_type = unpacked5;
							}
						
						nextCount++;
						int? unpacked6 = default(int?);
						if ( nextCount < itemsCount )
						{
							unpacked6 = global::MsgPack.Serialization.Internal.UnpackHelpers.UnpackNullableInt32Value( unpacker, typeof( global::Comm.Core.Api.GenericObjects.Master.MCampaign.MCampaignObject ), "System.Nullable`1[System.Int32] option_id" );
						}
						
							if ( unpacked6 != null )
							{
								result.option_id = unpacked6;
							}
						
						// After the last increment nextCount is 7, one past the final slot.
						nextCount++;
									
					}
					else
					{
						// In the keyed branch the count is the number of key/value pairs, and each
						// loop pass consumes one key and then one value.
						int itemsCount = 0;
						itemsCount = global::MsgPack.Serialization.Internal.UnpackHelpers.GetItemsCount( unpacker );
						for ( int i = 0; i < itemsCount; i++ )
						{
							string memberName = default( string );
							string unpackedKey7 = default( string );
							// Keys are read with the string reader; only a nil key is rejected,
							// and any other unknown text falls to the default case.
							unpackedKey7 = global::MsgPack.Serialization.Internal.UnpackHelpers.UnpackStringValue( unpacker, typeof( global::Comm.Core.Api.GenericObjects.Master.MCampaign.MCampaignObject ), "MemberName" );
							
							if ( unpackedKey7 != null )
							{
								memberName = unpackedKey7;
							}
							else {
							
								// Rejecting a nil key here stops the read before any value is
								// consumed for it.
								throw global::MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited( "MemberName" );
							
							}
							// Matching is by exact key text, in any order. A repeated key
							// overwrites the earlier value, since each case assigns directly.
							switch( memberName )
							{
								// The case order here is the reverse of the pack order, which has
								// no effect because a switch dispatches on the key itself.
								case "option_id":
								{
									int? unpacked0 = default(int?);
									unpacked0 = global::MsgPack.Serialization.Internal.UnpackHelpers.UnpackNullableInt32Value( unpacker, typeof( global::Comm.Core.Api.GenericObjects.Master.MCampaign.MCampaignObject ), "System.Nullable`1[System.Int32] option_id" );
									
									if ( unpacked0 != null )
									{
										result.option_id = unpacked0;
									}
									
								
									break;
								}
								case "campaign_type":
								{
									int? unpacked1 = default(int?);
									unpacked1 = global::MsgPack.Serialization.Internal.UnpackHelpers.UnpackNullableInt32Value( unpacker, typeof( global::Comm.Core.Api.GenericObjects.Master.MCampaign.MCampaignObject ), "System.Nullable`1[System.Int32] campaign_type" );
									
									if ( unpacked1 != null )
									{
										result.campaign_type = unpacked1;
									}
									
								
									break;
								}
								case "campaign_target":
								{
									int? unpacked2 = default(int?);
									unpacked2 = global::MsgPack.Serialization.Internal.UnpackHelpers.UnpackNullableInt32Value( unpacker, typeof( global::Comm.Core.Api.GenericObjects.Master.MCampaign.MCampaignObject ), "Int32 campaign_target" );
									
									if ( unpacked2 != null )
									{
										// The cast to int is reached only after the null check, so
										// a nil for campaign_target leaves its constructed value.
										result.campaign_target = ( int )( unpacked2 );
									}
									
								
									break;
								}
								case "campaign_name_id":
								{
									int? unpacked3 = default(int?);
									unpacked3 = global::MsgPack.Serialization.Internal.UnpackHelpers.UnpackNullableInt32Value( unpacker, typeof( global::Comm.Core.Api.GenericObjects.Master.MCampaign.MCampaignObject ), "System.Nullable`1[System.Int32] campaign_name_id" );
									
									if ( unpacked3 != null )
									{
										result.campaign_name_id = unpacked3;
									}
									
								
									break;
								}
								case "campaign_id":
								{
									int? unpacked4 = default(int?);
									unpacked4 = global::MsgPack.Serialization.Internal.UnpackHelpers.UnpackNullableInt32Value( unpacker, typeof( global::Comm.Core.Api.GenericObjects.Master.MCampaign.MCampaignObject ), "Int32 campaign_id" );
									
									if ( unpacked4 != null )
									{
										result.campaign_id = ( int )( unpacked4 );
									}
									
								
									break;
								}
								case "campaign_effect":
								{
									string unpacked5 = default(string);
									unpacked5 = global::MsgPack.Serialization.Internal.UnpackHelpers.UnpackStringValue( unpacker, typeof( global::Comm.Core.Api.GenericObjects.Master.MCampaign.MCampaignObject ), "System.String campaign_effect" );
									
									if ( unpacked5 != null )
									{
										result.campaign_effect = ( string )( unpacked5 );
									}
									
								
									break;
								}
								case "campaign_detail_name_id":
								{
									int? unpacked6 = default(int?);
									unpacked6 = global::MsgPack.Serialization.Internal.UnpackHelpers.UnpackNullableInt32Value( unpacker, typeof( global::Comm.Core.Api.GenericObjects.Master.MCampaign.MCampaignObject ), "System.Nullable`1[System.Int32] campaign_detail_name_id" );
									
									if ( unpacked6 != null )
									{
										result.campaign_detail_name_id = unpacked6;
									}
									
								
									break;
								}
								default:
								{
									// The value of an unknown key must still be consumed; without
									// this skip the next loop pass would read that value as a key.
									unpacker.Skip();
									break;
								}
							}
						}
						
					}
				}
			
			// The same object is returned from either branch, with whatever subset of members the
			// input supplied.
			return result;
			
		}//UnpackFromCore
	}

}



// MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_GenericObjects_Master_MCampaign_MCampaignObjectSerializer
