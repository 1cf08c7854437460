namespace Common.BarCode
{
	/// <summary>
	///PrinterData 的摘要说明。
	/// </summary>
	public class PrinterData
	{
		private string FData=string.Empty;
		/// <summary>
		/// 打印数据
		/// </summary>
		public string Data
		{
			get
			{
				return FData;
			}
			set
			{
				FData = value;
			}
		}

		/// <summary>
		/// Positions start at 1 and height at 2 unless a caller sets them; these values are written
		/// into the commands as they stand.
		/// </summary>
		private int FXPosition=1;
		/// <summary>
		/// X坐标
		/// </summary>
		public int XPosition
		{
			get
			{
				return FXPosition;
			}
			set
			{
				FXPosition = value;
			}
		}

		private int FYPosition = 1;
		/// <summary>
		/// Y坐标
		/// </summary>
		public int YPosition
		{
			get
			{
				return FYPosition;
			}
			set
			{
				FYPosition = value;
			}
		}

		private int FHeight = 2;
		/// <summary>
		/// 高度
		/// </summary>
		public int Height
		{
			get
			{
				return FHeight;
			}
			set
			{
				FHeight = value;
			}
		}

		/// <summary>
		/// Written to the commands as the underlying integer of the enum, so changing enum values
		/// changes what the printer receives.
		/// </summary>
		private emPrintRotate FPrintRotate;
		/// <summary>
		/// 打印方向
		/// </summary>
		public emPrintRotate PrintRotate
		{
			get
			{
				return FPrintRotate;
			}
			set
			{
				FPrintRotate = value;
			}
		}
	}
}
