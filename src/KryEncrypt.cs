using System.Runtime.InteropServices;
using CodeStage.AntiCheat.ObscuredTypes;

/// <summary>
/// 数据存储加密器
/// </summary>
public class KryEncrypt
{
    //
    // Summary:
    //     Encrypts given Int32 value.
    //
    // Parameters:
    //   val:
    //     Value to encrypt.
    //
    //   key:
    //     Encryption key.
    //
    // Returns:
    //     Encrypted value.
    public static ObscuredInt EncryptNum(ObscuredInt val, ObscuredInt key)
    {
        // XOR with the same key is its own inverse, so DecodeNum(EncryptNum(v, k), k) == v. For
        // example, 5 ^ 3 = 6 and 6 ^ 3 = 5.
        return val ^ key;
    }

    //
    // Summary:
    //     Decrypts given Int32 value.
    //
    // Parameters:
    //   val:
    //     Value to decrypt.
    //
    //   key:
    //     Encryption key.
    //
    // Returns:
    //     Decrypted value.
    public static ObscuredInt DecodeNum(ObscuredInt val, ObscuredInt key)
    {
        return key ^ val;
    }
    //
    // Summary:
    //     Encrypts given UInt64 value.
    //
    // Parameters:
    //   val:
    //     Value to encrypt.
    //
    //   key:
    //     Encryption key.
    //
    // Returns:
    //     Encrypted value.
    public static ObscuredULong EncryptNum(ObscuredULong val, ObscuredULong key)
    {
        return val ^ key;
    }

    //
    // Summary:
    //     Decrypts given UInt64 value.
    //
    // Parameters:
    //   val:
    //     Value to decrypt.
    //
    //   key:
    //     Encryption key.
    //
    // Returns:
    //     Decrypted value.
    public static ObscuredULong DecodeNum(ObscuredULong val, ObscuredULong key)
    {
        return key ^ val;
    }
    /// <summary>
    /// 把浮点数转换成Int32后进行加密
    /// </summary>
    /// <param name="val"></param>
    /// <param name="key"></param>
    /// <returns></returns>
    public static ObscuredInt EncryptFloatNum(ObscuredFloat val, ObscuredInt key)
    {
        return FloatIntBytesUnion.XorFloatToInt(val, key);
    }
    /// <summary>
    /// 对Int32进行解密后转换成浮点数
    /// </summary>
    /// <param name="val"></param>
    /// <param name="key"></param>
    /// <returns></returns>
    public static ObscuredFloat DecodeFloatNum(ObscuredInt val, ObscuredInt key)
    {
        return FloatIntBytesUnion.XorIntToFloat(val, key);
    }
    /// <summary>
    /// All three fields start at offset 0 and share the same four bytes. The float is reinterpreted
    /// bit for bit, not converted to a number.
    /// </summary>
    [StructLayout(LayoutKind.Explicit)]
    internal struct FloatIntBytesUnion
    {
        [FieldOffset(0)]
        internal float f;

        [FieldOffset(0)]
        internal int i;

        [FieldOffset(0)]
        internal ACTkByte4 b4;

        /// <summary>
        /// Only a move from a version below 2 to version 2 swaps the bytes. Every other pair of
        /// versions returns the value unchanged.
        /// </summary>
        public static int Migrate(int value, byte fromVersion, byte toVersion)
        {
            FloatIntBytesUnion uni = FromInt(value);

            if (fromVersion < 2 && toVersion == 2)
                uni.b4.Shuffle();

            return uni.i;
        }

        internal static int XorFloatToInt(float value, int key)
        {
            return FromFloat(value).Shuffle(key).i;
        }

        internal static float XorIntToFloat(int value, int key)
        {
            return FromInt(value).UnShuffle(key).f;
        }

        private static FloatIntBytesUnion FromFloat(float value)
        {
            return new FloatIntBytesUnion { f = value };
        }

        private static FloatIntBytesUnion FromInt(int value)
        {
            return new FloatIntBytesUnion { i = value };
        }

        /// <summary>
        /// XOR first, then the byte swap. Swap(x ^ k) equals Swap(x) ^ Swap(k), so the order
        /// matters whenever the key's middle bytes differ.
        /// </summary>
        private FloatIntBytesUnion Shuffle(int key)
        {
            i ^= key;
            b4.Shuffle();
            return this;
        }

        /// <summary>
        /// This must undo Shuffle in reverse order: swap back first, then XOR with the same key.
        /// </summary>
        private FloatIntBytesUnion UnShuffle(int key)
        {
            b4.UnShuffle();
            i ^= key;
            return this;
        }
    }
    [System.Serializable]
    internal struct ACTkByte4
    {
        public byte b1;
        public byte b2;
        public byte b3;
        public byte b4;

        /// <summary>
        /// Only b2 and b3 trade places, so the swap is its own inverse. Shuffle and UnShuffle have
        /// the same effect.
        /// </summary>
        public void Shuffle()
        {
            byte shufB2 = b2; // short-copy some bytes to shuffle
            b2 = b3;
            b3 = shufB2; // shuffle two bytes
        }

        public void UnShuffle()
        {
            byte shufB3 = b3; // short-copy some bytes to shuffle
            b3 = b2;
            b2 = shufB3; // shuffle two bytes
        }
    }
}
