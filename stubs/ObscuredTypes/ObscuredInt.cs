// Stand-in for Anti-Cheat Toolkit's ObscuredInt (the toolkit can't be had here): the value is kept XORed
// with a random key.
namespace CodeStage.AntiCheat.ObscuredTypes
{
    /// <summary>
    /// 加密保存的int
    /// </summary>
    public struct ObscuredInt
    {
        private static System.Random s_KeySource = new System.Random();

        private int m_Key;

        private int m_Hidden;

        private ObscuredInt(int value)
        {
            m_Key = s_KeySource.Next();
            m_Hidden = value ^ m_Key;
        }

        public static implicit operator ObscuredInt(int value)
        {
            return new ObscuredInt(value);
        }

        public static implicit operator int(ObscuredInt value)
        {
            return value.m_Hidden ^ value.m_Key;
        }

        public static explicit operator ulong(ObscuredInt value)
        {
            return (ulong)(int)value;
        }
    }
}
