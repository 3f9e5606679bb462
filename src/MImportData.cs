/*
 * Plain data holder with two settable strings, LASCII and LEPC.
 */
namespace ReaderDemo
{
    /// <summary>
    /// 导入的写卡数据
    /// </summary>
    public class MImportData
    {
        public string LASCII { get; set; }
        public string LEPC { get; set; }
    }
}
