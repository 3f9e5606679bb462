/*
 * Exercises the connect dialog and what the main form shows afterwards. Each test drives a Ui
 * against one or two simulated Device readers, connects by port and model, and then checks the
 * menus, group boxes, status strip, log and messages. Groups and Connected are shared with the
 * other test classes, which call Connected right after Connect and before working a tab. The CRC
 * test checks DLLCRC16 on its own, with no form.
 */
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using DevComponents.Editors;
using Xunit;

namespace ReaderDemo.Tests
{
    public class ConnectTests
    {
        /// <summary>Whether the inventory, power and write groups are enabled, each seen on its own tab.</summary>
        internal static bool Groups(Ui ui)
        {
            ui.Tab("标签写卡");
            bool write = ui.Find<GroupBox>("gb_write").Enabled;
            // The inventory tab is selected last, so callers are left on it; the inventory tests
            // use its controls straight after Connected.
            ui.Tab("询查模式");
            return write && ui.Find<GroupBox>("gb_inv").Enabled && ui.Find<GroupBox>("gb_power").Enabled;
        }

        internal static bool Connected(Ui ui)
        {
            // Ui.Until polls, so the menus may flip some time after Connect returns. Because of
            // the &&, the groups are only checked once the menus show a connection.
            return Ui.Until(() => ui.Menu("断开连接(&Q)").Enabled && !ui.Menu("设备连接(&C)").Enabled) && Groups(ui);
        }

        [Fact]
        public void ConnectOverTcpDisconnectAndConnectAgain()
        {
            using (Device reader302 = new Device("302", "E20000000000000000000001"))
            using (Device reader5 = new Device("5", "E20000000000000000000001"))
            using (Ui ui = new Ui())
            {
                // The power is set on the device before connecting. Reading 26 back from
                // integerPower then shows that the form loads the power from the reader on
                // connect.
                reader302.Reader.Power = 26;
                ui.Connect(reader302.Port, "302");
                Assert.True(Connected(ui));
                Assert.Equal("状态：连接成功_TCP_DS302", ui.Strip.Items.Cast<ToolStripItem>().Last().Text);
                Assert.Equal(26, ui.Find<IntegerInput>("integerPower").Value);
                Assert.Contains("接收AT指令：" + ReaderSim.Reader.Frame("00210002030F024E001A0A0000"), ui.Log);

                // All three groups must be disabled after disconnecting; the || makes the check
                // fail if any one of them stays enabled.
                ui.Menu("断开连接(&Q)").PerformClick();
                Assert.False(ui.Find<GroupBox>("gb_inv").Enabled || ui.Find<GroupBox>("gb_power").Enabled || ui.Find<GroupBox>("gb_write").Enabled);
                Assert.True(ui.Menu("设备连接(&C)").Enabled);

                // Reconnecting to a second device of model 5 checks that connecting works again
                // after a disconnect and that the status names the new model.
                ui.Connect(reader5.Port, "5");
                Assert.True(Connected(ui));
                Assert.Equal("状态：连接成功_TCP_DS5系列", ui.Strip.Items.Cast<ToolStripItem>().Last().Text);
            }
        }

        [Fact]
        public void SetPowerOverTcp()
        {
            using (Device reader = new Device("302", "E20000000000000000000001"))
            using (Ui ui = new Ui())
            {
                ui.Connect(reader.Port, "302");
                Assert.True(Connected(ui));
                ui.Find<IntegerInput>("integerPower").Value = 12;
                ui.Click("btn_power");
                Assert.True(Ui.Until(() => ui.Messages.Contains("设置成功")));
                Assert.True(Ui.Until(() => reader.Reader.Power == 12));

                ui.Menu("断开连接(&Q)").PerformClick();
                // The input is zeroed before reconnecting, so the final 12 can only come from the
                // power stored in the reader.
                ui.Find<IntegerInput>("integerPower").Value = 0;
                ui.Connect(reader.Port, "302");
                Assert.True(Ui.Until(() => ui.Find<IntegerInput>("integerPower").Value == 12));
            }
        }

        [Fact]
        public void EmptyIpOrUnopenablePortShowsErrorAndDialogStaysOpen()
        {
            using (Device reader = new Device("302"))
            using (Ui ui = new Ui())
            {
                bool stillOpen = false;
                string[] listed = null;
                // Connect gets an empty IP and two dialog handlers. The test expects two messages
                // in this order: the empty-IP error, then a connection failure for the unopenable
                // port. The second handler only records that the dialog shown is still a LogoFrm,
                // then cancels it.
                ui.Connect(reader.Port, "302", "", dialog =>
                {
                    // RS232 lists this machine's ports; a port that cannot be opened is refused.
                    Ui.Find<RadioButton>(dialog, "rb_rs232").Checked = true;
                    ComboBox ports = Ui.Find<ComboBox>(dialog, "cbo_port");
                    listed = ports.Items.Cast<string>().ToArray();
                    ports.Items.Add("/dev/null");
                    ports.SelectedItem = "/dev/null";
                    Ui.Ok(dialog, "btn_ok");
                }, dialog =>
                {
                    stillOpen = dialog is LogoFrm;
                    Ui.Ok(dialog, "btn_cancel");
                });
                // Until polls, so this passes once both messages exist and the second handler has
                // run.
                Assert.True(Ui.Until(() => ui.Messages.Count == 2 && stillOpen));
                Assert.Equal("IP地址和端口不能为空！", ui.Messages[0]);
                Assert.StartsWith("连接失败，原因：", ui.Messages[1]);
                // The port list is copied before /dev/null is added, so it must equal this
                // machine's serial port names exactly.
                Assert.Equal(SerialPort.GetPortNames(), listed);
                Assert.True(ui.Menu("设备连接(&C)").Enabled);
                Assert.False(ui.Find<GroupBox>("gb_inv").Enabled);
            }
        }

        [Fact]
        public void Crc16MatchesTheCommandsAndChecksWholeFrames()
        {
            // crc16 returns uppercase hex digits.
            Assert.Equal("1995", DLLCRC16.crc16("04FF21"));
            Assert.Equal("DB4B", DLLCRC16.crc16("040001"));
            // Running crc16 over the data followed by its own CRC gives zero, returned as "0"
            // rather than "0000"; a whole frame can be checked this way.
            Assert.Equal("0", DLLCRC16.crc16("04FF211995"));
            Assert.True(DLLCRC16.CheckCRC("06FF0104007EF3"));
            // Changing only the last hex digit makes CheckCRC fail.
            Assert.False(DLLCRC16.CheckCRC("06FF0104007EF4"));
        }
    }
}
