/*
 * Defines a protobuf-net message describing one player. It holds a long id, a name, maxStage,
 * rank, a repeated ArtifactLevel list and lastUpdateTime, under tags 1 to 6. SCShowRank carries a
 * list of these. Scalar and string fields each keep a nullable backing value with a Specified
 * flag, so an absent field can be told apart from 0 or an empty string. The list has no flag, and
 * it is written only when it has entries.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace pritanex.game
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PlayerCard")]
    public class PlayerCard : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// A long? rather than an int?, so the id takes a 64-bit varint on the wire; null means it
        /// was absent.
        /// </summary>
        private long? _playerId;

        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"playerId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long playerId
        {
            get { return _playerId ?? default(long); }
            set { _playerId = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool playerIdSpecified
        {
            get { return _playerId != null; }
            // Same toggle rule as the other flags, with a cast to long?. Writing true on an absent
            // id stores 0, and writing false on a present one clears it.
            set { if (value == (_playerId == null)) _playerId = value ? this.playerId : (long?)null; }
        }

        private bool ShouldSerializeplayerId() { return playerIdSpecified; }

        private void ResetplayerId() { playerIdSpecified = false; }


        /// <summary>
        /// Null marks the name as absent. An assigned empty string still counts as present and is
        /// written.
        /// </summary>
        private string _playerName;

        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"playerName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string playerName
        {
            // Readers never get null back, because an absent name reads as an empty string.
            get { return _playerName ?? ""; }
            set { _playerName = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool playerNameSpecified
        {
            get { return _playerName != null; }
            // Turning the flag on for an absent name stores the empty string from the getter, so
            // tag 2 is then written as a zero-length string. Assigning playerName = null clears
            // presence as well.
            set { if (value == (_playerName == null)) _playerName = value ? this.playerName : (string)null; }
        }
        private bool ShouldSerializeplayerName() { return playerNameSpecified; }
        private void ResetplayerName() { playerNameSpecified = false; }

        /// <summary>
        /// Tag 3, an optional int with the usual presence tracking.
        /// </summary>
        private int? _maxStage;
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"maxStage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int maxStage
        {
            get { return _maxStage ?? default(int); }
            set { _maxStage = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool maxStageSpecified
        {
            get { return _maxStage != null; }
            set { if (value == (_maxStage == null)) _maxStage = value ? this.maxStage : (int?)null; }
        }
        private bool ShouldSerializemaxStage() { return maxStageSpecified; }
        private void ResetmaxStage() { maxStageSpecified = false; }

        /// <summary>
        /// Tag 4. An unset rank reads 0, so use rankSpecified to tell a rank that was never sent
        /// from a rank of 0.
        /// </summary>
        private int? _rank;
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int rank
        {
            get { return _rank ?? default(int); }
            set { _rank = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool rankSpecified
        {
            get { return _rank != null; }
            set { if (value == (_rank == null)) _rank = value ? this.rank : (int?)null; }
        }
        private bool ShouldSerializerank() { return rankSpecified; }
        private void Resetrank() { rankSpecified = false; }

        /// <summary>
        /// Tag 5, repeated. The list exists from construction and has no setter and no Specified
        /// flag, so it is filled in place and is never null.
        /// </summary>
        private readonly global::System.Collections.Generic.List<global::pritanex.game.ArtifactLevel> _artifactLevels = new global::System.Collections.Generic.List<global::pritanex.game.ArtifactLevel>();
        [global::ProtoBuf.ProtoMemberAttribute(5, Name=@"artifactLevels", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<global::pritanex.game.ArtifactLevel> artifactLevels { get { return _artifactLevels; } }

        /// <summary>
        /// Tag 6, stored as an int. It reads 0 when absent and is then left off the wire.
        /// </summary>
        private int? _lastUpdateTime;
        [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"lastUpdateTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int lastUpdateTime
        {
            get { return _lastUpdateTime ?? default(int); }
            set { _lastUpdateTime = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool lastUpdateTimeSpecified
        {
            get { return _lastUpdateTime != null; }
            set { if (value == (_lastUpdateTime == null)) _lastUpdateTime = value ? this.lastUpdateTime : (int?)null; }
        }
        private bool ShouldSerializelastUpdateTime() { return lastUpdateTimeSpecified; }
        private void ResetlastUpdateTime() { lastUpdateTimeSpecified = false; }

        /// <summary>
        /// Holds any tags this message does not declare, created on first need.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
