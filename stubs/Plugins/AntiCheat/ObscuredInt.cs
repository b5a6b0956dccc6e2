// Stand-in for the anti-cheat plugin's ObscuredInt: an int kept xor-masked in memory with a
// per-value key, converting implicitly to and from int.
using System;

namespace CodeStage.AntiCheat.ObscuredTypes
{
    [Serializable]
    public struct ObscuredInt : IEquatable<ObscuredInt>
    {
        /// <summary>
        /// The plugin also keeps a decoy copy that its cheating detector compares against; this
        /// stub keeps none, so no cheat is ever detected.
        /// </summary>
        private int key;
        private int hidden;

        private ObscuredInt(int value)
        {
            key = ObscuredKey.next();
            hidden = value ^ key;
        }

        public static implicit operator ObscuredInt(int value) { return new ObscuredInt(value); }
        public static implicit operator int(ObscuredInt value) { return value.hidden ^ value.key; }
        public static ObscuredInt operator ++(ObscuredInt value) { return (int)value + 1; }
        public static ObscuredInt operator --(ObscuredInt value) { return (int)value - 1; }

        public bool Equals(ObscuredInt other) { return (int)this == (int)other; }
        public override bool Equals(object obj) { return obj is ObscuredInt && Equals((ObscuredInt)obj); }
        public override int GetHashCode() { return ((int)this).GetHashCode(); }
        public override string ToString() { return ((int)this).ToString(); }
        public string ToString(string format) { return ((int)this).ToString(format); }
    }

    static class ObscuredKey
    {
        private static readonly Random random = new Random();

        public static int next() { return random.Next(1, int.MaxValue); }
    }
}
