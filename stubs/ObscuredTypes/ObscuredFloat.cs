// Stand-in for Anti-Cheat Toolkit's ObscuredFloat (the toolkit can't be had here): the value's bits are kept
// XORed with a random key.
using System;

namespace CodeStage.AntiCheat.ObscuredTypes
{
    /// <summary>
    /// 加密保存的float
    /// </summary>
    public struct ObscuredFloat
    {
        private static Random s_KeySource = new Random();

        private int m_Key;

        private int m_Hidden;

        private ObscuredFloat(float value)
        {
            m_Key = s_KeySource.Next();
            m_Hidden = BitConverter.SingleToInt32Bits(value) ^ m_Key;
        }

        public static implicit operator ObscuredFloat(float value)
        {
            return new ObscuredFloat(value);
        }

        public static implicit operator float(ObscuredFloat value)
        {
            return BitConverter.Int32BitsToSingle(value.m_Hidden ^ value.m_Key);
        }
    }
}
