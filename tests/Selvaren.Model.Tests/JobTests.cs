/*
 * Tests that check the model library's jobs one per test: command strings built from system and
 * printer settings, newline-separated scale records parsed into receipt header and detail objects
 * and written as CSV rows, product and user entries, and the network adapter list. xUnit builds a
 * new instance for each test, so the constructor sets the Persian culture before every one. The
 * CSV assertions depend on it, because the detail rows group thousands with that culture's
 * separator.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using Selvaren.Model;
using Xunit;

namespace Selvaren.Model.Tests
{
    // One test a job, then the rules and error paths they rest on.
    public class JobTests
    {
        const string HeaderRecord = "H\nali\n12\n340\n1402/3/7,09:05\nFruit\n2\n0\n48000\n1500\n2\n0\n0\n2\n339\n0";

        public JobTests()
        {
            // The CSV rows use the caller's culture; the scale manager runs under Persian settings.
            CultureInfo.CurrentCulture = new CultureInfo("fa-IR");
        }

        [Fact]
        public void SystemSettingCommand()
        {
            var setting = new netSystemSetting
            {
                GorfehName = "1", WorkstationNumber = 55, AutoLogin = true, Beep = true, Tax = true,
                TaxAmount = 10, AutoManualInvoiceReset = 3, Currency = 0
            };
            // The command is "g" followed by every field in brackets, in declaration order, with
            // booleans written as True.
            Assert.Equal("[g][1][55][True][True][True][10][3][0]", setting.GetCommandString());
        }

        [Fact]
        public void PrinterSettingCommand()
        {
            var setting = new netPrinterSetting
            {
                HeaderFontSize = 1, TitleFontSize = 2, ColorLevel = 3, PrintCount = 1, PrintBarcode = true,
                HeaderTitle = new[] { "A", "B", "C", "D" }, FooterTitle = new[] { "E", "F", "G" }
            };
            // The command is "h" and then the fields joined with semicolons: four header titles
            // followed by three footer titles.
            Assert.Equal("h;1;2;3;1;True;A;B;C;D;E;F;G", setting.GetCommandString());
        }

        [Fact]
        public void ReceiptHeaderAsCsv()
        {
            var header = new netReceiptHeader();
            Assert.True(netReceiptHeader.Parse(ref header, HeaderRecord, out int last));
            Assert.Equal(339, last);
            Assert.Equal(new DateTime(2023, 5, 28, 9, 5, 0), header.Receipt_time);
            Assert.StartsWith("serial_no,receipt_no,amounts,", netReceiptHeader.GetHeaderComma());
            // The header row prints amounts with no group separator. It writes the date with a
            // space where the record had a comma, and drops the leading zero of the hour in the
            // time column.
            Assert.Equal("12,340,48000,0,1500,2,2,1402/3/7 09:05,9:05,0,0,خرید و فروش", header.GetWithComma());
        }

        [Fact]
        public void InvoiceTypeDigitOtherThanZeroIsAReturn()
        {
            var header = new netReceiptHeader();
            // Only the final character changes, from 0 to 1. That makes the last line read 1.
            Assert.True(netReceiptHeader.Parse(ref header, HeaderRecord.Substring(0, HeaderRecord.Length - 1) + "1", out _));
            Assert.Equal(1, header.Invoice_type);
            // The final column switches to a different Persian label.
            Assert.EndsWith(",بازگشت این فاکتور از فروش", header.GetWithComma());
        }

        [Fact]
        public void BadHeaderRecordGivesFalseAndMinusOne()
        {
            AssertRejected(HeaderRecord.Replace("1402/3/7,", "1402/13/40,")); // no such Persian date
            // Cutting at the last newline drops the invoice type line.
            AssertRejected(HeaderRecord.Substring(0, HeaderRecord.LastIndexOf('\n'))); // 15 lines

            static void AssertRejected(string record)
            {
                var header = new netReceiptHeader();
                // Each rejection reports false and sets the out value to -1.
                Assert.False(netReceiptHeader.Parse(ref header, record, out int last));
                Assert.Equal(-1, last);
            }
        }

        [Fact]
        public void ReceiptDetailAsCsv()
        {
            Assert.StartsWith("serial_no,receipt_no,name,product_id,", netReceiptDetail.GetHeaderComma());
            // Weighed in grams: 12000 x 1500 g / 1000.
            Assert.Equal("1,340,Apple,7,1٬500,12٬000,18٬000,0,0,W,0,0,",
                netReceiptDetail.Create(340, "1\n7\nApple\n12000\n1500\nW\n0\n0\n0").GetWithComma());
            // Counted: 15000 x 2.
            Assert.Equal("2,340,Bread,9,2,15٬000,30٬000,0,0,Q,0,0,",
                netReceiptDetail.Create(340, "2\n9\nBread\n15000\n2\nQ\n0\n0\n0").GetWithComma());
            // A discount (500 a piece, 1500 in all) and a tax (9, 540 in all) fill their two columns each.
            Assert.Equal("3,340,Milk,5,3,20٬000,60٬000,500,1٬500,Q,9,540,",
                netReceiptDetail.Create(340, "3\n5\nMilk\n20000\n3\nQ\n500\n9\n540").GetWithComma());
        }

        [Fact]
        public void BadDetailRecords()
        {
            // With eight lines instead of nine, Create returns null.
            Assert.Null(netReceiptDetail.Create(340, "1\n7\nApple\n12000\n1500\nW\n0\n0"));

            // A price that does not parse still yields an object: Product_id becomes -2 and the
            // name is replaced, while the serial and receipt numbers are kept.
            var lost = netReceiptDetail.Create(340, "1\n7\nApple\n12x00\n1500\nW\n0\n0\n0");
            Assert.Equal(-2, lost.Product_id);
            Assert.StartsWith("1,340,Error - Data Lost,", lost.GetWithComma());
        }

        [Fact]
        public void ProductEntries()
        {
            // A 35-character name is cut to 29. A memory of 5 gives plu_index 4, so the index is
            // one below memory, and BlankPLU(3) bears this out with memory 4.
            var plu = new netPLU { name = new string('x', 35), memory = 5 };
            Assert.Equal(29, plu.name.Length);
            Assert.Equal(4, plu.plu_index);
            plu.name = new string('y', 29);
            Assert.Equal(29, plu.name.Length);

            var empty = netPLU.EmptyPLU();
            Assert.Equal(ConstDefines.Attib.Empty, empty.attrib);
            Assert.Equal(ConstDefines.Unit.None, empty.unit);

            var blank = netPLU.BlankPLU(3);
            Assert.Equal(ConstDefines.Attib.Blank, blank.attrib);
            Assert.Equal(ConstDefines.Unit.Auto, blank.unit);
            Assert.Equal(3, blank.plu_index);
            Assert.Equal(4, blank.memory);
        }

        [Fact]
        public void UserListFromTable()
        {
            var table = new tblUser();
            // An empty table gives null, not an empty list.
            Assert.Null(table.GetList());

            table.Rows.Add(new string('a', 31), "secret", ConstDefines.UserRole.AdminUser);
            netUser user = Assert.Single(table.GetList());
            // The user name is cut to 29 characters in the same way as product names.
            Assert.Equal(new string('a', 29), user.UserName);
            Assert.Equal("secret", user.Password);
            Assert.Equal(ConstDefines.UserRole.AdminUser, user.Role);
        }

        [Fact]
        public void OneEntryPerIPv4AddressOfEachEthernetOrWifiAdapter()
        {
            // The platform's own listing is the reference here, so the result depends on the
            // machine. Only IPv4 addresses that have a mask, on Ethernet or Wi-Fi interfaces, are
            // counted.
            var expected = NetworkInterface.GetAllNetworkInterfaces()
                .Where(a => a.NetworkInterfaceType == NetworkInterfaceType.Ethernet || a.NetworkInterfaceType == NetworkInterfaceType.Wireless80211)
                .SelectMany(a => a.GetIPProperties().UnicastAddresses
                    .Where(ip => ip.IPv4Mask != null && ip.Address.AddressFamily == AddressFamily.InterNetwork)
                    .Select(ip => ip.Address + "/" + ip.IPv4Mask + " " + a.Name))
                .OrderBy(s => s);
            // Both sides are sorted, so the order of the list does not matter.
            var listed = netAdapterInfo.GetAdapterList().Select(a => a.IP + "/" + a.NetMask + " " + a.NetworkName).OrderBy(s => s);
            Assert.Equal(expected, listed);
        }

        [Fact]
        public void LibraryNameAndVersion()
        {
            Assert.Equal("Selvaren.Model", Global.DllName);
            Assert.Equal("1.0.0.0", Global.DllVersion);
        }
    }
}
