/*
 * Computes the reflected CRC-16 (preset 0xFFFF, polynomial 0x8408, no final XOR) over a hex string
 * of bytes, and CheckCRC accepts a whole frame whose residue is zero.
 */
namespace ReaderDemo
{
    /// <summary>
    /// CRC-16：预置 0xFFFF，多项式 0x8408，低字节在前
    /// </summary>
    public static class DLLCRC16
    {
        /// <summary>
        /// 返回十六进制字符串的CRC（4位，低字节在前）；对含CRC的完整帧校验正确时返回 "0"
        /// </summary>
        public static string crc16(string hex)
        {
            int crc = 0xFFFF;
            for (int i = 0; i + 1 < hex.Length; i += 2)
            {
                crc ^= System.Convert.ToByte(hex.Substring(i, 2), 16);
                for (int b = 0; b < 8; b++)
                {
                    crc = (crc & 1) != 0 ? (crc >> 1) ^ 0x8408 : crc >> 1;
                }
            }
            // An empty string leaves 0xFFFF and gives "FFFF"; a zero CRC always gives "0", never
            // "0000".
            return crc == 0 ? "0" : (crc & 0xFF).ToString("X2") + (crc >> 8).ToString("X2");
        }

        public static bool CheckCRC(string hex)
        {
            return crc16(hex) == "0";
        }
    }
}
