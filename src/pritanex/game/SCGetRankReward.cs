/*
 * Defines a protobuf-net message with three optional fields: an int diamond under tag 1, a double
 * artifactCount under tag 2 and an int lastRewardTime under tag 3. Each field keeps a nullable
 * backing value, and its property reads the type's default when the field is absent. The Specified
 * flag reports or changes presence. protobuf-net calls ShouldSerialize and Reset by name, so
 * absent fields are left off the wire.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace pritanex.game
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SCGetRankReward")]
    public class SCGetRankReward : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Tag 1. The attribute here is ProtoMember, the short form of the ProtoMemberAttribute
        /// used by the other members.
        /// </summary>
        private int? _diamond;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"diamond", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
            // Example: diamond = 7 followed by diamondSpecified = true leaves 7 in place.
            // diamondSpecified = false then sets it to null, and diamond reads 0.
            set { if (value == (_diamond == null)) _diamond = value ? this.diamond : (int?)null; }
        }
        private bool ShouldSerializediamond() { return diamondSpecified; }
        private void Resetdiamond() { diamondSpecified = false; }

        /// <summary>
        /// A double? so artifactCount can be absent; when unset the property reads 0.0.
        /// </summary>
        private double? _artifactCount;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"artifactCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public double artifactCount
        {
            get { return _artifactCount ?? default(double); }
            set { _artifactCount = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool artifactCountSpecified
        {
            get { return _artifactCount != null; }
            // Casting to double? gives both branches of the conditional the same nullable type.
            set { if (value == (_artifactCount == null)) _artifactCount = value ? this.artifactCount : (double?)null; }
        }
        private bool ShouldSerializeartifactCount() { return artifactCountSpecified; }
        private void ResetartifactCount() { artifactCountSpecified = false; }

        /// <summary>
        /// Tag 3, an int. When unset it reads 0 and is not written.
        /// </summary>
        private int? _lastRewardTime;
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"lastRewardTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int lastRewardTime
        {
            get { return _lastRewardTime ?? default(int); }
            set { _lastRewardTime = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool lastRewardTimeSpecified
        {
            get { return _lastRewardTime != null; }
            set { if (value == (_lastRewardTime == null)) _lastRewardTime = value ? this.lastRewardTime : (int?)null; }
        }
        private bool ShouldSerializelastRewardTime() { return lastRewardTimeSpecified; }
        private void ResetlastRewardTime() { lastRewardTimeSpecified = false; }

        /// <summary>
        /// Stores tags outside 1 to 3 so they survive a read and write; created lazily.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
