/*
 * Keeps receipt printer options and turns them into one semicolon-separated command string. The
 * constructor sizes the header and footer arrays to four and three lines, and GetCommandString
 * reads exactly that many from each, so the two depend on the same counts.
 */
using System.Text;

namespace Selvaren.Model
{
    /// <summary>
    /// 小票打印设置
    /// </summary>
    public class netPrinterSetting
    {
        private byte _HeaderFontSize;
        private byte _TitleFontSize;
        private byte _ColorLevel;
        private byte _PrintCount;
        private bool _PrintBarcode;
        private string[] _HeaderTitle;
        private string[] _FooterTitle;

        /// <summary>
        /// 页头字体大小
        /// </summary>
        public byte HeaderFontSize
        {
            get { return _HeaderFontSize; }
            set { _HeaderFontSize = value; }
        }
        /// <summary>
        /// 标题字体大小
        /// </summary>
        public byte TitleFontSize
        {
            get { return _TitleFontSize; }
            set { _TitleFontSize = value; }
        }
        /// <summary>
        /// 颜色等级
        /// </summary>
        public byte ColorLevel
        {
            get { return _ColorLevel; }
            set { _ColorLevel = value; }
        }
        /// <summary>
        /// 打印份数
        /// </summary>
        public byte PrintCount
        {
            get { return _PrintCount; }
            set { _PrintCount = value; }
        }
        /// <summary>
        /// 条码
        /// </summary>
        public bool PrintBarcode
        {
            get { return _PrintBarcode; }
            set { _PrintBarcode = value; }
        }
        /// <summary>
        /// 页头
        /// </summary>
        public string[] HeaderTitle
        {
            get { return _HeaderTitle; }
            set { _HeaderTitle = value; }
        }
        /// <summary>
        /// 页尾
        /// </summary>
        public string[] FooterTitle
        {
            get { return _FooterTitle; }
            set { _FooterTitle = value; }
        }

        /// <summary>
        /// 初始化
        /// </summary>
        public netPrinterSetting()
        {
            // Elements start null and are written as empty fields until set. An array assigned
            // later through HeaderTitle or FooterTitle needs at least these lengths, or
            // GetCommandString throws IndexOutOfRangeException. Any extra lines in a longer array
            // are ignored.
            HeaderTitle = new string[4];
            FooterTitle = new string[3];
        }

        /// <summary>
        /// 接收机命令集合
        /// </summary>
        /// <returns></returns>
        public string GetCommandString()
        {
            StringBuilder sb = new StringBuilder();
            // Output starts with the letter h, followed by each value after a semicolon in fixed
            // order: the two font sizes, color level, copy count, barcode flag, four header lines
            // and three footer lines.
            sb.AppendFormat("{0}", 'h');
            sb.AppendFormat(";{0}", this.HeaderFontSize.ToString());
            sb.AppendFormat(";{0}", this.TitleFontSize.ToString());
            sb.AppendFormat(";{0}", this.ColorLevel);
            sb.AppendFormat(";{0}", this.PrintCount);
            // The flag is written as True or False. With sizes 1 and 2, color 3, one copy, barcode
            // on, header line A and nothing else set, the result is h;1;2;3;1;True;A;;;;;;
            sb.AppendFormat(";{0}", this.PrintBarcode);
            for (int i = 0; i < 4; i++)
            {
                sb.AppendFormat(";{0}", this.HeaderTitle[i]);
            }
            for (int i = 0; i < 3; i++)
            {
                sb.AppendFormat(";{0}", this.FooterTitle[i]);
            }
            return sb.ToString();
        }
    }
}
