// Stand-in for the Windows CE coredll GDI calls (CreatePen, CreateSolidBrush, GetStockObject,
// SelectObject, DeleteObject, RoundRect, FillRect, GradientFill). It draws the same shapes with
// System.Drawing on the device context that Graphics.GetHdc hands out (Graphics.FromHdc);
// pens and brushes are handles into a table, and each device context remembers what is selected.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Coredll
{
    public class Gdi
    {
        protected Gdi() { }

        public const int PS_SOLID = 0;
        public const uint GRADIENT_FILL_RECT_H = 0;
        public const uint GRADIENT_FILL_RECT_V = 1;

        public struct RECT
        {
            public int Left, Top, Right, Bottom;
            public RECT(int left, int top, int right, int bottom)
            {
                Left = left; Top = top; Right = right; Bottom = bottom;
            }
        }

        public struct GRADIENT_RECT
        {
            public uint UpperLeft, LowerRight;
            public GRADIENT_RECT(uint upperLeft, uint lowerRight)
            {
                UpperLeft = upperLeft; LowerRight = lowerRight;
            }
        }

        /// <summary>Colour channels are 16-bit as in GDI (0xFF00 = full); the constructors take 8-bit values.</summary>
        public struct TRIVERTEX
        {
            public int x, y;
            public ushort Red, Green, Blue, Alpha;
            public TRIVERTEX(int x, int y, Color color) : this(x, y, color.R, color.G, color.B, color.A) { }
            public TRIVERTEX(int x, int y, ushort red, ushort green, ushort blue, ushort alpha)
            {
                this.x = x; this.y = y;
                Red = (ushort)(red << 8); Green = (ushort)(green << 8); Blue = (ushort)(blue << 8); Alpha = (ushort)(alpha << 8);
            }
            internal Color Color { get { return Color.FromArgb(Red >> 8, Green >> 8, Blue >> 8); } }
        }

        class GdiObject { public bool IsPen; public Color Color; public int Width; public bool Null; }
        class DcState { public IntPtr Pen = StockHandle(7); public IntPtr Brush = StockHandle(0); }

        static readonly object sync = new object();
        static readonly Dictionary<IntPtr, GdiObject> objects = new Dictionary<IntPtr, GdiObject>();
        static readonly Dictionary<IntPtr, DcState> dcs = new Dictionary<IntPtr, DcState>();
        static long nextHandle = 0x10000;

        static IntPtr StockHandle(int index) { return new IntPtr(0x100 + index); }

        public static int RGB(int r, int g, int b)
        {
            return (r & 0xFF) | ((g & 0xFF) << 8) | ((b & 0xFF) << 16);
        }

        static Color FromColorRef(int c)
        {
            return Color.FromArgb(c & 0xFF, (c >> 8) & 0xFF, (c >> 16) & 0xFF);
        }

        static IntPtr Add(GdiObject o)
        {
            lock (sync)
            {
                IntPtr h = new IntPtr(nextHandle++);
                objects[h] = o;
                return h;
            }
        }

        /// <summary>
        /// fnPenStyle is ignored here, so every pen draws solid. In GDI, styles such as PS_DASH or
        /// PS_NULL change or suppress the line.
        /// </summary>
        public static IntPtr CreatePen(int fnPenStyle, int nWidth, int crColor)
        {
            return Add(new GdiObject { IsPen = true, Color = FromColorRef(crColor), Width = Math.Max(1, nWidth) });
        }

        public static IntPtr CreateSolidBrush(int crColor)
        {
            return Add(new GdiObject { Color = FromColorRef(crColor) });
        }

        /// <summary>Stock brushes 0-5 (WHITE, LTGRAY, GRAY, DKGRAY, BLACK, NULL) and pens 6-8 (WHITE, BLACK, NULL).</summary>
        public static IntPtr GetStockObject(int fnObject)
        {
            // Indexes above 8 give a handle that Lookup does not know, so SelectObject returns
            // zero for it. In GDI, several of those indexes name stock fonts or the default
            // palette.
            return StockHandle(fnObject);
        }

        static GdiObject Lookup(IntPtr h)
        {
            long v = h.ToInt64() - 0x100;
            if (v >= 0 && v <= 8)
            {
                int[] grey = { 255, 192, 128, 64, 0, 0, 255, 0, 0 };
                return new GdiObject { IsPen = v >= 6, Null = v == 5 || v == 8, Width = 1, Color = Color.FromArgb(grey[v], grey[v], grey[v]) };
            }
            lock (sync)
            {
                GdiObject o;
                return objects.TryGetValue(h, out o) ? o : null;
            }
        }

        static DcState State(IntPtr hdc)
        {
            lock (sync)
            {
                DcState s;
                if (!dcs.TryGetValue(hdc, out s))
                    dcs[hdc] = s = new DcState();
                return s;
            }
        }

        public static IntPtr SelectObject(IntPtr hdc, IntPtr hgdiobj)
        {
            GdiObject o = Lookup(hgdiobj);
            if (o == null)
                return IntPtr.Zero;
            DcState s = State(hdc);
            IntPtr previous;
            if (o.IsPen) { previous = s.Pen; s.Pen = hgdiobj; }
            else { previous = s.Brush; s.Brush = hgdiobj; }
            // Back to the defaults: forget the context, whose handle Graphics.GetHdc may hand out again.
            if (s.Pen == StockHandle(7) && s.Brush == StockHandle(0))
                lock (sync) dcs.Remove(hdc);
            return previous;
        }

        public static bool DeleteObject(IntPtr hObject)
        {
            lock (sync)
                return objects.Remove(hObject);
        }

        public static bool RoundRect(IntPtr hdc, int nLeftRect, int nTopRect, int nRightRect, int nBottomRect, int nWidth, int nHeight)
        {
            DcState s = State(hdc);
            GdiObject pen = Lookup(s.Pen), brush = Lookup(s.Brush);
            // GDI keeps the outline inside the right and bottom edges.
            int w = nRightRect - nLeftRect - 1, h = nBottomRect - nTopRect - 1;
            int ew = Math.Min(nWidth, w), eh = Math.Min(nHeight, h);
            if (w <= 0 || h <= 0)
                return false;
            using (Graphics g = Graphics.FromHdc(hdc))
            using (GraphicsPath path = new GraphicsPath())
            {
                if (ew > 0 && eh > 0)
                {
                    path.AddArc(nLeftRect, nTopRect, ew, eh, 180, 90);
                    path.AddArc(nLeftRect + w - ew, nTopRect, ew, eh, 270, 90);
                    path.AddArc(nLeftRect + w - ew, nTopRect + h - eh, ew, eh, 0, 90);
                    path.AddArc(nLeftRect, nTopRect + h - eh, ew, eh, 90, 90);
                    path.CloseFigure();
                }
                else
                    path.AddRectangle(new Rectangle(nLeftRect, nTopRect, w, h));
                if (brush != null && !brush.Null)
                    using (SolidBrush b = new SolidBrush(brush.Color))
                        g.FillPath(b, path);
                if (pen != null && !pen.Null)
                    using (Pen p = new Pen(pen.Color, pen.Width))
                        g.DrawPath(p, path);
            }
            return true;
        }

        public static bool FillRect(IntPtr hDC, RECT lprc, IntPtr hbr)
        {
            GdiObject brush = Lookup(hbr);
            if (brush == null || brush.IsPen)
                return false;
            if (brush.Null)
                return true;
            using (Graphics g = Graphics.FromHdc(hDC))
            using (SolidBrush b = new SolidBrush(brush.Color))
                g.FillRectangle(b, lprc.Left, lprc.Top, lprc.Right - lprc.Left, lprc.Bottom - lprc.Top);
            return true;
        }

        /// <summary>Rectangle modes only (GRADIENT_FILL_RECT_H / _V), as the callers use.</summary>
        public static bool GradientFill(IntPtr hdc, TRIVERTEX[] pVertex, uint dwNumVertex, GRADIENT_RECT[] pMesh, uint dwNumMesh, uint dwMode)
        {
            if (dwMode != GRADIENT_FILL_RECT_H && dwMode != GRADIENT_FILL_RECT_V)
                return false;
            using (Graphics g = Graphics.FromHdc(hdc))
            {
                // dwNumVertex is ignored and vertex indexes are not checked against it; GDI limits
                // the indexes to that count. A bad index throws here instead.
                for (int i = 0; i < dwNumMesh; i++)
                {
                    TRIVERTEX a = pVertex[pMesh[i].UpperLeft], b = pVertex[pMesh[i].LowerRight];
                    Rectangle r = Rectangle.FromLTRB(Math.Min(a.x, b.x), Math.Min(a.y, b.y), Math.Max(a.x, b.x), Math.Max(a.y, b.y));
                    if (r.Width <= 0 || r.Height <= 0)
                        continue;
                    using (LinearGradientBrush brush = new LinearGradientBrush(r, a.Color, b.Color,
                        dwMode == GRADIENT_FILL_RECT_V ? LinearGradientMode.Vertical : LinearGradientMode.Horizontal))
                    {
                        brush.WrapMode = WrapMode.TileFlipXY;
                        g.FillRectangle(brush, r);
                    }
                }
            }
            return true;
        }
    }
}
