namespace MsgPack.Serialization.GeneratedSerializers {
    using System;
    
    
    /// <summary>
    /// Concrete serializer implementation for Comm.Core.Api.GenericObjects.Master.MIllustAlbum.MIllustAlbumObject.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Comm_Core_Api_GenericObjects_Master_MIllustAlbum_MIllustAlbumObjectSerializer : MessagePackSerializer<Comm.Core.Api.GenericObjects.Master.MIllustAlbum.MIllustAlbumObject> {
        private MessagePackSerializer<string> _serializer0;
        private MessagePackSerializer<System.Nullable<int>> _serializer1;
        private MessagePackSerializer<int> _serializer2;
        
        #region Constructor.

        /// <summary>
        /// Initializes a new instance of the Comm_Core_Api_GenericObjects_Master_MIllustAlbum_MIllustAlbumObjectSerializer class.
        /// </summary>
        /// <param name="context">Serialization context.</param>
        public Comm_Core_Api_GenericObjects_Master_MIllustAlbum_MIllustAlbumObjectSerializer(SerializationContext context) : 
                base(context) {
            MsgPack.Serialization.PolymorphismSchema schema0 = default(MsgPack.Serialization.PolymorphismSchema);
            schema0 = null;
            this._serializer0 = context.GetSerializer<string>(schema0);
            MsgPack.Serialization.PolymorphismSchema schema1 = default(MsgPack.Serialization.PolymorphismSchema);
            schema1 = null;
            this._serializer1 = context.GetSerializer<System.Nullable<int>>(schema1);
            MsgPack.Serialization.PolymorphismSchema schema2 = default(MsgPack.Serialization.PolymorphismSchema);
            schema2 = null;
            this._serializer2 = context.GetSerializer<int>(schema2);
        }
        #endregion
        
        /// <summary>
        /// Pack specified value into specified packer.
        /// </summary>
        /// <param name="packer">The packer. Must not be null.</param>
        /// <param name="objectTree">The pack target. May be null.</param>
        protected override void PackToCore(MsgPack.Packer packer, Comm.Core.Api.GenericObjects.Master.MIllustAlbum.MIllustAlbumObject objectTree) {
            packer.PackMapHeader(6);
            this._serializer0.PackTo(packer, "act_id");
            this._serializer1.PackTo(packer, objectTree.act_id);
            this._serializer0.PackTo(packer, "episode_id");
            this._serializer1.PackTo(packer, objectTree.episode_id);
            this._serializer0.PackTo(packer, "file_name");
            this._serializer0.PackTo(packer, objectTree.file_name);
            this._serializer0.PackTo(packer, "illust_album_id");
            this._serializer2.PackTo(packer, objectTree.illust_album_id);
            this._serializer0.PackTo(packer, "illust_title_id");
            this._serializer2.PackTo(packer, objectTree.illust_title_id);
            this._serializer0.PackTo(packer, "tab_id");
            this._serializer2.PackTo(packer, objectTree.tab_id);
        }
        
        /// <summary>
        /// Unpack value from specified unpacker.
        /// </summary>
        /// <param name="unpacker">The unpacker. Must not be null.</param>
        /// <returns>Unpacked value.</returns>
        protected override Comm.Core.Api.GenericObjects.Master.MIllustAlbum.MIllustAlbumObject UnpackFromCore(MsgPack.Unpacker unpacker) {
            Comm.Core.Api.GenericObjects.Master.MIllustAlbum.MIllustAlbumObject result = default(Comm.Core.Api.GenericObjects.Master.MIllustAlbum.MIllustAlbumObject);
            result = new Comm.Core.Api.GenericObjects.Master.MIllustAlbum.MIllustAlbumObject();
            if (unpacker.IsArrayHeader) {
                int nth0 = 0;
                int itemsCount0 = 0;
                itemsCount0 = UnpackHelpers.GetItemsCount(unpacker);
                System.Nullable<int> nullable0 = default(System.Nullable<int>);
                nullable0 = new System.Nullable<int>();
                if ((nth0 < itemsCount0)) {
                    nullable0 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MIllustAlbum.MIllustAlbumObject), "System.Nullable`1[System.Int32] act_id");
                }
                if (nullable0.HasValue) {
                    result.act_id = nullable0;
                }
                nth0 = (nth0 + 1);
                System.Nullable<int> nullable1 = default(System.Nullable<int>);
                nullable1 = new System.Nullable<int>();
                if ((nth0 < itemsCount0)) {
                    nullable1 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MIllustAlbum.MIllustAlbumObject), "System.Nullable`1[System.Int32] episode_id");
                }
                if (nullable1.HasValue) {
                    result.episode_id = nullable1;
                }
                nth0 = (nth0 + 1);
                string nullable2 = default(string);
                nullable2 = null;
                if ((nth0 < itemsCount0)) {
                    nullable2 = UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MIllustAlbum.MIllustAlbumObject), "System.String file_name");
                }
                if ((nullable2 != null)) {
                    result.file_name = nullable2;
                }
                nth0 = (nth0 + 1);
                System.Nullable<int> nullable3 = default(System.Nullable<int>);
                nullable3 = new System.Nullable<int>();
                if ((nth0 < itemsCount0)) {
                    nullable3 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MIllustAlbum.MIllustAlbumObject), "Int32 illust_album_id");
                }
                if (nullable3.HasValue) {
                    result.illust_album_id = nullable3.Value;
                }
                nth0 = (nth0 + 1);
                System.Nullable<int> nullable4 = default(System.Nullable<int>);
                nullable4 = new System.Nullable<int>();
                if ((nth0 < itemsCount0)) {
                    nullable4 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MIllustAlbum.MIllustAlbumObject), "Int32 illust_title_id");
                }
                if (nullable4.HasValue) {
                    result.illust_title_id = nullable4.Value;
                }
                nth0 = (nth0 + 1);
                System.Nullable<int> nullable5 = default(System.Nullable<int>);
                nullable5 = new System.Nullable<int>();
                if ((nth0 < itemsCount0)) {
                    nullable5 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MIllustAlbum.MIllustAlbumObject), "Int32 tab_id");
                }
                if (nullable5.HasValue) {
                    result.tab_id = nullable5.Value;
                }
                nth0 = (nth0 + 1);
            }
            else {
                int itemsCount1 = default(int);
                itemsCount1 = UnpackHelpers.GetItemsCount(unpacker);
                for (int i = 0; (i < itemsCount1); i = (i + 1)) {
                    string key0 = default(string);
                    string nullable6 = default(string);
                    nullable6 = UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MIllustAlbum.MIllustAlbumObject), "MemberName");
                    if ((nullable6 != null)) {
                        key0 = nullable6;
                    }
                    else {
                        throw SerializationExceptions.NewNullIsProhibited("MemberName");
                    }
                    if ((key0 == "tab_id")) {
                        System.Nullable<int> nullable7 = default(System.Nullable<int>);
                        nullable7 = new System.Nullable<int>();
                        nullable7 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MIllustAlbum.MIllustAlbumObject), "Int32 tab_id");
                        if (nullable7.HasValue) {
                            result.tab_id = nullable7.Value;
                        }
                    }
                    else {
                        if ((key0 == "illust_title_id")) {
                            System.Nullable<int> nullable8 = default(System.Nullable<int>);
                            nullable8 = new System.Nullable<int>();
                            nullable8 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MIllustAlbum.MIllustAlbumObject), "Int32 illust_title_id");
                            if (nullable8.HasValue) {
                                result.illust_title_id = nullable8.Value;
                            }
                        }
                        else {
                            if ((key0 == "illust_album_id")) {
                                System.Nullable<int> nullable9 = default(System.Nullable<int>);
                                nullable9 = new System.Nullable<int>();
                                nullable9 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MIllustAlbum.MIllustAlbumObject), "Int32 illust_album_id");
                                if (nullable9.HasValue) {
                                    result.illust_album_id = nullable9.Value;
                                }
                            }
                            else {
                                if ((key0 == "file_name")) {
                                    string nullable10 = default(string);
                                    nullable10 = UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MIllustAlbum.MIllustAlbumObject), "System.String file_name");
                                    if ((nullable10 != null)) {
                                        result.file_name = nullable10;
                                    }
                                }
                                else {
                                    if ((key0 == "episode_id")) {
                                        System.Nullable<int> nullable11 = default(System.Nullable<int>);
                                        nullable11 = new System.Nullable<int>();
                                        nullable11 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MIllustAlbum.MIllustAlbumObject), "System.Nullable`1[System.Int32] episode_id");
                                        if (nullable11.HasValue) {
                                            result.episode_id = nullable11;
                                        }
                                    }
                                    else {
                                        if ((key0 == "act_id")) {
                                            System.Nullable<int> nullable12 = default(System.Nullable<int>);
                                            nullable12 = new System.Nullable<int>();
                                            nullable12 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MIllustAlbum.MIllustAlbumObject), "System.Nullable`1[System.Int32] act_id");
                                            if (nullable12.HasValue) {
                                                result.act_id = nullable12;
                                            }
                                        }
                                        else {
                                            unpacker.Skip();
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

        private static T __Conditional<T> (bool condition, T whenTrue, T whenFalse) {
          if (condition)
            return whenTrue;
          return whenFalse;
        }
    }
}
