/*
 * Draws a checkbox-style control around a standard 16×16 CheckBox child, painting the background,
 * wrapped text and an optional border itself. OnPaint places the child according to eCheckAlign
 * and records a signed checkOffset: positive when the box is on the left, negative when it is on
 * the right, zero when it is centred. TextList uses that offset to wrap Text into strList, and
 * OnPaint then draws each line according to eTextAlign. Clicks on the child and on the surrounding
 * surface both raise this control's Click, and the eClick flag keeps a single click from toggling
 * the state twice.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;

namespace CEDLL
{
    /// <summary>
    /// The check state belongs to the child CheckBox; this control owns the layout, the text and
    /// the background.
    /// </summary>
    public class CCheckBox : Control
    {
        /// <summary>
        /// Released by Dispose when non-null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private eContentAlignment checkAlign = eContentAlignment.MiddleLeft; //选择点的位置
        private eContentAlignment textAlign = eContentAlignment.MiddleLeft; //控件文本的位置
        private Image pbackImage = null; //存储控件父控件背景图像
        private Image backgroundImage = null; //设置控件的背景
        /// <summary>
        /// Holds the bitmap most recently built by GetImage; each call replaces it with a new
        /// bitmap the size of the parent.
        /// </summary>
        private Image fImage = null;
        private bool autoSize = false; //根据文本实际尺寸自动从控件尺寸
        private eBorderStyle borderStyle = eBorderStyle.None; //控件边框设置
        /// <summary>
        /// Cleared and rebuilt by every TextList call, so its contents are valid only for the paint
        /// in progress.
        /// </summary>
        private ArrayList strList = new ArrayList(); //存储控件实际显示的文字List
        /// <summary>
        /// Records where the latest click came from: eCheck_Click sets it to eCheck before raising
        /// Click, and eCheckBox_Click sets it back to eCheckBox when it finishes.
        /// </summary>
        private eClickControl eClick = eClickControl.eCheckBox;
        /// <summary>
        /// The child that holds the real state; eChecked, eCheckState, eAutoCheck and eThreeState
        /// read and write it directly.
        /// </summary>
        private CheckBox eCheck;

        /// <summary>
        /// Tells eCheckBox_Click whether the click it is handling was forwarded from the child box,
        /// which has already changed its own state.
        /// </summary>
        private enum eClickControl
        {
            eCheck = 0,
            eCheckBox = 1
        }

        /// <summary>
        /// The child is created here at 0,0, and OnPaint moves it on every paint, so its position
        /// always follows the current size and eCheckAlign.
        /// </summary>
        public CCheckBox()
        {
            InitializeComponent();
            // Allows BackColor to be set to Color.Transparent, which OnPaint handles as a special
            // case.
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);

            eCheck = new CheckBox();
            // OnPaint uses this box's ClientSize for placement, for checkOffset and for the
            // autosize width.
            eCheck.Size = new Size(16, 16);
            // Empty text, so only the box part of the child shows and the text is drawn by
            // OnPaint.
            eCheck.Text = "";
            // A click on the box is passed on as this control's Click through eCheck_Click.
            eCheck.Click += new EventHandler(eCheck_Click);
            Controls.Add(eCheck);
            this.Click += new System.EventHandler(this.eCheckBox_Click);
        }

        /// <summary>
        /// Repaints only when the value really changes; the next OnPaint wraps the new text again.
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
        /// Unlike the other setters, this one always stores the value but skips Invalidate while
        /// eAutoSize is on, so the new alignment appears at the next repaint triggered by something
        /// else.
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
        /// No Invalidate is needed, because the child draws its own mark.
        /// </summary>
        public bool eChecked
        {
            get
            {
                return eCheck.Checked;
            }
            set
            {
                eCheck.Checked = value;
            }
        }

        public CheckState eCheckState
        {
            get
            {
                return eCheck.CheckState;
            }
            set
            {
                eCheck.CheckState = value;
            }
        }

        /// <summary>
        /// Also governs eCheckBox_Click: when false, clicks on the area around the box leave the
        /// state alone.
        /// </summary>
        public bool eAutoCheck
        {
            get
            {
                return eCheck.AutoCheck;
            }
            set
            {
                eCheck.AutoCheck = value;
            }
        }

        /// <summary>
        /// eCheckBox_Click reads this to decide whether Checked moves to Indeterminate or straight
        /// to Unchecked.
        /// </summary>
        public bool eThreeState
        {
            get { return eCheck.ThreeState; }
            set { eCheck.ThreeState = value; }
        }

        /// <summary>
        /// Stretches pbackImage over the parent's whole client area in a new bitmap; OnPaint then
        /// copies out the part under this control. Needs Parent and pbackImage to be non-null.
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
        /// Wraps greedily, one character at a time: from index, the substring grows until it is
        /// wider than ClientSize.Width minus |checkOffset| or reaches the end of Text, and then one
        /// line is stored. Example: width 100 and offset 16 leave 84; if "abcde" measures 90,
        /// "abcd" becomes a line and the next line starts at "e".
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
            // index advances only inside the inner loop, by at least one character per pass, so
            // the outer loop ends.
            for (index = 0; index < Text.Length; ) //文本索引
            {
                for (int Len = 1; Len <= Text.Length - index; Len++) //逐个增加包含包含字符串长度
                {
                    test = Text.Substring(index, Len); //根据索引和长度的增加测试包含文本的宽度
                    SizeF temp = g.MeasureString(test, Font);
                    // The substring stops growing when it overflows the space beside the box or
                    // when it already reaches the last character.
                    if ((temp.Width > ClientSize.Width - Math.Abs(checkOffset)) || (Len == Text.Length - index)) //出现下面的情况进行文本行拆分
                    {
                        // The whole substring is kept when it is the tail and fits, or when it is
                        // a single character; keeping a lone over-wide character lets index
                        // advance instead of looping forever.
                        if (((Len == Text.Length - index) && (temp.Width <= ClientSize.Width - Math.Abs(checkOffset))) || (Len == 1))
                        {
                            strList.Add(test);
                            index += Len;
                        }
                        else
                        {
                            // Otherwise the last character caused the overflow, so it is dropped
                            // and becomes the start of the next line.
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
        /// Works in a fixed order: autosize, child placement, background, text, border. Placement
        /// and wrapping read ClientSize, so they see any size just set by the autosize step.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            SizeF sizeF = new SizeF();
            if (Text.Length > 0)
            {
                // The single-line height of the full Text serves below as the line height for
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
                // Width is text width + 3 + box width, and height is the larger of the text and
                // box heights. Example: text of 60×13 with a 16×16 box gives 79×16.
                Size = new Size(sizeF.ToSize().Width + 3 + eCheck.ClientSize.Width, sizeF.ToSize().Height < eCheck.ClientSize.Height ? eCheck.ClientSize.Height : sizeF.ToSize().Height);//控件尺寸根据文本占用尺寸实时调节
            }

            // Width reserved for the box beside the text. It stays 0 for the centre alignments,
            // where the text may overlap the box.
            int checkOffset = 0;
            switch (checkAlign)//设置单选钮的选择状态指示点的位置
            {
                case eContentAlignment.BottomCenter:
                    eCheck.Location = new Point((ClientSize.Width - eCheck.ClientSize.Width) / 2, ClientSize.Height - eCheck.ClientSize.Height);
                    break;
                case eContentAlignment.BottomLeft:
                    eCheck.Location = new Point(0, ClientSize.Height - eCheck.ClientSize.Height);
                    checkOffset = eCheck.ClientSize.Width;
                    break;
                case eContentAlignment.BottomRight:
                    eCheck.Location = new Point(ClientSize.Width - eCheck.ClientSize.Width, ClientSize.Height - eCheck.ClientSize.Height);
                    checkOffset = -eCheck.ClientSize.Width;
                    break;
                case eContentAlignment.MiddleCenter:
                    eCheck.Location = new Point((ClientSize.Width - eCheck.ClientSize.Width) / 2, (ClientSize.Height - eCheck.ClientSize.Height) / 2);
                    break;
                case eContentAlignment.MiddleLeft:
                    eCheck.Location = new Point(0, (ClientSize.Height - eCheck.ClientSize.Height) / 2);
                    checkOffset = eCheck.ClientSize.Width;
                    break;
                case eContentAlignment.MiddleRight:
                    eCheck.Location = new Point(ClientSize.Width - eCheck.ClientSize.Width, (ClientSize.Height - eCheck.ClientSize.Height) / 2);
                    checkOffset = -eCheck.ClientSize.Width;
                    break;
                case eContentAlignment.TopCenter:
                    eCheck.Location = new Point((ClientSize.Width - eCheck.ClientSize.Width) / 2, 0);
                    break;
                case eContentAlignment.TopLeft:
                    eCheck.Location = new Point(0, 0);
                    checkOffset = eCheck.ClientSize.Width;
                    break;
                case eContentAlignment.TopRight:
                    eCheck.Location = new Point(ClientSize.Width - eCheck.ClientSize.Width, 0);
                    checkOffset = -eCheck.ClientSize.Width;
                    break;
            }

            // In transparent mode the control copies the matching slice of a stored parent image;
            // without one, it assigns the parent's BackColor to itself instead.
            if (BackColor == Color.Transparent) //如果控件是transparent模式，进入改模式的代码不能改变控件大小。
            {
                if (pbackImage != null) //如果有附加父控件背景图片可用，否则只能显示控件本身的空白背景
                {
                    // The source rectangle is this control's bounds inside the parent, so the
                    // slice under the control is drawn at 0,0.
                    e.Graphics.DrawImage(GetImage(), 0, 0, new Rectangle(Left, Top, Width, Height), GraphicsUnit.Pixel);
                }
                else BackColor = Parent.BackColor;
            }
            else if (backgroundImage != null) //如果有背景图被指定，则使用控件背景图片
            {
                // Stretches the whole image over the client area.
                e.Graphics.DrawImage(backgroundImage, ClientRectangle, new Rectangle(0, 0, backgroundImage.Width, backgroundImage.Height), GraphicsUnit.Pixel);
            }

            if (Text != "") //有待显示的文字
            {
                // Fills strList for the current width and offset before anything reads its Count.
                TextList(e.Graphics, checkOffset);
                int high = 0;
                // Vertical alignment applies only when all lines fit; otherwise high stays 0 and
                // the text starts at the top. Example: height 60 with 2 lines of 13 leaves 34, so
                // Middle uses high 17 and Bottom uses 34.
                if (ClientSize.Height > strList.Count * sizeF.ToSize().Height) //控件高度大于文字高度时，使用指定的文字排列在垂直方向排列
                {
                    if (textAlign == eContentAlignment.MiddleCenter || textAlign == eContentAlignment.MiddleLeft || textAlign == eContentAlignment.MiddleRight) high = (ClientSize.Height - strList.Count * sizeF.ToSize().Height) / 2;
                    if (textAlign == eContentAlignment.BottomCenter || textAlign == eContentAlignment.BottomLeft || textAlign == eContentAlignment.BottomRight) high = ClientSize.Height - strList.Count * sizeF.ToSize().Height;
                }

                int tmpPoint = 0;
                // Text starts just after a box on the left; with a box on the right or centred it
                // starts at 0.
                if (checkOffset >= 0) tmpPoint = checkOffset; else tmpPoint = 0;
                for (int i = 0; i < strList.Count; i++) //绘制文字内容
                {
                    // Each line is measured on its own, so Center and Right place it by its own
                    // width.
                    SizeF sz = e.Graphics.MeasureString(strList[i].ToString(), Font);
                    switch (textAlign)
                    {
                        case eContentAlignment.BottomCenter:
                            e.Graphics.DrawString(strList[i].ToString(), Font, new SolidBrush(ForeColor), tmpPoint + (ClientSize.Width - sz.Width - Math.Abs(checkOffset)) / 2, high + i * sz.Height);
                            break;
                        case eContentAlignment.BottomLeft:
                            // A 2-pixel inset after any box on the left.
                            e.Graphics.DrawString(strList[i].ToString(), Font, new SolidBrush(ForeColor), tmpPoint + 2, high + i * sz.Height);
                            break;
                        case eContentAlignment.BottomRight:
                            // Right-aligned: the client width minus the line width, minus the box
                            // width when the box is on the right, minus a 2-pixel inset.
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

            // Width and height are reduced by 1 so the right and bottom edges of the 1-pixel
            // rectangle land inside the client area.
            if (borderStyle == eBorderStyle.FixedSingle)
            {
                Rectangle r = ClientRectangle;
                r.Width -= 1;
                r.Height -= 1;
                e.Graphics.DrawRectangle(new Pen(Color.Black), r);
            }
            // Called last so handlers of the Paint event draw over the control's own painting.
            base.OnPaint(e);
        }

        /// <summary>
        /// The child has already changed its own state. This marks the click as coming from the
        /// child and raises Click, so eCheckBox_Click runs with the flag set and does not toggle a
        /// second time.
        /// </summary>
        private void eCheck_Click(object sender, EventArgs e)
        {
            eClick = eClickControl.eCheck;

            OnClick(e);
        }

        /// <summary>
        /// Runs for every Click, including the one passed on by eCheck_Click. Only a direct click
        /// on the surface cycles the state here: Checked goes to Indeterminate (three-state) or
        /// Unchecked, Indeterminate goes to Unchecked, and Unchecked goes to Checked.
        /// </summary>
        private void eCheckBox_Click(object sender, EventArgs e)
        {
            if (eClick == eClickControl.eCheckBox)
            {
                if (eCheck.AutoCheck)
                {
                    if (eCheck.ThreeState && eCheck.CheckState == CheckState.Checked) eCheck.CheckState = CheckState.Indeterminate;
                    else if (eCheck.CheckState == CheckState.Checked || eCheck.CheckState == CheckState.Indeterminate) eCheck.CheckState = CheckState.Unchecked;
                    else eCheck.CheckState = CheckState.Checked;
                }
            }

            // Reset so the next click is treated as direct unless the child marks it again.
            eClick = eClickControl.eCheckBox;
        }

        /// <summary>
        /// The child CheckBox is in Controls, so the base Control.Dispose disposes it along with
        /// this control.
        /// </summary>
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
            // CCheckBox
            // 
            this.Name = "CCheckBox";
            this.Size = new System.Drawing.Size(150, 39);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
