/*
 * Defines a protobuf-net message with no declared fields. Any tags it receives are kept only in
 * the extension object, so it encodes as empty unless extension data is present.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace pritanex.game
{
    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SCTrophyProgress")]
    public class SCTrophyProgress : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The only state, created on first request when createIfMissing is true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
