/*
 * Wraps the handheld's barcode reader library. StartRead configures the reader and opens it
 * against the active form's window, then starts a background thread. That thread blocks on a named
 * scanning event and raises OnScanData with each decoded result as ASCII text. Setup failures and
 * exceptions are reported through OnError rather than thrown. StopRead closes the reader, ends the
 * wait, clears HWND and aborts the thread, and the loop reads only while HWND is non-zero.
 */
using System;
using System.Text;
using System.Threading;
using Calib.OBReadLibNet;
using System.Runtime.InteropServices;




namespace RenriRo.MES.Handheld
{
    class CasioDT_X8
    {
        /// <summary>
        /// Handle the reader is opened against; zero means stopped, and the worker loop then skips
        /// reading after each wake-up.
        /// </summary>
        public IntPtr HWND;
        private Thread thread;
        // coredll's GetForegroundWindow (Windows CE only): the active form of this program.
        public static IntPtr GetForegroundWindow() { return System.Windows.Forms.Form.ActiveForm == null ? IntPtr.Zero : System.Windows.Forms.Form.ActiveForm.Handle; }
        public event delegate_OnScand OnScanData = null;
        public event delegate_OnError OnError = null;

        private static Int32[] DecodeNum = new Int32[]{  -1 ,
		                                                1 , 2 , 4 ,
		                                                8 , 16 , 32 ,
		                                                64 , 128 , 256 ,
		                                                512 , 1024 , 2048 , 
	                                            };

        private static String[] DecodeName = new String[] {"          ",
							                               "OBR_CD39  ", "OBR_NW_7  ", "OBR_WPCA  ", "OBR_WPC   ", "OBR_UPEA  ", "OBR_UPE   ", 
				                                           "OBR_IDF   ", "OBR_ITF   ", "OBR_CD93  ", "OBR_CD128 ", "OBR_MSI   ", "OBR_IATA  "
                                                         };

        public CasioDT_X8()
        {
        }

        public void StartRead()
        {
            try
            {
                int toReturn = 0;

                // With no active form this is zero, so the worker loop would skip every reading
                // even if the open succeeded.
                HWND = GetForegroundWindow();

                // These configuration calls run in order before opening; each return code is
                // overwritten and only the OBROpen result is checked.
                toReturn = Api.OBRLoadConfigFile();
                toReturn = Api.OBRSetDefaultSymbology();

                toReturn = Api.OBRSetScanningKey(0x0103);

                toReturn = Api.OBRSetScanningCode(0x1FFFF);

                toReturn = Api.OBRSetBuffType(0x00);

                toReturn = Api.OBRSetScanningNotification((byte)2, IntPtr.Zero);

                toReturn = Api.OBROpen(HWND, 0x0000);

                // Two specific open results get their own messages and any other non-zero result
                // gets a generic one; every failure returns without starting the thread.
                if (toReturn == -63727)
                {
                    if (OnError != null)
                    {
                        OnError("Failed to connect to the scanner. Please exit a scanner application.");
                    }
                    return;
                }
                else if (toReturn == -63739)
                {
                    if (OnError != null)
                    {
                        OnError("Trigger keys are being used. Please quit the program which is using the trigger keys.");
                    }
                    return;
                }
                else if (toReturn != 0)
                {
                    if (OnError != null)
                    {
                        OnError("Failed to connect to the scanner.");
                    }
                    return;
                }

                // Empties the reader buffer before the worker starts waiting.
                toReturn = Api.OBRClearBuff();

                // The worker needs its own thread because its loop never returns on its own.
                thread = new Thread(new ThreadStart(this.start));
                thread.Start();
            }
            catch (Exception err)
            {
                if (OnError != null)
                {
                    OnError(err.Message);
                }
            }

        }




        private void start()
        {
            int toReturn = 0;
            byte size = 0;

            int DecType = 0;

            int change_status = 0;

            byte decode_num = 0;
            byte[] buffer = new byte[1024];


            while (true)
            {
                // Blocks with an infinite timeout until the scanning notification fires; StopRead
                // calls SysTerminateWaitEvent before aborting this thread.
                Calib.SystemLibNet.Api.SysWaitForEvent(IntPtr.Zero, "OBRScanningEvent", -1);
                if (HWND != IntPtr.Zero)
                {
                    change_status = 0;
                    toReturn = Api.OBRGetStatus(ref change_status, ref decode_num);

                    // Only a non-zero status change leads to a read, but the buffer is cleared
                    // after every wake-up either way.
                    if (change_status != 0)
                    {
                        buffer = new byte[1024];
                        size = 0;
                        DecType = 0;
                        // size is a byte, so at most 255 bytes of the 1024-byte buffer become
                        // text; for example, a size of 12 yields a 12-character string.
                        toReturn = Api.OBRGets(buffer, ref DecType, ref size);
                        System.Text.Encoding fin = System.Text.Encoding.GetEncoding("ascii");

                        if (OnScanData != null)
                        {
                            // Subscribers are called on this worker thread, not on the UI thread.
                            OnScanData(fin.GetString(buffer, 0, (int)size));
                        }
                    }
                    toReturn = Api.OBRClearBuff();
                }
            }
        }

        public void StopRead()
        {

            try
            {
                // Any exception here is swallowed, so StopRead never throws, even if StartRead was
                // never called.
                Api.OBRClose();
                Calib.SystemLibNet.Api.SysTerminateWaitEvent();
                this.HWND = IntPtr.Zero;
                if (thread != null)
                {
                    // thread is null when StartRead returned before starting it.
                    thread.Abort();
                }
            }
            catch
            {

            }

        }




    }
}
