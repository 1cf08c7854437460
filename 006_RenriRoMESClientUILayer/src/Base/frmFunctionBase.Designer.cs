using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace RenriRo.MES.Client.UILayer.Base
{
    partial class frmFunctionBase
    {

        /// <summary>
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置 Managed 資源則為 true，否則為 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// 設計器支援所需的方法 - 不要使用程式碼編輯器修改
        /// 這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmFunctionBase));
            this.IcoImageList = new System.Windows.Forms.ImageList(this.components);
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.SuspendLayout();
            // 
            // IcoImageList
            // 
            this.IcoImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("IcoImageList.ImageStream")));
            this.IcoImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.IcoImageList.Images.SetKeyName(0, "new-24.ico");
            this.IcoImageList.Images.SetKeyName(1, "edit-24.ico");
            this.IcoImageList.Images.SetKeyName(2, "delete-24.ico");
            this.IcoImageList.Images.SetKeyName(3, "reload.ico");
            this.IcoImageList.Images.SetKeyName(4, "print.ico");
            this.IcoImageList.Images.SetKeyName(5, "excel.ico");
            this.IcoImageList.Images.SetKeyName(6, "print.ico");
            // 
            // toolStrip
            // 
            this.toolStrip.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.toolStrip.Location = new System.Drawing.Point(0, 49);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Size = new System.Drawing.Size(736, 25);
            this.toolStrip.TabIndex = 7;
            this.toolStrip.Text = "toolStrip1";
            // 
            // frmFunctionBase
            // 
            this.ClientSize = new System.Drawing.Size(736, 399);
            this.Controls.Add(this.toolStrip);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "frmFunctionBase";
            this.Load += new System.EventHandler(this.frmFunctionBase_Load);
            this.Controls.SetChildIndex(this.toolStrip, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private IContainer components;
        protected ImageList IcoImageList;
        protected ToolStrip toolStrip;
    }
}
