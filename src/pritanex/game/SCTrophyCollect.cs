/*
 * Defines a protobuf-net message with two optional int fields, trophyId under tag 1 and diamond
 * under tag 2. Each has a nullable backing value so that absence can be told apart from 0. Absent
 * fields are skipped when writing and read back as 0.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace pritanex.game
{
    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SCTrophyCollect")]
    public class SCTrophyCollect : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Null until assigned or decoded, and the getter substitutes 0 for null.
        /// </summary>
        private int? _trophyId;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"trophyId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int trophyId
        {
            get { return _trophyId ?? default(int); }
            set { _trophyId = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool trophyIdSpecified
        {
            get { return _trophyId != null; }
            // Example: with trophyId = 3, setting the flag to true changes nothing, while setting
            // it to false drops the value so tag 1 is omitted.
            set { if (value == (_trophyId == null)) _trophyId = value ? this.trophyId : (int?)null; }
        }
        private bool ShouldSerializetrophyId() { return trophyIdSpecified; }
        private void ResettrophyId() { trophyIdSpecified = false; }

        /// <summary>
        /// Tag 2; an explicit 0 is still sent once assigned.
        /// </summary>
        private int? _diamond;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"diamond", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int diamond
        {
            get { return _diamond ?? default(int); }
            set { _diamond = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool diamondSpecified
        {
            get { return _diamond != null; }
            // The same guarded toggle, which only changes state when the requested presence
            // differs from the current one.
            set { if (value == (_diamond == null)) _diamond = value ? this.diamond : (int?)null; }
        }
        private bool ShouldSerializediamond() { return diamondSpecified; }
        private void Resetdiamond() { diamondSpecified = false; }

        /// <summary>
        /// Keeps tags this message does not declare.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
