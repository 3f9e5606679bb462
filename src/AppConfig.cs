/*
 * Static fields hold the chosen connection type, reader model and one reader configuration shared
 * by the whole process, plus a helper that shows a message box owned by a form.
 */
using System.Windows.Forms;

namespace ReaderDemo
{
    /// <summary>
    /// 全局配置：所选端口、读写器型号与读写器参数
    /// </summary>
    public static class AppConfig
    {
        /// <summary>
        /// 连接方式："RS232" 或 "TCP"
        /// </summary>
        public static string SelPort = "";
        /// <summary>
        /// 读写器型号："322"、"302"、"5"、"8"
        /// </summary>
        public static string SelReader = "";
        public static MReaderConfig APPReaderConfig = new MReaderConfig();

        public static void SendMsg(Form frm, string msg)
        {
            // Blocks until the user closes the box.
            MessageBox.Show(frm, msg, "系统提示");
        }
    }
}
