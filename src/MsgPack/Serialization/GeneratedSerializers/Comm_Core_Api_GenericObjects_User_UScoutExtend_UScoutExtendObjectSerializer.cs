/*
 * Converts UScoutExtendObject, whose only member is scout_id, to and from MessagePack. Packing
 * writes a one-entry map whose key is "scout_id". Unpacking accepts either an array, whose first
 * item is scout_id, or a map read by key, and it skips any other key.
 */
#pragma warning disable 1591

namespace MsgPack.Serialization.GeneratedSerializers
{
	[global::System.CodeDom.Compiler.GeneratedCode( "MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0" )]
	[global::System.Diagnostics.DebuggerNonUserCode]
	public class Comm_Core_Api_GenericObjects_User_UScoutExtend_UScoutExtendObjectSerializer : global::MsgPack.Serialization.MessagePackSerializer<global::Comm.Core.Api.GenericObjects.User.UScoutExtend.UScoutExtendObject>
	{
		
		private global::MsgPack.Serialization.MessagePackSerializer<string> _serializer0;
		
		private global::MsgPack.Serialization.MessagePackSerializer<int> _serializer1;
		
		/// <summary>
		/// Resolves the string serializer, used for the key, and the int serializer, used for
		/// scout_id, once per instance.
		/// </summary>
		public Comm_Core_Api_GenericObjects_User_UScoutExtend_UScoutExtendObjectSerializer( global::MsgPack.Serialization.SerializationContext context ) : 
				base( context)
		{
			global::MsgPack.Serialization.PolymorphismSchema schema0 = default(global::MsgPack.Serialization.PolymorphismSchema);
			schema0 = null;
			this._serializer0 = context.GetSerializer<string>(schema0);
			global::MsgPack.Serialization.PolymorphismSchema schema1 = default(global::MsgPack.Serialization.PolymorphismSchema);
			schema1 = null;
			this._serializer1 = context.GetSerializer<int>(schema1);
		}
		
		protected override void PackToCore( global::MsgPack.Packer packer, global::Comm.Core.Api.GenericObjects.User.UScoutExtend.UScoutExtendObject objectTree )
		{
			// The count of 1 must match the single key/value pair written below.
			packer.PackMapHeader(1);
			this._serializer0.PackTo(packer, "scout_id");
			this._serializer1.PackTo(packer, objectTree.scout_id);
		}
		
		protected override global::Comm.Core.Api.GenericObjects.User.UScoutExtend.UScoutExtendObject UnpackFromCore( global::MsgPack.Unpacker unpacker )
		{
			global::Comm.Core.Api.GenericObjects.User.UScoutExtend.UScoutExtendObject result = default(global::Comm.Core.Api.GenericObjects.User.UScoutExtend.UScoutExtendObject);
			result = new global::Comm.Core.Api.GenericObjects.User.UScoutExtend.UScoutExtendObject();
			if (unpacker.IsArrayHeader)
			{
				int index = default(int);
				index = 0;
				int itemsCount = default(int);
				itemsCount = global::MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
				global::System.Nullable<int> nullable2 = default(global::System.Nullable<int>);
				nullable2 = default(global::System.Nullable<int>);
				// An empty array reads nothing, so scout_id keeps its constructed value; a nil
				// first item has the same effect.
				if (index < itemsCount)
				{
					nullable2 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.User.UScoutExtend.UScoutExtendObject), "Int32 scout_id");
				}
				if (nullable2 != null)
				{
					result.scout_id = nullable2.Value;
				}
				index = (index + 1);
			}
			else
			{
				int itemsCount3 = default(int);
				itemsCount3 = global::MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
				// Reads itemsCount3 key/value pairs; a nil key throws, scout_id is taken when
				// matched, and any other key has its value skipped to keep the stream aligned.
				for (int i = 0; (i < itemsCount3); i++)
				{
					string memberName = default(string);
					global::System.Nullable<int> nullable4 = default(global::System.Nullable<int>);
					string string5 = default(string);
					string5 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(global::Comm.Core.Api.GenericObjects.User.UScoutExtend.UScoutExtendObject), "MemberName");
					if (string5 != null)
					{
						memberName = string5;
					}
					else
					{
						throw global::MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited("MemberName");
					}
					if ((memberName == "scout_id"))
					{
						nullable4 = default(global::System.Nullable<int>);
						nullable4 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.User.UScoutExtend.UScoutExtendObject), "Int32 scout_id");
						if (nullable4 != null)
						{
							result.scout_id = nullable4.Value;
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
		
		/// <summary>
		/// Returns whenTrue when condition holds, else whenFalse; both arguments are evaluated
		/// before the call.
		/// </summary>
		private static T __Conditional<T>( bool condition, T whenTrue, T whenFalse )
		{
			if (condition)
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
#pragma warning restore 1591
