// C9 LINQ, string, type, file, stream and image helpers; C10 logging and machine facts.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using BRADARA.Common;
using BRADARA.Common.Class;
using BRADARA.Common.Libs;
using Xunit;

namespace BRADARA.Tests
{
    /// <summary>
    /// Tests of the shared library's helpers. Each test checks results on small inputs chosen so
    /// that every expected value can be worked out by hand.
    /// </summary>
    public class LibraryHelperTests
    {
        public class Item
        {
            public string Name { get; set; }
            public int Rank { get; set; }
        }

        /// <summary>
        /// Four items where the name "a" appears twice, with ranks 3 and 4. This lets a stable sort
        /// and a keep-first distinct be told apart from a plain sort.
        /// </summary>
        private static readonly List<Item> Items = new List<Item>
        {
            new Item { Name = "b", Rank = 2 }, new Item { Name = "a", Rank = 3 }, new Item { Name = "c", Rank = 1 }, new Item { Name = "a", Rank = 4 },
        };

        /// <summary>
        /// Projects each item to its rank so xUnit can compare the results as sequences, element by
        /// element.
        /// </summary>
        private static int[] Ranks(IEnumerable<Item> items) { return items.Select(i => i.Rank).ToArray(); }
        /// <summary>
        /// Builds a unique path under the temp folder without creating anything, so Temp("") names
        /// a directory that does not exist yet.
        /// </summary>
        private static string Temp(string ext) { return Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ext); }

        [Fact]
        public void ListsOrderByNameOrSelectorAndDistinctByKey()
        {
            // Sorting by name ascending gives a(3), a(4), b(2), c(1). The two "a" items keep their
            // list order, giving 3,4,2,1.
            Assert.Equal(new[] { 3, 4, 2, 1 }, Ranks(Items.OrderBy("Name")));
            // The bool chooses descending, so false sorts by rank ascending.
            Assert.Equal(new[] { 1, 2, 3, 4 }, Ranks(Items.OrderBy("Rank", false)));
            Assert.Equal(new[] { 4, 3, 2, 1 }, Ranks(Items.OrderBy(i => i.Rank, true)));
            // On IQueryable the second OrderBy decides the final order. The result follows Rank
            // ascending, not Name descending.
            Assert.Equal(new[] { 1, 2, 3, 4 }, Ranks(Items.AsQueryable().OrderBy("Name", true).OrderBy("Rank")));
            Assert.Equal(new[] { 4, 3, 2, 1 }, Ranks(Items.AsQueryable().OrderBy(i => i.Rank, true)));
            // Keeps the first item of each name in source order: b(2), a(3), c(1). The later a(4)
            // is dropped.
            Assert.Equal(new[] { 2, 3, 1 }, Ranks(Items.Distinct(i => i.Name)));
        }

        [Fact]
        public void OrderingAndChainingRejectWhatTheyCannotUse()
        {
            // An unknown property name is expected to throw ArgumentException from both the
            // enumerable and the queryable overload.
            Assert.Throws<ArgumentException>(() => Items.OrderBy("Missing"));
            Assert.Throws<ArgumentException>(() => Items.AsQueryable().OrderBy("Missing", true));
            // Add returns the chain, so calls can be strung together. The test expects a repeated
            // key to throw ArgumentException.
            var chain = new ChainDictionary<string, int>().Add("a", 1).Add("b", 2);
            Assert.Equal(2, chain.Dictionary["b"]);
            Assert.Throws<ArgumentException>(() => chain.Add("a", 3));
        }

        [Fact]
        public void StringTypeFileAndStreamHelpers()
        {
            // The text between the markers comes back trimmed of its spaces. When the markers are
            // absent the result is an empty string, not null.
            Assert.Equal("42", "id=[ 42 ]".SearchString("[", "]"));
            Assert.Equal("", "id=42".SearchString("[", "]"));
            // The markers match regardless of case: "id=<b>" finds "ID=<b>" and "</B>" finds
            // "</b>".
            Assert.Equal("42", StringUtils.SearchRegex("ID=<b>42</b>", "id=<b>", "</B>"));
            // Keeps the first 5 characters and appends "..." to mark the cut.
            Assert.Equal("abcde...", StringUtils.CutString("abcdefgh", 5));
            // Each encode/decode pair must round-trip text holding a non-ASCII character, both
            // with and without separators between the groups.
            Assert.Equal("Hi中", StringUtils.FromBitStringToString(StringUtils.BitToString("Hi中")));
            Assert.Equal("Hi中", StringUtils.FromBitStringToStringWithoutSeparator(StringUtils.BitToStringWithoutSeparator("Hi中")));
            Assert.Equal("Hi中", StringUtils.FromBase64(StringUtils.ToBase64("Hi中")));
            Assert.Equal("中文", StringUtils.TransferEncoding(Encoding.UTF8, Encoding.GetEncoding("gbk"), "中文"));
            // Masking examples: an email keeps its first three characters and its domain, seven
            // digits keep three at each end, and a three-character input becomes six asterisks.
            Assert.Equal(new[] { "abc******@mail.com", "123******567", "******" },
                new[] { StringUtils.SpecilFormat("abcdef@mail.com"), StringUtils.SpecilFormat("1234567"), StringUtils.SpecilFormat("123") });
            // Both helpers drop the directory and keep the name with its extension.
            Assert.Equal(new[] { "a.txt", "a.txt" }, new[] { StringUtils.GetSafeFileName(@"C:\d\a.txt"), FileUtils.GetSafeFileName(@"C:\d\a.txt") });

            // Unparsable text gives the supplied default, 5 here, and DBNull gives 0.
            Assert.Equal(new[] { 12, 5 }, new[] { "12".TryParseToInt(), "x".TryParseToInt(5) });
            Assert.Equal(0m, DBNull.Value.TryParseToDecimal());
            Assert.Equal(new DateTime(2020, 1, 2), "2020-01-02".TryParseToDateTime());

            string dir = Temp("");
            FileUtils.CheckDirectory(dir);
            Assert.True(Directory.Exists(dir));
            // A plain file name with no version information gives an empty string.
            Assert.Equal("", FileUtils.GetExeFileVersion("a.txt"));
            // An unknown program falls back to the application's base directory.
            Assert.Equal(AppDomain.CurrentDomain.BaseDirectory, FileUtils.GetInstalledDirectory("no such program " + Guid.NewGuid()));

            var streams = new StreamUtils();
            byte[] bytes = { 1, 2, 3 };
            string file = Path.Combine(dir, "s.bin");
            streams.StreamToFile(streams.BytesToStream(bytes), file);
            // The bytes go through memory stream, file, file stream and back to bytes without
            // change.
            Assert.Equal(bytes, streams.StreamToBytes(streams.FileToStream(file)));
            // A stream already partly read still gives its whole content.
            Stream used = streams.BytesToStream(bytes);
            // Leaves the position at 1. The file still holds all three bytes afterwards, so
            // StreamToFile copies from the start.
            used.ReadByte();
            streams.StreamToFile(used, file);
            Assert.Equal(bytes, File.ReadAllBytes(file));
            // The stream is read again, yet StreamToBytes still returns all three bytes, so it too
            // starts from the beginning.
            used.ReadByte();
            Assert.Equal(bytes, streams.StreamToBytes(used));
        }

        [Fact]
        public void ImagesConvertCutResizeAndCombine()
        {
            string dir = Temp("");
            Directory.CreateDirectory(dir);
            string a = Path.Combine(dir, "a.png"), b = Path.Combine(dir, "b.png");
            // A 4x2 bitmap filled with red gives known sizes and a single colour to check.
            var red = new Bitmap(4, 2);
            using (Graphics g = Graphics.FromImage(red)) g.Clear(Color.Red);
            red.Save(a, ImageFormat.Png);
            byte[] png = File.ReadAllBytes(a);

            // Both loaders decode the PNG back to 4x2. Bytes that are not an image give null
            // rather than an exception.
            Assert.Equal(new Size(4, 2), ImageUtils.BytesToImage(png).Size);
            Assert.Equal(new Size(4, 2), ImageUtils.StreamToImage(new MemoryStream(png)).Size);
            Assert.Null(ImageUtils.BytesToImage(new byte[] { 1, 2, 3 }));
            // A 10x10 cut starting at x=1 is clipped to the image: width 4-1=3, height 2.
            Assert.Equal(new Size(3, 2), ImageUtils.Cut(red, 1, 0, 10, 10).Size);
            // A start point past the 4-pixel width gives null.
            Assert.Null(ImageUtils.Cut(red, 9, 0, 1, 1));
            Assert.Equal(new Size(8, 4), ImageUtils.ResizeImage(red, 8, 4, 0).Size);
            // With every pixel red the main colour is red. The check compares ARGB values because
            // Color equality also compares named-colour state.
            Assert.Equal(Color.Red.ToArgb(), ImageUtils.GetPrimaryColor(red).ToArgb());

            // Scaling to 2 keeps the 2:1 aspect ratio, so 4x2 becomes 2x1.
            ImageUtils.Thumbnail(a, b, 2, true);
            Assert.Equal(new Size(2, 1), Image.FromFile(b).Size);
            string c = Path.Combine(dir, "c.png");
            // The 4x2 and 2x1 images are placed side by side: width 4+2=6, height the larger
            // value, 2.
            ImageUtils.Compound(a, b, c);
            Assert.Equal(new Size(6, 2), Image.FromFile(c).Size);
        }

        [Fact]
        public void LogLinesLandInTheLogFile()
        {
            // The unique id lets the assertions find this run's lines among everything else logged
            // that day.
            string id = Guid.NewGuid().ToString("N");
            LogHelper.Loger.Trace("trace " + id);
            LogHelper.Loger.Write(new InvalidOperationException("boom " + id));
            // 200 concurrent writes. The count below expects each one as its own whole line, none
            // lost or merged.
            System.Threading.Tasks.Parallel.For(0, 200, i => LogHelper.Loger.Trace("parallel " + id));
            // Log files are named by kind plus the local date in yyyy_MM_dd form, inside the Log
            // folder under Config.ConfigFolder.
            string day = DateTime.Now.ToString("yyyy_MM_dd");
            string log = Path.Combine(Config.ConfigFolder, "Log");
            Assert.Contains("trace " + id, File.ReadAllText(Path.Combine(log, "Trace_" + day + ".txt")));
            Assert.Equal(200, File.ReadAllLines(Path.Combine(log, "Trace_" + day + ".txt")).Count(l => l.EndsWith("parallel " + id)));
            Assert.Contains("boom " + id, File.ReadAllText(Path.Combine(log, "Error_" + day + ".txt")));
        }

        [Fact]
        public void MachineFactsOffWindowsGiveTheirFallbacks()
        {
            // The host name must match Dns.GetHostName. The other probes are expected to give
            // empty strings, and the BIOS probe null.
            Assert.Equal(Dns.GetHostName(), HardwareInfo.GetHostName());
            Assert.Equal(new[] { "", "", "", "" },
                new[] { HardwareInfo.GetMoAddress(), HardwareInfo.GetCPUSerialNumber(), HardwareInfo.GetDiskSerialNumber(), HardwareInfo.GetNetPhysicalAddress() });
            Assert.Null(HardwareInfo.GetBIOSNumber());
        }
    }
}
