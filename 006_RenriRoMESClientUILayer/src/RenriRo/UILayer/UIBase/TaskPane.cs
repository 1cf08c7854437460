/*
 * Draws a task pane in which collapsible groups are stacked top to bottom, and each group stacks
 * its own child items below a clickable header. TaskPane records each Expando added as a child
 * and, on layout, sizes it from its PreferredHeight. An Expando's Collapsed setter and its
 * OnControlAdded both ask the parent to lay out again, so toggling a group or adding an item moves
 * every group below it. TaskItem is a label that underlines itself on hover, and IDialog declares
 * how a selection dialog is filled and then shown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace RenriRo.UILayer.UIBase
{
    /// <summary>
    /// 任務窗格：自上而下排列的可折疊分組（Expando），每組含若干任務項（TaskItem）。
    /// </summary>
    public class TaskPane : Panel, ISupportInitialize
    {
        public bool AllowExpandoDragging;
        public TaskPaneSettings CustomSettings = new TaskPaneSettings();
        /// <summary>
        /// Groups are laid out in the order they were added; OnControlAdded fills this list.
        /// </summary>
        public List<Expando> Expandos = new List<Expando>();

        public TaskPane()
        {
            BackColor = Color.FromArgb(214, 223, 247);
        }

        public void BeginInit() { }
        public void EndInit() { }

        /// <summary>
        /// 主題檔（Windows 的 shellstyle.dll）在此不可用，沿用預設顏色。
        /// </summary>
        public void UseCustomTheme(string stylePath) { }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            if (e.Control is Expando && !Expandos.Contains((Expando)e.Control))
            {
                Expandos.Add((Expando)e.Control);
            }
            base.OnControlAdded(e);
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            // AutoScrollPosition.Y is zero or negative, so scrolling shifts every group up; with
            // no scroll the first group starts 12 pixels down.
            int y = 12 + AutoScrollPosition.Y;
            foreach (Expando exd in Expandos)
            {
                // Each group gets a 12-pixel margin on both sides and the height it asks for; for
                // a 300-wide pane with groups of 77 and 25, they land at y=12 and y=101, each 276
                // wide.
                exd.SetBounds(12, y, ClientSize.Width - 24, exd.PreferredHeight);
                y += exd.Height + 12;
            }
            base.OnLayout(levent);
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            // The base background is not painted, so this gradient covers the whole client area;
            // its direction comes from CustomSettings.
            using (LinearGradientBrush brush = new LinearGradientBrush(ClientRectangle, Color.FromArgb(123, 162, 231), Color.FromArgb(99, 117, 214), CustomSettings.GradientDirection))
            {
                e.Graphics.FillRectangle(brush, ClientRectangle);
            }
        }
    }

    public class TaskPaneSettings
    {
        public LinearGradientMode GradientDirection = LinearGradientMode.Vertical;
    }

    /// <summary>
    /// 可折疊分組：點擊標題列展開/收起。
    /// </summary>
    public class Expando : Panel
    {
        private const int HeaderHeight = 25;
        private bool FCollapsed = false;
        public bool AutoLayout;

        public Expando()
        {
            BackColor = Color.FromArgb(239, 243, 255);
            DoubleBuffered = true;
        }

        public bool Collapsed
        {
            get { return FCollapsed; }
            set
            {
                // Re-laying out the parent makes TaskPane re-read PreferredHeight, and Invalidate
                // redraws the arrow; child items stay in Controls when collapsed and are only cut
                // off by the smaller height.
                FCollapsed = value;
                if (Parent != null) Parent.PerformLayout();
                Invalidate();
            }
        }

        public void Expand() { Collapsed = false; }
        public void Collapse() { Collapsed = true; }

        public int PreferredHeight
        {
            get
            {
                // Collapsed height is the 25-pixel header alone; expanded with two 22-pixel
                // TaskItems it is 25 + 44 + 8 = 77.
                int h = HeaderHeight;
                if (!FCollapsed)
                {
                    foreach (Control c in Controls) h += c.Height;
                    h += 8;
                }
                return h;
            }
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            // Lets TaskPane grow this group and push the groups below it down; before the group
            // has a parent, nothing happens here.
            if (Parent != null) Parent.PerformLayout();
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            // Children start 4 pixels under the header and are stacked without gaps, so two
            // 22-pixel items end at 73, inside the 77 that PreferredHeight reports.
            int y = HeaderHeight + 4;
            foreach (Control c in Controls)
            {
                c.SetBounds(12, y, Width - 24, c.Height);
                y += c.Height;
            }
            base.OnLayout(levent);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Rectangle header = new Rectangle(0, 0, Width, HeaderHeight);
            using (LinearGradientBrush brush = new LinearGradientBrush(header, Color.White, Color.FromArgb(198, 211, 247), LinearGradientMode.Horizontal))
            {
                e.Graphics.FillRectangle(brush, header);
            }
            TextRenderer.DrawText(e.Graphics, Text, new Font(Font, FontStyle.Bold), new Rectangle(8, 0, Width - 30, HeaderHeight), Color.FromArgb(33, 93, 198), TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
            TextRenderer.DrawText(e.Graphics, FCollapsed ? "▼" : "▲", Font, new Rectangle(Width - 24, 0, 20, HeaderHeight), Color.FromArgb(33, 93, 198), TextFormatFlags.VerticalCenter | TextFormatFlags.HorizontalCenter);
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            // Only clicks inside the header strip toggle the group; clicks on the body only reach
            // the base handler.
            if (e.Y < HeaderHeight) Collapsed = !Collapsed;
            base.OnMouseClick(e);
        }
    }

    /// <summary>
    /// 分組內的任務項（鏈接樣式）。
    /// </summary>
    public class TaskItem : Label
    {
        public TaskItem()
        {
            Height = 22;
            Cursor = Cursors.Hand;
            ForeColor = Color.FromArgb(33, 93, 198);
            TextAlign = ContentAlignment.MiddleLeft;
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            Font = new Font(Font, FontStyle.Underline);
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            Font = new Font(Font, FontStyle.Regular);
            base.OnMouseLeave(e);
        }
    }

    /// <summary>
    /// 選擇對話框：初始化後以 ShowDialog 取回所選值與顯示文字。
    /// </summary>
    public interface IDialog
    {
        void Init(string value, string display);
        void Init(System.Data.DataTable dt, string value, string display);
        /// <summary>
        /// value and display are passed by ref so the dialog can hand back the chosen value and its
        /// display text alongside the result.
        /// </summary>
        DialogResult ShowDialog(ref object value, ref object display);
    }
}
