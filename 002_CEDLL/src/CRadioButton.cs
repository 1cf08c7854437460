/*
 * Draws a radio button without any child control, painting its own circle, selection dot, wrapped
 * text, background and optional border. OnPaint picks the circle position from eCheckAlign and
 * records a signed checkOffset. TextList uses that offset to wrap Text into strList, and the
 * drawing loop uses it to place each line according to eTextAlign. The selected state lives in
 * echecked. When eAutoCheck is on, a click clears every other CRadioButton under the same parent
 * before selecting this one.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;

namespace CEDLL
{
    public class CRadioButton : Control
    {
        private eContentAlignment checkAlign = eContentAlignment.MiddleLeft; //选择点的位置
        private eContentAlignment textAlign = eContentAlignment.MiddleLeft; //控件文本的位置
        private Image pbackImage = null; //存储控件父控件背景图像
        private Image backgroundImage = null; //设置控件的背景
        private Image fImage = null;
        /// <summary>
        /// Also the space reserved beside the text through checkOffset, and the width added in
        /// autosize mode.
        /// </summary>
        private Size EllipseSize = new Size(13, 13); //单选钮正圆尺寸
        private bool autoSize = false; //根据文本实际尺寸自动从控件尺寸
        /// <summary>
        /// Other instances read this field directly in eRadioButton_Click.
        /// </summary>
        private bool echecked = false; //设置单选钮选择状态
        private bool eautoCheck = true; //是否启用自动处理的单选钮功能
        private eBorderStyle borderStyle = eBorderStyle.None; //控件边框设置
        private ArrayList strList = new ArrayList(); //存储控件实际显示的文字List
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Only the click handler is wired up; the circle and dot are painted entirely in OnPaint.
        /// </summary>
        public CRadioButton()
        {
            InitializeComponent();
            // Allows BackColor to be Color.Transparent, which OnPaint treats specially.
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.Click += new System.EventHandler(this.eRadioButton_Click);
        }

        /// <summary>
        /// Repaints only on a real change, and the next paint wraps the text again.
        /// </summary>
        public override string Text
        {
            get
            {
                return (base.Text);
            }
            set
            {
                if (base.Text != value)
                {
                    base.Text = value;
                    this.Invalidate();
                }
            }
        }

        public override Color ForeColor
        {
            get
            {
                return (base.ForeColor);
            }
            set
            {
                if (base.ForeColor != value)
                {
                    base.ForeColor = value;
                    this.Invalidate();
                }
            }
        }

        public override Color BackColor
        {
            get
            {
                return (base.BackColor);
            }
            set
            {
                if (base.BackColor != value)
                {
                    base.BackColor = value;
                    this.Invalidate();
                }
            }
        }

        public eContentAlignment eCheckAlign //单选钮实际选择点的位置
        {
            set
            {
                if (checkAlign != value)
                {
                    checkAlign = value;
                    this.Invalidate();
                }
            }
            get { return checkAlign; }
        }

        /// <summary>
        /// Always stores the value but skips Invalidate while eAutoSize is on, so the change
        /// appears at the next repaint from another cause.
        /// </summary>
        public eContentAlignment eTextAlign //文本实际位置，在控件中可(当且仅当不启用自动计算控件尺寸模式时)不排列在显示相应的文本后面。左右上下
        {
            set
            {
                textAlign = value;
                if (!autoSize) this.Invalidate();
            }
            get { return (textAlign); }
        }

        public Image eBackgroundImage //控件背景图
        {
            set
            {
                if (backgroundImage != value)
                {
                    backgroundImage = value;
                    this.Invalidate();
                }
            }
            get { return backgroundImage; }
        }

        public bool eAutoSize //是否根据文本的尺寸自动计算控件尺寸
        {
            set
            {
                if (autoSize != value)
                {
                    autoSize = value;
                    this.Invalidate();
                }
            }
            get { return (autoSize); }
        }

        /// <summary>
        /// Repaints because OnPaint draws the dot. Setting this property does not clear other
        /// buttons; only a click does that.
        /// </summary>
        public bool eChecked //单选钮选中状态
        {
            set
            {
                if (echecked != value)
                {
                    echecked = value;
                    this.Invalidate();
                }
            }
            get { return echecked; }
        }

        /// <summary>
        /// When false, clicks change nothing, and selection changes only through eChecked.
        /// </summary>
        public bool eAutoCheck //是否激活同一父控件内单选钮同组功能
        {
            set
            {
                eautoCheck = value;
            }
            get { return eautoCheck; }
        }

        /// <summary>
        /// Scales pbackImage to the parent's full client size in a new bitmap for OnPaint to copy
        /// from. Parent and pbackImage must be non-null.
        /// </summary>
        private Image GetImage() //重绘背景控件使的需要绘制的控件如同透明一般
        {
            fImage = null;
            fImage = new Bitmap(Parent.ClientRectangle.Width, Parent.ClientRectangle.Height);
            Graphics gp = Graphics.FromImage(fImage);
            gp.DrawImage(pbackImage, Parent.ClientRectangle, new Rectangle(0, 0, pbackImage.Width, pbackImage.Height), GraphicsUnit.Pixel);
            return fImage;
        }

        /// <summary>
        /// Splits Text into lines no wider than the client width minus |checkOffset|, one character
        /// at a time. Example: width 80 with a left circle (offset 13) leaves 67 pixels per line.
        /// </summary>
        private void TextList(Graphics g, int checkOffset) //用此方法解决实际地文字显示超出控件宽度被剪切问题，实现换行特效
        {
            strList.Clear();
            SizeF sizeF = new SizeF();
            if (Text.Length > 0) //有待文字，如果为空，则只有选择点显示出来
            {
                sizeF = g.MeasureString(Text, Font);//测量文本区域宽度时的实际宽度
            }
            else
            {
                sizeF.Height = 0;
                sizeF.Width = 0;
            }

            string test;
            int index;
            // Each pass of the inner loop moves index forward by at least one character, so the
            // outer loop ends.
            for (index = 0; index < Text.Length; ) //文本索引
            {
                for (int Len = 1; Len <= Text.Length - index; Len++) //逐个增加包含包含字符串长度
                {
                    test = Text.Substring(index, Len); //根据索引和长度的增加测试包含文本的宽度
                    SizeF temp = g.MeasureString(test, Font);
                    // Stops growing the substring at the first overflow or once it reaches the end
                    // of Text.
                    if ((temp.Width > ClientSize.Width - Math.Abs(checkOffset)) || (Len == Text.Length - index)) //出现下面的情况进行文本行拆分
                    {
                        // A fitting tail is kept whole. A single character is kept even when too
                        // wide, so index still advances.
                        if (((Len == Text.Length - index) && (temp.Width <= ClientSize.Width - Math.Abs(checkOffset))) || (Len == 1))
                        {
                            strList.Add(test);
                            index += Len;
                        }
                        else
                        {
                            // The character that overflowed is dropped here and starts the next
                            // line.
                            strList.Add(test.Substring(0, test.Length - 1));
                            index += Len - 1;
                        }
                        break;
                    }
                }
            }
            // The Graphics it was given is e.Graphics from OnPaint and stays open for the caller.
        }

        /// <summary>
        /// Unlike CCheckBox, the background is painted before the circle is placed, and the circle,
        /// dot and text are all drawn here. Autosize runs first so the layout below reads the new
        /// ClientSize.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            SizeF sizeF = new SizeF();
            if (Text.Length > 0)
            {
                // The single-line height of the full Text is used below as the line height for
                // vertical alignment.
                sizeF = e.Graphics.MeasureString(Text, Font);//测量文本区域宽度时的实际宽度
            }
            else
            {
                sizeF.Height = 0;
                sizeF.Width = 0;
            }
            if (autoSize)
            {
                // Width is text width + 3 + 13, and height is the larger of the text height and
                // 13. Example: text of 60×12 gives 76×13.
                Size = new Size(sizeF.ToSize().Width + 3 + EllipseSize.Width, sizeF.ToSize().Height < EllipseSize.Height ? EllipseSize.Height : sizeF.ToSize().Height);//控件尺寸根据文本占用尺寸实时调节
            }

            // Transparent mode copies the parent image slice under the control; without an image,
            // the parent's BackColor is assigned to this control.
            if (BackColor == Color.Transparent) //如果控件是transparent模式，进入改模式的代码不能改变控件大小。
            {
                if (pbackImage != null) //如果有附加父控件背景图片可用，否则只能显示控件本身的空白背景
                {
                    e.Graphics.DrawImage(GetImage(), 0, 0, new Rectangle(Left, Top, Width, Height), GraphicsUnit.Pixel);
                }
                else BackColor = Parent.BackColor;
            }
            else if (backgroundImage != null) //如果有背景图被指定，则使用控件背景图片
            {
                e.Graphics.DrawImage(backgroundImage, ClientRectangle, new Rectangle(0, 0, backgroundImage.Width, backgroundImage.Height), GraphicsUnit.Pixel);
            }

            // Positive when the circle is on the left, negative when it is on the right, 0 when it
            // is centred.
            int checkOffset = 0;
            Point point = new Point(0, 0);
            switch (checkAlign)//设置单选钮的选择状态指示点的位置
            {
                case eContentAlignment.BottomCenter:
                    // Positions other than centre keep a 1-pixel margin from the edge. For the
                    // bottom row, y = height − 13 − 1; a height of 28 gives 14.
                    point = new Point((ClientSize.Width - EllipseSize.Width) / 2, ClientSize.Height - EllipseSize.Height - 1);
                    break;
                case eContentAlignment.BottomLeft:
                    point = new Point(1, ClientSize.Height - EllipseSize.Height - 1);
                    checkOffset = EllipseSize.Width;
                    break;
                case eContentAlignment.BottomRight:
                    point = new Point(ClientSize.Width - EllipseSize.Width - 1, ClientSize.Height - EllipseSize.Height - 1);
                    checkOffset = -EllipseSize.Width;
                    break;
                case eContentAlignment.MiddleCenter:
                    point = new Point((ClientSize.Width - EllipseSize.Width) / 2, (ClientSize.Height - EllipseSize.Height) / 2);
                    break;
                case eContentAlignment.MiddleLeft:
                    point = new Point(1, (ClientSize.Height - EllipseSize.Height) / 2);
                    checkOffset = EllipseSize.Width;
                    break;
                case eContentAlignment.MiddleRight:
                    point = new Point(ClientSize.Width - EllipseSize.Width - 1, (ClientSize.Height - EllipseSize.Height) / 2);
                    checkOffset = -EllipseSize.Width;
                    break;
                case eContentAlignment.TopCenter:
                    point = new Point((ClientSize.Width - EllipseSize.Width) / 2, 1);
                    break;
                case eContentAlignment.TopLeft:
                    point = new Point(1, 1);
                    checkOffset = EllipseSize.Width;
                    break;
                case eContentAlignment.TopRight:
                    point = new Point(ClientSize.Width - EllipseSize.Width - 1, 1);
                    checkOffset = -EllipseSize.Width;
                    break;
            }

            // The circle's outline is drawn at the chosen point with a 13×13 bounding box.
            e.Graphics.DrawEllipse(new Pen(Color.Black), point.X, point.Y, EllipseSize.Width, EllipseSize.Height);
            if (echecked)
            {
                // The dot is inset 3 pixels on each side, making it 13 − 6 = 7 pixels across and
                // centred in the circle.
                Point newpoint = new Point(point.X + 3, point.Y + 3);
                e.Graphics.FillEllipse(new SolidBrush(Color.Black), newpoint.X, newpoint.Y, EllipseSize.Width - 6, EllipseSize.Height - 6);
            }

            if (Text != "") //有待显示的文字
            {
                TextList(e.Graphics, checkOffset);
                int high = 0;
                // Vertical alignment applies only when all lines fit. Example: height 28 with one
                // line of 12 gives Middle 8 and Bottom 16.
                if (ClientSize.Height > strList.Count * sizeF.ToSize().Height) //控件高度大于文字高度时，使用指定的文字排列在垂直方向排列
                {
                    if (textAlign == eContentAlignment.MiddleCenter || textAlign == eContentAlignment.MiddleLeft || textAlign == eContentAlignment.MiddleRight) high = (ClientSize.Height - strList.Count * sizeF.ToSize().Height) / 2;
                    if (textAlign == eContentAlignment.BottomCenter || textAlign == eContentAlignment.BottomLeft || textAlign == eContentAlignment.BottomRight) high = ClientSize.Height - strList.Count * sizeF.ToSize().Height;
                }

                int tmpPoint = 0;
                // Text starts after a circle on the left, and at 0 otherwise.
                if (checkOffset >= 0) tmpPoint = checkOffset; else tmpPoint = 0;
                for (int i = 0; i < strList.Count; i++) //绘制文字内容
                {
                    SizeF sz = e.Graphics.MeasureString(strList[i].ToString(), Font);
                    switch (textAlign)
                    {
                        case eContentAlignment.BottomCenter:
                            e.Graphics.DrawString(strList[i].ToString(), Font, new SolidBrush(ForeColor), tmpPoint + (ClientSize.Width - sz.Width - Math.Abs(checkOffset)) / 2, high + i * sz.Height);
                            break;
                        case eContentAlignment.BottomLeft:
                            e.Graphics.DrawString(strList[i].ToString(), Font, new SolidBrush(ForeColor), tmpPoint + 2, high + i * sz.Height);
                            break;
                        case eContentAlignment.BottomRight:
                            // Right-aligned: the client width minus the line width, minus 13 when
                            // the circle is on the right, minus a 2-pixel inset.
                            e.Graphics.DrawString(strList[i].ToString(), Font, new SolidBrush(ForeColor), (ClientSize.Width - sz.Width) - (checkOffset < 0 ? Math.Abs(checkOffset) : 0) - 2, high + i * sz.Height);
                            break;
                        case eContentAlignment.MiddleCenter:
                            e.Graphics.DrawString(strList[i].ToString(), Font, new SolidBrush(ForeColor), tmpPoint + (ClientSize.Width - sz.Width - Math.Abs(checkOffset)) / 2, high + i * sz.Height);
                            break;
                        case eContentAlignment.MiddleLeft:
                            e.Graphics.DrawString(strList[i].ToString(), Font, new SolidBrush(ForeColor), tmpPoint + 2, high + i * sz.Height);
                            break;
                        case eContentAlignment.MiddleRight:
                            e.Graphics.DrawString(strList[i].ToString(), Font, new SolidBrush(ForeColor), (ClientSize.Width - sz.Width) - (checkOffset < 0 ? Math.Abs(checkOffset) : 0) - 2, high + i * sz.Height);
                            break;
                        case eContentAlignment.TopCenter:
                            e.Graphics.DrawString(strList[i].ToString(), Font, new SolidBrush(ForeColor), tmpPoint + (ClientSize.Width - sz.Width - Math.Abs(checkOffset)) / 2, high + i * sz.Height);
                            break;
                        case eContentAlignment.TopLeft:
                            e.Graphics.DrawString(strList[i].ToString(), Font, new SolidBrush(ForeColor), tmpPoint + 2, high + i * sz.Height);
                            break;
                        case eContentAlignment.TopRight:
                            e.Graphics.DrawString(strList[i].ToString(), Font, new SolidBrush(ForeColor), (ClientSize.Width - sz.Width) - (checkOffset < 0 ? Math.Abs(checkOffset) : 0) - 2, high + i * sz.Height);
                            break;
                    }
                }
            }

            // Shrinks by 1 so the right and bottom edges of the outline stay visible.
            if (borderStyle == eBorderStyle.FixedSingle)
            {
                Rectangle r = ClientRectangle;
                r.Width -= 1;
                r.Height -= 1;
                e.Graphics.DrawRectangle(new Pen(Color.Black), r);
            }
            // Called last so Paint handlers draw on top.
            base.OnPaint(e);
        }

        /// <summary>
        /// Clicking an already selected button changes nothing, so a click never deselects it.
        /// Otherwise every CRadioButton among Parent.Controls is cleared through eChecked, so each
        /// one repaints. Buttons in other containers are untouched.
        /// </summary>
        private void eRadioButton_Click(object sender, System.EventArgs e)//处理单选钮的组排斥
        {
            if (eautoCheck)
            {
                if (!echecked)
                {
                    foreach (Control c in Parent.Controls)
                        if (c is CRadioButton)
                            if (((CRadioButton)c).echecked)
                                ((CRadioButton)c).eChecked = false;

                    // Set after the loop, so this button ends up as the only selected one under
                    // its parent.
                    eChecked = true;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // CRadioButton
            // 
            this.Name = "CRadioButton";
            this.Size = new System.Drawing.Size(150, 28);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
