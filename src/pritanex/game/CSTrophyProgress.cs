/*
 * Defines a protobuf-net message whose only content is a repeated field of TrophyInfoFromServer
 * entries under tag 1. Each entry is encoded as a nested message, and unrecognised fields are kept
 * alongside.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace pritanex.game
{
    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CSTrophyProgress")]
    public class CSTrophyProgress : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The list is created with the object and never replaced, so it is never null. Callers add
        /// or clear items in place, and an empty list writes nothing for tag 1.
        /// </summary>
        private readonly global::System.Collections.Generic.List<global::pritanex.game.TrophyInfoFromServer> _trophyInfos = new global::System.Collections.Generic.List<global::pritanex.game.TrophyInfoFromServer>();
        [global::ProtoBuf.ProtoMemberAttribute(1, Name=@"trophyInfos", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<global::pritanex.game.TrophyInfoFromServer> trophyInfos { get { return _trophyInfos; } }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
