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
	public class Comm_Core_Api_Performance_Start_Response_MainSerializer : MessagePackSerializer<global::Comm.Core.Api.Performance.Start.Response.Main>
	{
		private MessagePackSerializer<global::System.String> _serializer0;
		private MessagePackSerializer<global::System.Nullable<System.Int32>> _serializer1;
		private MessagePackSerializer<Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject> _serializer2;
		private MessagePackSerializer<global::System.Int32> _serializer3;
		private MessagePackSerializer<Comm.Core.Api.GenericObjects.Others.ItemSaveInfo.ItemSaveInfoObject> _serializer4;
		private MessagePackSerializer<Comm.Core.Api.Performance.Start.Response.PerformanceEventInfo.PerformanceEventInfoObject> _serializer5;
		private MessagePackSerializer<Comm.Core.Api.GenericObjects.User.UDeckPerformance.UDeckPerformanceObject[]> _serializer6;

		public Comm_Core_Api_Performance_Start_Response_MainSerializer( SerializationContext context ) : base( context )
		{
			PolymorphismSchema schema0 = default( PolymorphismSchema );
			schema0 = null;
			this._serializer0 = context.GetSerializer<global::System.String>( schema0 );
			PolymorphismSchema schema1 = default( PolymorphismSchema );
			schema1 = null;
			this._serializer1 = context.GetSerializer<global::System.Nullable<System.Int32>>( schema1 );
			PolymorphismSchema schema2 = default( PolymorphismSchema );
			schema2 = null;
			this._serializer2 = context.GetSerializer<Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject>( schema2 );
			PolymorphismSchema schema3 = default( PolymorphismSchema );
			schema3 = null;
			this._serializer3 = context.GetSerializer<global::System.Int32>( schema3 );
			PolymorphismSchema schema4 = default( PolymorphismSchema );
			schema4 = null;
			this._serializer4 = context.GetSerializer<Comm.Core.Api.GenericObjects.Others.ItemSaveInfo.ItemSaveInfoObject>( schema4 );
			PolymorphismSchema schema5 = default( PolymorphismSchema );
			schema5 = null;
			this._serializer5 = context.GetSerializer<Comm.Core.Api.Performance.Start.Response.PerformanceEventInfo.PerformanceEventInfoObject>( schema5 );
			PolymorphismSchema schema6 = default( PolymorphismSchema );
			schema6 = null;
			this._serializer6 = context.GetSerializer<Comm.Core.Api.GenericObjects.User.UDeckPerformance.UDeckPerformanceObject[]>( schema6 );
		}
		
		protected override void PackToCore( global::MsgPack.Packer packer, global::Comm.Core.Api.Performance.Start.Response.Main objectTree )
		{
			packer.PackMapHeader( 11 );
			this._serializer0.PackTo( packer, "boost_event_point" );
			this._serializer1.PackTo( packer, objectTree.boost_event_point );
			this._serializer0.PackTo( packer, "boost_set_event_point" );
			this._serializer1.PackTo( packer, objectTree.boost_set_event_point );
			this._serializer0.PackTo( packer, "event_point_achievement" );
			this._serializer2.PackTo( packer, objectTree.event_point_achievement );
			this._serializer0.PackTo( packer, "injustice_flag" );
			this._serializer3.PackTo( packer, objectTree.injustice_flag );
			this._serializer0.PackTo( packer, "item_save_info" );
			this._serializer4.PackTo( packer, objectTree.item_save_info );
			this._serializer0.PackTo( packer, "link_special_event_point" );
			this._serializer1.PackTo( packer, objectTree.link_special_event_point );
			this._serializer0.PackTo( packer, "performance_clear" );
			this._serializer2.PackTo( packer, objectTree.performance_clear );
			this._serializer0.PackTo( packer, "performance_event_info" );
			this._serializer5.PackTo( packer, objectTree.performance_event_info );
			this._serializer0.PackTo( packer, "performance_first_clear" );
			this._serializer2.PackTo( packer, objectTree.performance_first_clear );
			this._serializer0.PackTo( packer, "performance_flag" );
			this._serializer3.PackTo( packer, objectTree.performance_flag );
			this._serializer0.PackTo( packer, "u_deck_performance" );
			this._serializer6.PackTo( packer, objectTree.u_deck_performance );
		}
		
		protected override global::Comm.Core.Api.Performance.Start.Response.Main UnpackFromCore( global::MsgPack.Unpacker unpacker )
		{
			global::Comm.Core.Api.Performance.Start.Response.Main result = default( global::Comm.Core.Api.Performance.Start.Response.Main );
			result = new global::Comm.Core.Api.Performance.Start.Response.Main();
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
							global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value( unpacker, typeof( global::Comm.Core.Api.Performance.Start.Response.Main ), "System.Nullable`1[System.Int32] boost_event_point" );
					}
				}
				finally
				{
				}
				try
				{
					if( nullablevalue0 != null )
					{
						result.boost_event_point = nullablevalue0;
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
							global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value( unpacker, typeof( global::Comm.Core.Api.Performance.Start.Response.Main ), "System.Nullable`1[System.Int32] boost_set_event_point" );
					}
				}
				finally
				{
				}
				try
				{
					if( nullablevalue1 != null )
					{
						result.boost_set_event_point = nullablevalue1;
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
				Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject nullablevalue2 = default( Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject );
				try
				{
					if( !nullable2 )
					{
						if( !unpacker.Read() )
						{
							throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem( 2 );
						}
						if( !unpacker.IsArrayHeader && !unpacker.IsMapHeader )
						{
							nullablevalue2 =
								this._serializer2.UnpackFrom( unpacker );
						}
						else
						{
							global::MsgPack.Unpacker disposable1 = default( global::MsgPack.Unpacker );
							disposable1 =
								unpacker.ReadSubtree();
							try
							{
								nullablevalue2 =
									this._serializer2.UnpackFrom( disposable1 );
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
					if( nullablevalue2 != null )
					{
						result.event_point_achievement = nullablevalue2;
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
				global::System.Nullable<int> nullablevalue3 = default( global::System.Nullable<int> );
				try
				{
					if( !nullable3 )
					{
						nullablevalue3 =
							global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value( unpacker, typeof( global::Comm.Core.Api.Performance.Start.Response.Main ), "Int32 injustice_flag" );
					}
				}
				finally
				{
				}
				try
				{
					if( nullablevalue3 != null )
					{
						result.injustice_flag = global::System.Convert.ToInt32( nullablevalue3 );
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
				Comm.Core.Api.GenericObjects.Others.ItemSaveInfo.ItemSaveInfoObject nullablevalue4 = default( Comm.Core.Api.GenericObjects.Others.ItemSaveInfo.ItemSaveInfoObject );
				try
				{
					if( !nullable4 )
					{
						if( !unpacker.Read() )
						{
							throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem( 4 );
						}
						if( !unpacker.IsArrayHeader && !unpacker.IsMapHeader )
						{
							nullablevalue4 =
								this._serializer4.UnpackFrom( unpacker );
						}
						else
						{
							global::MsgPack.Unpacker disposable2 = default( global::MsgPack.Unpacker );
							disposable2 =
								unpacker.ReadSubtree();
							try
							{
								nullablevalue4 =
									this._serializer4.UnpackFrom( disposable2 );
							}
							finally
							{
								if( disposable2 != null )
								{
									disposable2.Dispose();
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
					if( nullablevalue4 != null )
					{
						result.item_save_info = nullablevalue4;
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
				global::System.Nullable<int> nullablevalue5 = default( global::System.Nullable<int> );
				try
				{
					if( !nullable5 )
					{
						nullablevalue5 =
							global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value( unpacker, typeof( global::Comm.Core.Api.Performance.Start.Response.Main ), "System.Nullable`1[System.Int32] link_special_event_point" );
					}
				}
				finally
				{
				}
				try
				{
					if( nullablevalue5 != null )
					{
						result.link_special_event_point = nullablevalue5;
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
				Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject nullablevalue6 = default( Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject );
				try
				{
					if( !nullable6 )
					{
						if( !unpacker.Read() )
						{
							throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem( 6 );
						}
						if( !unpacker.IsArrayHeader && !unpacker.IsMapHeader )
						{
							nullablevalue6 =
								this._serializer2.UnpackFrom( unpacker );
						}
						else
						{
							global::MsgPack.Unpacker disposable3 = default( global::MsgPack.Unpacker );
							disposable3 =
								unpacker.ReadSubtree();
							try
							{
								nullablevalue6 =
									this._serializer2.UnpackFrom( disposable3 );
							}
							finally
							{
								if( disposable3 != null )
								{
									disposable3.Dispose();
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
					if( nullablevalue6 != null )
					{
						result.performance_clear = nullablevalue6;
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
				Comm.Core.Api.Performance.Start.Response.PerformanceEventInfo.PerformanceEventInfoObject nullablevalue7 = default( Comm.Core.Api.Performance.Start.Response.PerformanceEventInfo.PerformanceEventInfoObject );
				try
				{
					if( !nullable7 )
					{
						if( !unpacker.Read() )
						{
							throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem( 7 );
						}
						if( !unpacker.IsArrayHeader && !unpacker.IsMapHeader )
						{
							nullablevalue7 =
								this._serializer5.UnpackFrom( unpacker );
						}
						else
						{
							global::MsgPack.Unpacker disposable4 = default( global::MsgPack.Unpacker );
							disposable4 =
								unpacker.ReadSubtree();
							try
							{
								nullablevalue7 =
									this._serializer5.UnpackFrom( disposable4 );
							}
							finally
							{
								if( disposable4 != null )
								{
									disposable4.Dispose();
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
					if( nullablevalue7 != null )
					{
						result.performance_event_info = nullablevalue7;
					}
				}
				finally
				{
				}
				unpacking++;
				bool nullable8 = default( bool );
				try
				{
					nullable8 =
						unpacking >= itemsCount;
				}
				finally
				{
				}
				Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject nullablevalue8 = default( Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject );
				try
				{
					if( !nullable8 )
					{
						if( !unpacker.Read() )
						{
							throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem( 8 );
						}
						if( !unpacker.IsArrayHeader && !unpacker.IsMapHeader )
						{
							nullablevalue8 =
								this._serializer2.UnpackFrom( unpacker );
						}
						else
						{
							global::MsgPack.Unpacker disposable5 = default( global::MsgPack.Unpacker );
							disposable5 =
								unpacker.ReadSubtree();
							try
							{
								nullablevalue8 =
									this._serializer2.UnpackFrom( disposable5 );
							}
							finally
							{
								if( disposable5 != null )
								{
									disposable5.Dispose();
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
					if( nullablevalue8 != null )
					{
						result.performance_first_clear = nullablevalue8;
					}
				}
				finally
				{
				}
				unpacking++;
				bool nullable9 = default( bool );
				try
				{
					nullable9 =
						unpacking >= itemsCount;
				}
				finally
				{
				}
				global::System.Nullable<int> nullablevalue9 = default( global::System.Nullable<int> );
				try
				{
					if( !nullable9 )
					{
						nullablevalue9 =
							global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value( unpacker, typeof( global::Comm.Core.Api.Performance.Start.Response.Main ), "Int32 performance_flag" );
					}
				}
				finally
				{
				}
				try
				{
					if( nullablevalue9 != null )
					{
						result.performance_flag = global::System.Convert.ToInt32( nullablevalue9 );
					}
				}
				finally
				{
				}
				unpacking++;
				bool nullable10 = default( bool );
				try
				{
					nullable10 =
						unpacking >= itemsCount;
				}
				finally
				{
				}
				Comm.Core.Api.GenericObjects.User.UDeckPerformance.UDeckPerformanceObject[] nullablevalue10 = default( Comm.Core.Api.GenericObjects.User.UDeckPerformance.UDeckPerformanceObject[] );
				try
				{
					if( !nullable10 )
					{
						if( !unpacker.Read() )
						{
							throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem( 10 );
						}
						if( !unpacker.IsArrayHeader && !unpacker.IsMapHeader )
						{
							nullablevalue10 =
								this._serializer6.UnpackFrom( unpacker );
						}
						else
						{
							global::MsgPack.Unpacker disposable6 = default( global::MsgPack.Unpacker );
							disposable6 =
								unpacker.ReadSubtree();
							try
							{
								nullablevalue10 =
									this._serializer6.UnpackFrom( disposable6 );
							}
							finally
							{
								if( disposable6 != null )
								{
									disposable6.Dispose();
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
					if( nullablevalue10 != null )
					{
						result.u_deck_performance = nullablevalue10;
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
					string local6 = default( string );
					string local7 = default( string );
					local7 =
						global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue( unpacker, typeof( global::Comm.Core.Api.Performance.Start.Response.Main ), "MemberName" );
					if( local7 != null )
					{
						local6 =
							local7;
					}
					else
					{
						throw global::MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited( "MemberName" );
					}
					if( local6 ==
						"u_deck_performance" )
					{
						Comm.Core.Api.GenericObjects.User.UDeckPerformance.UDeckPerformanceObject[] local8 = default( Comm.Core.Api.GenericObjects.User.UDeckPerformance.UDeckPerformanceObject[] );
						if( !unpacker.Read() )
						{
							throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem( itemsCount2 );
						}
						if( !unpacker.IsArrayHeader && !unpacker.IsMapHeader )
						{
							local8 =
								this._serializer6.UnpackFrom( unpacker );
						}
						else
						{
							global::MsgPack.Unpacker disposable7 = default( global::MsgPack.Unpacker );
							disposable7 =
								unpacker.ReadSubtree();
							try
							{
								local8 =
									this._serializer6.UnpackFrom( disposable7 );
							}
							finally
							{
								if( disposable7 != null )
								{
									disposable7.Dispose();
								}
							}
						}
						if( local8 != null )
						{
							result.u_deck_performance = local8;
						}
					}
					else if( local6 ==
						"performance_flag" )
					{
						global::System.Nullable<int> nullablevalue11 = default( global::System.Nullable<int> );
						try
						{
							nullablevalue11 =
								global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value( unpacker, typeof( global::Comm.Core.Api.Performance.Start.Response.Main ), "Int32 performance_flag" );
						}
						finally
						{
						}
						try
						{
							if( nullablevalue11 != null )
							{
								result.performance_flag = global::System.Convert.ToInt32( nullablevalue11 );
							}
						}
						finally
						{
						}
					}
					else if( local6 ==
						"performance_first_clear" )
					{
						Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject local9 = default( Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject );
						if( !unpacker.Read() )
						{
							throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem( itemsCount2 );
						}
						if( !unpacker.IsArrayHeader && !unpacker.IsMapHeader )
						{
							local9 =
								this._serializer2.UnpackFrom( unpacker );
						}
						else
						{
							global::MsgPack.Unpacker disposable8 = default( global::MsgPack.Unpacker );
							disposable8 =
								unpacker.ReadSubtree();
							try
							{
								local9 =
									this._serializer2.UnpackFrom( disposable8 );
							}
							finally
							{
								if( disposable8 != null )
								{
									disposable8.Dispose();
								}
							}
						}
						if( local9 != null )
						{
							result.performance_first_clear = local9;
						}
					}
					else if( local6 ==
						"performance_event_info" )
					{
						Comm.Core.Api.Performance.Start.Response.PerformanceEventInfo.PerformanceEventInfoObject local10 = default( Comm.Core.Api.Performance.Start.Response.PerformanceEventInfo.PerformanceEventInfoObject );
						if( !unpacker.Read() )
						{
							throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem( itemsCount2 );
						}
						if( !unpacker.IsArrayHeader && !unpacker.IsMapHeader )
						{
							local10 =
								this._serializer5.UnpackFrom( unpacker );
						}
						else
						{
							global::MsgPack.Unpacker disposable9 = default( global::MsgPack.Unpacker );
							disposable9 =
								unpacker.ReadSubtree();
							try
							{
								local10 =
									this._serializer5.UnpackFrom( disposable9 );
							}
							finally
							{
								if( disposable9 != null )
								{
									disposable9.Dispose();
								}
							}
						}
						if( local10 != null )
						{
							result.performance_event_info = local10;
						}
					}
					else if( local6 ==
						"performance_clear" )
					{
						Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject local11 = default( Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject );
						if( !unpacker.Read() )
						{
							throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem( itemsCount2 );
						}
						if( !unpacker.IsArrayHeader && !unpacker.IsMapHeader )
						{
							local11 =
								this._serializer2.UnpackFrom( unpacker );
						}
						else
						{
							global::MsgPack.Unpacker disposable10 = default( global::MsgPack.Unpacker );
							disposable10 =
								unpacker.ReadSubtree();
							try
							{
								local11 =
									this._serializer2.UnpackFrom( disposable10 );
							}
							finally
							{
								if( disposable10 != null )
								{
									disposable10.Dispose();
								}
							}
						}
						if( local11 != null )
						{
							result.performance_clear = local11;
						}
					}
					else if( local6 ==
						"link_special_event_point" )
					{
						global::System.Nullable<int> nullablevalue12 = default( global::System.Nullable<int> );
						try
						{
							nullablevalue12 =
								global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value( unpacker, typeof( global::Comm.Core.Api.Performance.Start.Response.Main ), "System.Nullable`1[System.Int32] link_special_event_point" );
						}
						finally
						{
						}
						try
						{
							if( nullablevalue12 != null )
							{
								result.link_special_event_point = nullablevalue12;
							}
						}
						finally
						{
						}
					}
					else if( local6 ==
						"item_save_info" )
					{
						Comm.Core.Api.GenericObjects.Others.ItemSaveInfo.ItemSaveInfoObject local12 = default( Comm.Core.Api.GenericObjects.Others.ItemSaveInfo.ItemSaveInfoObject );
						if( !unpacker.Read() )
						{
							throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem( itemsCount2 );
						}
						if( !unpacker.IsArrayHeader && !unpacker.IsMapHeader )
						{
							local12 =
								this._serializer4.UnpackFrom( unpacker );
						}
						else
						{
							global::MsgPack.Unpacker disposable11 = default( global::MsgPack.Unpacker );
							disposable11 =
								unpacker.ReadSubtree();
							try
							{
								local12 =
									this._serializer4.UnpackFrom( disposable11 );
							}
							finally
							{
								if( disposable11 != null )
								{
									disposable11.Dispose();
								}
							}
						}
						if( local12 != null )
						{
							result.item_save_info = local12;
						}
					}
					else if( local6 ==
						"injustice_flag" )
					{
						global::System.Nullable<int> nullablevalue13 = default( global::System.Nullable<int> );
						try
						{
							nullablevalue13 =
								global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value( unpacker, typeof( global::Comm.Core.Api.Performance.Start.Response.Main ), "Int32 injustice_flag" );
						}
						finally
						{
						}
						try
						{
							if( nullablevalue13 != null )
							{
								result.injustice_flag = global::System.Convert.ToInt32( nullablevalue13 );
							}
						}
						finally
						{
						}
					}
					else if( local6 ==
						"event_point_achievement" )
					{
						Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject local13 = default( Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject );
						if( !unpacker.Read() )
						{
							throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem( itemsCount2 );
						}
						if( !unpacker.IsArrayHeader && !unpacker.IsMapHeader )
						{
							local13 =
								this._serializer2.UnpackFrom( unpacker );
						}
						else
						{
							global::MsgPack.Unpacker disposable12 = default( global::MsgPack.Unpacker );
							disposable12 =
								unpacker.ReadSubtree();
							try
							{
								local13 =
									this._serializer2.UnpackFrom( disposable12 );
							}
							finally
							{
								if( disposable12 != null )
								{
									disposable12.Dispose();
								}
							}
						}
						if( local13 != null )
						{
							result.event_point_achievement = local13;
						}
					}
					else if( local6 ==
						"boost_set_event_point" )
					{
						global::System.Nullable<int> nullablevalue14 = default( global::System.Nullable<int> );
						try
						{
							nullablevalue14 =
								global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value( unpacker, typeof( global::Comm.Core.Api.Performance.Start.Response.Main ), "System.Nullable`1[System.Int32] boost_set_event_point" );
						}
						finally
						{
						}
						try
						{
							if( nullablevalue14 != null )
							{
								result.boost_set_event_point = nullablevalue14;
							}
						}
						finally
						{
						}
					}
					else if( local6 ==
						"boost_event_point" )
					{
						global::System.Nullable<int> nullablevalue15 = default( global::System.Nullable<int> );
						try
						{
							nullablevalue15 =
								global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value( unpacker, typeof( global::Comm.Core.Api.Performance.Start.Response.Main ), "System.Nullable`1[System.Int32] boost_event_point" );
						}
						finally
						{
						}
						try
						{
							if( nullablevalue15 != null )
							{
								result.boost_event_point = nullablevalue15;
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
