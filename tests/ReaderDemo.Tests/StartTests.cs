/*
 * Opens the main window through Ui with no reader connected and checks what a user first sees.
 * That covers the tool strip's tab and version items, which connection menu entries are usable,
 * the host's IPv4 addresses, and that choosing a tab shows and enables only its own panel.
 */
using System.Linq;
using System.Net;
using System.Windows.Forms;
using Xunit;

namespace ReaderDemo.Tests
{
    public class StartTests
    {
        [Fact]
        public void WindowOpensWithItsTabsVersionAndAddresses()
        {
            using (Ui ui = new Ui())
            {
                Assert.Equal("UHFReaderDEMO", ui.Form.Text);
                string[] items = ui.Strip.Items.Cast<ToolStripItem>().Select(i => i.Text).ToArray();
                Assert.Equal(new[] { "设备控制(&F)", "询查模式", "标签写卡", "实时模式-服务端", "数据对比", "日志记录" }, items.Take(6));
                // The version item reads " V" plus the version of the assembly holding MainFrm,
                // and may sit anywhere in the strip.
                Assert.Contains(" V" + typeof(MainFrm).Assembly.GetName().Version, items);
                Assert.True(ui.Menu("设备连接(&C)").Enabled);
                Assert.False(ui.Menu("断开连接(&Q)").Enabled);

                string ips = ui.Find<Label>("lbl_IP").Text;
                foreach (IPAddress ip in Dns.GetHostEntry(Dns.GetHostName()).AddressList.Where(a => a.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork))
                {
                    // Each IPv4 address must appear followed by CRLF.
                    Assert.Contains(ip + "\r\n", ips);
                }

                string[] tabs = { "询查模式", "标签写卡", "实时模式-服务端", "数据对比", "日志记录" };
                // Panels pair with tabs by index, so 数据对比 maps to metroTabPanel5 and 日志记录 to
                // metroTabPanel4.
                string[] panels = { "metroTabPanel1", "metroTabPanel2", "metroTabPanel3", "metroTabPanel5", "metroTabPanel4" };
                for (int i = tabs.Length - 1; i >= 0; i--)
                {
                    ui.Tab(tabs[i]);
                    for (int j = 0; j < panels.Length; j++)
                    {
                        Panel panel = ui.Find<Panel>(panels[j]);
                        Assert.Equal(i == j, panel.Visible);
                        Assert.Equal(i == j, panel.Enabled);
                    }
                }
            }
        }
    }
}
