using System;
using System.Diagnostics;
using System.CodeDom.Compiler;
using System.Linq;
using MsgPack;
using MsgPack.Serialization;

namespace MsgPack.Serialization.GeneratedSerializers
{
	/// <summary>
	///		Entity serializer specific to <see cref="global::Comm.Core.Api.GenericObjects.Master.MProgramLessonSpot.MProgramLessonSpotObject"/>.
	/// </summary>
	[GeneratedCodeAttribute( "MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0" )]
	[DebuggerNonUserCodeAttribute()]
	public class Comm_Core_Api_GenericObjects_Master_MProgramLessonSpot_MProgramLessonSpotObjectSerializer : MessagePackSerializer<global::Comm.Core.Api.GenericObjects.Master.MProgramLessonSpot.MProgramLessonSpotObject>
	{
		private MessagePackSerializer<System.String> _serializer0;
		private MessagePackSerializer<System.Int32> _serializer1;
		private MessagePackSerializer<global::Comm.Core.Api.GenericObjects.Master.MProgramLessonSpot.PartnerIds.PartnerIdsObject[]> _serializer2;

		[System.Diagnostics.CodeAnalysis.SuppressMessage( "Microsoft.Usage", "CA2214:Do not call overridable methods in constructors", Justification = "Generated code." )]
		public Comm_Core_Api_GenericObjects_Master_MProgramLessonSpot_MProgramLessonSpotObjectSerializer( global::MsgPack.Serialization.SerializationContext context )
			: base( context )
		{
			this._serializer0 = context.GetSerializer<string>( default( MsgPack.Serialization.PolymorphismSchema ) );
			this._serializer1 = context.GetSerializer<int>( default( MsgPack.Serialization.PolymorphismSchema ) );
			this._serializer2 = context.GetSerializer<global::Comm.Core.Api.GenericObjects.Master.MProgramLessonSpot.PartnerIds.PartnerIdsObject[]>( default( MsgPack.Serialization.PolymorphismSchema ) );

		}
		
		protected override void PackToCore( global::MsgPack.Packer packer, global::Comm.Core.Api.GenericObjects.Master.MProgramLessonSpot.MProgramLessonSpotObject objectTree )
		{
			packer.PackMapHeader( 6 );

			// .lesson_id
			this._serializer0.PackTo( packer, "lesson_id" );
			this._serializer1.PackTo( packer, objectTree.lesson_id );
			
			// .partner_ids
			this._serializer0.PackTo( packer, "partner_ids" );
			this._serializer2.PackTo( packer, objectTree.partner_ids );
			
			// .program_id
			this._serializer0.PackTo( packer, "program_id" );
			this._serializer1.PackTo( packer, objectTree.program_id );
			
			// .spot_id
			this._serializer0.PackTo( packer, "spot_id" );
			this._serializer1.PackTo( packer, objectTree.spot_id );
			
			// .team_name_id
			this._serializer0.PackTo( packer, "team_name_id" );
			this._serializer1.PackTo( packer, objectTree.team_name_id );
			
			// .tmp_team_type
			this._serializer0.PackTo( packer, "tmp_team_type" );
			this._serializer1.PackTo( packer, objectTree.tmp_team_type );
			
		}
		
		protected override global::Comm.Core.Api.GenericObjects.Master.MProgramLessonSpot.MProgramLessonSpotObject UnpackFromCore( global::MsgPack.Unpacker unpacker )
		{
			var result = new global::Comm.Core.Api.GenericObjects.Master.MProgramLessonSpot.MProgramLessonSpotObject();
			if( unpacker.IsArrayHeader )
			{
				var nullCount = 0;
				var itemsCount = global::MsgPack.Serialization.UnpackHelpers.GetItemsCount( unpacker );

				// Comm.Core.Api.GenericObjects.Master.MProgramLessonSpot.MProgramLessonSpotObject.lesson_id
				if( nullCount < itemsCount )
				{
					var unpacked0 =  global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value( unpacker, typeof( global::Comm.Core.Api.GenericObjects.Master.MProgramLessonSpot.MProgramLessonSpotObject ), "Int32 lesson_id" );
					if( unpacked0.HasValue )
					{
						result.lesson_id = unpacked0.Value;
					}
				}
				nullCount++;
				// Comm.Core.Api.GenericObjects.Master.MProgramLessonSpot.MProgramLessonSpotObject.partner_ids
				if( nullCount < itemsCount )
				{
					global::Comm.Core.Api.GenericObjects.Master.MProgramLessonSpot.PartnerIds.PartnerIdsObject[] unpacked2 = null;
					if( !unpacker.Read() )
					{
						throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem( 1 );
					}
				
					if( !unpacker.IsArrayHeader && !unpacker.IsMapHeader )
					{
						unpacked2 = this._serializer2.UnpackFrom( unpacker );
					}
					else
					{
						using( var subTreeUnpacker = unpacker.ReadSubtree() )
						{
							unpacked2 = this._serializer2.UnpackFrom( subTreeUnpacker );
						}
					}
					
					if( unpacked2 != null )
					{
						result.partner_ids = unpacked2;
					}
				}
				nullCount++;
				// Comm.Core.Api.GenericObjects.Master.MProgramLessonSpot.MProgramLessonSpotObject.program_id
				if( nullCount < itemsCount )
				{
					var unpacked4 =  global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value( unpacker, typeof( global::Comm.Core.Api.GenericObjects.Master.MProgramLessonSpot.MProgramLessonSpotObject ), "Int32 program_id" );
					if( unpacked4.HasValue )
					{
						result.program_id = unpacked4.Value;
					}
				}
				nullCount++;
				// Comm.Core.Api.GenericObjects.Master.MProgramLessonSpot.MProgramLessonSpotObject.spot_id
				if( nullCount < itemsCount )
				{
					var unpacked6 =  global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value( unpacker, typeof( global::Comm.Core.Api.GenericObjects.Master.MProgramLessonSpot.MProgramLessonSpotObject ), "Int32 spot_id" );
					if( unpacked6.HasValue )
					{
						result.spot_id = unpacked6.Value;
					}
				}
				nullCount++;
				// Comm.Core.Api.GenericObjects.Master.MProgramLessonSpot.MProgramLessonSpotObject.team_name_id
				if( nullCount < itemsCount )
				{
					var unpacked8 =  global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value( unpacker, typeof( global::Comm.Core.Api.GenericObjects.Master.MProgramLessonSpot.MProgramLessonSpotObject ), "Int32 team_name_id" );
					if( unpacked8.HasValue )
					{
						result.team_name_id = unpacked8.Value;
					}
				}
				nullCount++;
				// Comm.Core.Api.GenericObjects.Master.MProgramLessonSpot.MProgramLessonSpotObject.tmp_team_type
				if( nullCount < itemsCount )
				{
					var unpacked10 =  global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value( unpacker, typeof( global::Comm.Core.Api.GenericObjects.Master.MProgramLessonSpot.MProgramLessonSpotObject ), "Int32 tmp_team_type" );
					if( unpacked10.HasValue )
					{
						result.tmp_team_type = unpacked10.Value;
					}
				}
				nullCount++;
			}
			else
			{
				var itemsCount = global::MsgPack.Serialization.UnpackHelpers.GetItemsCount( unpacker );
				for( var i = 0; i < itemsCount; i++ )
				{
					string unpacked0;
					var unpackedValue0 =  global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(  unpacker, typeof( global::Comm.Core.Api.GenericObjects.Master.MProgramLessonSpot.MProgramLessonSpotObject ), "MemberName" );
					if( unpackedValue0 != null )
					{
						unpacked0 = unpackedValue0;
					}
					else
					{
						throw global::MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited( "MemberName" );
					}
					
					if( unpacked0 == "tmp_team_type" )
					{
						// Comm.Core.Api.GenericObjects.Master.MProgramLessonSpot.MProgramLessonSpotObject.tmp_team_type
						
						var unpacked11 =  global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value( unpacker, typeof( global::Comm.Core.Api.GenericObjects.Master.MProgramLessonSpot.MProgramLessonSpotObject ), "Int32 tmp_team_type" );
						if( unpacked11.HasValue )
						{
							result.tmp_team_type = unpacked11.Value;
						}
						continue;
					}
					if( unpacked0 == "team_name_id" )
					{
						// Comm.Core.Api.GenericObjects.Master.MProgramLessonSpot.MProgramLessonSpotObject.team_name_id
						
						var unpacked12 =  global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value( unpacker, typeof( global::Comm.Core.Api.GenericObjects.Master.MProgramLessonSpot.MProgramLessonSpotObject ), "Int32 team_name_id" );
						if( unpacked12.HasValue )
						{
							result.team_name_id = unpacked12.Value;
						}
						continue;
					}
					if( unpacked0 == "spot_id" )
					{
						// Comm.Core.Api.GenericObjects.Master.MProgramLessonSpot.MProgramLessonSpotObject.spot_id
						
						var unpacked13 =  global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value( unpacker, typeof( global::Comm.Core.Api.GenericObjects.Master.MProgramLessonSpot.MProgramLessonSpotObject ), "Int32 spot_id" );
						if( unpacked13.HasValue )
						{
							result.spot_id = unpacked13.Value;
						}
						continue;
					}
					if( unpacked0 == "program_id" )
					{
						// Comm.Core.Api.GenericObjects.Master.MProgramLessonSpot.MProgramLessonSpotObject.program_id
						
						var unpacked14 =  global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value( unpacker, typeof( global::Comm.Core.Api.GenericObjects.Master.MProgramLessonSpot.MProgramLessonSpotObject ), "Int32 program_id" );
						if( unpacked14.HasValue )
						{
							result.program_id = unpacked14.Value;
						}
						continue;
					}
					if( unpacked0 == "partner_ids" )
					{
						// Comm.Core.Api.GenericObjects.Master.MProgramLessonSpot.MProgramLessonSpotObject.partner_ids
						global::Comm.Core.Api.GenericObjects.Master.MProgramLessonSpot.PartnerIds.PartnerIdsObject[] unpacked15 = default( global::Comm.Core.Api.GenericObjects.Master.MProgramLessonSpot.PartnerIds.PartnerIdsObject[] );
						
						if( !unpacker.Read() )
						{
							throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem( i );
						}
						
						if( !unpacker.IsArrayHeader && !unpacker.IsMapHeader )
						{
							unpacked15 = this._serializer2.UnpackFrom( unpacker );
						}
						else
						{
							using( var subTreeUnpacker = unpacker.ReadSubtree() )
							{
								unpacked15 = this._serializer2.UnpackFrom( subTreeUnpacker );
							}
						}
						
						if( unpacked15 != null )
						{
							result.partner_ids = unpacked15;
						}
						continue;
					}
					if( unpacked0 == "lesson_id" )
					{
						// Comm.Core.Api.GenericObjects.Master.MProgramLessonSpot.MProgramLessonSpotObject.lesson_id
						
						var unpacked16 =  global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value( unpacker, typeof( global::Comm.Core.Api.GenericObjects.Master.MProgramLessonSpot.MProgramLessonSpotObject ), "Int32 lesson_id" );
						if( unpacked16.HasValue )
						{
							result.lesson_id = unpacked16.Value;
						}
						continue;
					}
					unpacker.Skip();
				}
			}

			return result;
		}

		private static T __Conditional<T>( bool condition, T whenTrue, T whenFalse ) { return condition ? whenTrue : whenFalse; }
	}
}
