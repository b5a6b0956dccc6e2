/*
 * Defines a protobuf-net message with one required int, rankType, under tag 1, plus storage for
 * unrecognised fields.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace pritanex.game
{
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"CSShowRank")]
    public class CSShowRank : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        /// <summary>
        /// A plain int rather than a nullable one. With IsRequired = true the value is always
        /// written, 0 included, so there is no Specified flag or ShouldSerialize member.
        /// </summary>
        private int _rankType;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"rankType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int rankType
        {
            get { return _rankType; }
            set { _rankType = value; }
        }
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
