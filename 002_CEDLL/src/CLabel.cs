/*
 * Label that paints its own background, text and border. OnPaint measures the text and, with
 * eAutoSize on, resizes the control to fit it. It then draws one of three backgrounds: a slice of
 * a scaled backdrop, the parent's color, or a color-keyed background image. Last it places the
 * text in one of nine alignment cells and adds an optional one-pixel black border. Appearance
 * setters call Invalidate, and all but eTextAlign skip the repaint when the value is unchanged.
 * TextList wraps the text into lines that fit the client width, and GetImage scales the stored
 * backdrop to the parent's client area.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace CEDLL
{
	public class CLabel : System.Windows.Forms.Control
    {

        private eContentAlignment textAlign = eContentAlignment.TopLeft;
        /// <summary>
        /// Backdrop used when BackColor is Transparent; GetImage stretches it over the parent's
        /// client area.
        /// </summary>
        private Image pbackImage = null;
        private Image backgroundImage = null;
        /// <summary>
        /// Holds the most recent scaled backdrop built by GetImage.
        /// </summary>
        private Image fImage = null;
        private bool autoSize = false;
        private eBorderStyle borderStyle = eBorderStyle.None;
        /// <summary>
        /// Filled by TextList with one string per wrapped line.
        /// </summary>
        private ArrayList strList = new ArrayList();
		private System.ComponentModel.IContainer components = null;

        public CLabel()
        {
            InitializeComponent();
            // Allows BackColor to be Color.Transparent, which OnPaint handles by drawing the
            // backdrop slice or by adopting the parent's color.
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);

        }

        public override string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                // The comparison avoids a repaint when the same text is assigned again.
                if (base.Text != value)
                {
                    base.Text = value;
                    Invalidate();
                }
            }
        }

        public override Color ForeColor
        {
            get
            {
                return base.ForeColor;
            }
            set
            {
                if (base.ForeColor != value)
                {
                    base.ForeColor = value;
                    Invalidate();
                }
            }
        }

        public override Color BackColor
        {
            get
            {
                return base.BackColor;
            }
            set
            {
                if (base.BackColor != value)
                {
                    base.BackColor = value;
                    Invalidate();
                }
            }
        }
        public eContentAlignment eTextAlign
        {
            get
            {
				return textAlign;
			}
			set
			{
				textAlign = value;
                // Alignment is ignored while autosizing, because autosized text is always drawn at
                // (2,0), so no repaint is needed then.
                if(!autoSize)
				    Invalidate();
            }
        }
        public eBorderStyle eBorderStyle
        {
            get
            {
                return borderStyle;
            }
            set
            {
                if (borderStyle != value)
                {
                    borderStyle = value;
                    Invalidate();
                }
            }
        }

        public Image eBackgroundImage
        {
            get
            {
                return backgroundImage;
            }
            set
            {
                if (backgroundImage != value)
                {
                    backgroundImage = value;
                    Invalidate();
                }
            }
        }

        public bool eAutoSize
        {
            get
            {
                return autoSize;
            }
            set
            {
                if (autoSize != value)
                {
                    autoSize = value;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// Needs non-null Parent and pbackImage. OnPaint crops the label's own rectangle out of the
        /// result so that the label appears to show the backdrop behind it.
        /// </summary>
        private Image GetImage()
        {
            fImage = null;
            fImage = new Bitmap(Parent.ClientRectangle.Width, Parent.ClientRectangle.Height);
            Graphics g = Graphics.FromImage(fImage);
            g.DrawImage(pbackImage, Parent.ClientRectangle, new Rectangle(0, 0, pbackImage.Width, pbackImage.Height), GraphicsUnit.Pixel);
            return fImage;
        }

        /// <summary>
        /// Greedy character wrap. From each start index the substring grows one character at a time
        /// until it is wider than the client or reaches the end. For example, with "ABCDE" where
        /// three characters fit, "ABCD" is too wide, so "ABC" is added and the start moves to 3;
        /// then "DE" reaches the end and fits, giving two lines.
        /// </summary>
        private void TextList(Graphics g)
        {
            strList.Clear();
            SizeF s = new SizeF();
            if (Text.Length > 0)
            {
                s = g.MeasureString(Text, Font);
            }
            else
            {
                s.Height = 0;
                s.Width = 0;
            }
            for (int ntimes = 0; ntimes < Text.Length; )
            {
                for (int j = 1; j <= Text.Length - ntimes; j++)
                {
                    string str = Text.Substring(ntimes, j);
                    SizeF s1 = g.MeasureString(str, Font);
                    // Stops at the first overflow or when the substring reaches the end of the
                    // text.
                    if (s1.Width > ClientSize.Width || j == Text.Length - ntimes)
                    {
                        if (j == Text.Length - ntimes && s1.Width <= ClientSize.Width)
                        {
                            strList.Add(str);
                            ntimes += j;
                        }
                        else
                        {
                            // Drops the last character that caused the overflow and restarts from
                            // that character.
                            strList.Add(str.Substring(0, str.Length - 1));
                            ntimes = ntimes + j - 1;
                        }
                        break;
                    }
                }

            }
            // Disposes the Graphics it was given, so the caller must not use that Graphics
            // afterwards.
            g.Dispose();
        }

        private Color GetTransparentColor(Image image)
        {
            Bitmap bmp = (Bitmap)image;
            // Uses pixel (1,1) as the key color; the cast requires a Bitmap at least 2x2 in size.
            return bmp.GetPixel(1, 1);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // Private copy of the font, used for measuring and for drawing.
            Font font = new Font(Font.Name, Font.Size, Font.Style);
            SizeF s = new SizeF();
            if (Text.Length > 0)
            {
                s = e.Graphics.MeasureString(Text, font);
            }
            else
            {
                s.Height = 0;
                s.Width = 0;
            }
            
            if (autoSize)
            {
                // SizeF.ToSize truncates, so a 57.4x13.8 measurement becomes 57x13 and the control
                // becomes 60x13; a zero dimension (empty text) keeps the current size.
                Size = new Size(s.ToSize().Width == 0 ? Size.Width : s.ToSize().Width + 3, s.ToSize().Height == 0 ? Size.Height : s.ToSize().Height);
            }
            if (BackColor == Color.Transparent)
            {
                if (pbackImage != null)
                {
                    // Left and Top are in parent coordinates, which match the scaled backdrop, so
                    // the slice under the label is drawn at 0,0.
                    e.Graphics.DrawImage(GetImage(), 0, 0, new Rectangle(Left, Top, Width, Height), GraphicsUnit.Pixel);
                }
                else
                {
                    // With no backdrop, the label takes the parent's color; that setter
                    // invalidates, and the label paints opaque from then on.
                    BackColor = Parent.BackColor;
                }
            }
            else
            {
                if (backgroundImage != null)
                {
                    // The background image is stretched over the client area, with pixels matching
                    // its (1,1) color left transparent.
                    ImageAttributes attribute = new ImageAttributes();
                    Color transparentColor = GetTransparentColor(backgroundImage);
                    attribute.SetColorKey(transparentColor, transparentColor);
                    e.Graphics.DrawImage(backgroundImage, ClientRectangle, 0, 0, backgroundImage.Width, backgroundImage.Height, GraphicsUnit.Pixel, attribute);
                }
            }
            if (Text != "")
            {
                if (autoSize)
                {
                    // Autosized text is drawn at (2,0) and eTextAlign is ignored.
                    e.Graphics.DrawString(Text, font, new SolidBrush(ForeColor), 2, 0);
                }
                else
                {
                    int top = 0;
                    // Vertical offset applies only when the client is taller than the text, and
                    // Top alignments keep 0. For example, height 30 with 13 px text gives 8 for
                    // Middle and 17 for Bottom.
                    if (ClientSize.Height > s.ToSize().Height)
                    {
                        if (textAlign == eContentAlignment.MiddleCenter || textAlign == eContentAlignment.MiddleLeft || textAlign == eContentAlignment.MiddleRight)
                            top = (ClientSize.Height - s.ToSize().Height) / 2;
                        if (textAlign == eContentAlignment.BottomCenter || textAlign == eContentAlignment.BottomLeft || textAlign == eContentAlignment.BottomRight)
                            top = ClientSize.Height - s.ToSize().Height;
                    }
                    // Horizontal placement: Left draws at x = 2, Right leaves a 2 px right margin,
                    // and Center splits the spare width evenly.
                    switch (textAlign)
                    {
                        case eContentAlignment.BottomCenter:
                            e.Graphics.DrawString(Text, font, new SolidBrush(ForeColor), (ClientSize.Width - s.Width) / 2, top);
                            break;
                        case eContentAlignment.BottomLeft:
                            e.Graphics.DrawString(Text, font, new SolidBrush(ForeColor), 2, top);
                            break;
                        case eContentAlignment.BottomRight:
                            e.Graphics.DrawString(Text, font, new SolidBrush(ForeColor), ClientSize.Width - s.Width - 2, top);
                            break;
                        case eContentAlignment.MiddleCenter:
                            e.Graphics.DrawString(Text, font, new SolidBrush(ForeColor), (ClientSize.Width - s.Width) / 2, top);
                            break;
                        case eContentAlignment.MiddleLeft:
                            e.Graphics.DrawString(Text, font, new SolidBrush(ForeColor), 2, top);
                            break;
                        case eContentAlignment.MiddleRight:
                            e.Graphics.DrawString(Text, font, new SolidBrush(ForeColor), ClientSize.Width - s.Width - 2, top);
                            break;
                        case eContentAlignment.TopCenter:
                            e.Graphics.DrawString(Text, font, new SolidBrush(ForeColor), (ClientSize.Width - s.Width) / 2, top);
                            break;
                        case eContentAlignment.TopLeft:
                            e.Graphics.DrawString(Text, font, new SolidBrush(ForeColor), 2, top);
                            break;
                        case eContentAlignment.TopRight:
                            e.Graphics.DrawString(Text, font, new SolidBrush(ForeColor), ClientSize.Width - s.Width - 2, top);
                            break;
                    }
                }
            }
            if (borderStyle == eBorderStyle.FixedSingle)
            {
                Rectangle rect = ClientRectangle;
                // Shrinks the rectangle by one pixel so that the right and bottom edges of the
                // border fall inside the client area.
                rect.Width -= 1;
                rect.Height -= 1;
                e.Graphics.DrawRectangle(new Pen(Color.Black), rect);
            }
            base.OnPaint(e);
        }
        /// <summary>
        /// Components are disposed only on an explicit Dispose.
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
