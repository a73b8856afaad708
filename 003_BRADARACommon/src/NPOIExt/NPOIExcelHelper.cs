/*
 * Writes a DataTable, or a list of records first turned into one, to an .xls or .xlsx file, and
 * reads such a file back into a DataTable. Every export overload ends in the generic DataTable
 * ExportExcel. That method asks BuildWorkbook for a filled workbook and then writes it to disk.
 * The file name's ending alone picks the format, both for writing and for reading. BuildWorkbook
 * writes optional header rows and then data rows, calling the caller's sheet, header-cell and
 * data-cell callbacks as it goes, and T is used only to look up display names for headers.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.IO;

using NPOI.HSSF.UserModel;
using NPOI.HPSF;
using NPOI.POIFS.FileSystem;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

using BRADARA.Common.Libs;

namespace BRADARA.Common.NPOIExt
{
    /// <summary>
    /// 基于NPOIHelper的增强类
    /// </summary>
    public class NPOIExcelHelper
    {
        /// <summary>
        /// The check is exact and case-sensitive, so "Report.XLSX" or "report.xlsm" is treated as
        /// the old binary format.
        /// </summary>
        private static bool IsXlsx(string fileName) => fileName.EndsWith(".xlsx");

        /// <summary>
        /// 导出Excel
        /// </summary>
        /// <param name="fieldNames">要显示的字段集合</param>
        /// <param name="fieldHandleType">字段处理方式</param>
        /// <param name="headerDisplayMode">表头显示模式</param>
        /// <param name="setSheetFunc">表格设置回调</param>
        /// <param name="setHeaderCellStyleFunc">表头单元格样式设置回调</param>
        /// <param name="setCellStyleFunc">单元格样式设置回调</param>
        public static bool ExportExcel<T>(out string errorMsg, List<T> list, string fileName, List<string> fieldNames = null, FieldHandleType fieldHandleType = FieldHandleType.Include,
            HeaderDisplayMode headerDisplayMode = HeaderDisplayMode.EN, Action<IWorkbook, ISheet> setSheetFunc = null,
            Action<IWorkbook, ICell> setHeaderCellStyleFunc = null, Action<IWorkbook, ICell> setCellStyleFunc = null)
        {
            // Columns are chosen from fieldNames according to fieldHandleType, and T is passed on
            // so header display names can be read from its properties.
            DataTable dt = DataConvert.ListToDataTable(list, fieldNames, fieldHandleType);
            return ExportExcel<T>(out errorMsg, dt, fileName, headerDisplayMode, setSheetFunc, setHeaderCellStyleFunc, setCellStyleFunc);
        }

        /// <summary>
        /// 导出Excel
        /// </summary>
        public static bool ExportExcel(out string errorMsg, DataTable dt, string fileName)
        {
            // The EN header mode writes raw column names, so the object type argument is never
            // consulted.
            return ExportExcel<object>(out errorMsg, dt, fileName, HeaderDisplayMode.EN, null, null, null);
        }

        /// <summary>
        /// 通用保存为Excel文档
        /// </summary>
        /// <param name="headerDisplayMode">表头显示模式</param>
        /// <param name="setSheetFunc">表格设置回调</param>
        /// <param name="setHeaderCellStyleFunc">表头单元格样式设置回调</param>
        /// <param name="setCellStyleFunc">单元格样式设置回调</param>
        public static bool ExportExcel<T>(out string errorMsg, DataTable dt, string fileName, HeaderDisplayMode headerDisplayMode = HeaderDisplayMode.EN
            , Action<IWorkbook, ISheet> setSheetFunc = null, Action<IWorkbook, ICell> setHeaderCellStyleFunc = null, Action<IWorkbook, ICell> setCellStyleFunc = null)
        {
            IWorkbook workbook = null;
            try
            {
                // The workbook is built in memory before the file is opened, so a failure while
                // building leaves any existing file untouched.
                workbook = BuildWorkbook<T>(dt, IsXlsx(fileName), headerDisplayMode, setSheetFunc, setHeaderCellStyleFunc, setCellStyleFunc);
                // FileMode.Create truncates an existing file of that name or creates a new one.
                using (FileStream fs = new FileStream(fileName, FileMode.Create, FileAccess.ReadWrite))
                {
                    if (workbook != null)
                    {
                        workbook.Write(fs);
                        // The workbook is closed after writing while the stream is still open; the
                        // using block then closes the file.
                        workbook.Close();
                        errorMsg = string.Empty;
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception from building, opening or writing becomes a false result carrying
                // its message; nothing is rethrown.
                errorMsg = ex.Message;
                return false;
            }

            errorMsg = string.Empty;
            return false;
        }

        /// <summary>
        /// 构建WorkBook
        /// </summary>
        /// <param name="isXlsx">是否是Xlsx格式</param>
        /// <param name="headerDisplayMode">表头显示中/英文/全部/无</param>
        public static IWorkbook BuildWorkbook<T>(DataTable dt, bool isXlsx, HeaderDisplayMode headerDisplayMode = HeaderDisplayMode.EN,
            Action<IWorkbook, ISheet> setSheetFunc = null, Action<IWorkbook, ICell> setHeaderCellStyleFunc = null, Action<IWorkbook, ICell> setCellStyleFunc = null)
        {
            IWorkbook workbook = null;
            if (isXlsx)
                workbook = new XSSFWorkbook();
            else
                workbook = new HSSFWorkbook();

            // Summary information is made for both formats but attached only to an HSSFWorkbook,
            // so an .xlsx workbook keeps its default document properties.
            SummaryInformation si = PropertySetFactory.CreateSummaryInformation();
            si.Author = "Alex Sample";

            if (workbook is HSSFWorkbook)
            {
                ((HSSFWorkbook)workbook).SummaryInformation = si;
            }

            //数据从第0行开始,表头则起始为-1
            int rowIndex = 0;
            // This caps the data rows on Sheet1 for the .xls format only (one less under the two
            // header rows); rows past it go to Sheet2 below, and .xlsx has no cap here.
            int sheetMaxRow = 65535;
            int columnCount = dt.Columns.Count;

            ISheet sheet = workbook.CreateSheet("Sheet1");
            // The callback runs right after the sheet is created, so it sees an empty sheet before
            // any header or data row exists.
            setSheetFunc?.Invoke(workbook, sheet);

            if (headerDisplayMode != HeaderDisplayMode.None)
            {
                // For CN the single header row holds display names from T's properties. For Both,
                // the first row holds raw column names and the second holds display names. For EN
                // it holds raw names only and type stays null.
                Type type = null;
                if (headerDisplayMode == HeaderDisplayMode.CN || headerDisplayMode == HeaderDisplayMode.Both)
                {
                    type = typeof(T);
                }

                //Header CellStyle
                var headerCellStyle = workbook.CreateCellStyle();
                headerCellStyle.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Center;
                //设置自动换行
                headerCellStyle.WrapText = true;

                var headerFont = workbook.CreateFont();
                headerFont.Boldweight = (short)FontBoldWeight.Bold;
                headerCellStyle.SetFont(headerFont);

                IRow headerRow = sheet.CreateRow(rowIndex);

                for (int j = 0; j < columnCount; ++j)
                {
                    // In CN mode every column name must match a public property of T for
                    // GetProperty to find it.
                    string value = headerDisplayMode == HeaderDisplayMode.CN ? type.GetProperty(dt.Columns[j].ColumnName).GetPropertyDisplayName() : dt.Columns[j].ColumnName;
                    headerRow.CreateCell(j).SetCellValue(value);
                    // A header callback replaces the default centered, bold, wrapping style rather
                    // than adding to it.
                    if (null == setHeaderCellStyleFunc)
                        headerRow.Cells[j].CellStyle = headerCellStyle;
                    else
                        setHeaderCellStyleFunc(workbook, headerRow.Cells[j]);
                }

                // Data starts after the headers: at row 1 for CN or EN, at row 2 for Both, and at
                // row 0 when headers are None.
                rowIndex = 1;
                if (headerDisplayMode == HeaderDisplayMode.Both)
                {
                    headerRow = sheet.CreateRow(rowIndex);
                    for (int j = 0; j < columnCount; ++j)
                    {
                        string value = type.GetProperty(dt.Columns[j].ColumnName).GetPropertyDisplayName();
                        headerRow.CreateCell(j).SetCellValue(value);
                        if (null == setHeaderCellStyleFunc)
                            headerRow.Cells[j].CellStyle = headerCellStyle;
                        else
                            setHeaderCellStyleFunc(workbook, headerRow.Cells[j]);
                    }
                    rowIndex = 2;
                    sheetMaxRow = 65534;
                }
            }

            // Example: 70000 rows written to .xls give maxRow 65535, so DataTable rows 0 to 65534
            // go to Sheet1. Written to .xlsx, all 70000 go to Sheet1, and 100 rows give 100 in
            // either format.
            int maxRow = (isXlsx || dt.Rows.Count < sheetMaxRow) ? dt.Rows.Count : sheetMaxRow;
            for (int i = 0; i < maxRow; ++i)
            {
                IRow row = sheet.CreateRow(rowIndex);
                for (int j = 0; j < columnCount; j++)
                {
                    // The column's DataType, not each value's runtime type, picks how the value is
                    // written.
                    ICellExtends.SetCellValue(row.CreateCell(j), dt.Rows[i][j], dt.Columns[j].DataType);
                    // The cell callback runs once per data cell after its value is set; data cells
                    // get no default style.
                    setCellStyleFunc?.Invoke(workbook, row.Cells[j]);
                }
                ++rowIndex;
            }

            // Sheet2 gets no header rows, so its data starts at row 0.
            rowIndex = 0;
            // Example continued: with 70000 rows in .xls, DataTable rows 65535 to 69999 land in
            // Sheet2 rows 0 to 4464. setSheetFunc is not called for Sheet2.
            if (!isXlsx && dt.Rows.Count > sheetMaxRow)
            {
                ISheet sheet2 = workbook.CreateSheet("Sheet2");
                for (int i = sheetMaxRow; i < dt.Rows.Count; ++i)
                {
                    IRow row = sheet2.CreateRow(rowIndex);
                    for (int j = 0; j < columnCount; j++)
                    {
                        ICellExtends.SetCellValue(row.CreateCell(j), dt.Rows[i][j], dt.Columns[j].DataType);
                        setCellStyleFunc?.Invoke(workbook, row.Cells[j]);
                    }
                    ++rowIndex;
                }
            }

            return workbook;
        }

        /// <summary>
        /// 导入Excel
        /// </summary>
        /// <param name="sheetName">可为null,null则表示用第一个sheet.用指定名称没找到则也用第一个sheet.</param>
        public static DataTable ImportExcel(string fileName, string sheetName, bool isFirstRowColumn)
        {
            DataTable dt = new DataTable();
            int startRow = 0;

            IWorkbook workbook = null;
            try
            {
                // The workbook constructor reads from the stream, which is closed before any sheet
                // is used.
                using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read))
                {
                    if (IsXlsx(fileName))
                        workbook = new XSSFWorkbook(fs);
                    else
                        workbook = new HSSFWorkbook(fs);
                }

                ISheet sheet = null;
                // A null or unknown sheet name falls back to the first sheet.
                if (sheetName != null)
                {
                    sheet = workbook.GetSheet(sheetName);
                    if (null == sheet)  //如果没有找到指定的sheetName对应的sheet，则尝试获取第一个sheet
                    {
                        sheet = workbook.GetSheetAt(0);
                    }
                }
                else
                {
                    sheet = workbook.GetSheetAt(0);
                }

                if (sheet != null && sheet.PhysicalNumberOfRows > 0)
                {
                    IRow firstRow = sheet.GetRow(sheet.FirstRowNum);
                    // LastCellNum is one past the header row's last cell index, so it works as the
                    // column count; cells further right in later rows are ignored.
                    int cellCount = firstRow.LastCellNum; //一行最后一个cell的编号 即总的列数

                    if (isFirstRowColumn)
                    {
                        for (int i = firstRow.FirstCellNum; i < cellCount; ++i)
                        {
                            ICell cell = firstRow.GetCell(i);
                            if (cell != null)
                            {
                                // Headers are read with StringCellValue, so header cells are
                                // expected to hold text.
                                string cellValue = cell.StringCellValue;
                                if (cellValue != null)
                                {
                                    DataColumn column = new DataColumn(cellValue);
                                    dt.Columns.Add(column);
                                }
                            }
                            else
                                dt.Columns.Add();
                        }
                        // With a header row, data starts on the row after the first used row;
                        // without one, it starts on the first used row.
                        startRow = sheet.FirstRowNum + 1;
                    }
                    else
                    {
                        startRow = sheet.FirstRowNum;
                        while (dt.Columns.Count < cellCount) dt.Columns.Add();
                    }

                    // LastRowNum is the index of the last row, hence the inclusive bound in the
                    // loop.
                    int rowCount = sheet.LastRowNum;

                    for (int i = startRow; i <= rowCount; ++i)
                    {
                        IRow row = sheet.GetRow(i);
                        // Rows never created in the sheet come back null and are skipped, so blank
                        // rows produce no empty DataRow.
                        if (null == row)
                        {
                            continue;
                        }
                        DataRow dataRow = dt.NewRow();
                        for (int j = row.FirstCellNum; j < cellCount; ++j)
                        {
                            if (row.GetCell(j) != null)
                                dataRow[j] = row.GetCell(j).ToString();
                        }
                        dt.Rows.Add(dataRow);
                    }
                }
                return dt;
            }
            catch (Exception ex)
            {
                // Failures are printed to the console and reported as a null result rather than
                // thrown.
                Console.WriteLine("Exception: " + ex.Message);
                return null;
            }
            finally
            {
                // Closes the workbook on every path, including after an exception.
                workbook?.Close();
            }
        }
    }
}
