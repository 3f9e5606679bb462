/*
 * Moves a DataTable to and from the first worksheet of an Excel file through NPOI, choosing the
 * binary .xls format for an .xls extension and .xlsx for any other name. RenderToExcel writes a
 * header row of column names, then every value as text. ExcelToTable reads the first present row
 * as headers and each later row as strings, and reports failures through err instead of throwing.
 */
using System;
using System.Data;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

namespace ReaderDemo
{
    /// <summary>
    /// Excel 导出与导入（.xls / .xlsx 按扩展名）
    /// </summary>
    public class ExcelHelper
    {
        /// <summary>
        /// DataTable 写入第一个工作表：首行为列名，其后为数据行
        /// </summary>
        public bool RenderToExcel(DataTable dt, string fileName)
        {
            // Any name not ending in ".xls" (case ignored), such as "out.XLSX" or "out.dat", gets
            // an XSSF workbook.
            IWorkbook workbook = IsXls(fileName) ? (IWorkbook)new HSSFWorkbook() : new XSSFWorkbook();
            ISheet sheet = workbook.CreateSheet("Sheet1");
            IRow header = sheet.CreateRow(0);
            for (int j = 0; j < dt.Columns.Count; j++)
            {
                header.CreateCell(j).SetCellValue(dt.Columns[j].ColumnName);
            }
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                IRow row = sheet.CreateRow(i + 1);
                for (int j = 0; j < dt.Columns.Count; j++)
                {
                    // Each value goes through ToString, so numbers and dates become text cells and
                    // DBNull becomes an empty string.
                    row.CreateCell(j).SetCellValue(dt.Rows[i][j].ToString());
                }
            }
            // FileMode.Create replaces an existing file; failures propagate as exceptions, so the
            // method only ever returns true.
            using (FileStream fs = new FileStream(fileName, FileMode.Create, FileAccess.Write))
            {
                workbook.Write(fs);
            }
            return true;
        }

        /// <summary>
        /// 读取第一个工作表：首行为列名，各列为字符串
        /// </summary>
        public DataTable ExcelToTable(string fileName, out string err)
        {
            err = "";
            DataTable dt = new DataTable();
            try
            {
                IWorkbook workbook;
                using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read))
                {
                    workbook = IsXls(fileName) ? (IWorkbook)new HSSFWorkbook(fs) : new XSSFWorkbook(fs);
                }
                ISheet sheet = workbook.GetSheetAt(0);
                // On a sheet with no rows GetRow gives null, the header loop then throws, and the
                // caller gets err with an empty table.
                IRow header = sheet.GetRow(sheet.FirstRowNum);
                DataFormatter formatter = new DataFormatter();
                for (int j = 0; j < header.LastCellNum; j++)
                {
                    // LastCellNum is one past the last cell index; header text repeated in two
                    // columns makes Columns.Add throw, leaving err set and only the columns read
                    // so far.
                    dt.Columns.Add(formatter.FormatCellValue(header.GetCell(j)), typeof(string));
                }
                for (int i = sheet.FirstRowNum + 1; i <= sheet.LastRowNum; i++)
                {
                    IRow row = sheet.GetRow(i);
                    if (row == null)
                    {
                        continue;
                    }
                    DataRow dr = dt.NewRow();
                    for (int j = 0; j < dt.Columns.Count; j++)
                    {
                        // Cells beyond the header width are dropped, missing cells format as "",
                        // and formula cells give their formula text because no evaluator is
                        // passed.
                        dr[j] = formatter.FormatCellValue(row.GetCell(j));
                    }
                    dt.Rows.Add(dr);
                }
            }
            catch (Exception ex)
            {
                err = ex.Message;
            }
            return dt;
        }

        private static bool IsXls(string fileName)
        {
            return Path.GetExtension(fileName).Equals(".xls", StringComparison.OrdinalIgnoreCase);
        }
    }
}
