/*
 * Fills a rectangle with a two-colour linear gradient through the Win32 GradientFill call. One
 * vertex sits at the top-left with startColor, one at the bottom-right with endColor, and a single
 * GRADIENT_RECT joins them.
 */
using System;
using System.Drawing;

namespace CEDLL
{
    public sealed class GradientFill
    {
        /// <summary>
        /// The values 0 and 1 match the horizontal and vertical rectangle modes of the Win32 call,
        /// so fillDir is cast straight to uint.
        /// </summary>
        public enum FillDirection
        {
            LeftToRight = 0,
            TopToBottom = 1
        }
        public static bool Fill(Graphics gr, Rectangle rc, Color startColor, Color endColor, FillDirection fillDir)
        {
            Win32Helper.TRIVERTEX[] trivertex = new Win32Helper.TRIVERTEX[2];
            trivertex[0] = new Win32Helper.TRIVERTEX(rc.X, rc.Y, startColor);
            trivertex[1] = new Win32Helper.TRIVERTEX(rc.Right, rc.Bottom, endColor);
            Win32Helper.GRADIENT_RECT[] grc = new Win32Helper.GRADIENT_RECT[] { new Win32Helper.GRADIENT_RECT(0, 1) };

            // The device context is borrowed from the Graphics and handed back after the call; the
            // Graphics must not be used for drawing in between.
            IntPtr hdc = gr.GetHdc();
            bool bRet = Win32Helper.GradientFill(hdc, trivertex, (uint)trivertex.Length, grc, (uint)grc.Length, (uint)fillDir);
            // In debug builds a failure raises an assertion carrying Marshal.GetLastWin32Error; in
            // release builds the method just returns false.
            System.Diagnostics.Debug.Assert(bRet, string.Format("GradientFill failed: {0}", System.Runtime.InteropServices.Marshal.GetLastWin32Error()));
            gr.ReleaseHdc(hdc);
            return bRet;
        }
    }
}
