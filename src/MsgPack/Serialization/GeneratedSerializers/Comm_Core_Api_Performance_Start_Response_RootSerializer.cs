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
	public class Comm_Core_Api_Performance_Start_Response_RootSerializer : MessagePackSerializer<global::Comm.Core.Api.Performance.Start.Response.Root>
	{
		private MessagePackSerializer<global::System.String> _serializer0;
		private MessagePackSerializer<Comm.Core.Api.Performance.Start.Response.Main> _serializer1;
		private MessagePackSerializer<global::System.Int32> _serializer2;

		public Comm_Core_Api_Performance_Start_Response_RootSerializer( SerializationContext context ) : base( context )
		{
			PolymorphismSchema schema0 = default( PolymorphismSchema );
			schema0 = null;
			this._serializer0 = context.GetSerializer<global::System.String>( schema0 );
			PolymorphismSchema schema1 = default( PolymorphismSchema );
			schema1 = null;
			this._serializer1 = context.GetSerializer<Comm.Core.Api.Performance.Start.Response.Main>( schema1 );
			PolymorphismSchema schema2 = default( PolymorphismSchema );
			schema2 = null;
			this._serializer2 = context.GetSerializer<global::System.Int32>( schema2 );
		}
		
		protected override void PackToCore( global::MsgPack.Packer packer, global::Comm.Core.Api.Performance.Start.Response.Root objectTree )
		{
			packer.PackMapHeader( 8 );
			this._serializer0.PackTo( packer, "body" );
			this._serializer1.PackTo( packer, objectTree.body );
			this._serializer0.PackTo( packer, "dialog_message" );
			this._serializer0.PackTo( packer, objectTree.dialog_message );
			this._serializer0.PackTo( packer, "error_message" );
			this._serializer0.PackTo( packer, objectTree.error_message );
			this._serializer0.PackTo( packer, "exception_file" );
			this._serializer0.PackTo( packer, objectTree.exception_file );
			this._serializer0.PackTo( packer, "exception_line" );
			this._serializer2.PackTo( packer, objectTree.exception_line );
			this._serializer0.PackTo( packer, "execute_date" );
			this._serializer0.PackTo( packer, objectTree.execute_date );
			this._serializer0.PackTo( packer, "reason_phrase" );
			this._serializer0.PackTo( packer, objectTree.reason_phrase );
			this._serializer0.PackTo( packer, "status_code" );
			this._serializer2.PackTo( packer, objectTree.status_code );
		}
		
		protected override global::Comm.Core.Api.Performance.Start.Response.Root UnpackFromCore( global::MsgPack.Unpacker unpacker )
		{
			global::Comm.Core.Api.Performance.Start.Response.Root result = default( global::Comm.Core.Api.Performance.Start.Response.Root );
			result = new global::Comm.Core.Api.Performance.Start.Response.Root();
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
				Comm.Core.Api.Performance.Start.Response.Main nullablevalue0 = default( Comm.Core.Api.Performance.Start.Response.Main );
				try
				{
					if( !nullable0 )
					{
						if( !unpacker.Read() )
						{
							throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem( 0 );
						}
						if( !unpacker.IsArrayHeader && !unpacker.IsMapHeader )
						{
							nullablevalue0 =
								this._serializer1.UnpackFrom( unpacker );
						}
						else
						{
							global::MsgPack.Unpacker disposable1 = default( global::MsgPack.Unpacker );
							disposable1 =
								unpacker.ReadSubtree();
							try
							{
								nullablevalue0 =
									this._serializer1.UnpackFrom( disposable1 );
							}
							finally
							{
								if( disposable1 != null )
								{
									disposable1.Dispose();
								}
							}
						}
					}
				}
				finally
				{
				}
				try
				{
					if( nullablevalue0 != null )
					{
						result.body = nullablevalue0;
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
				string nullablevalue1 = default( string );
				try
				{
					if( !nullable1 )
					{
						nullablevalue1 =
							global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue( unpacker, typeof( global::Comm.Core.Api.Performance.Start.Response.Root ), "System.String dialog_message" );
					}
				}
				finally
				{
				}
				try
				{
					if( nullablevalue1 != null )
					{
						result.dialog_message = nullablevalue1;
					}
				}
				finally
				{
				}
				unpacking++;
				bool nullable2 = default( bool );
				try
				{
					nullable2 =
						unpacking >= itemsCount;
				}
				finally
				{
				}
				string nullablevalue2 = default( string );
				try
				{
					if( !nullable2 )
					{
						nullablevalue2 =
							global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue( unpacker, typeof( global::Comm.Core.Api.Performance.Start.Response.Root ), "System.String error_message" );
					}
				}
				finally
				{
				}
				try
				{
					if( nullablevalue2 != null )
					{
						result.error_message = nullablevalue2;
					}
				}
				finally
				{
				}
				unpacking++;
				bool nullable3 = default( bool );
				try
				{
					nullable3 =
						unpacking >= itemsCount;
				}
				finally
				{
				}
				string nullablevalue3 = default( string );
				try
				{
					if( !nullable3 )
					{
						nullablevalue3 =
							global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue( unpacker, typeof( global::Comm.Core.Api.Performance.Start.Response.Root ), "System.String exception_file" );
					}
				}
				finally
				{
				}
				try
				{
					if( nullablevalue3 != null )
					{
						result.exception_file = nullablevalue3;
					}
				}
				finally
				{
				}
				unpacking++;
				bool nullable4 = default( bool );
				try
				{
					nullable4 =
						unpacking >= itemsCount;
				}
				finally
				{
				}
				global::System.Nullable<int> nullablevalue4 = default( global::System.Nullable<int> );
				try
				{
					if( !nullable4 )
					{
						nullablevalue4 =
							global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value( unpacker, typeof( global::Comm.Core.Api.Performance.Start.Response.Root ), "Int32 exception_line" );
					}
				}
				finally
				{
				}
				try
				{
					if( nullablevalue4 != null )
					{
						result.exception_line = global::System.Convert.ToInt32( nullablevalue4 );
					}
				}
				finally
				{
				}
				unpacking++;
				bool nullable5 = default( bool );
				try
				{
					nullable5 =
						unpacking >= itemsCount;
				}
				finally
				{
				}
				string nullablevalue5 = default( string );
				try
				{
					if( !nullable5 )
					{
						nullablevalue5 =
							global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue( unpacker, typeof( global::Comm.Core.Api.Performance.Start.Response.Root ), "System.String execute_date" );
					}
				}
				finally
				{
				}
				try
				{
					if( nullablevalue5 != null )
					{
						result.execute_date = nullablevalue5;
					}
				}
				finally
				{
				}
				unpacking++;
				bool nullable6 = default( bool );
				try
				{
					nullable6 =
						unpacking >= itemsCount;
				}
				finally
				{
				}
				string nullablevalue6 = default( string );
				try
				{
					if( !nullable6 )
					{
						nullablevalue6 =
							global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue( unpacker, typeof( global::Comm.Core.Api.Performance.Start.Response.Root ), "System.String reason_phrase" );
					}
				}
				finally
				{
				}
				try
				{
					if( nullablevalue6 != null )
					{
						result.reason_phrase = nullablevalue6;
					}
				}
				finally
				{
				}
				unpacking++;
				bool nullable7 = default( bool );
				try
				{
					nullable7 =
						unpacking >= itemsCount;
				}
				finally
				{
				}
				global::System.Nullable<int> nullablevalue7 = default( global::System.Nullable<int> );
				try
				{
					if( !nullable7 )
					{
						nullablevalue7 =
							global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value( unpacker, typeof( global::Comm.Core.Api.Performance.Start.Response.Root ), "Int32 status_code" );
					}
				}
				finally
				{
				}
				try
				{
					if( nullablevalue7 != null )
					{
						result.status_code = global::System.Convert.ToInt32( nullablevalue7 );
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
					string local1 = default( string );
					string local2 = default( string );
					local2 =
						global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue( unpacker, typeof( global::Comm.Core.Api.Performance.Start.Response.Root ), "MemberName" );
					if( local2 != null )
					{
						local1 =
							local2;
					}
					else
					{
						throw global::MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited( "MemberName" );
					}
					if( local1 ==
						"status_code" )
					{
						global::System.Nullable<int> nullablevalue8 = default( global::System.Nullable<int> );
						try
						{
							nullablevalue8 =
								global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value( unpacker, typeof( global::Comm.Core.Api.Performance.Start.Response.Root ), "Int32 status_code" );
						}
						finally
						{
						}
						try
						{
							if( nullablevalue8 != null )
							{
								result.status_code = global::System.Convert.ToInt32( nullablevalue8 );
							}
						}
						finally
						{
						}
					}
					else if( local1 ==
						"reason_phrase" )
					{
						string nullablevalue9 = default( string );
						try
						{
							nullablevalue9 =
								global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue( unpacker, typeof( global::Comm.Core.Api.Performance.Start.Response.Root ), "System.String reason_phrase" );
						}
						finally
						{
						}
						try
						{
							if( nullablevalue9 != null )
							{
								result.reason_phrase = nullablevalue9;
							}
						}
						finally
						{
						}
					}
					else if( local1 ==
						"execute_date" )
					{
						string nullablevalue10 = default( string );
						try
						{
							nullablevalue10 =
								global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue( unpacker, typeof( global::Comm.Core.Api.Performance.Start.Response.Root ), "System.String execute_date" );
						}
						finally
						{
						}
						try
						{
							if( nullablevalue10 != null )
							{
								result.execute_date = nullablevalue10;
							}
						}
						finally
						{
						}
					}
					else if( local1 ==
						"exception_line" )
					{
						global::System.Nullable<int> nullablevalue11 = default( global::System.Nullable<int> );
						try
						{
							nullablevalue11 =
								global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value( unpacker, typeof( global::Comm.Core.Api.Performance.Start.Response.Root ), "Int32 exception_line" );
						}
						finally
						{
						}
						try
						{
							if( nullablevalue11 != null )
							{
								result.exception_line = global::System.Convert.ToInt32( nullablevalue11 );
							}
						}
						finally
						{
						}
					}
					else if( local1 ==
						"exception_file" )
					{
						string nullablevalue12 = default( string );
						try
						{
							nullablevalue12 =
								global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue( unpacker, typeof( global::Comm.Core.Api.Performance.Start.Response.Root ), "System.String exception_file" );
						}
						finally
						{
						}
						try
						{
							if( nullablevalue12 != null )
							{
								result.exception_file = nullablevalue12;
							}
						}
						finally
						{
						}
					}
					else if( local1 ==
						"error_message" )
					{
						string nullablevalue13 = default( string );
						try
						{
							nullablevalue13 =
								global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue( unpacker, typeof( global::Comm.Core.Api.Performance.Start.Response.Root ), "System.String error_message" );
						}
						finally
						{
						}
						try
						{
							if( nullablevalue13 != null )
							{
								result.error_message = nullablevalue13;
							}
						}
						finally
						{
						}
					}
					else if( local1 ==
						"dialog_message" )
					{
						string nullablevalue14 = default( string );
						try
						{
							nullablevalue14 =
								global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue( unpacker, typeof( global::Comm.Core.Api.Performance.Start.Response.Root ), "System.String dialog_message" );
						}
						finally
						{
						}
						try
						{
							if( nullablevalue14 != null )
							{
								result.dialog_message = nullablevalue14;
							}
						}
						finally
						{
						}
					}
					else if( local1 ==
						"body" )
					{
						Comm.Core.Api.Performance.Start.Response.Main local3 = default( Comm.Core.Api.Performance.Start.Response.Main );
						if( !unpacker.Read() )
						{
							throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem( itemsCount2 );
						}
						if( !unpacker.IsArrayHeader && !unpacker.IsMapHeader )
						{
							local3 =
								this._serializer1.UnpackFrom( unpacker );
						}
						else
						{
							global::MsgPack.Unpacker disposable2 = default( global::MsgPack.Unpacker );
							disposable2 =
								unpacker.ReadSubtree();
							try
							{
								local3 =
									this._serializer1.UnpackFrom( disposable2 );
							}
							finally
							{
								if( disposable2 != null )
								{
									disposable2.Dispose();
								}
							}
						}
						if( local3 != null )
						{
							result.body = local3;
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
