namespace MsgPack.Serialization.GeneratedSerializers
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Comm_Core_Api_GenericObjects_User_UStoryCampBackstage_UStoryCampBackstageObjectSerializer : MessagePackSerializer<Comm.Core.Api.GenericObjects.User.UStoryCampBackstage.UStoryCampBackstageObject>
    {
        private MessagePackSerializer<string> _serializer0;
        private MessagePackSerializer<int> _serializer1;
        
        public Comm_Core_Api_GenericObjects_User_UStoryCampBackstage_UStoryCampBackstageObjectSerializer(SerializationContext context) :
                base(context)
        {
            PolymorphismSchema schema0 = default(PolymorphismSchema);
            schema0 = null;
            this._serializer0 = context.GetSerializer<string>(schema0);
            PolymorphismSchema schema1 = default(PolymorphismSchema);
            schema1 = null;
            this._serializer1 = context.GetSerializer<int>(schema1);
        }
        
        protected override void PackToCore(MsgPack.Packer packer, Comm.Core.Api.GenericObjects.User.UStoryCampBackstage.UStoryCampBackstageObject objectTree)
        {
            packer.PackMapHeader(2);
            this._serializer0.PackTo(packer, "camp_backstage_id");
            this._serializer1.PackTo(packer, objectTree.camp_backstage_id);
            this._serializer0.PackTo(packer, "read_flag");
            this._serializer1.PackTo(packer, objectTree.read_flag);
        }
        
        protected override Comm.Core.Api.GenericObjects.User.UStoryCampBackstage.UStoryCampBackstageObject UnpackFromCore(MsgPack.Unpacker unpacker)
        {
            Comm.Core.Api.GenericObjects.User.UStoryCampBackstage.UStoryCampBackstageObject result = default(Comm.Core.Api.GenericObjects.User.UStoryCampBackstage.UStoryCampBackstageObject);
            result = new Comm.Core.Api.GenericObjects.User.UStoryCampBackstage.UStoryCampBackstageObject();
            if (unpacker.IsArrayHeader)
            {
                int unpackedItemsCount = 0;
                int itemsCount = 0;
                itemsCount = UnpackHelpers.GetItemsCount(unpacker);
                System.Nullable<int> nullableCamp_backstage_id = default(System.Nullable<int>);
                nullableCamp_backstage_id = default(System.Nullable<int>);
                if ((unpackedItemsCount < itemsCount))
                {
                    nullableCamp_backstage_id = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UStoryCampBackstage.UStoryCampBackstageObject), "Int32 camp_backstage_id");
                }
                if (nullableCamp_backstage_id.HasValue)
                {
                    result.camp_backstage_id = nullableCamp_backstage_id.Value;
                }
                unpackedItemsCount = (unpackedItemsCount + 1);
                System.Nullable<int> nullableRead_flag = default(System.Nullable<int>);
                nullableRead_flag = default(System.Nullable<int>);
                if ((unpackedItemsCount < itemsCount))
                {
                    nullableRead_flag = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UStoryCampBackstage.UStoryCampBackstageObject), "Int32 read_flag");
                }
                if (nullableRead_flag.HasValue)
                {
                    result.read_flag = nullableRead_flag.Value;
                }
                unpackedItemsCount = (unpackedItemsCount + 1);
            }
            else
            {
                int itemsCount0 = 0;
                itemsCount0 = UnpackHelpers.GetItemsCount(unpacker);
                int i = 0;
                for (
                ; (i < itemsCount0); 
                i = (i + 1))
                {
                    string memberName = default(string);
                    string nullMemberName = default(string);
                    nullMemberName = UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UStoryCampBackstage.UStoryCampBackstageObject), "MemberName");
                    if ((nullMemberName != null))
                    {
                        memberName = nullMemberName;
                    }
                    else
                    {
                        throw SerializationExceptions.NewNullIsProhibited("MemberName");
                    }
                    if ((memberName == "read_flag"))
                    {
                        System.Nullable<int> nullableRead_flag0 = default(System.Nullable<int>);
                        nullableRead_flag0 = default(System.Nullable<int>);
                        nullableRead_flag0 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UStoryCampBackstage.UStoryCampBackstageObject), "Int32 read_flag");
                        if (nullableRead_flag0.HasValue)
                        {
                            result.read_flag = nullableRead_flag0.Value;
                        }
                    }
                    else
                    {
                        if ((memberName == "camp_backstage_id"))
                        {
                            System.Nullable<int> nullableCamp_backstage_id0 = default(System.Nullable<int>);
                            nullableCamp_backstage_id0 = default(System.Nullable<int>);
                            nullableCamp_backstage_id0 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UStoryCampBackstage.UStoryCampBackstageObject), "Int32 camp_backstage_id");
                            if (nullableCamp_backstage_id0.HasValue)
                            {
                                result.camp_backstage_id = nullableCamp_backstage_id0.Value;
                            }
                        }
                        else
                        {
                            unpacker.Skip();
                        }
                    }
                }
            }
            return result;
        }
        
        private static T __Conditional<T>(bool condition, T whenTrue, T whenFalse)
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
