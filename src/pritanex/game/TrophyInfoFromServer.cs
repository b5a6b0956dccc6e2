/*
 * Defines a protobuf-net message for one trophy entry, used as the element type of the list in
 * CSTrophyProgress. It has an int trophyId, goalComplete and rewardCollect under tags 1 to 3, and
 * a double progress under tag 4. Every field is optional and keeps a nullable backing value. The
 * property reads 0 when the field is absent, and the Specified flag with its ShouldSerialize and
 * Reset members decides whether the tag is written.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace pritanex.game
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TrophyInfoFromServer")]
    public class TrophyInfoFromServer : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Null means no id was set or read, and trophyId then reads 0.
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
            // Writing true on an absent id stores 0 so tag 1 is sent as 0. Writing false on a
            // present id clears it, and other combinations leave it unchanged.
            set { if (value == (_trophyId == null)) _trophyId = value ? this.trophyId : (int?)null; }
        }
        private bool ShouldSerializetrophyId() { return trophyIdSpecified; }
        private void ResettrophyId() { trophyIdSpecified = false; }

        /// <summary>
        /// Tag 2. Assigning 0 still marks it present, so use goalCompleteSpecified, not the value,
        /// to test whether it was sent.
        /// </summary>
        private int? _goalComplete;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"goalComplete", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
        private void ResetgoalComplete() { goalCompleteSpecified = false; }

        /// <summary>
        /// Tag 3, with the same optional int pattern.
        /// </summary>
        private int? _rewardCollect;
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"rewardCollect", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
        /// Tag 4 is a double? so progress can be absent, and when unset the property reads 0.0.
        /// </summary>
        private double? _progress;
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"progress", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public double progress
        {
            get { return _progress ?? default(double); }
            set { _progress = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool progressSpecified
        {
            get { return _progress != null; }
            // Example: on a fresh entry, progressSpecified = true stores 0.0 and makes tag 4
            // present.
            set { if (value == (_progress == null)) _progress = value ? this.progress : (double?)null; }
        }
        /// <summary>
        /// protobuf-net calls this by name to skip tag 4 when progress is absent.
        /// </summary>
        private bool ShouldSerializeprogress() { return progressSpecified; }
        private void Resetprogress() { progressSpecified = false; }

        /// <summary>
        /// Holds tags outside 1 to 4 so they are not lost on a read and write.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
