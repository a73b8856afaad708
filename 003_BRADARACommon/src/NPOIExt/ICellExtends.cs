/*
 * Writes one value into an NPOI cell, choosing the setter from a given type or, if none is given,
 * from the value's own type; BuildWorkbook passes each DataTable column's DataType here.
 */
using System;

using BRADARA.Common.Libs;
using NPOI.SS.UserModel;

namespace BRADARA.Common.NPOIExt
{
    /// <summary>
    /// NPOI单元格扩展
    /// </summary>
    public static class ICellExtends
    {
        /// <summary>
        /// 设置Cell
        /// </summary>
        /// <param name="type">给定类型，可为NULL，则以value实际类型为准。给定类型则以给定类型为准</param>
        public static void SetCellValue(ICell cell, object value, Type type = null)
        {
            // With no type given, the value's runtime type decides which setter is used.
            if (null == type)
                type = value.GetType();

            if (type == typeof(bool) && value is bool)
            {
                cell.SetCellValue((bool)value);
            }
            else if (type == typeof(DateTime))
            {
                cell.SetCellValue(value.TryParseToDateTime());
            }
            else if (type == typeof(int))
            {
                cell.SetCellValue(value.TryParseToInt());
            }
            else if (type == typeof(double) || type == typeof(decimal))
            {
                // Decimal goes through the double setter, so it becomes a numeric cell.
                cell.SetCellValue(value.TryParseToDouble());
            }
            else if (type == typeof(IRichTextString))
            {
                cell.SetCellValue((IRichTextString)value);
            }
            else
            {
                // Any other type, such as string, long or float, is written as text.
                cell.SetCellValue(value.TryParseToString());
            }
        }
    }
}
