#pragma warning disable 168
#pragma warning disable 219
#pragma warning disable 618
#pragma warning disable 612
#pragma warning disable 414

namespace MsgPack.Serialization.GeneratedSerializers
{
	/// <summary>
	/// Serializer for <see cref="global::Comm.Core.Api.GenericObjects.Master.MBlog.MBlogObject"/>.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
	public class Comm_Core_Api_GenericObjects_Master_MBlog_MBlogObjectSerializer : global::MsgPack.Serialization.MessagePackSerializer<global::Comm.Core.Api.GenericObjects.Master.MBlog.MBlogObject>
	{
		/// <summary>
		/// Serves both the string member ed_date and every map key written by PackToCore, so keys
		/// are encoded the same way as any other string value.
		/// </summary>
		private global::MsgPack.Serialization.MessagePackSerializer<string> _serializer0;
		private global::MsgPack.Serialization.MessagePackSerializer<int> _serializer1;
		/// <summary>
		/// Used only for option_id1 and option_id2; the int serializer in the field above covers
		/// blog_id, blog_type and chara_id.
		/// </summary>
		private global::MsgPack.Serialization.MessagePackSerializer<int?> _serializer2;
	
		/// <summary>
		/// Resolving the member serializers here, rather than on every call, means each pack reuses
		/// the same three instances taken from the context that is also handed to the base class.
		/// </summary>
		public Comm_Core_Api_GenericObjects_Master_MBlog_MBlogObjectSerializer( global::MsgPack.Serialization.SerializationContext context ) : base( context )
		{
			global::MsgPack.Serialization.PolymorphismSchema schema0 = default( global::MsgPack.Serialization.PolymorphismSchema );
			this._serializer0 = context.GetSerializer<string>( schema0 );
			global::MsgPack.Serialization.PolymorphismSchema schema1 = default( global::MsgPack.Serialization.PolymorphismSchema );
			this._serializer1 = context.GetSerializer<int>( schema1 );
			global::MsgPack.Serialization.PolymorphismSchema schema2 = default( global::MsgPack.Serialization.PolymorphismSchema );
			this._serializer2 = context.GetSerializer<int?>( schema2 );
		}

		protected override void PackToCore( global::MsgPack.Packer packer, global::Comm.Core.Api.GenericObjects.Master.MBlog.MBlogObject objectTree )
		{
			// The count must equal the number of key/value pairs written below; adding or removing
			// a member means changing both, or a reader will take the next value as a key and lose
			// its place.
			packer.PackMapHeader( 6 );
			// Each pair writes the key through the string serializer and then the value through
			// the serializer for the member's type. Keys go out in alphabetical order, which is
			// also the slot order the array branch of UnpackFromCore expects.
			this._serializer0.PackTo( packer, "blog_id" );
			this._serializer1.PackTo( packer, objectTree.blog_id );
			this._serializer0.PackTo( packer, "blog_type" );
			this._serializer1.PackTo( packer, objectTree.blog_type );
			this._serializer0.PackTo( packer, "chara_id" );
			this._serializer1.PackTo( packer, objectTree.chara_id );
			this._serializer0.PackTo( packer, "ed_date" );
			this._serializer0.PackTo( packer, objectTree.ed_date );
			this._serializer0.PackTo( packer, "option_id1" );
			this._serializer2.PackTo( packer, objectTree.option_id1 );
			this._serializer0.PackTo( packer, "option_id2" );
			this._serializer2.PackTo( packer, objectTree.option_id2 );
			
		}

		/// <summary>
		/// Reads one object in either of two layouts, chosen by whether the current item is an
		/// array header; any other header takes the keyed branch.
		/// </summary>
		protected override global::Comm.Core.Api.GenericObjects.Master.MBlog.MBlogObject UnpackFromCore( global::MsgPack.Unpacker unpacker )
		{
			global::Comm.Core.Api.GenericObjects.Master.MBlog.MBlogObject result = default(global::Comm.Core.Api.GenericObjects.Master.MBlog.MBlogObject);
			// A new instance is built up front so that members with no incoming value keep
			// whatever the parameterless constructor sets.
			result = new global::Comm.Core.Api.GenericObjects.Master.MBlog.MBlogObject();
				{

					// Positional layout: slot 0 is blog_id, then blog_type, chara_id, ed_date,
					// option_id1 and option_id2, in the same order PackToCore writes the keys.
					if ( unpacker.IsArrayHeader )
					{
						int nextCount = 0;
						int itemsCount = 0;
						itemsCount = global::MsgPack.Serialization.Internal.UnpackHelpers.GetItemsCount( unpacker );
						int? unpacked0 = default(int?);
						// A slot is read only while nextCount is below the array length, so a
						// shorter array leaves the later members untouched. For example, the
						// three-item array [5, 2, 10] sets blog_id 5, blog_type 2 and chara_id 10,
						// and the last three reads never happen.
						if ( nextCount < itemsCount )
						{
							unpacked0 = global::MsgPack.Serialization.Internal.UnpackHelpers.UnpackNullableInt32Value( unpacker, typeof( global::Comm.Core.Api.GenericObjects.Master.MBlog.MBlogObject ), "Int32 blog_id" );
						}
						
							// Int members are read as nullable so that a nil in the stream is
							// tolerated. The cast to int happens only when a value arrived;
							// otherwise blog_id keeps its constructed value.
							if ( unpacked0 != null )
							{
								result.blog_id = ( int )( unpacked0 );
							}
						
						// nextCount advances whether or not the slot existed, so it always equals
						// the index of the next positional member.
						nextCount++;
						int? unpacked1 = default(int?);
						if ( nextCount < itemsCount )
						{
							unpacked1 = global::MsgPack.Serialization.Internal.UnpackHelpers.UnpackNullableInt32Value( unpacker, typeof( global::Comm.Core.Api.GenericObjects.Master.MBlog.MBlogObject ), "Int32 blog_type" );
						}
						
							if ( unpacked1 != null )
							{
								result.blog_type = ( int )( unpacked1 );
							}
						
						nextCount++;
						int? unpacked2 = default(int?);
						if ( nextCount < itemsCount )
						{
							unpacked2 = global::MsgPack.Serialization.Internal.UnpackHelpers.UnpackNullableInt32Value( unpacker, typeof( global::Comm.Core.Api.GenericObjects.Master.MBlog.MBlogObject ), "Int32 chara_id" );
						}
						
							if ( unpacked2 != null )
							{
								result.chara_id = ( int )( unpacked2 );
							}
						
						nextCount++;
						string unpacked3 = default(string);
						if ( nextCount < itemsCount )
						{
							// A nil string is also ignored, leaving ed_date as constructed.
							unpacked3 = global::MsgPack.Serialization.Internal.UnpackHelpers.UnpackStringValue( unpacker, typeof( global::Comm.Core.Api.GenericObjects.Master.MBlog.MBlogObject ), "System.String ed_date" );
						}
						
							if ( unpacked3 != null )
							{
								result.ed_date = ( string )( unpacked3 );
							}
						
						nextCount++;
						int? unpacked4 = default(int?);
						if ( nextCount < itemsCount )
						{
							unpacked4 = global::MsgPack.Serialization.Internal.UnpackHelpers.UnpackNullableInt32Value( unpacker, typeof( global::Comm.Core.Api.GenericObjects.Master.MBlog.MBlogObject ), "System.Nullable`1[System.Int32] option_id1" );
						}
						
							if ( unpacked4 != null )
							{
								// For nullable members a nil is skipped rather than assigned, so
								// nil in the data cannot clear a value the constructor set.
								result.option_id1 = unpacked4;
							}
						
						nextCount++;
						int? unpacked5 = default(int?);
						if ( nextCount < itemsCount )
						{
							unpacked5 = global::MsgPack.Serialization.Internal.UnpackHelpers.UnpackNullableInt32Value( unpacker, typeof( global::Comm.Core.Api.GenericObjects.Master.MBlog.MBlogObject ), "System.Nullable`1[System.Int32] option_id2" );
						}
						
							if ( unpacked5 != null )
							{
								result.option_id2 = unpacked5;
							}
						
						nextCount++;
									
					}
					else
					{
						// Keyed layout: itemsCount here is the number of key/value pairs, and each
						// pass of the loop consumes exactly one key and its value.
						int itemsCount = 0;
						itemsCount = global::MsgPack.Serialization.Internal.UnpackHelpers.GetItemsCount( unpacker );
						for ( int i = 0; i < itemsCount; i++ )
						{
							string memberName = default( string );
							string unpackedKey6 = default( string );
							unpackedKey6 = global::MsgPack.Serialization.Internal.UnpackHelpers.UnpackStringValue( unpacker, typeof( global::Comm.Core.Api.GenericObjects.Master.MBlog.MBlogObject ), "MemberName" );
							
							if ( unpackedKey6 != null )
							{
								memberName = unpackedKey6;
							}
							else {
							
								// A nil key cannot be matched to any member, so it ends the read
								// with a serialization exception instead of being skipped.
								throw global::MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited( "MemberName" );
							
							}
							// Keys may arrive in any order. If the same key appears twice, the
							// later value wins, because each case assigns directly.
							switch( memberName )
							{
								case "option_id2":
								{
									int? unpacked0 = default(int?);
									unpacked0 = global::MsgPack.Serialization.Internal.UnpackHelpers.UnpackNullableInt32Value( unpacker, typeof( global::Comm.Core.Api.GenericObjects.Master.MBlog.MBlogObject ), "System.Nullable`1[System.Int32] option_id2" );
									
									if ( unpacked0 != null )
									{
										result.option_id2 = unpacked0;
									}
									
								
									break;
								}
								case "option_id1":
								{
									int? unpacked1 = default(int?);
									unpacked1 = global::MsgPack.Serialization.Internal.UnpackHelpers.UnpackNullableInt32Value( unpacker, typeof( global::Comm.Core.Api.GenericObjects.Master.MBlog.MBlogObject ), "System.Nullable`1[System.Int32] option_id1" );
									
									if ( unpacked1 != null )
									{
										result.option_id1 = unpacked1;
									}
									
								
									break;
								}
								case "ed_date":
								{
									string unpacked2 = default(string);
									unpacked2 = global::MsgPack.Serialization.Internal.UnpackHelpers.UnpackStringValue( unpacker, typeof( global::Comm.Core.Api.GenericObjects.Master.MBlog.MBlogObject ), "System.String ed_date" );
									
									if ( unpacked2 != null )
									{
										result.ed_date = unpacked2;
									}
									
								
									break;
								}
								case "chara_id":
								{
									int? unpacked3 = default(int?);
									unpacked3 = global::MsgPack.Serialization.Internal.UnpackHelpers.UnpackNullableInt32Value( unpacker, typeof( global::Comm.Core.Api.GenericObjects.Master.MBlog.MBlogObject ), "Int32 chara_id" );
									
									if ( unpacked3 != null )
									{
										result.chara_id = ( int )( unpacked3 );
									}
									
								
									break;
								}
								case "blog_type":
								{
									int? unpacked4 = default(int?);
									unpacked4 = global::MsgPack.Serialization.Internal.UnpackHelpers.UnpackNullableInt32Value( unpacker, typeof( global::Comm.Core.Api.GenericObjects.Master.MBlog.MBlogObject ), "Int32 blog_type" );
									
									if ( unpacked4 != null )
									{
										result.blog_type = ( int )( unpacked4 );
									}
									
								
									break;
								}
								case "blog_id":
								{
									int? unpacked5 = default(int?);
									unpacked5 = global::MsgPack.Serialization.Internal.UnpackHelpers.UnpackNullableInt32Value( unpacker, typeof( global::Comm.Core.Api.GenericObjects.Master.MBlog.MBlogObject ), "Int32 blog_id" );
									
									if ( unpacked5 != null )
									{
										result.blog_id = ( int )( unpacked5 );
									}
									
								
									break;
								}
								default:
								{
									// An unrecognised key still has a value in the stream.
									// Skipping that value keeps the reader on the next key, so the
									// remaining pairs decode correctly.
									unpacker.Skip();
									break;
								}
							}
						}
						
					}
				}
			
			return result;
			
		}//UnpackFromCore
	}

}



// MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_GenericObjects_Master_MBlog_MBlogObjectSerializer
