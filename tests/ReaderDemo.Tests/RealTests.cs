/*
 * Tests the real-time server tab, where the form listens on a port and lists tag frames pushed by
 * reader clients. Monitor builds a Ui, starts monitoring on the given port and pumps briefly. Push
 * and the TcpClients send frames from background threads, and Row finds a tag's grid row by its
 * data. The last test feeds RealData directly with a client id, which checks frame splitting and
 * CRC handling without sockets.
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
using DevComponents.Editors;
using Xunit;

namespace ReaderDemo.Tests
{
    public class RealTests
    {
        const string Epc1 = "E20000000000000000000001";
        const string Epc2 = "E20000000000000000000002";

        internal static int FreePort()
        {
            // Binds port 0 so the system picks a free port, then releases it for the test to use.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        static DataTable Grid(Ui ui)
        {
            return ui.Find<DataGridView>("dataGridreal").DataSource as DataTable;
        }

        static DataRow Row(Ui ui, string data)
        {
            DataTable dt = Grid(ui);
            return dt == null ? null : dt.AsEnumerable().FirstOrDefault(r => (string)r["LData"] == data);
        }

        static void Push(int port, int rounds, params string[] epcs)
        {
            new Thread(() => ReaderSim.Reader.Push("127.0.0.1", port, rounds, epcs)) { IsBackground = true }.Start();
        }

        static Ui Monitor(int port)
        {
            Ui ui = new Ui();
            ui.Tab("实时模式-服务端");
            ui.Find<IntegerInput>("int_realPort").Value = port;
            ui.Find<Button>("btn_real").PerformClick();
            Assert.Equal("停止监控", ui.Find<Button>("btn_real").Text);
            // Gives the listener time to start before any client connects.
            Ui.Pump(200);
            return ui;
        }

        [Fact]
        public void ServerListsPushedTagsFromTwoReadersAndTheirClients()
        {
            int port = FreePort();
            using (Ui ui = Monitor(port))
            {
                ListBox clients = ui.Find<ListBox>("list_real");
                // Three rounds of two tags make six reads of two distinct tags, matching the 6 and
                // 2 shown in the labels checked below.
                Push(port, 3, Epc1, Epc2);
                Assert.True(Ui.Until(() => clients.Items.Count == 1));
                string client = (string)clients.Items[0];
                Assert.StartsWith("127.0.0.1:", client);
                // Waits for the second tag's third read before checking the first tag's row.
                Assert.True(Ui.Until(() => Row(ui, Epc2) != null && Row(ui, Epc2)["Lqty"].Equals("3")));
                Assert.Equal("3", Row(ui, Epc1)["Lqty"]);
                Assert.Equal("0000000000000001", Row(ui, Epc1)["Lant"]);
                Assert.Equal("50", Row(ui, Epc1)["Lrssi"]);
                Assert.Equal(client, Row(ui, Epc1)["LIP"]);
                // LAT holds the whole frame as it was received.
                Assert.Equal(ReaderSim.Reader.Frame("00EE0001" + "0C" + Epc1 + "50"), Row(ui, Epc1)["LAT"]);
                Assert.Equal("6", ui.Find<Label>("lbl_realSum").Text);
                Assert.Equal("2", ui.Find<Label>("lbl_realCount").Text);
                // The pushing client disconnects when it is done, so it leaves the client list.
                Assert.True(Ui.Until(() => clients.Items.Count == 0));

                // Two readers pushing at once, 40 rounds each of their own ASCII text tags, shown converted.
                ui.Find<CheckBoxX>("checkBoxX2").Checked = true;
                // Both clients connect and are listed before any push starts.
                TcpClient[] readers = { new TcpClient("127.0.0.1", port), new TcpClient("127.0.0.1", port) };
                Assert.True(Ui.Until(() => clients.Items.Count == 2));
                string[][] tags = { new[] { "TAG-A001", "TAG-A002" }, new[] { "TAG-B001", "TAG-B002" } };
                Thread[] pushes = Enumerable.Range(0, 2).Select(i => new Thread(() =>
                    ReaderSim.Reader.Push(readers[i].GetStream(), 40, tags[i].Select(RFIDConvert.AsciiToHexString).ToArray()))).ToArray();
                foreach (Thread push in pushes) push.Start();
                Assert.True(Ui.Until(() => pushes.All(p => !p.IsAlive)));
                // Gives the form time to process the last frames after the threads end.
                Ui.Pump(500);
                for (int i = 0; i < readers.Length; i++)
                {
                    foreach (string text in tags[i])
                    {
                        Assert.Equal("40", Row(ui, text)["Lqty"]);
                        Assert.Equal("127.0.0.1:" + ((IPEndPoint)readers[i].Client.LocalEndPoint).Port, Row(ui, text)["LIP"]);
                    }
                }
                // 166 is the 160 reads from this part (2 readers × 2 tags × 40) plus the 6 from
                // the first part; the total was not cleared in between.
                Assert.Equal("166", ui.Find<Label>("lbl_realSum").Text);
                foreach (TcpClient reader in readers)
                {
                    reader.Close();
                }
                Assert.True(Ui.Until(() => clients.Items.Count == 0));

                // Clearing drops the table and resets the distinct-tag count to "0".
                ui.Field<ToolStripMenuItem>("toolStripMenuItem1").PerformClick();
                Assert.Null(Grid(ui));
                Assert.Equal("0", ui.Find<Label>("lbl_realCount").Text);
            }
        }

        [Fact]
        public void StopClosesClientsAndListenerThenStartsAgain()
        {
            int port = FreePort();
            using (Ui ui = Monitor(port))
            {
                TcpClient idle = new TcpClient("127.0.0.1", port);
                Assert.True(Ui.Until(() => ui.Find<ListBox>("list_real").Items.Count == 1));

                // Closing while monitoring is refused with a message, and the form stays visible.
                ui.Form.Close();
                Assert.Contains("正在监控，无法退出！", ui.Messages);
                Assert.True(ui.Form.Visible);

                ui.Find<Button>("btn_real").PerformClick();
                Assert.Empty(ui.Find<ListBox>("list_real").Items);
                idle.ReceiveTimeout = 2000;
                // Read returns 0 when the server has closed the idle client's connection; the
                // timeout limits how long the test waits.
                Assert.Equal(0, idle.GetStream().Read(new byte[1], 0, 1));
                // A refused connect shows that the listener was closed as well.
                Assert.Throws<SocketException>(() => new TcpClient("127.0.0.1", port));

                ui.Find<Button>("btn_real").PerformClick();
                Ui.Pump(200);
                Push(port, 1, Epc1);
                Assert.True(Ui.Until(() => Row(ui, Epc1) != null));

                ui.Tab("日志记录");
                // Leaving the tab stops the server: BlgServer is false and the port refuses
                // connections.
                Assert.False(ui.Field<bool>("BlgServer"));
                Assert.Throws<SocketException>(() => new TcpClient("127.0.0.1", port));
            }
        }

        [Fact]
        public void PortInUseShowsTheReasonAndMonitoringStops()
        {
            int port = FreePort();
            // Taking the port first, on all addresses, makes the form's own bind fail.
            TcpListener other = new TcpListener(IPAddress.Any, port);
            other.Start();
            using (Ui ui = Monitor(port))
            {
                // Monitor has already seen the caption change to stop, so the bind failure shows
                // up afterwards: the caption resets and gbReal is enabled again.
                Assert.True(Ui.Until(() => ui.Find<Button>("btn_real").Text == "开启监控"));
                Assert.StartsWith("监控错误，原因：", ui.Messages.Single());
                Assert.False(ui.Field<bool>("BlgServer"));
                Assert.True(ui.Find<GroupBox>("gbReal").Enabled);
            }
            other.Stop();
        }

        [Fact]
        public void FrameRulesSplitBadCrcAndLeadingBytes()
        {
            int port = FreePort();
            using (Ui ui = Monitor(port))
            {
                string frame1 = ReaderSim.Reader.Frame("00EE0001" + "0C" + Epc1 + "50");
                string frame2 = ReaderSim.Reader.Frame("00EE0002" + "0C" + Epc2 + "51");
                // Replacing the last two hex digits with 00 breaks the CRC.
                string bad = frame2.Substring(0, frame2.Length - 2) + "00";

                // Leading bytes before a frame are dropped, and a frame split over two receives waits.
                ui.Call("RealData", "0102" + frame1.Substring(0, 20), "A");
                Ui.Pump(100);
                Assert.Null(Grid(ui));
                ui.Call("RealData", frame1.Substring(20), "A");
                Assert.True(Ui.Until(() => Row(ui, Epc1) != null));

                // A frame with a bad CRC is skipped, and the good one behind it still listed.
                ui.Call("RealData", bad + frame2, "A");
                Assert.True(Ui.Until(() => Row(ui, Epc2) != null));
                Assert.Equal("1", Row(ui, Epc2)["Lqty"]);
                // This frame's antenna field differs from frame1's, and the grid shows it as a
                // different 16-digit string.
                Assert.Equal("0000000000000010", Row(ui, Epc2)["Lant"]);

                // 转中文 shows GB2312 tag data as text.
                ui.Find<CheckBoxX>("checkBoxX1").Checked = true;
                // GB2312 bytes are sent as hex, and with the box ticked the row is found by the
                // text itself.
                string chinese = BitConverter.ToString(Encoding.GetEncoding("GB2312").GetBytes("标签")).Replace("-", "");
                ui.Call("RealData", ReaderSim.Reader.Frame("00EE0001" + "04" + chinese + "50"), "A");
                Assert.True(Ui.Until(() => Row(ui, "标签") != null));
            }
        }
    }
}
