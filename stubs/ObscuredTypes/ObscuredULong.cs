// Stand-in for Anti-Cheat Toolkit's ObscuredULong (the toolkit can't be had here): the value is kept XORed
// with a random key.
namespace CodeStage.AntiCheat.ObscuredTypes
{
    /// <summary>
    /// 加密保存的ulong
    /// </summary>
    public struct ObscuredULong
    {
        private static System.Random s_KeySource = new System.Random();

        private ulong m_Key;

        private ulong m_Hidden;

        private ObscuredULong(ulong value)
        {
            m_Key = (ulong)s_KeySource.NextInt64();
            m_Hidden = value ^ m_Key;
        }

        public static implicit operator ObscuredULong(ulong value)
        {
            return new ObscuredULong(value);
        }

        public static implicit operator ulong(ObscuredULong value)
        {
            return value.m_Hidden ^ value.m_Key;
        }
    }
}
