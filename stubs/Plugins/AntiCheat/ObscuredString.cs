// Stand-in for the anti-cheat plugin's ObscuredString: a string kept xor-masked in memory with a
// per-value key, converting implicitly to and from string (null stays null).
using System;

namespace CodeStage.AntiCheat.ObscuredTypes
{
    [Serializable]
    public sealed class ObscuredString
    {
        private readonly char key;
        private readonly char[] hidden;

        private ObscuredString(string value)
        {
            key = (char)ObscuredKey.next();
            hidden = mask(value.ToCharArray(), key);
        }

        private static char[] mask(char[] chars, char key)
        {
            for (int i = 0; i < chars.Length; i++)
            {
                chars[i] = (char)(chars[i] ^ key);
            }
            return chars;
        }

        public static implicit operator ObscuredString(string value) { return value == null ? null : new ObscuredString(value); }
        public static implicit operator string(ObscuredString value) { return value == null ? null : new string(mask((char[])value.hidden.Clone(), value.key)); }

        public override bool Equals(object obj) { return obj is ObscuredString && (string)this == (string)(ObscuredString)obj; }
        public override int GetHashCode() { return ((string)this).GetHashCode(); }
        public override string ToString() { return this; }
    }
}
