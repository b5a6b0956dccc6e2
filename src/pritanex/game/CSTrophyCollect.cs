/*
 * Defines a protobuf-net message with four optional int fields: trophyId, rewardCollect,
 * rewardDiamond and goalComplete, under tags 1 to 4. Every field follows the same pattern. It has
 * a nullable backing value, a property that reads 0 when unset, and a Specified flag that reports
 * presence. Its ShouldSerialize and Reset members are found by name and decide whether the tag is
 * written. Setting a property marks it present even when the value is 0, and only the Specified
 * setter or Reset makes it absent again. Unknown tags are kept in the extension object.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace pritanex.game
{
    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CSTrophyCollect")]
    public class CSTrophyCollect : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Null until assigned or read from the wire. The getter turns null into 0, so check
        /// trophyIdSpecified to tell an unsent id from an id of 0.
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
            // Example: on a fresh object, trophyIdSpecified = true finds null, so the condition
            // holds and 0 is stored. Setting it true again does nothing, since the field is
            // already present.
            set { if (value == (_trophyId == null)) _trophyId = value ? this.trophyId : (int?)null; }
        }
        private bool ShouldSerializetrophyId() { return trophyIdSpecified; }
        private void ResettrophyId() { trophyIdSpecified = false; }

        /// <summary>
        /// Tag 2, with the same nullable scheme. rewardCollect = 0 is still written, because
        /// presence, not the value, decides.
        /// </summary>
        private int? _rewardCollect;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"rewardCollect", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int rewardCollect
        {
            get { return _rewardCollect ?? default(int); }
            set { _rewardCollect = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool rewardCollectSpecified
        {
            get { return _rewardCollect != null; }
            set { if (value == (_rewardCollect == null)) _rewardCollect = value ? this.rewardCollect : (int?)null; }
        }
        private bool ShouldSerializerewardCollect() { return rewardCollectSpecified; }
        private void ResetrewardCollect() { rewardCollectSpecified = false; }

        /// <summary>
        /// Tag 3. Reading rewardDiamond on an instance where it was never set returns 0 without
        /// marking it present.
        /// </summary>
        private int? _rewardDiamond;
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"rewardDiamond", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int rewardDiamond
        {
            get { return _rewardDiamond ?? default(int); }
            set { _rewardDiamond = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool rewardDiamondSpecified
        {
            get { return _rewardDiamond != null; }
            set { if (value == (_rewardDiamond == null)) _rewardDiamond = value ? this.rewardDiamond : (int?)null; }
        }
        private bool ShouldSerializerewardDiamond() { return rewardDiamondSpecified; }
        private void ResetrewardDiamond() { rewardDiamondSpecified = false; }

        /// <summary>
        /// Tag 4, the highest declared here; higher tags in the input go to the extension object
        /// below.
        /// </summary>
        private int? _goalComplete;
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"goalComplete", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int goalComplete
        {
            get { return _goalComplete ?? default(int); }
            set { _goalComplete = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool goalCompleteSpecified
        {
            get { return _goalComplete != null; }
            set { if (value == (_goalComplete == null)) _goalComplete = value ? this.goalComplete : (int?)null; }
        }
        private bool ShouldSerializegoalComplete() { return goalCompleteSpecified; }
        /// <summary>
        /// Goes through the Specified setter, so resetting an unset field leaves it unchanged.
        /// </summary>
        private void ResetgoalComplete() { goalCompleteSpecified = false; }

        /// <summary>
        /// Lazily holds tags this class does not declare. With createIfMissing false it returns
        /// whatever is stored, which may be null.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
