/*
 * Holds the settings that a barcode label printer needs. TextData carries font options for a text
 * item, and PrintData carries a barcode's content, size, position, rotation and font size. The
 * enums select the printer model, port, rotation and per-model font and barcode codes. The classes
 * only get and set values and check none of them, so any range rules lie with whoever sends them
 * to a printer. Each barcode enum gives the same barcode kind a different number, so the enums
 * must be mapped by name, not cast.
 */
using System.Drawing;

namespace Common.BarCode
{
    /// <summary>
    /// 要打印的文本数据定义
    /// </summary>
    public class TextData : PrinterData
    {
         /// <summary>
         /// There is no initializer, so text counts as non-Chinese until this is set.
         /// </summary>
         private bool FHaveChinese;
        /// <summary>
        /// 打印的是否是中文
        /// </summary>
        public bool HaveChinese
        {
            get { return FHaveChinese; }
            set { FHaveChinese = value; }
        }

        private string FFontName = "宋体";
        /// <summary>
        /// 打印字体
        /// </summary>
        public string FontName
        {
            get { return FFontName; }
            set { FFontName = value; }
        }

        /// <summary>
        /// Width defaults to 60 and height to 30; both are plain ints with no limit enforced here.
        /// </summary>
        private int FFontWidth = 60;
        /// <summary>
        /// 字体宽度
        /// </summary>
        public int FontWidth
        {
            get { return FFontWidth; }
            set { FFontWidth = value; }
        }

        private int FFontHeight = 30;
        /// <summary>
        /// 字体高度
        /// </summary>
        public int FontHeight
        {
            get { return FFontHeight; }
            set { FFontHeight = value; }
        }

        private bool FBold = false;
        /// <summary>
        /// 打印字体是否加粗
        /// </summary>
        public bool Bold
        {
            get { return FBold; }
            set { FBold = value; }
        }

        private bool FItalic = false;
        /// <summary>
        /// 打印字体是否倾斜显示
        /// </summary>
        public bool Italic
        {
            get { return FItalic; }
            set { FItalic = value; }
        }

        /// <summary>
        /// Both zoom factors default to 0 because neither field has an initializer.
        /// </summary>
        private int FXZoomout;
        /// <summary>
        /// x轴放缩因子
        /// </summary>
        public int XZoomout
        {
            get { return FXZoomout; }
            set { FXZoomout = value; }
        }

        private int FYZoomout;
        /// <summary>
        /// y轴放缩因子
        /// </summary>
        public int YZoomout
        {
            get { return FYZoomout; }
            set { FYZoomout = value; }
        }

        private int FFontNumber = 1;
        /// <summary>
        /// 字体
        /// </summary>
        public int FontNumber
        {
            get { return FFontNumber; }
            set { FFontNumber = value; }
        }
    }

    /// <summary>
    /// 打印类型
    /// </summary>
    public enum emPrinter
    {
        /// <summary>
        /// RING is 0 and ZEBRA888TT is 1 by position, while NONE is pinned to 99. Adding a model
        /// just before NONE shifts nothing, but inserting one before ZEBRA888TT would renumber it.
        /// </summary>
        RING,
        ZEBRA888TT,
        NONE = 99
    }

    /// <summary>
    /// 打印机通讯端口
    /// </summary>
    public enum emPrinterPort
    {
        RS232 = 0,
        Print = 1
    }

    /// <summary>
    /// 旋转方向
    /// </summary>
    public enum emPrintRotate
    {
        /// <summary>
        /// Each value times 90 gives the angle; for example, Rotate270 is 3, and 3 × 90 = 270
        /// degrees.
        /// </summary>
        Rotate0 = 0,
        Rotate90 = 1,
        Rotate180 = 2,
        Rotate270 = 3
    }

    /// <summary>
    /// RING1816打印机字体类型
    /// </summary>
    public enum PrintFontSize
    {
        /// <summary>
        /// The values are not contiguous: 3, 4 and 5 are unused, so casting those ints gives an
        /// unnamed PrintFontSize.
        /// </summary>
        P1616 = 1,
        P1624 = 2,
        P2424 = 6,
        P1212 = 7,
        P88 = 8
    }

    /// <summary>
    /// 888Tt打印机字体类型
    /// </summary>
    public enum PrintFontSizeForZebra888
    {
        /// <summary>
        /// The values run from 1 to 5 as the size pairs in the names increase.
        /// </summary>
        P1220 = 1,
        P1628 = 2,
        P2036 = 3,
        P2444 = 4,
        P4080 = 5
    }

    /// <summary>
    /// 条码数据
    /// </summary>
    public class PrintData
    {
        /// <summary>
        /// 存储待打印的数据
        /// </summary>
        private string m_strData = string.Empty;
        /// <summary>
        /// 是否显示条码文本
        /// </summary>
        private bool m_isShowText = true;
        /// <summary>
        /// 条码密度
        /// </summary>
        private int m_dencity = 3;
        /// <summary>
        /// 条码宽度
        /// </summary>
        private int m_lineWidth = 8;
  
        /// <summary>
        /// 显示坐标
        /// </summary>
        private Point m_barCodeCoordinate = new Point(0, 0);
        /// <summary>
        /// 条码高度
        /// </summary>
        private int m_barCodeHeight = 10;
        /// <summary>
        /// 打印旋转的方向
        /// </summary>
        private emPrintRotate m_printRotate ;
        /// <summary>
        /// 打印字体大小，1616打印机需要
        /// </summary>
        private PrintFontSize m_fontSize = PrintFontSize.P1616;
        /// <summary>
        /// 打印字体大小, 888TT打印机需要
        /// </summary>
        private PrintFontSizeForZebra888 m_fontSizeForZebra888 = PrintFontSizeForZebra888.P2036;
        /// <summary>
        /// 条码文本显示坐标
        /// </summary>
        private Rectangle m_textCoordinate = new Rectangle(0, 0, 1, 1);

        /// <summary>
        /// 打印数据
        /// </summary>
        public string Data
        {
            // The data starts as an empty string, not null, but the setter also accepts null.
            get { return m_strData; }
            set { m_strData = value;}
        }

        /// <summary>
        /// 是否显示条码文本
        /// </summary>
        public bool IsShowText
        {
            get { return m_isShowText; }
            set { m_isShowText = value; }
        }

        /// <summary>
        /// 条码密度
        /// </summary>
        public int Dencity
        {
            get { return m_dencity; }
            set { m_dencity = value; }
        }

        /// <summary>
        /// 条码宽度
        /// </summary>
        public int LineWidth
        {
            get { return m_lineWidth; }
            set { m_lineWidth = value;}
        }

        /// <summary>
        /// 显示坐标
        /// </summary>
        public Point BarCodeCoordinat
        {
            // Point is a struct, so the getter returns a copy. Move the barcode by assigning a
            // whole new Point, because setting X through the property does not compile.
            get { return m_barCodeCoordinate; }
            set { m_barCodeCoordinate = value; }
        }

        /// <summary>
        /// 条码高度
        /// </summary>
        public int BarCodeHeight
        {
            get { return m_barCodeHeight; }
            set { m_barCodeHeight = value;}
        }

        /// <summary>
        /// 打印旋转的方向
        /// </summary>
        public emPrintRotate PrintRotate
        {
            // With no initializer, the direction defaults to Rotate0, the enum's zero value.
            get { return m_printRotate; }
            set { m_printRotate = value;}
        }

        /// <summary>
        /// 打印字体大小，1616打印机需要
        /// </summary>
        public PrintFontSize FontSize
        {
            get { return m_fontSize; }
            set { m_fontSize = value; }
        }

        /// <summary>
        /// 打印字体大小, 888TT打印机需要
        /// </summary>
        public PrintFontSizeForZebra888 FontSizeForZebra888
        {
            get { return m_fontSizeForZebra888; }
            set { m_fontSizeForZebra888 = value; }
        }

        /// <summary>
        /// 条码文本显示坐标
        /// </summary>
        public Rectangle TextCoordinat
        {
            // Rectangle is a struct, so a change needs a whole new value to be assigned. It
            // defaults to a 1 by 1 box at the origin.
            get { return m_textCoordinate; }
            set { m_textCoordinate = value; }
        }

    }

    /// <summary>
    /// 条码类型
    /// </summary>
    public enum BarCodeType
    {
        /// <summary>
        /// Code39 is 0 here but 21 in PrintBarCodeType and 3 in PrintBarTypeForZebra888, so a
        /// direct cast from this enum gives the wrong printer code.
        /// </summary>
        Code39 = 0,
        Code128=1
    }

    /// <summary>
    /// 1616打印机条码类型
    /// </summary>
    public enum PrintBarCodeType
    {
        Code39 = 21,
        Code128 = 28
    }

    /// <summary>
    /// 888TT打印机条码类型
    /// </summary>
    public enum PrintBarTypeForZebra888
    {
        /// <summary>
        /// The order is reversed from BarCodeType: Code128 is 1 and Code39 is 3.
        /// </summary>
        Code128 = 1,
        Code39 = 3
    }
}
