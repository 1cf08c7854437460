/*
 * Describes a circle item. PrintForRing() in Printer writes it as one CIR command at XPosition,
 * YPosition with Radius, followed by a fixed DAT(3,CIR) line.
 */
namespace Common.BarCode
{
	/// <summary>
	///控件圆形
	/// </summary>
	public class CIRData:PrinterData
	{
        private int FRadius = 5;
         /// <summary>
        /// 半径
         /// </summary>
         public int Radius
         {
             get
             {
                 return FRadius;
             }
             set
             {
                 FRadius = value;
             }
         }

         /// <summary>
         /// Read through FileIn: true sets the last CIR argument to 1, and false sets it to 0.
         /// </summary>
         private bool FFillIn=false ;
         /// <summary>
         /// 是否填充
         /// </summary>
         public bool FileIn
         {
             get
             {
                 return FFillIn;
             }
             set
             {
                 FFillIn = value;
             }
         }
	}
}
