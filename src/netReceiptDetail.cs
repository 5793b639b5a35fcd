/*
 * Models one receipt line item, built from a newline-separated block of nine text fields and
 * written back out as one comma-separated row. Create splits the block and passes the pieces to
 * the constructor, which converts them and derives the line totals, falling back to a placeholder
 * item if a conversion fails. GetWithComma writes the fields in the column order of
 * GetHeaderComma, so the two must change together.
 */
namespace Selvaren.Model
{
    using System;
    using System.Text;

    public class netReceiptDetail
    {
        public int Serial_no { get; set; }

        public int Receipt_no { get; set; }

        public int Product_id { get; set; }

        public string Name { get; set; }

        public int Price { get; set; }

        public int Discount { get; set; }

        public int Total_discount { get; set; }

        public int PluTax { get; set; }

        public int Total_detail_tax { get; set; }

        public int Weight_quantity { get; set; }

        public byte Unit { get; set; }

        public int Total_price { get; set; }

        /// <summary>
        /// Builds the row in the header's column order and ends with a trailing comma. Amounts use
        /// the "#,0" format, which groups thousands and drops decimals.
        /// </summary>
        public string GetWithComma()
        {
            StringBuilder comma = new StringBuilder();
            comma.Append(Serial_no.ToString());
            comma.Append(',');
            comma.Append(Receipt_no.ToString());
            comma.Append(',');
            comma.Append(Name);
            comma.Append(',');
            comma.Append(Product_id.ToString());
            comma.Append(',');
            comma.Append(Weight_quantity.ToString("#,0"));
            comma.Append(',');
            comma.Append(Price.ToString("#,0"));
            comma.Append(',');
            comma.Append(Total_price.ToString("#,0"));
            comma.Append(',');

            // The discount and the tax write two fields each, as the header lists them.
            if (Discount == 0)
            {
                // A zero per-unit discount writes 0 for both fields, whatever Total_discount
                // holds; PluTax below follows the same rule.
                comma.Append("0,0,");
            }
            else
            {
                comma.Append(Discount.ToString("#,0") + ",");
                comma.Append(Total_discount.ToString("#,0") + ",");
            }
            // The unit byte is turned back into the character it came from, such as W.
            comma.Append(((char)Unit).ToString());
            comma.Append(',');
            if (PluTax == 0)
            {
                comma.Append("0,0,");
            }
            else
            {
                comma.Append(PluTax.ToString("#,0") + ",");
                comma.Append(Total_detail_tax.ToString("#,0") + ",");
            }
            return comma.ToString();
        }

        public netReceiptDetail(int receipt_no, string serial_no, string product_id, string name, string price, string weight_quantity, string unit, string discount, string tax, string total_detail_tax)
        {
            // This conversion is outside the try block, so a bad serial number throws to the
            // caller instead of producing the placeholder item.
            Serial_no = Convert.ToInt32(serial_no);
            Receipt_no = receipt_no;
            long totalDiscount = 0;
            long totalPrice = 0;
            long tempWeightQ = 0;
            try
            {
                Product_id = Convert.ToInt32(product_id);
                Discount = Convert.ToInt32(discount);
                Name = name;
                long tempPrice = Price = Convert.ToInt32(price);
                tempWeightQ = Weight_quantity = Convert.ToInt32(weight_quantity);

                // Price and quantity are widened to long before multiplying, so the product cannot
                // overflow int before the scaling below.
                totalPrice = tempPrice * tempWeightQ;
                totalDiscount = tempWeightQ * Discount;

                // For a unit starting with W, both totals are divided by 1000 with integer
                // truncation: price 25000 at quantity 1500 gives 37,500,000 / 1000 = 37500.
                if (unit[0] == 'W')
                {
                    totalPrice = totalPrice / 1000;
                    totalDiscount = totalDiscount / 1000;
                }
                Total_discount = (int)totalDiscount;
                Total_price = (int)totalPrice;
                Unit = Convert.ToByte(unit[0]);
                PluTax = Convert.ToInt32(tax);
                Total_detail_tax = Convert.ToInt32(total_detail_tax);
            }
            catch (Exception)
            {
                Product_id = -2;
                Name = "Error - Data Lost";
                Weight_quantity = 0;
                Price = 0;
                Unit = 0;
            }
        }

        public static netReceiptDetail Create(int receipt_no, string content)
        {
            // Exactly nine lines are needed, in constructor order from serial number to total tax.
            // Any other count returns null, so callers must check for it.
            var arr = content.Split('\n');
            if (arr.Length == 9)
            {
                return new netReceiptDetail(receipt_no, arr[0], arr[1], arr[2], arr[3], arr[4], arr[5], arr[6], arr[7], arr[8]);
            }
            else
            {
                return null;
            }
        }

        public static string GetHeaderComma()
        {
            return "serial_no,receipt_no,name,product_id,quantity_weight,price,total_price,discount,total_discount,unit,plu_tax,total_plu_tax";
        }
    }
}
