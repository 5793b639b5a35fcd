/*
 * Plain data holder for one product row of a daily report, with Int32 amounts and a byte unit
 * code.
 */
using System;

namespace Selvaren.Model
{
    public class netDailyReportDetail
    {
        public Int32 Product_id { get; set; }
        public string Name { get; set; }
        public Int32 Weight_quantity { get; set; }
        public Int32 Price { get; set; }
        public Int32 Discount { get; set; }
        public byte Unit { get; set; }
    }
}
