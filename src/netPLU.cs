/*
 * Holds one POS sale item: its name, prices, barcode, codes and running sales and stock figures.
 * Most properties pass straight through to a private field. The name setter shortens long text.
 * memory and plu_index share one field, with memory counted from one. Two static factories build
 * placeholder items that differ in their attribute and unit codes.
 */
namespace Selvaren.Model
{
    /// <summary>
    /// POS商品
    /// </summary>
    public class netPLU
    {

        #region 属性
        /// <summary>
        /// Starts as an empty string so name reads non-null before it is set, while _barcode has no
        /// initializer and reads null until assigned.
        /// </summary>
        private string _name = "";
        /// <summary>
        /// Zero-based slot shared by plu_index and memory, so the two values always differ by
        /// exactly one.
        /// </summary>
        private int _plu_index;
        private int _prod_id;
        private int _price;
        private int _discount;
        private string _barcode;
        private byte _unit;
        private byte _attrib;
        private byte _tax;
        private bool _change_price;
        private int _total_price;
        private int _total_quantity;
        private int _total_discount;
        private int _purchase_price;
        private int _stock;
        private int _point_order;
        private byte _reserve;

        /// <summary>
        /// POS商品名称
        /// </summary>
        public string name
        {
            get { return _name; }
            // A value of MAX_NAME_LENGTH characters or more keeps only its first MAX_NAME_LENGTH -
            // 1, so a stored name is always shorter than the limit; with a limit of 10, a
            // 12-character name keeps 9 characters. A null value throws when Length is read.
            set { if (value.Length >= Global.MAX_NAME_LENGTH) _name = value.Substring(0, Global.MAX_NAME_LENGTH - 1); else _name = value; }
        }
        /// <summary>
        /// POS对应的键盘热键
        /// </summary>
        public int memory
        {
            // Adds one to the shared slot on every read, so plu_index 0 shows as memory 1 and
            // plu_index 5 as memory 6.
            get { return _plu_index + 1; }
            // Writing memory 1 stores slot 0, and no range check is made, so memory 0 stores -1.
            set { _plu_index = value - 1; }//键盘从1开始，内存从0开始
        }
        /// <summary>
        /// POS对应的内存位置
        /// </summary>
        public int plu_index
        {
            get { return _plu_index; }
            set { _plu_index = value; }
        }
        /// <summary>
        /// POS对应的商品ID
        /// </summary>
        public int prod_id
        {
            get { return _prod_id; }
            set { _prod_id = value; }
        }
        /// <summary>
        /// POS售价
        /// </summary>
        public int price
        {
            get { return _price; }
            set { _price = value; }
        }
        /// <summary>
        /// POS折扣价
        /// </summary>
        public int discount
        {
            get { return _discount; }
            set { _discount = value; }
        }
        /// <summary>
        /// POS条码
        /// </summary>
        public string barcode
        {
            get { return _barcode; }
            set { _barcode = value; }
        }
        /// <summary>
        /// POS销售单位 
        /// </summary>
        public byte unit
        {
            get { return _unit; }
            set { _unit = value; }
        }
        /// <summary>
        /// POS属性
        /// </summary>
        public byte attrib
        {
            get { return _attrib; }
            set { _attrib = value; }
        }
        /// <summary>
        /// POS销售税种类
        /// </summary>
        public byte tax
        {
            get { return _tax; }
            set { _tax = value; }
        }
        /// <summary>
        /// POS允许改价
        /// </summary>
        public bool change_price
        {
            get { return _change_price; }
            set { _change_price = value; }
        }
        /// <summary>
        /// POS销售金额
        /// </summary>
        public int total_price
        {
            get { return _total_price; }
            set { _total_price = value; }
        }
        /// <summary>
        /// POS销售量
        /// </summary>
        public int total_quantity
        {
            get { return _total_quantity; }
            set { _total_quantity = value; }
        }
        /// <summary>
        /// POS销售折扣
        /// </summary>
        public int total_discount
        {
            get { return _total_discount; }
            set { _total_discount = value; }
        }
        /// <summary>
        /// POS进价
        /// </summary>
        public int purchase_price
        {
            get { return _purchase_price; }
            set { _purchase_price = value; }
        }
        /// <summary>
        /// POS的实时库存
        /// </summary>
        public int stock
        {
            get { return _stock; }
            set { _stock = value; }
        }
        /// <summary>
        /// POS交易次数
        /// </summary>
        public int point_order
        {
            get { return _point_order; }
            set { _point_order = value; }
        }
        /// <summary>
        /// POS保留
        /// </summary>
        public byte reserve
        {
            get { return _reserve; }
            set { _reserve = value; }
        }

        #endregion

        /// <summary>
        /// 空PLU
        /// </summary>
        /// <returns></returns>
        public static netPLU EmptyPLU()
        {
            // Each call builds a new instance and overwrites the static _empty with it, so earlier
            // callers keep their own separate objects. Fields not listed here, such as prod_id,
            // the totals, stock and point_order, stay at zero. The Empty attribute and None unit
            // are what set this item apart from BlankPLU's.
            _empty = new netPLU
            {
                attrib = ConstDefines.Attib.Empty,
                barcode = string.Empty,
                name = string.Empty,
                plu_index = 0,
                price = 0,
                unit = ConstDefines.Unit.None,
                change_price = false,
                discount = 0,
                tax = 0,
                reserve = 0
            };
            return _empty;
        }

        /// <summary>
        /// 空白的PLU，作为某个热键的信息
        /// </summary>
        /// <param name="hot_key"></param>
        /// <returns></returns>
        public static netPLU BlankPLU(int hot_key)
        {
            // Unlike EmptyPLU, this keeps nothing in a static field and marks the item with the
            // Blank attribute and Auto unit. hot_key goes straight into plu_index rather than
            // through memory, so BlankPLU(3) yields plu_index 3 and memory 4.
            return new netPLU
            {
                attrib = ConstDefines.Attib.Blank,
                barcode = string.Empty,
                name = string.Empty,
                plu_index = hot_key,
                price = 0,
                unit = ConstDefines.Unit.Auto,
                change_price = false,
                discount = 0,
                tax = 0,
                reserve = 0
            };
        }
        /// <summary>
        /// Holds the object most recently built by EmptyPLU, and each call replaces it.
        /// </summary>
        static netPLU _empty = null;
        static netPLU _blank = null;
    }
}
