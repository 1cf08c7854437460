namespace RenriRo.MES.Client.UILayer.BaseInfo
{
    partial class FrmUserInfo
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmUserInfo));
            this.SuspendLayout();
            // 
            // FrmUserInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(606, 411);
            this.EnableSearch = false;
            this.FunctionKind = RenriRo.MES.Client.SystemLayer.WebService.emMainOperationFunction.UserManager;
            this.FunctionTitle = "人員信息管理 ";
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyField = "用戶編號";
            this.Name = "FrmUserInfo";
            this.Text = "人員信息管理 ";
            this.BeforeViewDetail += new RenriRo.MES.Client.UILayer.Base.Delegate_BeforeViewDetail(FrmUserInfo_BeforeViewDetail);
            this.OnSelectRow += new RenriRo.MES.Client.UILayer.Base.Delegate_OnSelectRow(FrmUserInfo_OnSelectRow);
            this.BeforeDelete += new RenriRo.MES.Client.UILayer.Base.Delegate_BeforeDelete(FrmUserInfo_BeforeDelete);
            this.OnThreadWebResult += new ThreadWebResult(FrmUserInfo_OnThreadWebResult);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
