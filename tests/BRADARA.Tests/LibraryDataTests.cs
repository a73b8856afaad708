// C6 Excel, C7 serialization and persistence, C8 crypto: the shared library's data calls.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Security.Cryptography;
using BRADARA.Common;
using BRADARA.Common.Libs;
using BRADARA.Common.Models;
using BRADARA.Common.NPOIExt;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Xunit;
using LibRSA = BRADARA.Common.Libs.RSA;

namespace BRADARA.Tests
{
    /// <summary>
    /// Round-trips data through the shared library's Excel, serializer, persistence and cipher
    /// calls, comparing objects by their JSON text rather than by reference.
    /// </summary>
    public class LibraryDataTests
    {
        public class Row
        {
            /// <summary>
            /// Only Name carries a ManualName, so CN headers give 名称 for it while Count keeps its
            /// property name.
            /// </summary>
            [ManualName("名称")]
            public string Name { get; set; }
            public int Count { get; set; }
            public double Price { get; set; }
            public bool Ok { get; set; }
        }

        /// <summary>
        /// Nullable properties so a cell left empty round-trips as null.
        /// </summary>
        public class Stock
        {
            public int? Count { get; set; }
            public bool? Ok { get; set; }
        }

        /// <summary>
        /// Non-ASCII text, a negative count, zero price and false cover values an export could drop
        /// or misread.
        /// </summary>
        private static readonly List<Row> Rows = new List<Row>
        {
            new Row { Name = "甲", Count = 3, Price = 1.5, Ok = true },
            new Row { Name = "b", Count = -2, Price = 0, Ok = false },
        };

        /// <summary>
        /// A fresh GUID name each call keeps test files apart; Temp("") names a folder that doesn't
        /// exist.
        /// </summary>
        private static string Temp(string ext) { return Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ext); }
        private static string Json(object o) { return JsonConvertExt.SerializeObject(o); }

        [Fact]
        public void ExcelExportThenImportGivesTheSameRows()
        {
            // Both formats must read back to the same rows, with the first sheet row taken as
            // header.
            foreach (string ext in new[] { ".xls", ".xlsx" })
            {
                string file = Temp(ext);
                Assert.True(NPOIExcelHelper.ExportExcel(out string error, Rows, file), error);
                Assert.Equal(Json(Rows), Json(DataConvert.DataTableToList<Row>(NPOIExcelHelper.ImportExcel(file, null, true))));
            }
            string xls = Temp(".xls");
            // The DataTable path through NPOIHelper must round-trip too.
            NPOIHelper.Export(DataConvert.ListToDataTable(Rows, null), xls);
            Assert.Equal(Json(Rows), Json(DataConvert.DataTableToList<Row>(NPOIHelper.Import(xls))));

            // An empty nullable cell; 65535 rows under both header rows (HeaderDisplayMode.Both) of an .xls.
            Assert.True(NPOIExcelHelper.ExportExcel(out string nullError, new List<Stock> { new Stock { Count = 1 } }, xls), nullError);
            var many = new DataTable();
            many.Columns.Add("Name");
            for (int i = 0; i < 65535; i++) many.Rows.Add("n");
            // With two header rows the sheet needs 65537 rows, one more than an .xls sheet holds,
            // and export must still succeed.
            Assert.True(NPOIExcelHelper.ExportExcel<Row>(out string manyError, many, xls, HeaderDisplayMode.Both), manyError);

            // Header on row 1 with a gap at column 1, then an empty second sheet.
            var book = new HSSFWorkbook();
            // Header in the second row with cells at columns 0 and 2 only; the data row below
            // fills columns 0 to 2.
            IRow head = book.CreateSheet().CreateRow(1), data = book.GetSheetAt(0).CreateRow(2);
            head.CreateCell(0).SetCellValue("A");
            head.CreateCell(2).SetCellValue("C");
            for (int j = 0; j < 3; j++) data.CreateCell(j).SetCellValue("v" + j);
            book.CreateSheet("Empty");
            using (FileStream fs = File.Create(xls)) book.Write(fs);
            // Column C must get v2 from column 2 in both importers, so the gap doesn't shift later
            // columns; the named empty sheet gives a table with no rows.
            Assert.Equal("v2", NPOIExcelHelper.ImportExcel(xls, null, true).Rows[0]["C"]);
            Assert.Equal("v2", NPOIHelper.Import(xls).Rows[0]["C"]);
            Assert.Empty(NPOIExcelHelper.ImportExcel(xls, "Empty", true).Rows);
        }

        [Fact]
        public void ExcelExportFollowsFieldsHeaderModesAndCallbacks()
        {
            string file = Temp(".xlsx");
            int sheets = 0, headers = 0, cells = 0;
            // Include keeps only Name and Count; the callbacks count one sheet, two header cells
            // and four data cells (two rows by two fields).
            Assert.True(NPOIExcelHelper.ExportExcel(out string error, Rows, file, new List<string> { "Name", "Count" }, FieldHandleType.Include, HeaderDisplayMode.CN,
                (w, s) => sheets++, (w, c) => headers++, (w, c) => cells++));
            // A sheet name that isn't in the workbook still yields the exported sheet's data.
            DataTable cn = NPOIExcelHelper.ImportExcel(file, "no such sheet", true);
            Assert.Equal(new[] { "名称", "Count" }, cn.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
            Assert.Equal(new[] { 1, 2, 4 }, new[] { sheets, headers, cells });

            DataTable table = DataConvert.ListToDataTable(Rows, null);
            // Both writes the property-name header and then the CN header, so with the first row
            // as header the CN row is read as the first data row.
            Assert.True(NPOIExcelHelper.ExportExcel<Row>(out error, table, file, HeaderDisplayMode.Both));
            Assert.Equal("名称", NPOIExcelHelper.ImportExcel(file, null, true).Rows[0]["Name"]);
            Assert.True(NPOIExcelHelper.ExportExcel<Row>(out error, table, file, HeaderDisplayMode.None));
            // None writes no header, so importing without one reads the first data row, with the
            // count back as text "3".
            DataTable plain = NPOIExcelHelper.ImportExcel(file, null, false);
            Assert.Equal(new object[] { "甲", "3" }, new[] { plain.Rows[0][0], plain.Rows[0][1] });

            // Writing under a missing folder returns false with a message rather than throwing; a
            // file that isn't a workbook imports as null.
            Assert.False(NPOIExcelHelper.ExportExcel(out error, table, Path.Combine(Temp(""), "x.xls")));
            Assert.NotEmpty(error);
            File.WriteAllText(file, "not a workbook");
            Assert.Null(NPOIExcelHelper.ImportExcel(file, null, true));

            IRow row = new HSSFWorkbook().CreateSheet().CreateRow(0);
            ICellExtends.SetCellValue(row.CreateCell(0), true);
            ICellExtends.SetCellValue(row.CreateCell(1), "7", typeof(int));
            ICellExtends.SetCellValue(row.CreateCell(2), 2L);
            // A bool cell becomes Boolean, "7" with type int becomes Numeric, and a long with no
            // type given becomes String.
            Assert.Equal(new[] { CellType.Boolean, CellType.Numeric, CellType.String }, row.Cells.Select(c => c.CellType).ToArray());
        }

        [Fact]
        public void SerializersRoundTripAndTheMarketplaceUserIsSavedAndLoaded()
        {
            // A cookie over 127 bytes makes protobuf length bytes that are not valid text.
            var user = new TaobaoUser { NickName = "店主", TaobaoCookie = new string('c', 300), SubwayInfo = new TaobaoSubwayInfo { NickName = "n", CustId = "42" } };
            // Each serializer must reproduce the user, nested SubwayInfo included.
            Assert.Equal(Json(user), Json(ProtoBufHelper.DeSerializeStream<TaobaoUser>(ProtoBufHelper.SerializeStream(user))));
            string file = Temp(".dat");
            ProtoBufHelper.SerializeFile(file, user);
            Assert.Equal(Json(user), Json(ProtoBufHelper.DeSerializeFile<TaobaoUser>(file)));
            Assert.Equal(Json(user), Json(JsonConvertExt.DeserializeObject<TaobaoUser>(JsonConvertExt.SerializeObject(user))));

            var list = new List<string> { "a", "中" };
            XmlUtils.SerializeObj(list, file);
            Assert.Equal(list, XmlUtils.DeSerializeObj<List<string>>(file));
            XmlUtils.SaveToXml(file, user, null, null);
            Assert.Equal(Json(user), Json(XmlUtils.LoadFromXml(file, typeof(TaobaoUser))));
            Assert.Equal(Json(user), Json(XmlUtils.DeSerialize<TaobaoUser>(File.ReadAllText(file))));
            // GetXmlValue finds the nested CustId element in the saved XML text.
            Assert.Equal("42", XmlUtils.GetXmlValue(File.ReadAllText(file), "CustId"));
            XmlUtils.SerializeObj(new List<int> { 1 }, file);
            // Reading a List<int> file as List<string> gives null instead of throwing, while
            // writing a Row lets the SerializationException reach the caller.
            Assert.Null(XmlUtils.DeSerializeObj<List<string>>(file));
            Assert.Throws<SerializationException>(() => XmlUtils.SerializeObj(new Row(), file));

            string stored = ProgramData.TaobaoUserDataPath;
            // The stored user file is kept and written back, or deleted if it didn't exist, so the
            // test leaves the saved user as it was.
            byte[] before = File.Exists(stored) ? File.ReadAllBytes(stored) : null;
            try
            {
                ProgramData.SaveTaobaoUserData(user);
                Assert.Equal(Json(user), Json(ProgramData.GetTaobaoUserData()));
            }
            finally
            {
                if (before != null) File.WriteAllBytes(stored, before); else File.Delete(stored);
            }
        }

        [Fact]
        public void PersistenceRulesForPathsBadInputAndFieldSelection()
        {
            // Id 0 gives an empty path; 42 gives LocalData\42\UserData.dat under the config folder
            // and also creates the 42 folder.
            Assert.Equal("", ProgramData.GetUserDataPath(0));
            Assert.Equal(Path.Combine(Config.ConfigFolder, "LocalData", "42", "UserData.dat"), ProgramData.GetUserDataPath(42));
            Assert.True(Directory.Exists(Path.Combine(ProgramData.DataDirectory, "42")));

            string file = Temp(".dat");
            // A missing file, bytes that aren't a message, bad JSON and bad XML each come back as
            // null.
            Assert.Null(ProtoBufHelper.DeSerializeFile<TaobaoUser>(file));
            File.WriteAllBytes(file, new byte[] { 0xFF, 0xFF, 0xFF });
            Assert.Null(ProtoBufHelper.DeSerializeFile<TaobaoUser>(file));
            Assert.Null(JsonConvertExt.DeserializeObject<TaobaoUser>("{not json"));
            Assert.Null(XmlUtils.DeSerializeObj<List<string>>(file));

            // Exclude drops Price and keeps the other columns in declaration order.
            DataTable excluded = DataConvert.ListToDataTable(Rows, new List<string> { "Price" }, FieldHandleType.Exclude);
            Assert.Equal(new[] { "Name", "Count", "Ok" }, excluded.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
            var loose = new DataTable();
            loose.Columns.Add("Name");
            loose.Columns.Add("Count");
            loose.Rows.Add(DBNull.Value, "abc");
            // DBNull maps to null and the unparsable "abc" leaves Count at its default 0.
            Row read = DataConvert.DataTableToList<Row>(loose).Single();
            Assert.Equal((string)null, read.Name);
            Assert.Equal(0, read.Count);
            var stocks = new List<Stock> { new Stock { Count = 7 } };
            // A null Ok survives the DataTable round trip as null.
            Assert.Equal(Json(stocks), Json(DataConvert.DataTableToList<Stock>(DataConvert.ListToDataTable(stocks, null))));
        }

        [Fact]
        public void CiphersRoundTripWithTheCallersKeys()
        {
            string text = "价格 price=12.5", key = "0123456789abcdef", iv = "fedcba9876543210";
            // AES takes a 16-character key and IV; SecurityUtils is given a 32-character key.
            Assert.Equal(text, AES.Decrypt(AES.Encrypt(text, key, iv), key, iv));
            Assert.Equal(text, SecurityUtils.AESDecrypt(SecurityUtils.AESEncrypt(text, key + key), key + key));
            Assert.Equal("900150983CD24FB0D6963F7D28E17F72", SecurityUtils.Get32MD5("abc"));
            // Get16MD5 is the middle 16 hex characters, positions 8 to 23, of the 32-character
            // digest.
            Assert.Equal("3CD24FB0D6963F7D", SecurityUtils.Get16MD5("abc"));
            using (var rsa = new RSACryptoServiceProvider(1024))
                Assert.Equal(text, LibRSA.Decrypt(LibRSA.Encrypt(text, rsa.ToXmlString(false)), rsa.ToXmlString(true)));

            // Bad Base64 and empty input give an empty string, and a wrong key returns text other
            // than the original instead of throwing.
            Assert.Equal("", AES.Decrypt("not base64!", key, iv));
            Assert.Equal("", SecurityUtils.AESEncrypt("", key));
            Assert.NotEqual(text, AES.Decrypt(AES.Encrypt(text, key, iv), "0123456789abcdeX", iv));
        }
    }
}
