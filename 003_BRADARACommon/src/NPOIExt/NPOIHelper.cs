/*
 * Turns a DataTable into an old-format .xls workbook of plain text cells, then either saves it to
 * a file or sends it as a download in the current web response. Import reads the first sheet of an
 * .xls file back into a DataTable. Both export paths share BuildWorkbook, which always makes two
 * sheets and splits rows between them.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Web;
using NPOI.HSSF.UserModel;
using NPOI.HPSF;
using NPOI.POIFS.FileSystem;
using NPOI.SS.UserModel;


namespace BRADARA.Common.NPOIExt
{
    /// <summary>
    /// 使用NPOI组件实现导入导出
    /// </summary>
    public class NPOIHelper
    {
        /// <summary>
        /// DataTable导出到Excel文件
        /// </summary>
        public static void Export(DataTable dt, string fileName)
        {
            HSSFWorkbook workbook = BuildWorkbook(dt);
            using (FileStream fs = File.Create(fileName))
            {
                workbook.Write(fs);
                Console.WriteLine("导出EXCEL成功!");
            }
        }

        public static HSSFWorkbook BuildWorkbook(DataTable dt)
        {
            HSSFWorkbook workbook = new HSSFWorkbook();

            ISheet sheet = workbook.CreateSheet("Sheet1");
            // Sheet2 is created even when every row fits on Sheet1, so the file always has two
            // sheets.
            ISheet sheet2 = workbook.CreateSheet("Sheet2");
            // Row 0 of Sheet1 holds the column names, which Import reads back as its header.
            IRow headerRow = sheet.CreateRow(0);
            for (int j = 0; j < dt.Columns.Count; ++j)
                headerRow.CreateCell(j, NPOI.SS.UserModel.CellType.String).SetCellValue(dt.Columns[j].ColumnName);

            for (int i = 0; i < dt.Rows.Count; ++i)
            {
                // Example: with 70000 rows, indexes 0 to 65534 fill Sheet1 rows 1 to 65535 and
                // 65535 to 69999 go to Sheet2 rows 0 to 4464.
                if (i < 65535)
                {
                    IRow row = sheet.CreateRow(i + 1);
                    for (int j = 0; j < dt.Columns.Count; ++j)
                    {
                        ICell cell = row.CreateCell(j, NPOI.SS.UserModel.CellType.String);
                        // Every value is written as its ToString text, so numbers and dates become
                        // string cells.
                        cell.SetCellValue(dt.Rows[i][j].ToString());
                    }
                }

                if (i >= 65535)
                {
                    IRow row = sheet2.CreateRow(i - 65535);
                    for (int j = 0; j < dt.Columns.Count; ++j)
                    {
                        ICell cell = row.CreateCell(j, NPOI.SS.UserModel.CellType.String);
                        cell.SetCellValue(dt.Rows[i][j].ToString());
                    }
                }
            }

            for (int i = 0; i <= dt.Columns.Count; i++)
            {
                // Passing true makes the sizing also take merged cells into account.
                sheet.AutoSizeColumn(i, true);
                sheet2.AutoSizeColumn(i, true);
            }

            return workbook;
        }

        /// <summary>
        /// DataTable导出为Excel并输出到客户端
        /// </summary>
        public static void ExportByWeb(DataTable dt, string fileName)
        {
            // The workbook is always the .xls format, which is why the extension is forced to .xls
            // below.
            IWorkbook workbook = BuildWorkbook(dt);
            //导出文件至客户端
            if (fileName == "") fileName = string.Format("{0:yyyyMMddHHmmss}", DateTime.Now);
            fileName = fileName.Trim();
            string extName = Path.GetExtension(fileName);
            // Example: "report.xlsx" is cut to "report" and sent as "report.xls", while
            // "report.csv" keeps its extension and is sent as "report.csv.xls".
            if (extName.ToLower() == ".xls" || extName.ToLower() == ".xlsx")
                fileName = fileName.Replace(extName, string.Empty);

            HttpResponse response = HttpContext.Current.Response;
            // Clearing and buffering leave the workbook as the only content of the response.
            response.Clear();
            response.Buffer = true;
            response.Charset = System.Text.Encoding.UTF8.BodyName;
            response.AppendHeader("Content-Disposition", "attachment;filename=" + fileName + ".xls");
            response.ContentEncoding = System.Text.Encoding.UTF8;
            response.ContentType = "application/ms-excel";

            workbook.Write(response.OutputStream);
            // Ending the response stops the request, so code after this call does not run.
            response.End();
        }

        /// <summary>
        /// 将excel中的数据导入到DataTable中
        /// </summary>
        /// <param name="fileName">excel文件路径</param>
        public static DataTable Import(string fileName)
        {
            DataTable dt = new DataTable();
            HSSFWorkbook workbook;
            using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read))
            {
                // The constructor reads the stream, which is closed before the sheet is read.
                workbook = new HSSFWorkbook(fs);
            }
            ISheet sheet = workbook.GetSheetAt(0);
            IEnumerator rows = sheet.GetRowEnumerator();

            IRow headerRow = sheet.GetRow(sheet.FirstRowNum);
            // The first used row is taken as the header, and its LastCellNum sets how many columns
            // every data row is read for.
            int cellCount = headerRow.LastCellNum;

            for (int j = 0; j < cellCount; ++j)
            {
                ICell cell = headerRow.GetCell(j);
                dt.Columns.Add(cell?.ToString());
            }

            // Data runs from the row after the first used row through LastRowNum inclusive, and
            // rows absent from the sheet are skipped.
            for (int i = (sheet.FirstRowNum + 1); i <= sheet.LastRowNum; ++i)
            {
                IRow row = sheet.GetRow(i);
                if (row == null)
                    continue;
                DataRow dataRow = dt.NewRow();

                for (int j = row.FirstCellNum; j < cellCount; ++j)
                {
                    if (row.GetCell(j) != null)
                        dataRow[j] = row.GetCell(j).ToString();
                }

                dt.Rows.Add(dataRow);
            }
            return dt;
        }
    }
}
