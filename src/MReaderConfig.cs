/*
 * Reader settings holder: version and adr as text, Power as int.
 */
namespace ReaderDemo
{
    /// <summary>
    /// 读写器参数
    /// </summary>
    public class MReaderConfig
    {
        public string version { get; set; }
        public string adr { get; set; }
        public int Power { get; set; }
    }
}
