namespace RenriRo.MES.Client.UILayer.Base
{
    partial class FrmBaseTool
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmBaseTool));
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.IcoImageList = new System.Windows.Forms.ImageList(this.components);
            this.pnlContainer = new System.Windows.Forms.Panel();
            this.toolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip
            // 
            this.toolStrip.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton1});
            this.toolStrip.Location = new System.Drawing.Point(0, 57);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Size = new System.Drawing.Size(632, 31);
            this.toolStrip.TabIndex = 12;
            this.toolStrip.Text = "toolStrip1";
            this.toolStrip.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.toolStrip_ItemClicked);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1.Image")));
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(28, 28);
            this.toolStripButton1.Text = "toolStripButton1";
            // 
            // IcoImageList
            // 
            this.IcoImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("IcoImageList.ImageStream")));
            this.IcoImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.IcoImageList.Images.SetKeyName(0, "txt2.ico");
            this.IcoImageList.Images.SetKeyName(1, "Rich Text Format.ico");
            this.IcoImageList.Images.SetKeyName(2, "Recycle Bin empty.ico");
            this.IcoImageList.Images.SetKeyName(3, "27.ico");
            this.IcoImageList.Images.SetKeyName(4, "Find.ico");
            this.IcoImageList.Images.SetKeyName(5, "Printers2.ico");
            this.IcoImageList.Images.SetKeyName(6, "excel02.ico");
            this.IcoImageList.Images.SetKeyName(7, "mail.ico");
            this.IcoImageList.Images.SetKeyName(8, "Shut Down.ico");
            this.IcoImageList.Images.SetKeyName(9, "xScope.ico");
            // 
            // pnlContainer
            // 
            this.pnlContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlContainer.Location = new System.Drawing.Point(0, 88);
            this.pnlContainer.Name = "pnlContainer";
            this.pnlContainer.Size = new System.Drawing.Size(632, 305);
            this.pnlContainer.TabIndex = 13;
            // 
            // FrmBaseTool
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(632, 393);
            this.Controls.Add(this.pnlContainer);
            this.Controls.Add(this.toolStrip);
            this.FunctionDescription = "所有帶工具欄的窗體的基類";
            this.FunctionTitle = "所有帶工具欄窗體基類";
            this.Name = "FrmBaseTool";
            this.Text = "所有帶工具欄窗體基類";
            this.Load += new System.EventHandler(this.FrmBaseTool_Load);
            this.Controls.SetChildIndex(this.toolStrip, 0);
            this.Controls.SetChildIndex(this.pnlContainer, 0);
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        protected System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ImageList IcoImageList;
        protected System.Windows.Forms.Panel pnlContainer;
    }
}
