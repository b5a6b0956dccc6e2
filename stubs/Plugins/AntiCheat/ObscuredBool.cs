// Stand-in for the anti-cheat plugin's ObscuredBool: a bool kept xor-masked in memory, converting
// implicitly to and from bool.
using System;

namespace CodeStage.AntiCheat.ObscuredTypes
{
    [Serializable]
    public struct ObscuredBool : IEquatable<ObscuredBool>
    {
        /// <summary>
        /// The plugin also keeps a decoy copy for its cheating detector; this stub has none.
        /// </summary>
        private int key;
        private int hidden;

        private ObscuredBool(bool value)
        {
            key = ObscuredKey.next();
            hidden = (value ? 1 : 0) ^ key;
        }

        public static implicit operator ObscuredBool(bool value) { return new ObscuredBool(value); }
        public static implicit operator bool(ObscuredBool value) { return (value.hidden ^ value.key) != 0; }

        public bool Equals(ObscuredBool other) { return (bool)this == (bool)other; }
        public override bool Equals(object obj) { return obj is ObscuredBool && Equals((ObscuredBool)obj); }
        public override int GetHashCode() { return ((bool)this).GetHashCode(); }
        public override string ToString() { return ((bool)this).ToString(); }
    }
}
