using System.Text;

/// <summary>
/// CRC-32校验
/// </summary>
public class Crc32
{
    /// <summary>
    /// 字符串UTF-8字节的CRC-32
    /// </summary>
    public static uint GetCrc32(string str)
    {
        return System.IO.Hashing.Crc32.HashToUInt32(Encoding.UTF8.GetBytes(str));
    }
}
