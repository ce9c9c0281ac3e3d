namespace MsgPack.Serialization.GeneratedSerializers
{
    using System;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Comm_Core_Api_Outing_Start_Response_MainSerializer : MsgPack.Serialization.MessagePackSerializer<Comm.Core.Api.Outing.Start.Response.Main>
    {
        
        private MsgPack.Serialization.MessagePackSerializer<string> _serializer0;
        
        private MsgPack.Serialization.MessagePackSerializer<System.Nullable<int>> _serializer1;
        
        private MsgPack.Serialization.MessagePackSerializer<Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject> _serializer2;
        
        private MsgPack.Serialization.MessagePackSerializer<int> _serializer3;
        
        private MsgPack.Serialization.MessagePackSerializer<Comm.Core.Api.GenericObjects.Others.ItemSaveInfo.ItemSaveInfoObject> _serializer4;
        
        private MsgPack.Serialization.MessagePackSerializer<Comm.Core.Api.Outing.Start.Response.OutingEventInfo.OutingEventInfoObject> _serializer5;
        
        private MsgPack.Serialization.MessagePackSerializer<Comm.Core.Api.GenericObjects.User.UDeckPerformance.UDeckPerformanceObject[]> _serializer6;
        
        public Comm_Core_Api_Outing_Start_Response_MainSerializer(MsgPack.Serialization.SerializationContext context) : 
                base(context)
        {MsgPack.Serialization.PolymorphismSchema schema0 = default(MsgPack.Serialization.PolymorphismSchema);
            schema0 = null;
            this._serializer0 = context.GetSerializer<string>(schema0);
            MsgPack.Serialization.PolymorphismSchema schema1 = default(MsgPack.Serialization.PolymorphismSchema);
            schema1 = null;
            this._serializer1 = context.GetSerializer<System.Nullable<int>>(schema1);
            MsgPack.Serialization.PolymorphismSchema schema2 = default(MsgPack.Serialization.PolymorphismSchema);
            schema2 = null;
            this._serializer2 = context.GetSerializer<Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject>(schema2);
            MsgPack.Serialization.PolymorphismSchema schema3 = default(MsgPack.Serialization.PolymorphismSchema);
            schema3 = null;
            this._serializer3 = context.GetSerializer<int>(schema3);
            MsgPack.Serialization.PolymorphismSchema schema4 = default(MsgPack.Serialization.PolymorphismSchema);
            schema4 = null;
            this._serializer4 = context.GetSerializer<Comm.Core.Api.GenericObjects.Others.ItemSaveInfo.ItemSaveInfoObject>(schema4);
            MsgPack.Serialization.PolymorphismSchema schema5 = default(MsgPack.Serialization.PolymorphismSchema);
            schema5 = null;
            this._serializer5 = context.GetSerializer<Comm.Core.Api.Outing.Start.Response.OutingEventInfo.OutingEventInfoObject>(schema5);
            MsgPack.Serialization.PolymorphismSchema schema6 = default(MsgPack.Serialization.PolymorphismSchema);
            schema6 = null;
            this._serializer6 = context.GetSerializer<Comm.Core.Api.GenericObjects.User.UDeckPerformance.UDeckPerformanceObject[]>(schema6);
        }
        
        protected override void PackToCore(MsgPack.Packer packer, Comm.Core.Api.Outing.Start.Response.Main objectTree)
        {
            packer.PackMapHeader(11);
            this._serializer0.PackTo(packer, "boost_event_point");
            this._serializer1.PackTo(packer, objectTree.boost_event_point);
            this._serializer0.PackTo(packer, "boost_set_event_point");
            this._serializer1.PackTo(packer, objectTree.boost_set_event_point);
            this._serializer0.PackTo(packer, "event_point_achievement");
            this._serializer2.PackTo(packer, objectTree.event_point_achievement);
            this._serializer0.PackTo(packer, "injustice_flag");
            this._serializer3.PackTo(packer, objectTree.injustice_flag);
            this._serializer0.PackTo(packer, "item_save_info");
            this._serializer4.PackTo(packer, objectTree.item_save_info);
            this._serializer0.PackTo(packer, "link_special_event_point");
            this._serializer1.PackTo(packer, objectTree.link_special_event_point);
            this._serializer0.PackTo(packer, "outing_clear");
            this._serializer2.PackTo(packer, objectTree.outing_clear);
            this._serializer0.PackTo(packer, "outing_event_info");
            this._serializer5.PackTo(packer, objectTree.outing_event_info);
            this._serializer0.PackTo(packer, "outing_first_clear");
            this._serializer2.PackTo(packer, objectTree.outing_first_clear);
            this._serializer0.PackTo(packer, "outing_flag");
            this._serializer3.PackTo(packer, objectTree.outing_flag);
            this._serializer0.PackTo(packer, "u_deck_performance");
            this._serializer6.PackTo(packer, objectTree.u_deck_performance);
        }
        
        protected override Comm.Core.Api.Outing.Start.Response.Main UnpackFromCore(MsgPack.Unpacker unpacker)
        {
            Comm.Core.Api.Outing.Start.Response.Main result = default(Comm.Core.Api.Outing.Start.Response.Main);
            result = new Comm.Core.Api.Outing.Start.Response.Main();
            if (unpacker.IsArrayHeader)
            {
                int itemsCount = 0;
                int unpacking_length1 = 0;
                unpacking_length1 = global::MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
                System.Nullable<int> unpacking_item0 = default(System.Nullable<int>);
                if ((itemsCount < unpacking_length1))
                {
                    unpacking_item0 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Outing.Start.Response.Main), "System.Nullable`1[System.Int32] boost_event_point");
                }
                if ((unpacking_item0 != null))
                {
                    result.boost_event_point = unpacking_item0;
                }
                itemsCount = (itemsCount + 1);
                System.Nullable<int> unpacking_item1 = default(System.Nullable<int>);
                if ((itemsCount < unpacking_length1))
                {
                    unpacking_item1 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Outing.Start.Response.Main), "System.Nullable`1[System.Int32] boost_set_event_point");
                }
                if ((unpacking_item1 != null))
                {
                    result.boost_set_event_point = unpacking_item1;
                }
                itemsCount = (itemsCount + 1);
                Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject unpacking_item2 = default(Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject);
                if ((itemsCount < unpacking_length1))
                {
                    unpacking_item2 = null;
                    if ((unpacker.Read() == false))
                    {
                        throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(2);
                    }
                    if (((unpacker.IsArrayHeader || unpacker.IsMapHeader) 
                                == false))
                    {
                        unpacking_item2 = this._serializer2.UnpackFrom(unpacker);
                    }
                    else
                    {
                        global::MsgPack.Unpacker privateUnpacker = default(global::MsgPack.Unpacker);
                        privateUnpacker = unpacker.ReadSubtree();
                        try
                        {
                            unpacking_item2 = this._serializer2.UnpackFrom(privateUnpacker);
                        }
                        finally
                        {
                            if ((privateUnpacker != null))
                            {
                                privateUnpacker.Dispose();
                            }
                        }
                    }
                }
                if ((unpacking_item2 != null))
                {
                    result.event_point_achievement = unpacking_item2;
                }
                itemsCount = (itemsCount + 1);
                System.Nullable<int> unpacking_item3 = default(System.Nullable<int>);
                if ((itemsCount < unpacking_length1))
                {
                    unpacking_item3 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Outing.Start.Response.Main), "Int32 injustice_flag");
                }
                if ((unpacking_item3 != null))
                {
                    result.injustice_flag = unpacking_item3.Value;
                }
                itemsCount = (itemsCount + 1);
                Comm.Core.Api.GenericObjects.Others.ItemSaveInfo.ItemSaveInfoObject unpacking_item4 = default(Comm.Core.Api.GenericObjects.Others.ItemSaveInfo.ItemSaveInfoObject);
                if ((itemsCount < unpacking_length1))
                {
                    unpacking_item4 = null;
                    if ((unpacker.Read() == false))
                    {
                        throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(4);
                    }
                    if (((unpacker.IsArrayHeader || unpacker.IsMapHeader) 
                                == false))
                    {
                        unpacking_item4 = this._serializer4.UnpackFrom(unpacker);
                    }
                    else
                    {
                        global::MsgPack.Unpacker privateUnpacker1 = default(global::MsgPack.Unpacker);
                        privateUnpacker1 = unpacker.ReadSubtree();
                        try
                        {
                            unpacking_item4 = this._serializer4.UnpackFrom(privateUnpacker1);
                        }
                        finally
                        {
                            if ((privateUnpacker1 != null))
                            {
                                privateUnpacker1.Dispose();
                            }
                        }
                    }
                }
                if ((unpacking_item4 != null))
                {
                    result.item_save_info = unpacking_item4;
                }
                itemsCount = (itemsCount + 1);
                System.Nullable<int> unpacking_item5 = default(System.Nullable<int>);
                if ((itemsCount < unpacking_length1))
                {
                    unpacking_item5 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Outing.Start.Response.Main), "System.Nullable`1[System.Int32] link_special_event_point");
                }
                if ((unpacking_item5 != null))
                {
                    result.link_special_event_point = unpacking_item5;
                }
                itemsCount = (itemsCount + 1);
                Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject unpacking_item6 = default(Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject);
                if ((itemsCount < unpacking_length1))
                {
                    unpacking_item6 = null;
                    if ((unpacker.Read() == false))
                    {
                        throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(6);
                    }
                    if (((unpacker.IsArrayHeader || unpacker.IsMapHeader) 
                                == false))
                    {
                        unpacking_item6 = this._serializer2.UnpackFrom(unpacker);
                    }
                    else
                    {
                        global::MsgPack.Unpacker privateUnpacker2 = default(global::MsgPack.Unpacker);
                        privateUnpacker2 = unpacker.ReadSubtree();
                        try
                        {
                            unpacking_item6 = this._serializer2.UnpackFrom(privateUnpacker2);
                        }
                        finally
                        {
                            if ((privateUnpacker2 != null))
                            {
                                privateUnpacker2.Dispose();
                            }
                        }
                    }
                }
                if ((unpacking_item6 != null))
                {
                    result.outing_clear = unpacking_item6;
                }
                itemsCount = (itemsCount + 1);
                Comm.Core.Api.Outing.Start.Response.OutingEventInfo.OutingEventInfoObject unpacking_item7 = default(Comm.Core.Api.Outing.Start.Response.OutingEventInfo.OutingEventInfoObject);
                if ((itemsCount < unpacking_length1))
                {
                    unpacking_item7 = null;
                    if ((unpacker.Read() == false))
                    {
                        throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(7);
                    }
                    if (((unpacker.IsArrayHeader || unpacker.IsMapHeader) 
                                == false))
                    {
                        unpacking_item7 = this._serializer5.UnpackFrom(unpacker);
                    }
                    else
                    {
                        global::MsgPack.Unpacker privateUnpacker3 = default(global::MsgPack.Unpacker);
                        privateUnpacker3 = unpacker.ReadSubtree();
                        try
                        {
                            unpacking_item7 = this._serializer5.UnpackFrom(privateUnpacker3);
                        }
                        finally
                        {
                            if ((privateUnpacker3 != null))
                            {
                                privateUnpacker3.Dispose();
                            }
                        }
                    }
                }
                if ((unpacking_item7 != null))
                {
                    result.outing_event_info = unpacking_item7;
                }
                itemsCount = (itemsCount + 1);
                Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject unpacking_item8 = default(Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject);
                if ((itemsCount < unpacking_length1))
                {
                    unpacking_item8 = null;
                    if ((unpacker.Read() == false))
                    {
                        throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(8);
                    }
                    if (((unpacker.IsArrayHeader || unpacker.IsMapHeader) 
                                == false))
                    {
                        unpacking_item8 = this._serializer2.UnpackFrom(unpacker);
                    }
                    else
                    {
                        global::MsgPack.Unpacker privateUnpacker4 = default(global::MsgPack.Unpacker);
                        privateUnpacker4 = unpacker.ReadSubtree();
                        try
                        {
                            unpacking_item8 = this._serializer2.UnpackFrom(privateUnpacker4);
                        }
                        finally
                        {
                            if ((privateUnpacker4 != null))
                            {
                                privateUnpacker4.Dispose();
                            }
                        }
                    }
                }
                if ((unpacking_item8 != null))
                {
                    result.outing_first_clear = unpacking_item8;
                }
                itemsCount = (itemsCount + 1);
                System.Nullable<int> unpacking_item9 = default(System.Nullable<int>);
                if ((itemsCount < unpacking_length1))
                {
                    unpacking_item9 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Outing.Start.Response.Main), "Int32 outing_flag");
                }
                if ((unpacking_item9 != null))
                {
                    result.outing_flag = unpacking_item9.Value;
                }
                itemsCount = (itemsCount + 1);
                Comm.Core.Api.GenericObjects.User.UDeckPerformance.UDeckPerformanceObject[] unpacking_item10 = default(Comm.Core.Api.GenericObjects.User.UDeckPerformance.UDeckPerformanceObject[]);
                if ((itemsCount < unpacking_length1))
                {
                    unpacking_item10 = null;
                    if ((unpacker.Read() == false))
                    {
                        throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(10);
                    }
                    if (((unpacker.IsArrayHeader || unpacker.IsMapHeader) 
                                == false))
                    {
                        unpacking_item10 = this._serializer6.UnpackFrom(unpacker);
                    }
                    else
                    {
                        global::MsgPack.Unpacker privateUnpacker5 = default(global::MsgPack.Unpacker);
                        privateUnpacker5 = unpacker.ReadSubtree();
                        try
                        {
                            unpacking_item10 = this._serializer6.UnpackFrom(privateUnpacker5);
                        }
                        finally
                        {
                            if ((privateUnpacker5 != null))
                            {
                                privateUnpacker5.Dispose();
                            }
                        }
                    }
                }
                if ((unpacking_item10 != null))
                {
                    result.u_deck_performance = unpacking_item10;
                }
                itemsCount = (itemsCount + 1);
            }
            else
            {
                int unpacking_length2 = 0;
                unpacking_length2 = global::MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
                for (int unpacking_i = 0; (unpacking_i < unpacking_length2); unpacking_i = (unpacking_i + 1))
                {
                    string unpacking_key = default(string);
                    string unpacking_nullable1 = default(string);
                    unpacking_nullable1 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Outing.Start.Response.Main), "MemberName");
                    if ((unpacking_nullable1 != null))
                    {
                        unpacking_key = unpacking_nullable1;
                    }
                    else
                    {
                        throw global::MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited("MemberName");
                    }
                    if ((unpacking_key == "u_deck_performance"))
                    {
                        Comm.Core.Api.GenericObjects.User.UDeckPerformance.UDeckPerformanceObject[] unpacking_item11 = default(Comm.Core.Api.GenericObjects.User.UDeckPerformance.UDeckPerformanceObject[]);
                        unpacking_item11 = null;
                        if ((unpacker.Read() == false))
                        {
                            throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(unpacking_i);
                        }
                        if (((unpacker.IsArrayHeader || unpacker.IsMapHeader) 
                                    == false))
                        {
                            unpacking_item11 = this._serializer6.UnpackFrom(unpacker);
                        }
                        else
                        {
                            global::MsgPack.Unpacker privateUnpacker6 = default(global::MsgPack.Unpacker);
                            privateUnpacker6 = unpacker.ReadSubtree();
                            try
                            {
                                unpacking_item11 = this._serializer6.UnpackFrom(privateUnpacker6);
                            }
                            finally
                            {
                                if ((privateUnpacker6 != null))
                                {
                                    privateUnpacker6.Dispose();
                                }
                            }
                        }
                        if ((unpacking_item11 != null))
                        {
                            result.u_deck_performance = unpacking_item11;
                        }
                    }
                    else
                    {
                        if ((unpacking_key == "outing_flag"))
                        {
                            System.Nullable<int> unpacking_item12 = default(System.Nullable<int>);
                            unpacking_item12 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Outing.Start.Response.Main), "Int32 outing_flag");
                            if ((unpacking_item12 != null))
                            {
                                result.outing_flag = unpacking_item12.Value;
                            }
                        }
                        else
                        {
                            if ((unpacking_key == "outing_first_clear"))
                            {
                                Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject unpacking_item13 = default(Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject);
                                unpacking_item13 = null;
                                if ((unpacker.Read() == false))
                                {
                                    throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(unpacking_i);
                                }
                                if (((unpacker.IsArrayHeader || unpacker.IsMapHeader) 
                                            == false))
                                {
                                    unpacking_item13 = this._serializer2.UnpackFrom(unpacker);
                                }
                                else
                                {
                                    global::MsgPack.Unpacker privateUnpacker7 = default(global::MsgPack.Unpacker);
                                    privateUnpacker7 = unpacker.ReadSubtree();
                                    try
                                    {
                                        unpacking_item13 = this._serializer2.UnpackFrom(privateUnpacker7);
                                    }
                                    finally
                                    {
                                        if ((privateUnpacker7 != null))
                                        {
                                            privateUnpacker7.Dispose();
                                        }
                                    }
                                }
                                if ((unpacking_item13 != null))
                                {
                                    result.outing_first_clear = unpacking_item13;
                                }
                            }
                            else
                            {
                                if ((unpacking_key == "outing_event_info"))
                                {
                                    Comm.Core.Api.Outing.Start.Response.OutingEventInfo.OutingEventInfoObject unpacking_item14 = default(Comm.Core.Api.Outing.Start.Response.OutingEventInfo.OutingEventInfoObject);
                                    unpacking_item14 = null;
                                    if ((unpacker.Read() == false))
                                    {
                                        throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(unpacking_i);
                                    }
                                    if (((unpacker.IsArrayHeader || unpacker.IsMapHeader) 
                                                == false))
                                    {
                                        unpacking_item14 = this._serializer5.UnpackFrom(unpacker);
                                    }
                                    else
                                    {
                                        global::MsgPack.Unpacker privateUnpacker8 = default(global::MsgPack.Unpacker);
                                        privateUnpacker8 = unpacker.ReadSubtree();
                                        try
                                        {
                                            unpacking_item14 = this._serializer5.UnpackFrom(privateUnpacker8);
                                        }
                                        finally
                                        {
                                            if ((privateUnpacker8 != null))
                                            {
                                                privateUnpacker8.Dispose();
                                            }
                                        }
                                    }
                                    if ((unpacking_item14 != null))
                                    {
                                        result.outing_event_info = unpacking_item14;
                                    }
                                }
                                else
                                {
                                    if ((unpacking_key == "outing_clear"))
                                    {
                                        Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject unpacking_item15 = default(Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject);
                                        unpacking_item15 = null;
                                        if ((unpacker.Read() == false))
                                        {
                                            throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(unpacking_i);
                                        }
                                        if (((unpacker.IsArrayHeader || unpacker.IsMapHeader) 
                                                    == false))
                                        {
                                            unpacking_item15 = this._serializer2.UnpackFrom(unpacker);
                                        }
                                        else
                                        {
                                            global::MsgPack.Unpacker privateUnpacker9 = default(global::MsgPack.Unpacker);
                                            privateUnpacker9 = unpacker.ReadSubtree();
                                            try
                                            {
                                                unpacking_item15 = this._serializer2.UnpackFrom(privateUnpacker9);
                                            }
                                            finally
                                            {
                                                if ((privateUnpacker9 != null))
                                                {
                                                    privateUnpacker9.Dispose();
                                                }
                                            }
                                        }
                                        if ((unpacking_item15 != null))
                                        {
                                            result.outing_clear = unpacking_item15;
                                        }
                                    }
                                    else
                                    {
                                        if ((unpacking_key == "link_special_event_point"))
                                        {
                                            System.Nullable<int> unpacking_item16 = default(System.Nullable<int>);
                                            unpacking_item16 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Outing.Start.Response.Main), "System.Nullable`1[System.Int32] link_special_event_point");
                                            if ((unpacking_item16 != null))
                                            {
                                                result.link_special_event_point = unpacking_item16;
                                            }
                                        }
                                        else
                                        {
                                            if ((unpacking_key == "item_save_info"))
                                            {
                                                Comm.Core.Api.GenericObjects.Others.ItemSaveInfo.ItemSaveInfoObject unpacking_item17 = default(Comm.Core.Api.GenericObjects.Others.ItemSaveInfo.ItemSaveInfoObject);
                                                unpacking_item17 = null;
                                                if ((unpacker.Read() == false))
                                                {
                                                    throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(unpacking_i);
                                                }
                                                if (((unpacker.IsArrayHeader || unpacker.IsMapHeader) 
                                                            == false))
                                                {
                                                    unpacking_item17 = this._serializer4.UnpackFrom(unpacker);
                                                }
                                                else
                                                {
                                                    global::MsgPack.Unpacker privateUnpacker10 = default(global::MsgPack.Unpacker);
                                                    privateUnpacker10 = unpacker.ReadSubtree();
                                                    try
                                                    {
                                                        unpacking_item17 = this._serializer4.UnpackFrom(privateUnpacker10);
                                                    }
                                                    finally
                                                    {
                                                        if ((privateUnpacker10 != null))
                                                        {
                                                            privateUnpacker10.Dispose();
                                                        }
                                                    }
                                                }
                                                if ((unpacking_item17 != null))
                                                {
                                                    result.item_save_info = unpacking_item17;
                                                }
                                            }
                                            else
                                            {
                                                if ((unpacking_key == "injustice_flag"))
                                                {
                                                    System.Nullable<int> unpacking_item18 = default(System.Nullable<int>);
                                                    unpacking_item18 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Outing.Start.Response.Main), "Int32 injustice_flag");
                                                    if ((unpacking_item18 != null))
                                                    {
                                                        result.injustice_flag = unpacking_item18.Value;
                                                    }
                                                }
                                                else
                                                {
                                                    if ((unpacking_key == "event_point_achievement"))
                                                    {
                                                        Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject unpacking_item19 = default(Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject);
                                                        unpacking_item19 = null;
                                                        if ((unpacker.Read() == false))
                                                        {
                                                            throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(unpacking_i);
                                                        }
                                                        if (((unpacker.IsArrayHeader || unpacker.IsMapHeader) 
                                                                    == false))
                                                        {
                                                            unpacking_item19 = this._serializer2.UnpackFrom(unpacker);
                                                        }
                                                        else
                                                        {
                                                            global::MsgPack.Unpacker privateUnpacker11 = default(global::MsgPack.Unpacker);
                                                            privateUnpacker11 = unpacker.ReadSubtree();
                                                            try
                                                            {
                                                                unpacking_item19 = this._serializer2.UnpackFrom(privateUnpacker11);
                                                            }
                                                            finally
                                                            {
                                                                if ((privateUnpacker11 != null))
                                                                {
                                                                    privateUnpacker11.Dispose();
                                                                }
                                                            }
                                                        }
                                                        if ((unpacking_item19 != null))
                                                        {
                                                            result.event_point_achievement = unpacking_item19;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        if ((unpacking_key == "boost_set_event_point"))
                                                        {
                                                            System.Nullable<int> unpacking_item20 = default(System.Nullable<int>);
                                                            unpacking_item20 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Outing.Start.Response.Main), "System.Nullable`1[System.Int32] boost_set_event_point");
                                                            if ((unpacking_item20 != null))
                                                            {
                                                                result.boost_set_event_point = unpacking_item20;
                                                            }
                                                        }
                                                        else
                                                        {
                                                            if ((unpacking_key == "boost_event_point"))
                                                            {
                                                                System.Nullable<int> unpacking_item21 = default(System.Nullable<int>);
                                                                unpacking_item21 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Outing.Start.Response.Main), "System.Nullable`1[System.Int32] boost_event_point");
                                                                if ((unpacking_item21 != null))
                                                                {
                                                                    result.boost_event_point = unpacking_item21;
                                                                }
                                                            }
                                                            else
                                                            {
                                                                unpacker.Skip();
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Comm_Core_Api_Outing_Start_Response_OutingEventInfo_OutingEventInfoObjectSerializer : MsgPack.Serialization.MessagePackSerializer<Comm.Core.Api.Outing.Start.Response.OutingEventInfo.OutingEventInfoObject>
    {
        
        private MsgPack.Serialization.MessagePackSerializer<string> _serializer0;
        
        private MsgPack.Serialization.MessagePackSerializer<int> _serializer1;
        
        public Comm_Core_Api_Outing_Start_Response_OutingEventInfo_OutingEventInfoObjectSerializer(MsgPack.Serialization.SerializationContext context) : 
                base(context)
        {MsgPack.Serialization.PolymorphismSchema schema0 = default(MsgPack.Serialization.PolymorphismSchema);
            schema0 = null;
            this._serializer0 = context.GetSerializer<string>(schema0);
            MsgPack.Serialization.PolymorphismSchema schema1 = default(MsgPack.Serialization.PolymorphismSchema);
            schema1 = null;
            this._serializer1 = context.GetSerializer<int>(schema1);
        }
        
        protected override void PackToCore(MsgPack.Packer packer, Comm.Core.Api.Outing.Start.Response.OutingEventInfo.OutingEventInfoObject objectTree)
        {
            packer.PackMapHeader(3);
            this._serializer0.PackTo(packer, "outing_id");
            this._serializer1.PackTo(packer, objectTree.outing_id);
            this._serializer0.PackTo(packer, "program_id");
            this._serializer1.PackTo(packer, objectTree.program_id);
            this._serializer0.PackTo(packer, "spot_id");
            this._serializer1.PackTo(packer, objectTree.spot_id);
        }
        
        protected override Comm.Core.Api.Outing.Start.Response.OutingEventInfo.OutingEventInfoObject UnpackFromCore(MsgPack.Unpacker unpacker)
        {
            Comm.Core.Api.Outing.Start.Response.OutingEventInfo.OutingEventInfoObject result = default(Comm.Core.Api.Outing.Start.Response.OutingEventInfo.OutingEventInfoObject);
            result = new Comm.Core.Api.Outing.Start.Response.OutingEventInfo.OutingEventInfoObject();
            if (unpacker.IsArrayHeader)
            {
                int itemsCount = 0;
                int unpacking_length1 = 0;
                unpacking_length1 = global::MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
                System.Nullable<int> unpacking_item0 = default(System.Nullable<int>);
                if ((itemsCount < unpacking_length1))
                {
                    unpacking_item0 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Outing.Start.Response.OutingEventInfo.OutingEventInfoObject), "Int32 outing_id");
                }
                if ((unpacking_item0 != null))
                {
                    result.outing_id = unpacking_item0.Value;
                }
                itemsCount = (itemsCount + 1);
                System.Nullable<int> unpacking_item1 = default(System.Nullable<int>);
                if ((itemsCount < unpacking_length1))
                {
                    unpacking_item1 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Outing.Start.Response.OutingEventInfo.OutingEventInfoObject), "Int32 program_id");
                }
                if ((unpacking_item1 != null))
                {
                    result.program_id = unpacking_item1.Value;
                }
                itemsCount = (itemsCount + 1);
                System.Nullable<int> unpacking_item2 = default(System.Nullable<int>);
                if ((itemsCount < unpacking_length1))
                {
                    unpacking_item2 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Outing.Start.Response.OutingEventInfo.OutingEventInfoObject), "Int32 spot_id");
                }
                if ((unpacking_item2 != null))
                {
                    result.spot_id = unpacking_item2.Value;
                }
                itemsCount = (itemsCount + 1);
            }
            else
            {
                int unpacking_length2 = 0;
                unpacking_length2 = global::MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
                for (int unpacking_i = 0; (unpacking_i < unpacking_length2); unpacking_i = (unpacking_i + 1))
                {
                    string unpacking_key = default(string);
                    string unpacking_nullable1 = default(string);
                    unpacking_nullable1 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Outing.Start.Response.OutingEventInfo.OutingEventInfoObject), "MemberName");
                    if ((unpacking_nullable1 != null))
                    {
                        unpacking_key = unpacking_nullable1;
                    }
                    else
                    {
                        throw global::MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited("MemberName");
                    }
                    if ((unpacking_key == "spot_id"))
                    {
                        System.Nullable<int> unpacking_item3 = default(System.Nullable<int>);
                        unpacking_item3 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Outing.Start.Response.OutingEventInfo.OutingEventInfoObject), "Int32 spot_id");
                        if ((unpacking_item3 != null))
                        {
                            result.spot_id = unpacking_item3.Value;
                        }
                    }
                    else
                    {
                        if ((unpacking_key == "program_id"))
                        {
                            System.Nullable<int> unpacking_item4 = default(System.Nullable<int>);
                            unpacking_item4 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Outing.Start.Response.OutingEventInfo.OutingEventInfoObject), "Int32 program_id");
                            if ((unpacking_item4 != null))
                            {
                                result.program_id = unpacking_item4.Value;
                            }
                        }
                        else
                        {
                            if ((unpacking_key == "outing_id"))
                            {
                                System.Nullable<int> unpacking_item5 = default(System.Nullable<int>);
                                unpacking_item5 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Outing.Start.Response.OutingEventInfo.OutingEventInfoObject), "Int32 outing_id");
                                if ((unpacking_item5 != null))
                                {
                                    result.outing_id = unpacking_item5.Value;
                                }
                            }
                            else
                            {
                                unpacker.Skip();
                            }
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Comm_Core_Api_Outing_Start_Response_RootSerializer : MsgPack.Serialization.MessagePackSerializer<Comm.Core.Api.Outing.Start.Response.Root>
    {

        private MsgPack.Serialization.MessagePackSerializer<string> _serializer0;

        private MsgPack.Serialization.MessagePackSerializer<Comm.Core.Api.Outing.Start.Response.Main> _serializer1;

        private MsgPack.Serialization.MessagePackSerializer<int> _serializer2;

        public Comm_Core_Api_Outing_Start_Response_RootSerializer(MsgPack.Serialization.SerializationContext context) :
                base(context)
        {MsgPack.Serialization.PolymorphismSchema schema0 = default(MsgPack.Serialization.PolymorphismSchema);
            schema0 = null;
            this._serializer0 = context.GetSerializer<string>(schema0);
            MsgPack.Serialization.PolymorphismSchema schema1 = default(MsgPack.Serialization.PolymorphismSchema);
            schema1 = null;
            this._serializer1 = context.GetSerializer<Comm.Core.Api.Outing.Start.Response.Main>(schema1);
            MsgPack.Serialization.PolymorphismSchema schema2 = default(MsgPack.Serialization.PolymorphismSchema);
            schema2 = null;
            this._serializer2 = context.GetSerializer<int>(schema2);
        }

        protected override void PackToCore(MsgPack.Packer packer, Comm.Core.Api.Outing.Start.Response.Root objectTree)
        {
            packer.PackMapHeader(8);
            this._serializer0.PackTo(packer, "body");
            this._serializer1.PackTo(packer, objectTree.body);
            this._serializer0.PackTo(packer, "dialog_message");
            this._serializer0.PackTo(packer, objectTree.dialog_message);
            this._serializer0.PackTo(packer, "error_message");
            this._serializer0.PackTo(packer, objectTree.error_message);
            this._serializer0.PackTo(packer, "exception_file");
            this._serializer0.PackTo(packer, objectTree.exception_file);
            this._serializer0.PackTo(packer, "exception_line");
            this._serializer2.PackTo(packer, objectTree.exception_line);
            this._serializer0.PackTo(packer, "execute_date");
            this._serializer0.PackTo(packer, objectTree.execute_date);
            this._serializer0.PackTo(packer, "reason_phrase");
            this._serializer0.PackTo(packer, objectTree.reason_phrase);
            this._serializer0.PackTo(packer, "status_code");
            this._serializer2.PackTo(packer, objectTree.status_code);
        }

        protected override Comm.Core.Api.Outing.Start.Response.Root UnpackFromCore(MsgPack.Unpacker unpacker)
        {
            Comm.Core.Api.Outing.Start.Response.Root result = default(Comm.Core.Api.Outing.Start.Response.Root);
            result = new Comm.Core.Api.Outing.Start.Response.Root();
            if (unpacker.IsArrayHeader)
            {
                int itemsCount = 0;
                int unpacking_length1 = 0;
                unpacking_length1 = global::MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
                Comm.Core.Api.Outing.Start.Response.Main unpacking_item0 = default(Comm.Core.Api.Outing.Start.Response.Main);
                if ((itemsCount < unpacking_length1))
                {
                    unpacking_item0 = null;
                    if ((unpacker.Read() == false))
                    {
                        throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(0);
                    }
                    if (((unpacker.IsArrayHeader || unpacker.IsMapHeader)
                                == false))
                    {
                        unpacking_item0 = this._serializer1.UnpackFrom(unpacker);
                    }
                    else
                    {
                        global::MsgPack.Unpacker privateUnpacker = default(global::MsgPack.Unpacker);
                        privateUnpacker = unpacker.ReadSubtree();
                        try
                        {
                            unpacking_item0 = this._serializer1.UnpackFrom(privateUnpacker);
                        }
                        finally
                        {
                            if ((privateUnpacker != null))
                            {
                                privateUnpacker.Dispose();
                            }
                        }
                    }
                }
                if ((unpacking_item0 != null))
                {
                    result.body = unpacking_item0;
                }
                itemsCount = (itemsCount + 1);
                string unpacking_item1 = default(string);
                if ((itemsCount < unpacking_length1))
                {
                    unpacking_item1 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Outing.Start.Response.Root), "System.String dialog_message");
                }
                if ((unpacking_item1 != null))
                {
                    result.dialog_message = unpacking_item1;
                }
                itemsCount = (itemsCount + 1);
                string unpacking_item2 = default(string);
                if ((itemsCount < unpacking_length1))
                {
                    unpacking_item2 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Outing.Start.Response.Root), "System.String error_message");
                }
                if ((unpacking_item2 != null))
                {
                    result.error_message = unpacking_item2;
                }
                itemsCount = (itemsCount + 1);
                string unpacking_item3 = default(string);
                if ((itemsCount < unpacking_length1))
                {
                    unpacking_item3 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Outing.Start.Response.Root), "System.String exception_file");
                }
                if ((unpacking_item3 != null))
                {
                    result.exception_file = unpacking_item3;
                }
                itemsCount = (itemsCount + 1);
                System.Nullable<int> unpacking_item4 = default(System.Nullable<int>);
                if ((itemsCount < unpacking_length1))
                {
                    unpacking_item4 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Outing.Start.Response.Root), "Int32 exception_line");
                }
                if ((unpacking_item4 != null))
                {
                    result.exception_line = unpacking_item4.Value;
                }
                itemsCount = (itemsCount + 1);
                string unpacking_item5 = default(string);
                if ((itemsCount < unpacking_length1))
                {
                    unpacking_item5 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Outing.Start.Response.Root), "System.String execute_date");
                }
                if ((unpacking_item5 != null))
                {
                    result.execute_date = unpacking_item5;
                }
                itemsCount = (itemsCount + 1);
                string unpacking_item6 = default(string);
                if ((itemsCount < unpacking_length1))
                {
                    unpacking_item6 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Outing.Start.Response.Root), "System.String reason_phrase");
                }
                if ((unpacking_item6 != null))
                {
                    result.reason_phrase = unpacking_item6;
                }
                itemsCount = (itemsCount + 1);
                System.Nullable<int> unpacking_item7 = default(System.Nullable<int>);
                if ((itemsCount < unpacking_length1))
                {
                    unpacking_item7 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Outing.Start.Response.Root), "Int32 status_code");
                }
                if ((unpacking_item7 != null))
                {
                    result.status_code = unpacking_item7.Value;
                }
                itemsCount = (itemsCount + 1);
            }
            else
            {
                int unpacking_length2 = 0;
                unpacking_length2 = global::MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
                for (int unpacking_i = 0; (unpacking_i < unpacking_length2); unpacking_i = (unpacking_i + 1))
                {
                    string unpacking_key = default(string);
                    string unpacking_nullable1 = default(string);
                    unpacking_nullable1 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Outing.Start.Response.Root), "MemberName");
                    if ((unpacking_nullable1 != null))
                    {
                        unpacking_key = unpacking_nullable1;
                    }
                    else
                    {
                        throw global::MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited("MemberName");
                    }
                    if ((unpacking_key == "status_code"))
                    {
                        System.Nullable<int> unpacking_item8 = default(System.Nullable<int>);
                        unpacking_item8 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Outing.Start.Response.Root), "Int32 status_code");
                        if ((unpacking_item8 != null))
                        {
                            result.status_code = unpacking_item8.Value;
                        }
                    }
                    else
                    {
                        if ((unpacking_key == "reason_phrase"))
                        {
                            string unpacking_item9 = default(string);
                            unpacking_item9 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Outing.Start.Response.Root), "System.String reason_phrase");
                            if ((unpacking_item9 != null))
                            {
                                result.reason_phrase = unpacking_item9;
                            }
                        }
                        else
                        {
                            if ((unpacking_key == "execute_date"))
                            {
                                string unpacking_item10 = default(string);
                                unpacking_item10 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Outing.Start.Response.Root), "System.String execute_date");
                                if ((unpacking_item10 != null))
                                {
                                    result.execute_date = unpacking_item10;
                                }
                            }
                            else
                            {
                                if ((unpacking_key == "exception_line"))
                                {
                                    System.Nullable<int> unpacking_item11 = default(System.Nullable<int>);
                                    unpacking_item11 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Outing.Start.Response.Root), "Int32 exception_line");
                                    if ((unpacking_item11 != null))
                                    {
                                        result.exception_line = unpacking_item11.Value;
                                    }
                                }
                                else
                                {
                                    if ((unpacking_key == "exception_file"))
                                    {
                                        string unpacking_item12 = default(string);
                                        unpacking_item12 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Outing.Start.Response.Root), "System.String exception_file");
                                        if ((unpacking_item12 != null))
                                        {
                                            result.exception_file = unpacking_item12;
                                        }
                                    }
                                    else
                                    {
                                        if ((unpacking_key == "error_message"))
                                        {
                                            string unpacking_item13 = default(string);
                                            unpacking_item13 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Outing.Start.Response.Root), "System.String error_message");
                                               if ((unpacking_item13 != null))
                                                {
                                                result.error_message = unpacking_item13;
                                            }
                                        }
                                        else
                                        {
                                            if ((unpacking_key == "dialog_message"))
                                            {
                                                string unpacking_item14 = default(string);
                                                unpacking_item14 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Outing.Start.Response.Root), "System.String dialog_message");
                                                       if ((unpacking_item14 != null))
                                                        {
                                                    result.dialog_message = unpacking_item14;
                                                }
                                            }
                                            else
                                            {
                                                if ((unpacking_key == "body"))
                                                {
                                                    Comm.Core.Api.Outing.Start.Response.Main unpacking_item15 = default(Comm.Core.Api.Outing.Start.Response.Main);
                                                    unpacking_item15 = null;
                                                    if ((unpacker.Read() == false))
                                                    {
                                                        throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(unpacking_i);
                                                    }
                                                    if (((unpacker.IsArrayHeader || unpacker.IsMapHeader)
                                                                == false))
                                                    {
                                                        unpacking_item15 = this._serializer1.UnpackFrom(unpacker);
                                                    }
                                                    else
                                                    {
                                                        global::MsgPack.Unpacker privateUnpacker = default(global::MsgPack.Unpacker);
                                                        privateUnpacker = unpacker.ReadSubtree();
                                                        try
                                                        {
                                                            unpacking_item15 = this._serializer1.UnpackFrom(privateUnpacker);
                                                        }
                                                        finally
                                                        {
                                                            if ((privateUnpacker != null))
                                                            {
                                                                privateUnpacker.Dispose();
                                                            }
                                                        }
                                                    }
                                                    if ((unpacking_item15 != null))
                                                    {
                                                        result.body = unpacking_item15;
                                                    }
                                                }
                                                else
                                                {
                                                    unpacker.Skip();
                                                }
                                            }
                                        }
                                    }
                                }
                            }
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
