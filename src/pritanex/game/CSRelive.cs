/*
 * Defines a protobuf-net message with two optional int fields: heroId under tag 1 and
 * consumeDiamond under tag 2. It also holds any fields it does not recognise. Each field keeps a
 * nullable backing value so that an unset field can be told apart from zero. The public property
 * hides this by reading 0 when unset. The paired Specified flag, ShouldSerialize and Reset members
 * report and control presence for the serializer.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace pritanex.game
{
    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CSRelive")]
    public class CSRelive : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Null means heroId was never assigned and was not read from the wire; the property then
        /// reads 0.
        /// </summary>
        private int? _heroId;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"heroId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int heroId
        {
            get { return _heroId ?? default(int); }
            set { _heroId = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool heroIdSpecified
        {
            get { return _heroId != null; }
            // Acts only when the flag would change. Writing true on an unset field stores the
            // getter's current value, 0, so tag 1 is then written as 0. Writing false on a set
            // field clears it to null.
            set { if (value == (_heroId == null)) _heroId = value ? this.heroId : (int?)null; }
        }
        /// <summary>
        /// protobuf-net finds this by name and skips tag 1 when it returns false; ResetheroId
        /// clears the field through the flag.
        /// </summary>
        private bool ShouldSerializeheroId() { return heroIdSpecified; }
        private void ResetheroId() { heroIdSpecified = false; }

        private int? _consumeDiamond;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"consumeDiamond", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int consumeDiamond
        {
            get { return _consumeDiamond ?? default(int); }
            set { _consumeDiamond = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool consumeDiamondSpecified
        {
            get { return _consumeDiamond != null; }
            set { if (value == (_consumeDiamond == null)) _consumeDiamond = value ? this.consumeDiamond : (int?)null; }
        }
        private bool ShouldSerializeconsumeDiamond() { return consumeDiamondSpecified; }
        private void ResetconsumeDiamond() { consumeDiamondSpecified = false; }

        /// <summary>
        /// Keeps fields with tags this class does not declare, so reading and then writing a
        /// message carries them through. It is created lazily when createIfMissing is true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
