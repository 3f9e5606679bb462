/*
 * Exercises the 标签写卡 tab against a simulated reader: generating write data from prefix, suffix and
 * serial rules, importing it from files, and writing it to a tag. Each test starts a Device on a
 * free loopback port, opens the window through Ui, connects as model 302 and switches to the tab.
 * Generate and Import fill the tab's controls, click its buttons and return the lv_writeData list
 * through Rows. Rows also checks the list after writes. Message box texts are captured in
 * ui.Messages in the order they close, so tests read error replies with Messages.Last().
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevComponents.Editors;
using Xunit;

namespace ReaderDemo.Tests
{
    public class WriteTests
    {
        /// <summary>
        /// Each row becomes its subitem texts: [0] row number, [1] source text (filled only for
        /// ASCII), [2] hex data, [3] hex character count, [4] N until written, then Y.
        /// </summary>
        static string[][] Rows(Ui ui)
        {
            return ui.Find<ListView>("lv_writeData").Items.Cast<ListViewItem>()
                .Select(i => i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray()).ToArray();
        }

        /// <summary>
        /// The ascii flag sets cbo_hex, and type picks the cbo_lsType index.
        /// </summary>
        static string[][] Generate(Ui ui, string prefix, string suffix, int sum, int copies, bool noSerial = false, bool ascii = false, int type = 0)
        {
            ui.Find<TextBox>("txt_q").Text = prefix;
            ui.Find<TextBox>("txt_h").Text = suffix;
            ui.Find<IntegerInput>("in_sum").Value = sum;
            ui.Find<IntegerInput>("in_copy").Value = copies;
            ui.Find<CheckBox>("cbo_NoLS").Checked = noSerial;
            ui.Find<CheckBox>("cbo_hex").Checked = ascii;
            ui.Find<ComboBox>("cbo_lsType").SelectedIndex = type;
            // The list is cleared first, so the row count in the wait below counts only this run's
            // rows.
            ui.Find<ListView>("lv_writeData").Items.Clear();
            int messages = ui.Messages.Count;
            ui.Click("btn_generate");
            // Waits until all rows exist (sum 3, copies 2 gives 6) or a new message box has
            // closed, so a rejected input returns at once instead of after 5 s.
            Ui.Until(() => ui.Find<ListView>("lv_writeData").Items.Count == sum * copies || ui.Messages.Count > messages, 5000);
            Ui.Pump(100);
            return Rows(ui);
        }

        /// <summary>The write group is enabled once a reader is connected.</summary>
        static void Connect(Ui ui, Device reader)
        {
            ui.Connect(reader.Port, "302");
            Assert.True(ConnectTests.Connected(ui));
            ui.Tab("标签写卡");
        }

        [Fact]
        public void GenerateDataWithSerialAndRules()
        {
            using (Device reader = new Device("302"))
            using (Ui ui = new Ui())
            {
                Connect(ui, reader);
                // With type 0 the serial counts in decimal: prefix E2000008 gives 08, 09, 10, each
                // followed by suffix 0000 and repeated copies times, while row numbers run 1 to 6.
                string[][] rows = Generate(ui, "E2000008", "0000", 3, 2);
                Assert.Equal(new[] { "1", "", "E20000080000", "12", "N" }, rows[0]);
                Assert.Equal(new[] { "2", "", "E20000080000", "12", "N" }, rows[1]);
                Assert.Equal(new[] { "E20000090000", "E20000090000", "E20000100000", "E20000100000" }, rows.Skip(2).Select(r => r[2]));
                Assert.Equal(new[] { "5", "6" }, rows.Skip(4).Select(r => r[0]));

                // Type 1 counts in hex, so E200000E steps to E200000F and then carries to
                // E2000010.
                rows = Generate(ui, "E200000E", "", 3, 1, type: 1);
                Assert.Equal(new[] { "E200000E", "E200000F", "E2000010" }, rows.Select(r => r[2]));

                // With noSerial the prefix is repeated unchanged for every row.
                rows = Generate(ui, "AB12", "", 3, 1, noSerial: true);
                Assert.Equal(new[] { "AB12", "AB12", "AB12" }, rows.Select(r => r[2]));

                // ASCII编码: each value is the hex of prefix + suffix, the same every time.
                rows = Generate(ui, "AB", "12", 2, 1, noSerial: true, ascii: true);
                Assert.Equal(new[] { "AB12", "41423132", "8" }, rows[0].Skip(1).Take(3));
                Assert.Equal(rows[0].Skip(1), rows[1].Skip(1));

                // G is not a hex digit, so generation is refused with a message and no rows.
                Generate(ui, "E2G0", "", 1, 1);
                Assert.Equal("非16进制字符不能生成，请遵守0~9 A~F 生成规则！", ui.Messages.Last());
                // Three characters are not a multiple of four, which gives the length message.
                Generate(ui, "E20", "", 1, 1);
                Assert.Equal("长度必须为4的倍数(1234,12345678)", ui.Messages.Last());

                // button1 empties the list; Import also relies on it to clear old rows.
                ui.Click("button1");
                Assert.Empty(Rows(ui));
            }
        }

        static string[][] Import(Ui ui, string file, bool ascii = false, bool rfidQty = false, bool serial = false)
        {
            ui.Find<CheckBox>("cbo_hex").Checked = ascii;
            ui.Find<CheckBox>("cbo_import_for").Checked = rfidQty;
            ui.Find<CheckBox>("cbo_qty").Checked = serial;
            ui.Click("button1");
            // The file dialog answer is queued before btn_import is clicked, because the dialog
            // opens modally inside the click and Ui's timer answers it from the queue.
            ui.FileDialog(file);
            ui.Click("btn_import");
            Ui.Pump(100);
            return Rows(ui);
        }

        [Fact]
        public void ImportListRfidQuantityAndSerialFiles()
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            string list = Path.Combine(dir, "list.txt"), ascii = Path.Combine(dir, "ascii.txt"), qty = Path.Combine(dir, "qty.csv"), serial = Path.Combine(dir, "serial.csv");
            // The first line is a header and is not imported, and the blank line adds no row, so
            // two rows result.
            File.WriteAllLines(list, new[] { "EPC", "E2000001", "", "E2000002" });
            File.WriteAllLines(ascii, new[] { "TEXT", "AB12" });
            // The first data row has quantity 2 and yields two rows, while the row with an empty
            // quantity yields none.
            File.WriteAllLines(qty, new[] { "RFID,数量", "E2000003,2", "E2000004," });
            // AB with quantity 2 becomes two values numbered 001 and 002 after AB, padded with
            // leading zeros to eight characters.
            File.WriteAllLines(serial, new[] { "编号,数量", "AB,2" });
            using (Device reader = new Device("302"))
            using (Ui ui = new Ui())
            {
                Connect(ui, reader);
                Assert.Equal(new[] { new[] { "1", "", "E2000001", "8", "N" }, new[] { "2", "", "E2000002", "8", "N" } }, Import(ui, list));
                Assert.Equal(new[] { "1", "AB12", "41423132", "8", "N" }, Import(ui, ascii, ascii: true).Single());
                Assert.Equal(new[] { "E2000003", "E2000003" }, Import(ui, qty, rfidQty: true).Select(r => r[2]));
                Assert.Equal(new[] { "000AB001", "000AB002" }, Import(ui, serial, serial: true).Select(r => r[2]));
            }
            Directory.Delete(dir, true);
        }

        [Fact]
        public void WriteEachItemThenInventoryShowsIt()
        {
            // The reader holds one tag with this EPC, and each write replaces it.
            using (Device reader = new Device("302", "E2000000000000000000FFFF"))
            using (Ui ui = new Ui())
            {
                Connect(ui, reader);
                // Writing with an empty list only brings up this message.
                ui.Click("btn_write");
                Assert.Equal("写入的数据不能为空！", ui.Messages.Last());

                Generate(ui, "E20000000000000000000001", "", 2, 1);
                ui.Find<IntegerInput>("in_ms").Value = 1;
                // The second click stops the run the first one started; after 1.5 s the rows are
                // still N and the tag is unchanged, so no write happened.
                ui.Click("btn_write");
                ui.Click("btn_write");
                Assert.Equal("开始写入", ui.Find<Button>("btn_write").Text);
                Ui.Pump(1500);
                Assert.Equal(new[] { "N", "N" }, Rows(ui).Select(r => r[4]));
                Assert.Equal(reader.Reader.Tags, new[] { "E2000000000000000000FFFF" });

                // 已全部写完 stays open longer than the write interval, as a user reads it.
                ui.Hold = "已全部写完";
                // Starting again flips the button to 停止写入 until every row is written.
                ui.Click("btn_write");
                Assert.Equal("停止写入", ui.Find<Button>("btn_write").Text);
                // The message is added only when Ui closes the box, after its 3 s hold.
                Assert.True(Ui.Until(() => ui.Messages.Contains("已全部写完")));
                Ui.Pump(1500);
                Assert.Equal(new[] { "Y", "Y" }, Rows(ui).Select(r => r[4]));
                Assert.Equal("开始写入", ui.Find<Button>("btn_write").Text);
                Assert.Equal(new[] { "E20000000000000000000001", "E20000000000000000000002" }, reader.Reader.Written);
                Assert.DoesNotContain(ui.Messages, m => m.StartsWith("数据写入错误"));
                // The log records the AT command sent for the last value.
                Assert.Contains("数据写入AT指令：1500040600000000E20000000000000000000002", ui.Log);
                // The single tag now carries the last value written, since each write replaces the
                // previous one.
                Assert.Equal("E20000000000000000000002", reader.Reader.Tags[0]);

                ui.Tab("询查模式");
                ui.Click("btIventoryG2");
                // Inventory on the 询查模式 tab must report the newly written EPC in the LData column.
                Assert.True(Ui.Until(() => ui.Find<DataGridView>("dataGridInventory").Rows.Cast<DataGridViewRow>().Any(r => (string)r.Cells["LData"].Value == "E20000000000000000000002")));

                // Ten words are counted in hex (0A), and the reader takes the whole EPC.
                const string tenWords = "E200000000000000000000000000000000000001";
                ui.Tab("标签写卡");
                // This prefix is 40 hex characters, ten words, written as a single row.
                Generate(ui, tenWords, "", 1, 1);
                ui.Click("btn_write");
                // Two writes came before, so a count of three means this one reached the reader.
                Assert.True(Ui.Until(() => reader.Reader.Written.Count == 3));
                Assert.Equal(tenWords, reader.Reader.Written.Last());
            }
        }
    }
}
