// Stand-in for the anti-cheat plugin's ObscuredDouble: the double's bits kept xor-masked in
// memory, converting implicitly to and from double, so every value reads back bit for bit.
using System;

namespace CodeStage.AntiCheat.ObscuredTypes
{
    [Serializable]
    public struct ObscuredDouble : IEquatable<ObscuredDouble>
    {
        private long key;
        private long hidden;

        private ObscuredDouble(double value)
        {
            key = ObscuredKey.next();
            hidden = BitConverter.DoubleToInt64Bits(value) ^ key;
        }

        public static implicit operator ObscuredDouble(double value) { return new ObscuredDouble(value); }
        public static implicit operator double(ObscuredDouble value) { return BitConverter.Int64BitsToDouble(value.hidden ^ value.key); }
        public static ObscuredDouble operator ++(ObscuredDouble value) { return (double)value + 1; }
        public static ObscuredDouble operator --(ObscuredDouble value) { return (double)value - 1; }

        public bool Equals(ObscuredDouble other) { return ((double)this).Equals((double)other); }
        public override bool Equals(object obj) { return obj is ObscuredDouble && Equals((ObscuredDouble)obj); }
        public override int GetHashCode() { return ((double)this).GetHashCode(); }
        public override string ToString() { return ((double)this).ToString(); }
        public string ToString(string format) { return ((double)this).ToString(format); }
    }
}
