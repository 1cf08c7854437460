/*
 * Describes a straight line from the inherited XPosition, YPosition to EndXPosition, EndYPosition.
 * PrintForRing() in Printer writes these four values, LineType and LineWidth as one LIN command,
 * followed by DAT(3,LIN).
 */
namespace Common.BarCode
{
	/// <summary>
	///控件直线
	/// </summary>
	public class LineData:PrinterData
	{
        /// <summary>
        /// The end point defaults to (1, 1), which matches the start defaults in PrinterData, so an
        /// untouched line starts and ends at the same point.
        /// </summary>
        private int FEndXPosition = 1;
         /// <summary>
         /// X坐标
         /// </summary>
         public int EndXPosition
         {
             get
             {
                 return FEndXPosition;
             }
             set
             {
                 FEndXPosition = value;
             }
         }

         private int FEndYPosition = 1;
         /// <summary>
         /// Y坐标
         /// </summary>
         public int EndYPosition
         {
             get
             {
                 return FEndYPosition;
             }
             set
             {
                 FEndYPosition = value;
             }
         }

         /// <summary>
         /// Passed unchanged as the fifth LIN argument; no range is checked here.
         /// </summary>
         private int FLineType = 1;
         /// <summary>
         /// 线型
         /// </summary>
         public int LineType
         {
             get
             {
                 return FLineType;
             }
             set
             {
                 FLineType = value;
             }
         }

         private int FLineWidth = 1;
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
