/*
 * Defines a protobuf-net message holding a repeated list of PlayerCard entries under tag 1. Each
 * card is written as a nested message, and unrecognised fields are stored alongside.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace pritanex.game
{
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"SCShowRank")]
    public class SCShowRank : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Created once and exposed without a setter, so the list is never null and is filled in
        /// place. When deserializing, protobuf-net adds decoded cards to this existing list.
        /// </summary>
        private readonly global::System.Collections.Generic.List<global::pritanex.game.PlayerCard> _playerCards = new global::System.Collections.Generic.List<global::pritanex.game.PlayerCard>();
        [global::ProtoBuf.ProtoMemberAttribute(1, Name=@"playerCards", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<global::pritanex.game.PlayerCard> playerCards { get { return _playerCards; } }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
