/*
 * Runs the inventory tab against simulated readers of several models and against data fed in by
 * hand. Start and Stop toggle the btIventoryG2 button and check its caption. Count reads how often
 * a tag was seen from the DataTable behind the grid. Later tests cover text conversion, closing
 * while running, a reader that drops its connection, and the frame handling in USplitData.
 * USplitData is called directly, with the form's fields set through Ui.Set.
 */
using System;
using System.Data;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using Xunit;

namespace ReaderDemo.Tests
{
    public class InventoryTests
    {
        const string Epc1 = "E20000000000000000000001";
        const string Epc2 = "E20000000000000000000002";

        static DataTable Grid(Ui ui)
        {
            return ui.Find<DataGridView>("dataGridInventory").DataSource as DataTable;
        }

        static int Count(Ui ui, string data)
        {
            DataTable dt = Grid(ui);
            // Lqty is stored as a string, so it is parsed. A missing table or row counts as 0,
            // which lets Until keep polling.
            DataRow row = dt == null ? null : dt.AsEnumerable().FirstOrDefault(r => (string)r["LData"] == data);
            return row == null ? 0 : int.Parse((string)row["Lqty"]);
        }

        static void Start(Ui ui)
        {
            ui.Click("btIventoryG2");
            // The caption is asserted without Until, so it must change as soon as the click is
            // handled; Stop polls instead.
            Assert.Equal("停止询查", ui.Find<Button>("btIventoryG2").Text);
        }

        static void Stop(Ui ui)
        {
            ui.Click("btIventoryG2");
            Assert.True(Ui.Until(() => ui.Find<Button>("btIventoryG2").Text == "开始询查"));
        }

        /// <summary>
        /// Each case gives a model and the exact command expected in the log for EPC mode and for
        /// TID mode; models 302 and 5 expect the same commands.
        /// </summary>
        [Theory]
        [InlineData("322", "040001DB4B", "0600010006FA34")]
        [InlineData("302", "06FF0104007EF3", "0846E5D611AC30D78A")]
        [InlineData("5", "06FF0104007EF3", "0846E5D611AC30D78A")]
        [InlineData("8", "06000104FFD439", "08000104000006FDB1")]
        public void InventoryListsEveryTagInEpcAndTidMode(string model, string epcCommand, string tidCommand)
        {
            using (Device reader = new Device(model, Epc1, Epc2))
            using (Ui ui = new Ui())
            {
                ui.Connect(reader.Port, model);
                Assert.True(ConnectTests.Connected(ui));

                Start(ui);
                // Each tag must be counted more than three times while only two rows exist, so
                // repeated reads add to the tag's row rather than making new ones.
                Assert.True(Ui.Until(() => Count(ui, Epc1) > 3 && Count(ui, Epc2) > 3));
                Assert.Equal(2, Grid(ui).Rows.Count);
                Assert.Contains("询查AT指令：" + epcCommand, ui.Log);
                Assert.Equal("2", ui.Find<Label>("lbl_Zqty").Text);
                Assert.True(int.Parse(ui.Find<Label>("lbl_zms").Text) > 0);
                DataRow first = Grid(ui).Rows[0];
                // The display depends on the model. Model 8 shows the antenna as a 16-digit
                // string, and model 322 shows N/A for RSSI.
                Assert.Equal(model == "8" ? "0000000000000001" : "1", first["Lant"]);
                Assert.Equal(model == "322" ? "N/A" : "64", first["Lrssi"]);
                Assert.Contains(Epc1, (string)first["LAT"]);
                Stop(ui);
                Assert.True(ui.Find<GroupBox>("gb_power").Enabled);

                ui.Field<ToolStripMenuItem>("清空数据ToolStripMenuItem").PerformClick();
                // Clearing removes the grid's table altogether rather than emptying it, and resets
                // both counters to "0".
                Assert.Null(Grid(ui));
                Assert.Equal("0", ui.Find<Label>("lbl_Zqty").Text);
                Assert.Equal("0", ui.Find<Label>("lbl_zms").Text);

                ui.Find<RadioButton>("rb_tid").Checked = true;
                Start(ui);
                // The expected TIDs come from the simulator for tag indexes 0 and 1.
                string tid1 = ReaderSim.Reader.Tid(0), tid2 = ReaderSim.Reader.Tid(1);
                Assert.True(Ui.Until(() => Count(ui, tid1) > 1 && Count(ui, tid2) > 1));
                Assert.Equal(2, Grid(ui).Rows.Count);
                Assert.Contains("询查AT指令：" + tidCommand, ui.Log);
                Stop(ui);
            }
        }

        [Fact]
        public void TextConversionTabSwitchAndClosingWhileRunning()
        {
            // The tag data is the hex of ASCII bytes and of GB2312 bytes, so the grid shows the
            // text when the matching conversion box is ticked.
            string ascii = BitConverter.ToString(Encoding.ASCII.GetBytes("ABCD1234")).Replace("-", "");
            string chinese = BitConverter.ToString(Encoding.GetEncoding("GB2312").GetBytes("标签数据")).Replace("-", "");
            using (Device reader = new Device("302", ascii, chinese))
            using (Ui ui = new Ui())
            {
                ui.Connect(reader.Port, "302");
                Assert.True(ConnectTests.Connected(ui));

                ui.Find<CheckBoxX>("cbo_zascii").Checked = true;
                Start(ui);
                Assert.True(Ui.Until(() => Count(ui, "ABCD1234") > 0));
                // Closing during inventory is refused with a message, and the form stays visible.
                ui.Form.Close();
                Assert.Contains("正在寻查，无法退出！", ui.Messages);
                Assert.True(ui.Form.Visible);
                // Switching to the log tab stops a running inventory; the test waits until IsRead
                // is cleared and the caption is reset.
                ui.Tab("日志记录");
                Assert.True(Ui.Until(() => !ui.Field<bool>("IsRead") && ui.Find<Button>("btIventoryG2").Text == "开始询查"));

                ui.Tab("询查模式");
                ui.Field<ToolStripMenuItem>("清空数据ToolStripMenuItem").PerformClick();
                ui.Find<CheckBoxX>("cbo_zascii").Checked = false;
                ui.Find<CheckBoxX>("cbo_zcn").Checked = true;
                Start(ui);
                Assert.True(Ui.Until(() => Count(ui, "标签数据") > 0));
                Stop(ui);
            }
        }

        [Fact]
        public void ReaderGoneEndsInventoryAndPowerSettingWithTheReason()
        {
            // Port 0 lets the system choose a free port. The thread plays a reader that answers
            // only the first request it receives.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            Socket device = null;
            // The reader answers get-info, then is switched off.
            new Thread(() =>
            {
                device = listener.AcceptSocket();
                byte[] data = new byte[64];
                int len = device.Receive(data);
                // The received bytes become a hex string without dashes, which Answer takes.
                device.Send(ReaderSim.Reader.Bytes(new ReaderSim.Reader("302", new[] { Epc1 }).Answer(BitConverter.ToString(data, 0, len).Replace("-", ""))));
            }) { IsBackground = true }.Start();
            using (Ui ui = new Ui())
            {
                ui.Connect(((IPEndPoint)listener.LocalEndpoint).Port, "302");
                Assert.True(ConnectTests.Connected(ui));
                // With the device socket closed, the inventory and the power setting that follow
                // must each fail with a message giving the reason.
                device.Close();
                Start(ui);
                Assert.True(Ui.Until(() => ui.Find<Button>("btIventoryG2").Text == "开始询查"));
                // Single requires the failed inventory to produce exactly one message.
                Assert.StartsWith("询查错误，原因：", ui.Messages.Single());
                ui.Click("btn_power");
                Assert.StartsWith("设置错误，原因：", ui.Messages.Last());
                Assert.True(ui.Form.Visible);
            }
            listener.Stop();
        }

        [Fact]
        public void FrameRulesBadCrcNoTagSeveralTagsAndSplitFrame()
        {
            using (Ui ui = new Ui())
            {
                // Sets the model and the state that USplitData needs without connecting. IsRead is
                // cleared in finally so that the Ui can be closed afterwards, since closing is
                // refused while inventory runs.
                AppConfig.SelReader = "302";
                ui.Set("ATType", 1);
                ui.Set("IsRead", true);
                string twoTags = ReaderSim.Reader.Frame("000101" + "0102" + "0C" + Epc1 + "40" + "0C" + Epc2 + "41");
                string noTag = ReaderSim.Reader.Frame("00010101" + "00");
                // Swaps the last hex digit between 0 and 1, so the CRC is wrong whatever the digit
                // was.
                string badCrc = twoTags.Substring(0, twoTags.Length - 1) + (twoTags.EndsWith("0") ? "1" : "0");
                try
                {
                    // A bad CRC drops all that is buffered, the good frame behind it too.
                    ui.Call("USplitData", badCrc + twoTags);
                    Ui.Pump(200);
                    Assert.Null(Grid(ui));

                    // A frame with no tag ends the call; the frame behind it waits for the next receive.
                    ui.Call("USplitData", noTag + twoTags);
                    Ui.Pump(200);
                    Assert.Null(Grid(ui));
                    // An empty receive lets the frame that was left buffered be processed.
                    ui.Call("USplitData", "");
                    Assert.True(Ui.Until(() => Count(ui, Epc1) == 1 && Count(ui, Epc2) == 1));
                    // The second tag's trailing byte 41 hex is shown in decimal as 65.
                    Assert.Equal("65", Grid(ui).Rows[1]["Lrssi"]);

                    // A frame split over two receives waits for its second part.
                    ui.Call("USplitData", twoTags.Substring(0, 20));
                    Ui.Pump(100);
                    ui.Call("USplitData", twoTags.Substring(20));
                    // Counts of 2 show that the two halves were joined into one frame and added to
                    // each tag's existing row.
                    Assert.True(Ui.Until(() => Count(ui, Epc1) == 2 && Count(ui, Epc2) == 2));
                }
                finally
                {
                    ui.Set("IsRead", false);
                }
            }
        }
    }
}
