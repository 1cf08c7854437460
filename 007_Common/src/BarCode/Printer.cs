/*
 * Builds label print jobs in two printer command sets and delivers each job by writing a command
 * file and copying it to PortName. A caller sets paper size, rotation, PortName and the other
 * options, adds items with AddPrintData, then calls Print or PrintForRing. Items stay in the
 * shared list until ClearPrintData, so printing again without clearing repeats them. Each print
 * method deletes and rewrites Print.txt in the application directory, one command per line in the
 * system default encoding, then copies it. On an exception the message goes to ErrorMsg and the
 * method returns false.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
namespace Common.BarCode
{
	/// <summary>
	/// Printer 的摘要说明。
	/// </summary>
	public class Printer
	{
        /// <summary>
        /// Used only for TextData with HaveChinese. dW and dY come back as the width and height
        /// written into the BIM command, and the return value is used as the number of hexbuf bytes
        /// to send.
        /// </summary>
        [DllImport("GETBIM.dll", EntryPoint = "GetBim")]
        extern static int GetBim(string OutStr, string FontName, int dx, int dy, ref int dW, ref int dY, bool bBold, bool bItalic, byte[] hexbuf);

		/// <summary>
		/// Opened only by OpenPrintPort at 9600 baud, 8 data bits, no parity and one stop bit; the
		/// print methods send their output through File.Copy, not through this port.
		/// </summary>
		private Common.Device.SerialPort rsPrint = new Common.Device.SerialPort();
		private string FErrorMsg=string.Empty;
		public string ErrorMsg
		{
			get { return FErrorMsg; }
			set { FErrorMsg = value; }
		}

		/// <summary>
		/// 纸宽
		/// </summary>
		private int m_paperWidth=0;
		public int PaperWidth
		{
			get{return m_paperWidth;}
			set
			{
				m_paperWidth=value;
			}
		}

		/// <summary>
		/// 纸高
		/// </summary>
		private  int m_paperHeight=0;

		public int PaperHeight
		{
			get{return m_paperHeight;}
			set
			{
				m_paperHeight=value;
			}
		}

		/// <summary>
		/// Written unchanged as the fourth FMT argument in both ring-printer paths.
		/// </summary>
		private int m_paperRoate=0;

		public int PaperRoate
		{
			get{return m_paperRoate;}
			set
			{
				m_paperRoate=value;
			}
		}

		/// <summary>
		/// Copy count, used as the first PRT argument only by the public PrintForRing(); the other
		/// paths write fixed counts (PRT(1, 0, 1) and P1).
		/// </summary>
		private int FPrintNum = 1;
		/// <summary>
		/// 打印张数
		/// </summary>
		public int PrintNum
		{
			get
			{
				return FPrintNum;
			}
			set
			{
				FPrintNum = value;
			}
		}

		private string m_portName=string.Empty;
		/// <summary>
		/// 打印端口名称
		/// </summary>
		public string PortName
		{
			get{return m_portName;}
			set{m_portName=value;}
		}

		private emPrinterPort m_printerPort;
		/// <summary>
		/// 打印机类型
		/// </summary>
		public emPrinterPort PrinterPort
		{
			get{return m_printerPort;}
			set{m_printerPort=value;}
		}
		/// <summary>
		/// 打开端口
		/// </summary>
		public bool OpenPrintPort(string portName)
		{
			// The port name given here is separate from PortName, which the print methods use as
			// their copy target.
			return rsPrint.OpenPort(portName,9600,8,System.IO.Ports.Parity.None,System.IO.Ports.StopBits.One);
		}

		public bool IsOpen
		{
			get{return rsPrint.IsOpened;}
		}
		/// <summary>
		/// 关闭端口
		/// </summary>
		public void ClosePrintPort()
		{
			// Guarded so that calling this on a closed port does nothing.
			if (rsPrint.IsOpened)
			{
				rsPrint.ClosePort();
			}
		}


		/// <summary>
		/// Becomes the second PRT argument, 1 or 0, in PrintForRing() only.
		/// </summary>
		private bool FIsUseCutter = false;
		/// <summary>
		/// 是否使用切割刀
		/// </summary>
		public bool IsUseCutter
		{
			get
			{
				return FIsUseCutter;
			}
			set
			{
				FIsUseCutter = value;
			}
		}

		/// <summary>
		/// The Synchronized wrapper locks each single Add, Contains and Clear call. The list holds
		/// both PrintData and PrinterData entries, and each print path casts entries to the type it
		/// expects.
		/// </summary>
		private ArrayList m_printData=ArrayList.Synchronized(new ArrayList());

		/// <summary>
		/// 增加一张打印对象
		/// </summary>
		/// <param name="pData"></param>
		/// <returns></returns>
		public bool AddPrintData(PrintData pData)
		{
			bool flg=false;
			// Contains compares with Equals, so adding the same instance twice is refused and the
			// method returns false.
			if (!m_printData.Contains(pData))
			{
				m_printData.Add(pData);
				flg=true;
			}
			return flg;
		}

        /// <summary>
        /// 增加一张打印对象
        /// </summary>
        /// <param name="pData"></param>
        /// <returns></returns>
        public bool AddPrintData(PrinterData pData)
        {
            bool flg = false;
            // Shares one list with the PrintData overload; the entries added here are read by
            // PrintForRing(), which dispatches on their runtime type.
            if (!m_printData.Contains(pData))
            {
                m_printData.Add(pData);
                flg = true;
            }
            return flg;
        }

		/// <summary>
		/// 清除打印记录
		/// </summary>
		public void ClearPrintData()
		{
			m_printData.Clear();
		}


		/// <summary>
		/// 打印
		/// </summary>
		/// <returns></returns>
		public bool Print(PrintBarCodeType barCodeType)
		{
			bool flg=true;
			// An empty list returns false before Print.txt is touched, and ErrorMsg is left
			// unchanged.
			if (m_printData.Count==0)
			{
				flg=false;
				return flg;
			}
			flg=PrintForRing(barCodeType);
			return flg;
		}

		/// <summary>
		/// 打印
		/// </summary>
		/// <returns></returns>
		public bool Print(PrintBarTypeForZebra888 barCodeType)
		{
			bool flg=true;
			if (m_printData.Count==0)
			{
				flg=false;
				return flg;
			}
			flg=PrintForZebra888(barCodeType);
			return flg;
		}

		/// <summary>
		/// Zebra888打印
		/// </summary>
		/// <returns></returns>
		private bool PrintForZebra888(PrintBarTypeForZebra888 barCodeType)
		{
			bool flg=true;
			string str=string.Empty;
			try
			{
				// Print.txt is deleted first so that OpenOrCreate starts an empty file instead of
				// overwriting the beginning of a longer old one.
				string strFilePath=Common.Application.Pub.GetAppPath()+"Print.txt" ;
				if (System.IO.File.Exists(strFilePath))
				{
					System.IO.File.Delete(strFilePath);
				}
				System.IO.FileStream fs;

				fs=new System.IO.FileStream(strFilePath,System.IO.FileMode.OpenOrCreate);
				byte[] data=null;
				// N opens the command block. Each item adds a B line, plus an A line when
				// IsShowText is set, and P1 closes the block; the barcode type is written as its
				// integer enum value.
				data=System.Text.Encoding.Default.GetBytes("N\r\n");
				fs.Write(data,0,data.Length);
				for (int i=0;i<m_printData.Count;i++)
				{
					// An entry of any other type makes this cast throw, which lands in the catch
					// and returns false.
					PrintData printData=(PrintData)m_printData[i];
					// Example: X 10, Y 20, rotation 0, type value 1, density 2, line width 3,
					// height 50 and Data 123 give B10,20,0,1,2,3,50,N,"123".
					str="B"+printData.BarCodeCoordinat.X+","+printData.BarCodeCoordinat.Y+","+System.Convert.ToInt32(printData.PrintRotate)+","+System.Convert.ToInt32(barCodeType).ToString()+","+printData.Dencity.ToString()+","+printData.LineWidth.ToString()+","+printData.BarCodeHeight.ToString()+",N,\""+printData.Data+"\"\r\n";
					data=System.Text.Encoding.Default.GetBytes(str);
					fs.Write(data,0,data.Length);
					if (printData.IsShowText)
					{
						// The text line reuses Data, so the printed text always matches the
						// barcode content; TextCoordinat supplies the position and the width and
						// height values.
						str="A"+printData.TextCoordinat.Left+","+printData.TextCoordinat.Y+","+System.Convert.ToInt32(printData.PrintRotate)+","+System.Convert.ToInt32(printData.FontSizeForZebra888).ToString()+","+printData.TextCoordinat.Width.ToString()+","+printData.TextCoordinat.Height.ToString()+",N,\""+printData.Data+"\"\r\n";
						data=System.Text.Encoding.Default.GetBytes(str);
						fs.Write(data,0,data.Length);
					}
                    
				}
				data=System.Text.Encoding.Default.GetBytes("P1\r\n");
				fs.Write(data,0,data.Length);
				fs.Close();
				// The job reaches the printer only through this copy of Print.txt to the path in
				// PortName; File.Copy is called without the overwrite flag.
				System.IO.File.Copy(strFilePath,m_portName);
			}
			catch(Exception er)
			{
				this.ErrorMsg=er.Message;
				flg=false;
			}
			return flg;
		}

       
		/// <summary>
		/// 循环打印机打印打印
		/// </summary>
		/// <returns></returns>
		private bool PrintForRing(PrintBarCodeType barCodeType)
		{
			// Ring-printer job for PrintData entries. It writes a header (EST, then FMT with paper
			// width, height and rotation, SFM, CLS). For each item it writes rotation, density,
			// barcode field and data, plus an optional text field carrying the same data. It ends
			// with PRT(1, 0, 1).
			System.IO.FileStream fs=null;
			string str=string.Empty;
			byte[] data=null;
			//设置标签纸类型
			try
			{
				//在本地打开文件
				string strFilePath=Common.Application.Pub.GetAppPath()+"Print.txt" ;
				if (System.IO.File.Exists(strFilePath))
				{
					System.IO.File.Delete(strFilePath);
				}
				fs=new System.IO.FileStream(strFilePath,System.IO.FileMode.OpenOrCreate);

				str=string.Empty;
				data=null;
				data=System.Text.Encoding.Default.GetBytes("EST(128)");
				// OutPrintForRing appends CR LF after each command, so every command sits on its
				// own line.
				OutPrintForRing(fs,data);
				// Example: width 400, height 300 and rotation 0 give FMT(1, 400, 300, 0, 0, 1).
				str="FMT(1, "+m_paperWidth.ToString()+", "+m_paperHeight.ToString()+", "+m_paperRoate.ToString()+", 0, 1)";
				data=System.Text.Encoding.Default.GetBytes(str);
				OutPrintForRing(fs,data);

				data=System.Text.Encoding.Default.GetBytes("SFM(1)");
				OutPrintForRing(fs,data);

				data=System.Text.Encoding.Default.GetBytes("CLS()");
				OutPrintForRing(fs,data);

				for (int i=0;i<m_printData.Count;i++)
				{
					PrintData printData=(PrintData)m_printData[i];
					str="FAG("+System.Convert.ToInt32(printData.PrintRotate)+")";
					data=System.Text.Encoding.Default.GetBytes(str);
					OutPrintForRing(fs,data);
					str="BDN("+printData.Dencity+", "+printData.LineWidth+")";
					data=System.Text.Encoding.Default.GetBytes(str);
					OutPrintForRing(fs,data);

					// Each BFL line is followed by a DAT(1, ...) line carrying the item's data,
					// and the two are always written as a pair.
					str="BFL(1, "+printData.BarCodeCoordinat.X+", "+printData.BarCodeCoordinat.Y+", 0, "+System.Convert.ToInt32(barCodeType).ToString()+", "+printData.BarCodeHeight+")";
					data=System.Text.Encoding.Default.GetBytes(str);
					OutPrintForRing(fs,data);

					str="DAT(1, "+printData.Data+")";
					data=System.Text.Encoding.Default.GetBytes(str);
					OutPrintForRing(fs,data);
                
					if (printData.IsShowText)
					{
						//字体高和宽0-9
						str="CFL(1, "+printData.TextCoordinat.Left+", "+printData.TextCoordinat.Top+", "+System.Convert.ToInt32(printData.FontSize).ToString()+", "+printData.TextCoordinat.Width+", "+printData.TextCoordinat.Height+")";
						data=System.Text.Encoding.Default.GetBytes(str);
						OutPrintForRing(fs,data);

						str="DAT(1, "+printData.Data+")";
						data=System.Text.Encoding.Default.GetBytes(str);
						OutPrintForRing(fs,data);
					}
				}
			
				data=System.Text.Encoding.Default.GetBytes("PRT(1, 0, 1)");
				OutPrintForRing(fs,data);			

				fs.Close();
				fs=null;
				System.IO.File.Copy(strFilePath,m_portName);
			}
			catch(Exception er)
			{
				this.ErrorMsg=er.Message;
				return false;
			}
			return true;
		}

		/// <summary>
		/// Overload chain: the two shorter forms write the whole array followed by CR LF. The
		/// four-argument form lets the caller write only datalen bytes and skip the line end.
		/// </summary>
		private void OutPrintForRing(System.IO.FileStream fs,byte[] data)
		{
			OutPrintForRing(fs,data,data.Length);
		}
		private void OutPrintForRing(System.IO.FileStream fs,byte[] data,int datalen)
		{
			OutPrintForRing(fs,data,datalen,true);
		}
		private void OutPrintForRing(System.IO.FileStream fs,byte[] data,int datalen,bool IsAddCR)
		{
			fs.Write(data,0,datalen);
			if (IsAddCR)
			{
				fs.Write(System.Text.Encoding.Default.GetBytes("\r\n"),0,2);
			}
		}

		/// <summary>
		/// 循环打印机打印打印
		/// </summary>
		/// <returns></returns>
		public bool PrintForRing()
		{
			// Public ring-printer job that dispatches on each entry's runtime type. BarCodeData,
			// TextData, CIRData and LineData each get their own commands, and entries of any other
			// type are skipped without error. Unlike Print, it does not check for an empty list,
			// so an empty job still writes the header and the PRT line.
			System.IO.FileStream fs=null;
			string str=string.Empty;
			byte[] data=null;

			//设置标签纸类型
			try
			{
				//在本地打开文件
				string strFilePath=Common.Application.Pub.GetAppPath()+"Print.txt" ;
				if (System.IO.File.Exists(strFilePath))
				{
					System.IO.File.Delete(strFilePath);
				}
				fs=new System.IO.FileStream(strFilePath,System.IO.FileMode.OpenOrCreate);

				str=string.Empty;
				data=null;
				data=System.Text.Encoding.Default.GetBytes("EST(128)");
				OutPrintForRing(fs,data);
				str="FMT(1, "+m_paperWidth.ToString()+", "+m_paperHeight.ToString()+", "+m_paperRoate.ToString()+", 0, 1)";
				data=System.Text.Encoding.Default.GetBytes(str);
				OutPrintForRing(fs,data);

				data=System.Text.Encoding.Default.GetBytes("SFM(1)");
				OutPrintForRing(fs,data);

				data=System.Text.Encoding.Default.GetBytes("CLS()");
				OutPrintForRing(fs,data);

				for (int i=0;i<m_printData.Count;i++)
				{
                    if (m_printData[i] is BarCodeData)
                    {
                        BarCodeData printData = (BarCodeData)m_printData[i];
                        str = string.Format("FAG({0})", System.Convert.ToInt32(printData.PrintRotate));
                        data = System.Text.Encoding.Default.GetBytes(str);
                        OutPrintForRing(fs, data);
                        str = string.Format("BDN({0},{1})", printData.Dencity, printData.LineWidth);
                        data = System.Text.Encoding.Default.GetBytes(str);
                        OutPrintForRing(fs, data);
                        //BarcodeType
                        int BarcodeTypeTemp = 21;
                        switch (printData.BarcodeType)
                        {
                            case BarCodeType.Code128:
                                BarcodeTypeTemp = 28;
                                break;
                            case BarCodeType.Code39:
                                BarcodeTypeTemp = 21;
                                break;
                        }

                        // Here Height from PrinterData is the barcode height. Example: X 10, Y 20,
                        // Code128 and height 50 give BFL(1,10,20,0,28,50).
                        str = string.Format("BFL(1,{0},{1},0,{2},{3})", printData.XPosition, printData.YPosition, BarcodeTypeTemp, printData.Height);
                        data = System.Text.Encoding.Default.GetBytes(str);
                        OutPrintForRing(fs, data);

                        str = string.Format("DAT(1,{0})", printData.Data);
                        data = System.Text.Encoding.Default.GetBytes(str);
                        OutPrintForRing(fs, data);
                    }

                    if (m_printData[i] is TextData)
                    {
                        TextData textData = (TextData)m_printData[i];
                        // Text flagged HaveChinese uses CAG for rotation and goes through GetBim.
                        // The BIM header is written without CR LF so that the OutI bytes from
                        // outbmp follow it directly, and a CR LF then ends the line.
                        if (textData.HaveChinese)
                        {
                            str = string.Format("CAG({0})", System.Convert.ToInt32(textData.PrintRotate));
                            data = System.Text.Encoding.Default.GetBytes(str);
                            OutPrintForRing(fs, data);

                            int OutI_nwidth, OutI_nHigh;
                            OutI_nwidth = 0;
                            OutI_nHigh = 0;
                            // A 20480-byte buffer for GetBim; OutI is used as the count of bytes
                            // to write from it, so a larger OutI would make the write throw.
                            byte[] outbmp=new byte[20 * 1024];
                            int OutI = GetBim(textData.Data, textData.FontName, textData.FontWidth, textData.FontHeight, ref OutI_nwidth, ref OutI_nHigh, textData.Bold, textData.Italic, outbmp);
    
                            str = string.Format("BIM(1,{0},{1},{2},{3})",textData.XPosition,textData.YPosition,OutI_nwidth,OutI_nHigh);
                            data = System.Text.Encoding.Default.GetBytes(str);
                            OutPrintForRing(fs, data,data.Length, false);
                            OutPrintForRing(fs, outbmp,OutI);
                            
                        }
                        else
                        {
                            // Other text uses FAG for rotation, then a CFL line with FontNumber
                            // and the XZoomout and YZoomout values, then DAT(1,...) with the text.
                            str = string.Format("FAG({0})", System.Convert.ToInt32(textData.PrintRotate));
                            data = System.Text.Encoding.Default.GetBytes(str);
                            OutPrintForRing(fs, data);

                            str = string.Format("CFL(1,{0},{1},{2},{3},{4})", textData.XPosition, textData.YPosition, textData.FontNumber, textData.XZoomout, textData.YZoomout);
                            data = System.Text.Encoding.Default.GetBytes(str);
                            OutPrintForRing(fs, data);

                            str = string.Format("DAT(1,{0})", textData.Data);
                            data = System.Text.Encoding.Default.GetBytes(str);
                            OutPrintForRing(fs, data);
                        }

                    }
                    // Circle and line items use field number 3 and a fixed DAT(3,...) tag instead
                    // of the item's Data.
                    if (m_printData[i] is CIRData)
                    {
                        CIRData CIR = (CIRData)m_printData[i];
                        // Only the last CIR argument differs, 1 when FileIn is true and 0
                        // otherwise; the argument before it is always 1.
                        if (CIR.FileIn)
                        {
                            str = string.Format("CIR(3,{0},{1},{2},{3},{4})", CIR.XPosition, CIR.YPosition, CIR.Radius, 1, 1);
                        }
                        else
                        {
                            str = string.Format("CIR(3,{0},{1},{2},{3},{4})", CIR.XPosition, CIR.YPosition, CIR.Radius, 1, 0);
                        }
                        
                        data = System.Text.Encoding.Default.GetBytes(str);
                        OutPrintForRing(fs, data);
                        str = string.Format("DAT(3,CIR)");
                        data = System.Text.Encoding.Default.GetBytes(str);
                        OutPrintForRing(fs, data);
                    }
                    if (m_printData[i] is LineData)
                    {
                        LineData Line = (LineData)m_printData[i];
                         str = string.Format("LIN(3,{0},{1},{2},{3},{4},{5})", Line.XPosition, Line.YPosition, Line.EndXPosition, Line.EndYPosition, Line.LineType, Line.LineWidth);
                        data = System.Text.Encoding.Default.GetBytes(str);
                        OutPrintForRing(fs, data);
                        str = string.Format("DAT(3,LIN)");
                        data = System.Text.Encoding.Default.GetBytes(str);
                        OutPrintForRing(fs, data);
                    }

                    
				}

				// Example: PrintNum 2 with IsUseCutter true gives PRT(2, 1, 1).
				data=System.Text.Encoding.Default.GetBytes(string.Format("PRT({0}, {1}, 1)",PrintNum,IsUseCutter?1:0));
				OutPrintForRing(fs,data);			

				fs.Close();
				fs=null;
				// The stream is closed before the copy so that the file holds every command when
				// copied.
				System.IO.File.Copy(strFilePath,m_portName);
			}
			catch(Exception er)
			{
				this.ErrorMsg=er.Message;
				return false;
			}
			return true;
		}

	}
}
