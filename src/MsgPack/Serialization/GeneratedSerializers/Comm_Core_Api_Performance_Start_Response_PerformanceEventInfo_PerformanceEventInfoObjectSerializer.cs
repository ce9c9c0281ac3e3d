using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Linq;
using MsgPack.Serialization;


#pragma warning disable 1591

namespace MsgPack.Serialization.GeneratedSerializers
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute( "MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0" )]
	[System.Diagnostics.DebuggerNonUserCodeAttribute()]
	public class Comm_Core_Api_Performance_Start_Response_PerformanceEventInfo_PerformanceEventInfoObjectSerializer : MessagePackSerializer<global::Comm.Core.Api.Performance.Start.Response.PerformanceEventInfo.PerformanceEventInfoObject>
	{
		private MessagePackSerializer<global::System.String> _serializer0;
		private MessagePackSerializer<global::System.Int32> _serializer1;

		public Comm_Core_Api_Performance_Start_Response_PerformanceEventInfo_PerformanceEventInfoObjectSerializer( SerializationContext context ) : base( context )
		{
			PolymorphismSchema schema0 = default( PolymorphismSchema );
			schema0 = null;
			this._serializer0 = context.GetSerializer<global::System.String>( schema0 );
			PolymorphismSchema schema1 = default( PolymorphismSchema );
			schema1 = null;
			this._serializer1 = context.GetSerializer<global::System.Int32>( schema1 );
		}
		
		protected override void PackToCore( global::MsgPack.Packer packer, global::Comm.Core.Api.Performance.Start.Response.PerformanceEventInfo.PerformanceEventInfoObject objectTree )
		{
			packer.PackMapHeader( 2 );
			this._serializer0.PackTo( packer, "performance_id" );
			this._serializer1.PackTo( packer, objectTree.performance_id );
			this._serializer0.PackTo( packer, "program_id" );
			this._serializer1.PackTo( packer, objectTree.program_id );
		}
		
		protected override global::Comm.Core.Api.Performance.Start.Response.PerformanceEventInfo.PerformanceEventInfoObject UnpackFromCore( global::MsgPack.Unpacker unpacker )
		{
			global::Comm.Core.Api.Performance.Start.Response.PerformanceEventInfo.PerformanceEventInfoObject result = default( global::Comm.Core.Api.Performance.Start.Response.PerformanceEventInfo.PerformanceEventInfoObject );
			result = new global::Comm.Core.Api.Performance.Start.Response.PerformanceEventInfo.PerformanceEventInfoObject();
			if( unpacker.IsArrayHeader )
			{
				int itemsCount = default( int );
				int unpacking = default( int );
				unpacking = 0;
				itemsCount = global::MsgPack.Serialization.UnpackHelpers.GetItemsCount( unpacker );
				bool nullable0 = default( bool );
				try
				{
					nullable0 =
						unpacking >= itemsCount;
				}
				finally
				{
				}
				global::System.Nullable<int> nullablevalue0 = default( global::System.Nullable<int> );
				try
				{
					if( !nullable0 )
					{
						nullablevalue0 =
							global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value( unpacker, typeof( global::Comm.Core.Api.Performance.Start.Response.PerformanceEventInfo.PerformanceEventInfoObject ), "Int32 performance_id" );
					}
				}
				finally
				{
				}
				try
				{
					if( nullablevalue0 != null )
					{
						result.performance_id = global::System.Convert.ToInt32( nullablevalue0 );
					}
				}
				finally
				{
				}
				unpacking++;
				bool nullable1 = default( bool );
				try
				{
					nullable1 =
						unpacking >= itemsCount;
				}
				finally
				{
				}
				global::System.Nullable<int> nullablevalue1 = default( global::System.Nullable<int> );
				try
				{
					if( !nullable1 )
					{
						nullablevalue1 =
							global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value( unpacker, typeof( global::Comm.Core.Api.Performance.Start.Response.PerformanceEventInfo.PerformanceEventInfoObject ), "Int32 program_id" );
					}
				}
				finally
				{
				}
				try
				{
					if( nullablevalue1 != null )
					{
						result.program_id = global::System.Convert.ToInt32( nullablevalue1 );
					}
				}
				finally
				{
				}
				unpacking++;
			}
			else
			{
				int itemsCount1 = default( int );
				itemsCount1 =
					global::MsgPack.Serialization.UnpackHelpers.GetItemsCount( unpacker );
				for( int itemsCount2 = 0; itemsCount2 < itemsCount1; itemsCount2++ )
				{
					string local0 = default( string );
					string local1 = default( string );
					local1 =
						global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue( unpacker, typeof( global::Comm.Core.Api.Performance.Start.Response.PerformanceEventInfo.PerformanceEventInfoObject ), "MemberName" );
					if( local1 != null )
					{
						local0 =
							local1;
					}
					else
					{
						throw global::MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited( "MemberName" );
					}
					if( local0 ==
						"program_id" )
					{
						global::System.Nullable<int> nullablevalue2 = default( global::System.Nullable<int> );
						try
						{
							nullablevalue2 =
								global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value( unpacker, typeof( global::Comm.Core.Api.Performance.Start.Response.PerformanceEventInfo.PerformanceEventInfoObject ), "Int32 program_id" );
						}
						finally
						{
						}
						try
						{
							if( nullablevalue2 != null )
							{
								result.program_id = global::System.Convert.ToInt32( nullablevalue2 );
							}
						}
						finally
						{
						}
					}
					else if( local0 ==
						"performance_id" )
					{
						global::System.Nullable<int> nullablevalue3 = default( global::System.Nullable<int> );
						try
						{
							nullablevalue3 =
								global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value( unpacker, typeof( global::Comm.Core.Api.Performance.Start.Response.PerformanceEventInfo.PerformanceEventInfoObject ), "Int32 performance_id" );
						}
						finally
						{
						}
						try
						{
							if( nullablevalue3 != null )
							{
								result.performance_id = global::System.Convert.ToInt32( nullablevalue3 );
							}
						}
						finally
						{
						}
					}
					else
					{
						unpacker.Skip();
					}
				}
			}
			return result;
		}
		private static T __Conditional<T>( bool condition, T whenTrue, T whenFalse )
		{
			if( condition )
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
