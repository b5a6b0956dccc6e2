// Stand-in for the anti-cheat plugin's ObscuredFloat: the float's bits kept xor-masked in memory,
// converting implicitly to and from float, so every value reads back bit for bit.
using System;

namespace CodeStage.AntiCheat.ObscuredTypes
{
    [Serializable]
    public struct ObscuredFloat : IEquatable<ObscuredFloat>
    {
        private int key;
        private int hidden;

        private ObscuredFloat(float value)
        {
            key = ObscuredKey.next();
            hidden = BitConverter.SingleToInt32Bits(value) ^ key;
        }

        public static implicit operator ObscuredFloat(float value) { return new ObscuredFloat(value); }
        public static implicit operator float(ObscuredFloat value) { return BitConverter.Int32BitsToSingle(value.hidden ^ value.key); }
        public static ObscuredFloat operator ++(ObscuredFloat value) { return (float)value + 1; }
        public static ObscuredFloat operator --(ObscuredFloat value) { return (float)value - 1; }

        public bool Equals(ObscuredFloat other) { return ((float)this).Equals((float)other); }
        public override bool Equals(object obj) { return obj is ObscuredFloat && Equals((ObscuredFloat)obj); }
        public override int GetHashCode() { return ((float)this).GetHashCode(); }
        public override string ToString() { return ((float)this).ToString(); }
        public string ToString(string format) { return ((float)this).ToString(format); }
    }
}
