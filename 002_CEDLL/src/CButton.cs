/*
 * Owner-drawn push button that paints its whole face into an off-screen bitmap and then copies
 * that bitmap to the screen in one step. OnResize recreates the buffer at the client size. OnPaint
 * hands a Graphics on the buffer to OnDrawLine, which draws the rounded border and fill through
 * the Win32 wrapper, then the optional color-keyed image, the text and a dashed focus frame. The
 * bPressed flag is set on mouse down and cleared on mouse up, and while it is set the image and
 * text move one pixel down and right. Property setters and the focus, enable, mouse and key
 * handlers call Invalidate, so each state change repaints.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;

namespace CEDLL
{
	public class CButton : System.Windows.Forms.Control, ISupportInitialize
	{
        /// <summary>
        /// True between OnMouseDown and OnMouseUp; OnDrawLine reads it to shift the image and text
        /// by one pixel.
        /// </summary>
        private bool bPressed;
        private int ntop = 0;
        private string nstr=string.Empty;
        /// <summary>
        /// Surface that OnDrawLine draws on; OnResize replaces it with a bitmap of the current
        /// client size.
        /// </summary>
        private Bitmap DoubleBufferImage = null;
        private Bitmap _Image = null;
        /// <summary>
        /// Built by the Image setter so that pixels matching the image's top-left color are drawn
        /// transparent.
        /// </summary>
        private ImageAttributes _ImageAttri = null;
        private ImageAlignType _ImageAlign = ImageAlignType.Left;
        private TextAlignType _TextAlign = TextAlignType.Center;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// MiddleLeft shares the value of Left, so OnDrawLine places both the same way.
        /// </summary>
        public enum ImageAlignType
        {
            Left,
            Center,
            Right,
            Fill,
            Top,
            Bottom,
            MiddleLeft = Left
        }
        /// <summary>
        /// MiddleCenter shares the value of Center; any value other than Center or Right leaves the
        /// text at the 8 px left margin.
        /// </summary>
        public enum TextAlignType
        {
            Left,
            Center,
            Right,
            MiddleCenter = Center
        }

		public CButton()
		{
            InitializeComponent();
        }

        /// <summary>
        /// Empty implementations satisfy ISupportInitialize, so designer-generated BeginInit and
        /// EndInit calls compile; no property changes are deferred between them.
        /// </summary>
        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }

        protected override void OnResize(EventArgs e)
        {
            // The buffer must match the client size, because OnPaint copies it at 0,0 over the
            // whole control.
            DoubleBufferImage = new Bitmap(ClientSize.Width, ClientSize.Height);
            base.OnResize(e);
            Invalidate();
        }

        /// <summary>
        /// Repaints so that the dashed focus frame is removed.
        /// </summary>
        protected override void  OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            Invalidate();
        }

        /// <summary>
        /// Repaints so that the dashed focus frame is shown.
        /// </summary>
        protected override void  OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            Invalidate();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Set before Focus and Invalidate so that the repaint already shows the pressed offset
            // and the focus frame.
            bPressed = true;
            Focus();
            base.OnMouseDown(e);
            Invalidate();
        }

        /// <summary>
        /// Hides the base property so that toggling it also repaints in the enabled or disabled
        /// style; a caller holding a plain Control reference reaches the base property and skips
        /// this Invalidate.
        /// </summary>
        public new bool Enabled
        {
            get
            {
                return base.Enabled;
            }
            set
            {
                base.Enabled = value;
                Invalidate();
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            bPressed = false;
            base.OnMouseUp(e);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // Drawing goes to the buffer first and reaches the screen in one DrawImage, so the
            // background fill and the overlays never show separately.
            Graphics g = Graphics.FromImage(DoubleBufferImage);
            OnDrawLine(ref g);
            e.Graphics.DrawImage(DoubleBufferImage, 0, 0);
            g.Dispose();
            base.OnPaint(e);
        }

        /// <summary>
        /// Draws in layers (background, border and fill, image, text, focus frame), and each later
        /// layer covers the earlier ones.
        /// </summary>
        private void OnDrawLine(ref Graphics g)
        {
            SolidBrush bshBack = new SolidBrush(BackColor);
            SolidBrush bsh;
            if (Enabled)
            {
                bsh = new SolidBrush(ForeColor);
            }
            else
            {
                bsh = new SolidBrush(Color.Gray);
            }
            // Clears the whole surface with BackColor, so the corners outside the rounded border
            // show the control's background.
            g.FillRectangle(bshBack, 0, 0, Width, Height);

            // The device context is needed for the GDI calls and is released after both branches,
            // before Graphics is used again.
            IntPtr hdc = g.GetHdc();

            if (!Enabled)
            {
                IntPtr hpnBorder = Win32.CreatePen(Win32.PS_SOLID, 1, Win32.RGB(160, 160, 160));
                IntPtr hpnPrev = Win32.SelectObject(hdc, hpnBorder);
                // The previously selected pen and brush are kept so they can be selected back
                // before the pen is deleted, because a GDI object should not be deleted while it
                // is still selected.
                IntPtr hbrPrev = Win32.SelectObject(hdc, Win32.GetStockObject(0));

                Win32.RoundRect(hdc, 0, 0, Width, Height, 6, 6);

                Win32.SelectObject(hdc, hpnPrev);
                Win32.SelectObject(hdc, hbrPrev);
                Win32.DeleteObject(hpnBorder);

                IntPtr hbrMiddle = Win32.CreateSolidBrush(Win32.RGB(236, 236, 236));
                // Insets the flat disabled fill by 2 pixels on every side so the gray border stays
                // visible.
                Win32.RECT rectFill = new Win32.RECT(2, 2, Width - 2, Height - 2);
                Win32.FillRect(hdc, rectFill, hbrMiddle);
                Win32.DeleteObject(hbrMiddle);
            }
            else
            {
                IntPtr hpnBorder = Win32.CreatePen(Win32.PS_SOLID, 1, Win32.RGB(112, 112, 112));
                IntPtr hpnPrev = Win32.SelectObject(hdc, hpnBorder);
                IntPtr hbrPrev = Win32.SelectObject(hdc, Win32.GetStockObject(0));

                Win32.RoundRect(hdc, 0, 0, Width, Height, 6, 6);

                Win32.SelectObject(hdc, hpnPrev);
                Win32.SelectObject(hdc, hbrPrev);
                Win32.DeleteObject(hpnBorder);

                // Two vertical gradient rectangles: vertices 0 and 1 span the upper half, vertices
                // 2 and 3 the lower half.
                Win32.GRADIENT_RECT[] gradRect = new Win32.GRADIENT_RECT[] {
                                                                              new Win32.GRADIENT_RECT(0,1)
                                                                              ,new Win32.GRADIENT_RECT(2, 3) 
                                                                            };
                // For a 100x30 button, the upper band runs from (2,2) to (98,15) and the lower
                // band from (2,15) to (98,28), each vertex with its own gray level.
                Win32.TRIVERTEX[] inVertex = new Win32.TRIVERTEX[4] 
                                             {
                                               new Win32.TRIVERTEX(2, 2, 242, 242, 242, 0x0000) 
                                               , new Win32.TRIVERTEX(Width - 2, Height / 2, 235, 235, 235, 0x0000)
                                               , new Win32.TRIVERTEX(2, Height / 2, 221, 221, 221, 0x0000)
                                               , new Win32.TRIVERTEX(Width - 2, Height - 2, 207, 207, 207, 0x0000) 
                                             };
                Win32.GradientFill(hdc, inVertex, (uint)4, gradRect, (uint)2, Win32.GRADIENT_FILL_RECT_V);

            }
            g.ReleaseHdc(hdc);

            SizeF sizeText = new SizeF();
            // Private copy of the font, disposed at the end of this method.
            Font font = new Font(Font.Name, Font.Size, Font.Style);
            if (Text.Length > 0)
            {
                sizeText = g.MeasureString(Text, font);
            }
            else
            {
                sizeText.Width = 0;
                sizeText.Height = 0;
            }

            // Default image origin is 8 px from the left and 4 px from the top; w and h stay 0
            // when there is no image.
            int x = 8;
            int y = 4;
            int w = 0;
            int h = 0;
            if (Image != null)
            {
                w = Image.Width;
                h = Image.Height;
                if (Image.Height < Height)
                {
                    // Centers vertically when the image is shorter than the control; for example,
                    // height 30 with a 16 px image gives y = 7.
                    y = (Height - Image.Height) / 2;
                }
                if (ImageAlign == ImageAlignType.Left)
                {
                    //do nothing
                }
                else if (ImageAlign == ImageAlignType.Center)
                {
                    x = (Width - Image.Width) / 2;
                }
                else if (ImageAlign == ImageAlignType.Right)
                {
                    // Mirrors the 8 px margin on the right; for example, width 100 with a 16 px
                    // image gives x = 76.
                    x = Width - Image.Width - x;
                }
                else if (ImageAlign == ImageAlignType.Fill)
                {
                    // Fill stretches the image over the whole control and clears the face again
                    // first, which covers the border and gradient with BackColor.
                    g.FillRectangle(bshBack, 0, 0, Width, Height);
                    x = 0;
                    y = 0;
                    w = Width;
                    h = Height;
                }
                else if (ImageAlign == ImageAlignType.Top)
                {
                    // Top centers horizontally and keeps the vertical centering from above; the
                    // difference from Center is that the text is moved to the bottom.
                    x = (Width - Image.Width) / 2;
                }
                else
                {
                    x = (Width - Image.Width) / 2;
                    // Bottom (or any other value) sits 2 px above the bottom edge.
                    y = Height - Image.Height - 2;
                }
                if (bPressed)
                {
                    x ++;
                    y ++;
                }
                // Draws the full source image into the target rectangle with the color key; w and
                // h equal the image size except in Fill.
                g.DrawImage(Image, new Rectangle(x, y, w, h), 0, 0, Image.Width, Image.Height, GraphicsUnit.Pixel, _ImageAttri);
            }
            // Records the last layout sizes, exposed read-only through teststr.
            nstr = "Height:"+Height.ToString()+"Width:"+Width.ToString()+" ImageW:"+w.ToString()+"_ImageH"+h.ToString();

            if (Text.Length > 0)
            {
                float nX = 8;
                float nY = 4;
                // Text is only repositioned vertically when it is shorter than the control;
                // otherwise it stays at y = 4.
                if (sizeText.Height < Height)
                {
                    if (ImageAlign == ImageAlignType.Top)
	                {
                        // With a Top image, the text goes to the bottom: height 30 with 13 px text
                        // gives nY = 13. A Bottom image leaves the text at y = 4.
                        nY = Height - sizeText.Height - nY;
	                }
                    else if (ImageAlign == ImageAlignType.Bottom)
                    {
                        //do nothing
                    }
                    else
                    {
                         // For example, height 30 with 13 px text gives nY = 8.5.
                         nY = (Height - sizeText.Height)/2;
                    }
                }

                if (TextAlign == TextAlignType.Center)
                {
                    // Centered only when the text is narrower than the control; wider text stays
                    // at the 8 px left margin.
                    if (sizeText.Width < Width)
                    {
                        nX = (Width - sizeText.Width) / 2;
                    }
                }
                else if (TextAlign == TextAlignType.Right)
                {
                    // Keeps an 8 px right margin; if the text is wider than the control, nX
                    // becomes negative.
                    nX = Width - sizeText.Width - nX;
                }
                if (bPressed)
                {
                    nX++;
                    nY++;
                }

                // The brush is ForeColor when enabled and gray when disabled.
                g.DrawString(Text, font, bsh, nX, nY);
            }
            if(Focused)
            {
                Pen p = new Pen(Color.FromArgb(112, 112, 112));
                p.DashStyle = DashStyle.Dash;
                // The dashed focus frame is inset 3 px inside the border.
                Rectangle rec = new Rectangle(3, 3, Width - 7, Height - 7);
                g.DrawRectangle(p, rec);
                p.Dispose();
            }
            bshBack.Dispose();
            bsh.Dispose();
            font.Dispose();
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress (e);
            // 0x0D is carriage return, so pressing Enter raises Click as a mouse click would.
            if (e.KeyChar == 0x0D)
            {
                OnClick(e);
                Invalidate();
            }
        }
        /// <summary>
        /// Hides the base Focus so that it also repaints; OnMouseDown calls this version.
        /// </summary>
        public new bool Focus()
        {
            bool ret = base.Focus();
            Invalidate();
            return ret;
        }
        /// <summary>
        /// Hides the base Text so that assigning it repaints the button.
        /// </summary>
        public new string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                base.Text = value;
                Invalidate();
            }
        }

        public Bitmap Image
        {
            get
            {
                return _Image;
            }
            // Setting null keeps the previous _ImageAttri, but OnDrawLine skips the image entirely
            // in that case.
            set
            {
                _Image = value;
                if (value != null)
                {
                    _ImageAttri = new ImageAttributes();
                    // The top-left pixel is taken as the background color, and every pixel of
                    // exactly that color is drawn transparent.
                    Color transclr = value.GetPixel(0, 0);
                    _ImageAttri.SetColorKey(transclr, transclr);
                }
                Invalidate();
            }
        }

        public ImageAlignType ImageAlign
        {
            get
            {
                return _ImageAlign;
            }
            set
            {
                _ImageAlign = value;
                Invalidate();
            }
        }

        public TextAlignType TextAlign
        {
            get
            {
                return _TextAlign;
            }
            set
            {
                _TextAlign = value;
                Invalidate();
            }
        }
        /// <summary>
        /// Returns ntop, which nothing in this class changes from 0.
        /// </summary>
        public int textTop
        {
            get
            {
                return ntop;
            }
        }
        public string teststr
        {
            get 
            {
                return nstr;
            }
        }
        /// <summary>
        /// Components are disposed only on an explicit Dispose, not from the finalizer path.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		#endregion
	}
}
