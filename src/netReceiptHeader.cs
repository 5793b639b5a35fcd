/*
 * Models a receipt header that is parsed from a newline-separated block and written back out as
 * one comma-separated row. Parse splits the block and converts the Persian-calendar timestamp
 * through ParsePersianDate. It then passes the fields to Create, which fills an existing instance
 * in place, and also reports the last receipt number in the block. GetWithComma writes the fields
 * in the column order of GetHeaderComma.
 */
namespace Selvaren.Model
{
    using System;
    using System.Globalization;
    using System.Text;

    public class netReceiptHeader
    {
        public string User_name { get; set; }

        public int Serial_no { get; set; }

        public int Receipt_no { get; set; }

        public DateTime Receipt_time { get; set; }

        public string Gorfeh_name { get; set; }

        public int Workstation_number { get; set; }

        public byte Invoice_type { get; set; }

        public int Discount_supercharge { get; set; }

        public int Total_amounts { get; set; }

        public int Total_weights { get; set; }

        public int Total_items { get; set; }

        public int Total_tax { get; set; }

        public byte Tax { get; set; }

        public byte Total_item_from_plu { get; set; }

        /// <summary>
        /// Fills the caller's instance rather than allocating one, so header must not be null. A
        /// bad numeric string throws, and any fields set before it stay changed.
        /// </summary>
        public static void Create(ref netReceiptHeader header, string user, string serial_no, string receipt_no, DateTime dateTime, string workstation_name, string wirkstation_number, string discount_supercharge, string total_amounts, string total_weight, string total_items, string total_tax, string tax, string Total_Item_from_PLU, string invoiceType)
        {
            header.User_name = user;
            header.Serial_no = Convert.ToInt32(serial_no);
            header.Receipt_no = Convert.ToInt32(receipt_no);
            header.Receipt_time = dateTime;
            header.Gorfeh_name = workstation_name;
            // This value is converted as 16 bits, so it must fit in a short.
            header.Workstation_number = Convert.ToInt16(wirkstation_number);
            header.Discount_supercharge = Convert.ToInt32(discount_supercharge);
            header.Total_amounts = Convert.ToInt32(total_amounts);
            header.Total_weights = Convert.ToInt32(total_weight);
            header.Total_items = Convert.ToInt32(total_items);
            header.Total_tax = Convert.ToInt32(total_tax);
            header.Tax = Convert.ToByte(tax);
            header.Total_item_from_plu = Convert.ToByte(Total_Item_from_PLU);
            // Takes only the first character and subtracts the code of '0', turning a digit such
            // as '2' into 2.
            header.Invoice_type = (byte)(invoiceType[0] - 48);
        }

        public String GetWithComma()
        {
            PersianCalendar pCalendar = new PersianCalendar();
            StringBuilder comma = new StringBuilder();

            comma.Append(Serial_no.ToString());
            comma.Append(',');
            comma.Append(Receipt_no.ToString());
            comma.Append(',');
            comma.Append(Total_amounts.ToString());
            comma.Append(',');
            comma.Append(Discount_supercharge.ToString());
            comma.Append(',');
            comma.Append(Total_weights.ToString());
            comma.Append(',');
            comma.Append(Total_items.ToString());
            comma.Append(',');
            comma.Append(Total_item_from_plu.ToString());
            comma.Append(',');
            // The date is written in the Persian calendar as year/month/day with a 24-hour time.
            // The next column repeats the time in the current culture's short format.
            comma.Append(String.Format("{0}/{1}/{2} {3}", pCalendar.GetYear(Receipt_time), pCalendar.GetMonth(Receipt_time), pCalendar.GetDayOfMonth(Receipt_time), Receipt_time.ToString("HH:mm")));
            comma.Append(',');
            comma.Append(Receipt_time.ToShortTimeString());
            comma.Append(',');
            comma.Append(Tax.ToString());
            comma.Append(',');
            comma.Append(Total_tax.ToString());
            comma.Append(',');
            // Only the sale type gets the first label; every other value is written as a return.
            comma.Append(Invoice_type == ConstDefines.InvoiceType.Sale ? "خرید و فروش" : "بازگشت این فاکتور از فروش");
            return comma.ToString();
        }

        public static bool Parse(ref netReceiptHeader header, string content, out int lastReceiptNo)
        {
            try
            {
                // Element 0 is skipped. Elements 1 to 13 feed Create, element 14 is the last
                // receipt number and element 15 is the invoice type.
                string[] arr = content.Split('\n');
                Create(ref header, arr[1], arr[2], arr[3], ParsePersianDate(arr[4]), arr[5], arr[6], arr[7], arr[8], arr[9], arr[10], arr[11], arr[12], arr[13], arr[15]);
                lastReceiptNo = Convert.ToInt32(arr[14]);
                return true;
            }
            catch (Exception)
            {
                lastReceiptNo = -1;
                return false;
            }
        }

        private static DateTime ParsePersianDate(string text)
        {
            // Expects year, month, day, hour and minute in that order, separated by any of / : or
            // ,. Seconds are always zero, and the result is converted from the Persian calendar.
            string[] arr = text.Split(new char[] { '/', ':', ',' });
            PersianCalendar pc = new PersianCalendar();
            Int16 year = Convert.ToInt16(arr[0]);
            Int16 month = Convert.ToInt16(arr[1]);
            Int16 day = Convert.ToInt16(arr[2]);
            Int16 hour = Convert.ToInt16(arr[3]);
            Int16 min = Convert.ToInt16(arr[4]);
            return pc.ToDateTime(year, month, day, hour, min, 0, 0);
        }

        public static string GetHeaderComma()
        {
            return "serial_no,receipt_no,amounts,discount,weights,items,items_plu,receipt_time,receipt_time_short,tax,tax_total,type";
        }
    }
}
