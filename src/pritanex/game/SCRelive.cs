/*
 * Defines a protobuf-net message with two optional int fields, heroId under tag 1 and diamond
 * under tag 2, laid out like CSRelive but with diamond in place of consumeDiamond. Each field is
 * written only when present and reads 0 when absent.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace pritanex.game
{
    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SCRelive")]
    public class SCRelive : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Null until set. Assigning any value, 0 included, makes tag 1 present.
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
            // Writing false clears heroId to null only if it was present. Writing true keeps an
            // existing value or supplies 0.
            set { if (value == (_heroId == null)) _heroId = value ? this.heroId : (int?)null; }
        }
        private bool ShouldSerializeheroId() { return heroIdSpecified; }
        private void ResetheroId() { heroIdSpecified = false; }

        /// <summary>
        /// Tag 2, with the same rule, so diamondSpecified is the only way to tell an absent amount
        /// from 0.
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
            set { if (value == (_diamond == null)) _diamond = value ? this.diamond : (int?)null; }
        }
        private bool ShouldSerializediamond() { return diamondSpecified; }
        private void Resetdiamond() { diamondSpecified = false; }

        /// <summary>
        /// Unknown tags are held here.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
