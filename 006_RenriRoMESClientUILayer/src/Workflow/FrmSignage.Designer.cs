using RenriRo.MES.Client.SystemLayer.WebService;
using RenriRo.MES.Client.UILayer.Base;

namespace RenriRo.MES.Client.UILayer.Workflow
{
    partial class FrmSignage
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.DataGridView dgvSignage;
        private System.Windows.Forms.Timer tmRefresh;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSignage));
            this.dgvSignage = new System.Windows.Forms.DataGridView();
            this.tmRefresh = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSignage)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvSignage
            // 
            this.dgvSignage.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(217)))), ((int)(((byte)(247)))));
            this.dgvSignage.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSignage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvSignage.Location = new System.Drawing.Point(0, 0);
            this.dgvSignage.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dgvSignage.Name = "dgvSignage";
            this.dgvSignage.RowTemplate.Height = 23;
            this.dgvSignage.Size = new System.Drawing.Size(1391, 721);
            this.dgvSignage.TabIndex = 4;
            // 
            // tmRefresh
            // 
            this.tmRefresh.Enabled = true;
            this.tmRefresh.Interval = 200;
            this.tmRefresh.Tick += new System.EventHandler(this.tmRefresh_Tick);
            // 
            // FrmSignage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1391, 721);
            this.Controls.Add(this.dgvSignage);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "FrmSignage";
            this.Text = "FrmSignage";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.FrmSignage_Load);
            this.OnThreadWebResult += new ThreadWebResult(this.FrmSignage_OnThreadWebResult);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSignage)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
