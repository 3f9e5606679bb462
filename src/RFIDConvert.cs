/*
 * Converts tag data between hex strings and text: hex bytes decode as ASCII or GB2312 through
 * MainFrm.HexStringToByteArray, and ASCII text encodes to uppercase hex without separators.
 */
using System;
using System.Text;

namespace ReaderDemo
{
    /// <summary>
    /// 标签数据的十六进制与文本转换
    /// </summary>
    public static class RFIDConvert
    {
        /// <summary>
        /// 十六进制转ASCII文本
        /// </summary>
        public static string HexStringToAscii(string hex)
        {
            return Encoding.ASCII.GetString(MainFrm.HexStringToByteArray(hex));
        }

        /// <summary>
        /// 十六进制转中文（GB2312）
        /// </summary>
        public static string GetChsFromHex(string hex)
        {
            return Encoding.GetEncoding("GB2312").GetString(MainFrm.HexStringToByteArray(hex));
        }

        /// <summary>
        /// ASCII文本转十六进制
        /// </summary>
        public static string AsciiToHexString(string text)
        {
            // For example "AB" gives "4142"; non-ASCII characters encode as '?', giving "3F".
            return BitConverter.ToString(Encoding.ASCII.GetBytes(text)).Replace("-", "");
        }
    }
}
