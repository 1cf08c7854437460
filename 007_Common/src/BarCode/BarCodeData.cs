/*
 * Holds the settings of one barcode item on a label. PrinterData supplies the position, data,
 * height and rotation; PrintForRing() in Printer reads these values to write the item's FAG, BDN,
 * BFL and DAT commands.
 */
namespace Common.BarCode
{
	/// <summary>
	///控件条码
	/// </summary>
	public class BarCodeData:PrinterData
	{
        private BarCodeType FBarcodeType;
        /// <summary>
        /// 条码类型
        /// </summary>
        public BarCodeType BarcodeType
        {
            get
            {
                return FBarcodeType;
            }
            set
            {
                FBarcodeType = value;
            }
        }
        /// <summary>
        /// Defaults to 3 and becomes the first BDN argument, written next to LineWidth.
        /// </summary>
        private int FDencity = 3;
        /// <summary>
        /// 密度
        /// </summary>
        public int Dencity
        {
            get
            {
                return FDencity;
            }
            set
            {
                FDencity = value;
            }
        }

        private int FLineWidth = 8;
        /// <summary>
        /// 线宽
        /// </summary>
        public int LineWidth
        {
            get
            {
                return FLineWidth;
            }
            set
            {
                FLineWidth = value;
            }
        }

	}
}
