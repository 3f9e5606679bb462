/*
 * Checks that ExcelHelper writes and reads .xls and .xlsx files, both directly and through the
 * form's export and compare features. Export queues a file name for the next file dialog and then
 * clicks the menu item. Read loads the file back and fails the test on any error text. Every file
 * goes into one temporary directory that the tests of this class share.
 */
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevComponents.Editors;
using Xunit;

namespace ReaderDemo.Tests
{
    public class ExcelTests
    {
        /// <summary>
        /// Created once, when the class is first used, under a random name so that separate runs do
        /// not share files.
        /// </summary>
        static readonly string Dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;

        static DataTable Read(string file)
        {
            string err;
            DataTable dt = new ExcelHelper().ExcelToTable(file, out err);
            // Any error text fails the test here, before the table is used.
            Assert.Equal("", err);
            return dt;
        }

        /// <summary>
        /// The first array gives the column names and each later array one row; every cell is a
        /// string.
        /// </summary>
        static DataTable Table(params string[][] rows)
        {
            DataTable dt = new DataTable();
            foreach (string name in rows[0]) dt.Columns.Add(name);
            foreach (string[] row in rows.Skip(1)) dt.Rows.Add(row);
            return dt;
        }

        static void Export(Ui ui, string menuItem, string file)
        {
            ui.FileDialog(file);
            ui.Field<ToolStripMenuItem>(menuItem).PerformClick();
            // Pumps messages briefly so the export and its result message finish before the caller
            // checks them.
            Ui.Pump(100);
        }

        [Fact]
        public void ExportInventoryWriteListAndRealTimeGrids()
        {
            using (Device reader = new Device("302", "E20000000000000000000001"))
            using (Ui ui = new Ui())
            {
                ui.Connect(reader.Port, "302");
                Assert.True(ConnectTests.Connected(ui));
                ui.Click("btIventoryG2");
                Assert.True(Ui.Until(() => ui.Find<DataGridView>("dataGridInventory").Rows.Count == 1));
                // Exporting while inventory is running is refused with a message, so inventory is
                // stopped before the real export.
                ui.Field<ToolStripMenuItem>("导出EXCELToolStripMenuItem1").PerformClick();
                Assert.Equal("请先停止询查，再导出数据！", ui.Messages.Last());
                ui.Click("btIventoryG2");
                Assert.True(Ui.Until(() => ui.Find<Button>("btIventoryG2").Text == "开始询查"));

                string inventory = Path.Combine(Dir, "询查记录.xls");
                Export(ui, "导出EXCELToolStripMenuItem1", inventory);
                Assert.Equal("导出成功！", ui.Messages.Last());
                DataTable dt = Read(inventory);
                // The exported header row must match the inventory grid's seven column captions,
                // in this order.
                Assert.Equal(new[] { "序号", "Data", "读取次数", "天线号(16-1)", "RSSI(信号强度)", "初次读取时间", "完整AT指令" }, dt.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
                Assert.Equal("E20000000000000000000001", dt.Rows.Cast<DataRow>().Single()["Data"]);

                ui.Tab("标签写卡");
                ui.Find<TextBox>("txt_q").Text = "E2000001";
                // Two records are generated from the start value; the export's third column holds
                // them as E2000001 and E2000002.
                ui.Find<IntegerInput>("in_sum").Value = 2;
                ui.Click("btn_generate");
                Assert.True(Ui.Until(() => ui.Find<ListView>("lv_writeData").Items.Count == 2));
                string written = Path.Combine(Dir, "数据生成记录.xlsx");
                Export(ui, "toolStripMenuItem3", written);
                Assert.Equal("导出成功！", ui.Messages.Last());
                dt = Read(written);
                Assert.Equal(new[] { "序号", "ASCII码" }, dt.Columns.Cast<DataColumn>().Select(c => c.ColumnName).Take(2));
                Assert.Equal(new[] { "E2000001", "E2000002" }, dt.Rows.Cast<DataRow>().Select(r => r[2]));

                ui.Tab("实时模式-服务端");
                // A free port keeps the monitor from clashing with other listeners.
                ui.Find<IntegerInput>("int_realPort").Value = RealTests.FreePort();
                ui.Find<Button>("btn_real").PerformClick();
                ui.Field<ToolStripMenuItem>("toolStripMenuItem4").PerformClick();
                Assert.Equal("请先停止监控，再导出数据！", ui.Messages.Last());
                // One frame is fed straight into RealData with a made-up client id instead of a
                // TCP push, so the row contents are known exactly.
                ui.Call("RealData", ReaderSim.Reader.Frame("00EE0001" + "04" + "E2001234" + "50"), "127.0.0.1:1");
                Assert.True(Ui.Until(() => ui.Find<DataGridView>("dataGridreal").Rows.Count == 1));
                ui.Find<Button>("btn_real").PerformClick();
                string real = Path.Combine(Dir, "实时查询记录.xlsx");
                Export(ui, "toolStripMenuItem4", real);
                Assert.Equal("导出成功！", ui.Messages.Last());
                dt = Read(real);
                Assert.Equal("客户端IP端口", dt.Columns[6].ColumnName);
                // The first row starts with serial number 1, then the tag data, then a read count
                // of 1.
                Assert.Equal(new[] { "1", "E2001234", "1" }, dt.Rows[0].ItemArray.Take(3));
            }
        }

        [Fact]
        public void CompareMarksMismatchesAndDuplicateTids()
        {
            string file = Path.Combine(Dir, "compare.xlsx"), noTid = Path.Combine(Dir, "notid.xlsx");
            // Row 1 has the same EPC and TID. Row 2 has different values. Row 3 has different
            // values and also reuses TID A1 from row 1.
            new ExcelHelper().RenderToExcel(Table(new[] { "序号", "EPC", "TID" }, new[] { "1", "A1", "A1" }, new[] { "2", "B2", "C3" }, new[] { "3", "D4", "A1" }), file);
            new ExcelHelper().RenderToExcel(Table(new[] { "序号", "EPC", "X" }, new[] { "1", "A1", "A1" }), noTid);
            using (Ui ui = new Ui())
            {
                ui.Tab("数据对比");
                ui.FileDialog(file);
                ui.Find<Button>("buttonX1").PerformClick();
                ListView rows = ui.Find<ListView>("lvdata");
                Assert.Equal(new[] { "1|A1|A1", "2|B2|C3", "3|D4|A1" }, rows.Items.Cast<ListViewItem>().Select(i => string.Join("|", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text))));
                // Rows 2 and 3 are shown in red and row 1 is not.
                Assert.Equal(new[] { false, true, true }, rows.Items.Cast<ListViewItem>().Select(i => i.ForeColor == System.Drawing.Color.Red));
                // The error text lists both mismatches first, then the two duplicate entries, four
                // lines in all; the label shows the same count.
                Assert.Equal("不一致 B2\r\n不一致 D4\r\n重复 A1\r\n重复 D4\r\n", ui.Find<TextBox>("txt_ng").Text);
                Assert.Equal("错误：4", ui.Find<LinkLabel>("lbl_ng").Text);

                ui.FileDialog(noTid);
                ui.Find<Button>("buttonX1").PerformClick();
                // A file with no TID column is rejected with a message that names TID.
                Assert.Contains("TID", ui.Messages.Last());
            }
        }

        [Theory]
        [InlineData("t.xls")]
        [InlineData("t.xlsx")]
        public void RoundTripEachFormat(string name)
        {
            string file = Path.Combine(Dir, name);
            // The second row holds Chinese text and an empty cell; both must survive the round
            // trip in each format.
            Assert.True(new ExcelHelper().RenderToExcel(Table(new[] { "EPC", "TID" }, new[] { "E200", "0001" }, new[] { "中文", "" }), file));
            DataTable dt = Read(file);
            Assert.Equal(new[] { "EPC", "TID" }, dt.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
            Assert.Equal(new object[] { "E200", "0001", "中文", "" }, dt.Rows.Cast<DataRow>().SelectMany(r => r.ItemArray));

            string err;
            // Plain text at the same path cannot be read as a workbook, so err must be set.
            File.WriteAllText(file, "not a workbook");
            new ExcelHelper().ExcelToTable(file, out err);
            Assert.NotEqual("", err);
        }
    }
}
