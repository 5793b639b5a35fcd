// Example: how a calling program uses Selvaren.Model.
using System;
using System.Globalization;
using Selvaren.Model;

class Program
{
    static void Main()
    {
        // The scale manager runs under Persian settings; the CSV rows format numbers and times in the current culture.
        CultureInfo.CurrentCulture = new CultureInfo("fa-IR");

        var system = new netSystemSetting
        {
            GorfehName = "1", WorkstationNumber = 55, AutoLogin = true, Beep = true, Tax = true,
            TaxAmount = 10, AutoManualInvoiceReset = 3, Currency = 0
        };
        Console.WriteLine(system.GetCommandString());

        var printer = new netPrinterSetting { HeaderFontSize = 1, TitleFontSize = 0, ColorLevel = 3, PrintCount = 1, PrintBarcode = true };
        printer.HeaderTitle[0] = "Selvaren Market";
        printer.FooterTitle[0] = "Thank you";
        Console.WriteLine(printer.GetCommandString());

        // A receipt header record as a scale sends it: line 0 is skipped, line 4 is a Persian date.
        string headerRecord = "H\nali\n12\n340\n1402/3/7,09:05\nFruit\n2\n0\n48000\n1500\n2\n0\n0\n2\n340\n0";
        var header = new netReceiptHeader();
        if (netReceiptHeader.Parse(ref header, headerRecord, out _))
        {
            Console.WriteLine(netReceiptHeader.GetHeaderComma());
            Console.WriteLine(header.GetWithComma());
        }

        // Two line items: apples weighed in grams (W), bread counted (Q).
        Console.WriteLine(netReceiptDetail.GetHeaderComma());
        Console.WriteLine(netReceiptDetail.Create(340, "1\n7\nApple\n12000\n1500\nW\n0\n0\n0").GetWithComma());
        Console.WriteLine(netReceiptDetail.Create(340, "2\n9\nBread\n15000\n2\nQ\n0\n0\n0").GetWithComma());

        foreach (netAdapterInfo adapter in netAdapterInfo.GetAdapterList())
        {
            Console.WriteLine("{0} ({1}): {2}/{3} gateway {4}", adapter.NetworkName, adapter.NetworkType, adapter.IP, adapter.NetMask, adapter.Gateway ?? "none");
        }

        Console.WriteLine(Global.DllName + " " + Global.DllVersion);
    }
}
